using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
	/// <summary>
	/// Cell view.
	/// This is the base class for each cell view that is added to
	/// the EnhancedScroller. A derived class of this type will contain
	/// the UI elements that will be displayed by each cell.
	/// </summary>
	public class EnhancedScrollerCellView : MonoBehaviour
	{
		/// <summary>
		/// The cell identifier.
		/// This is only used if there are multiple cell views
		/// that are used within a single scroller.
		/// Each prefab should have a different cell indentifier.
		/// </summary>
		public string cellIdentifier;
		
		/// <summary>
		/// The index of the cell, which is the raw index
		/// of the cell as it appears in the cellView prefab list.
		/// </summary>
		public int cellIndex;
		
		/// <summary>
		/// The index of the data to which this
		/// cell is currently assigned. For instance,
		/// if this is the 12th cell and it is representing the 134th
		/// row of data, this value would be 134.
		/// </summary>
		[System.NonSerialized]
		public int dataIndex;
		
		/// <summary>
		/// Whether or not the cell view is currently visible
		/// inside the scroll rect viewport.
		/// </summary>
		[System.NonSerialized]
		public bool active;
		
		/// <summary>
		/// A reference to the EnhancedScroller that owns this
		/// cell view.
		/// </summary>
		[System.NonSerialized]
		public EnhancedScroller parentEnhancedScroller;

		/// <summary>
		/// This is a function that can be overridden
		/// in the derived class to do things on the view when the
		/// view is refreshed.
		/// For instance, this would be used to call a function
		/// on each field in the row of data that would set the view
		/// in the derived class to the new data.
		/// </summary>
		public virtual void RefreshCellView()
		{
		}
	}
}
