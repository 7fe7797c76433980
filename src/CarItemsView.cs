/*
 * Wheel or paint cell that tints its image with the paint colour in paint mode. On click it closes
 * the ad unlock prompt for an owned item or opens one for a locked item, then posts its change
 * notification either way.
 */
using UnityEngine;
using GameDataEditor;
using UnityEngine.UI;
using DarkTonic.MasterAudio;

public class CarItemsView : ScrollerElementViewBase<GDEItemData>
{
	public enum ItemType
	{
		wheel,
		paint,
	}

	public ItemType type;
	public override void RefreshCellView()
	{
		base.RefreshCellView ();
		// Wheels keep the icon set by the base refresh; paints also take the item's colour as a
		// tint.
		if (type == ItemType.paint) {
			view.color = _data.paintcolor;
		}
	}
	public string unlockMessage = "Do you wanna unlock this paint?";
	public string changeDataMessage = "ChangeColor";
	public override void OnClick()
	{
		if (_data.isunlock) {
			WatchAdToUnlockItem.CloseInfo ();
		} else {
			WatchAdToUnlockItem.AddInfo (gameObject, unlockMessage, _data.unLockItem,UnlockSuccess);
		}
		// This runs for locked items too, so listeners get the change notification before any
		// unlock happens.
		ChangeData ();
	}

	/// <summary>
	/// Callback handed to the ad prompt: it marks the data unlocked, hides the lock, notifies again
	/// and plays the purchase sound.
	/// </summary>
	private void UnlockSuccess()
	{
		_data.isunlock = true;
		SetLock (false);
		ChangeData ();
		MasterAudio.PlaySound ("Buy");
	}
	private void ChangeData()
	{
		// An empty message turns notifications off for this cell.
		if (!string.IsNullOrEmpty (changeDataMessage)) {
			NotificationCenter.DefaultCenter.PostNotification (this, changeDataMessage);
		}
	}
}
