// Stand-in for the EnhancedScroller list control (outside code; this project changed it): it shows a
// window of visibleCount consecutive cells from its delegate instead of a scrolling viewport. The list
// loops, so the window goes on from the last cell to the first.
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScroller : MonoBehaviour
    {
        public enum TweenType { immediate, linear }

        public IEnhancedScrollerDelegate Delegate;
        /// <summary>How many times the controllers repeat their data to look endless.</summary>
        public int dataNumberMuti = 3;
        /// <summary>Cells between the first shown cell and the centre slot.</summary>
        public int centerNumber = 2;
        /// <summary>Number of cells shown at once.</summary>
        public int visibleCount = 5;
        /// <summary>Raised with the item number the list settled on.</summary>
        public event Action<int> DragEndEvent;
        public SmallList<EnhancedScrollerCellView> activeCellViews = new SmallList<EnhancedScrollerCellView>();
        private List<EnhancedScrollerCellView> _recycled = new List<EnhancedScrollerCellView>();
        // First data index of the window, set by the last jump.
        private int _startIndex;

        public int NumberOfCells { get { return Delegate.GetNumberOfCells(this); } }

        /// <summary>
        /// Recycles the shown cells and asks the delegate for the window again, wrapped into the cell count.
        /// </summary>
        public void ReloadData()
        {
            foreach (var cell in activeCellViews)
            {
                cell.active = false;
                cell.gameObject.SetActive(false);
                _recycled.Add(cell);
            }
            activeCellViews.Clear();
            int count = NumberOfCells;
            _startIndex = count > 0 ? (_startIndex % count + count) % count : 0;
            for (int i = 0; i < Mathf.Min(count, visibleCount); i++)
            {
                int dataIndex = (_startIndex + i) % count;
                var cell = Delegate.GetCellView(this, dataIndex, activeCellViews.Count);
                cell.dataIndex = dataIndex;
                cell.active = true;
                cell.parentEnhancedScroller = this;
                cell.transform.SetAsLastSibling();
                activeCellViews.Add(cell);
            }
        }

        public void RefreshActiveCellViews()
        {
            foreach (var cell in activeCellViews)
            {
                cell.RefreshCellView();
            }
        }

        /// <summary>
        /// A recycled cell with the prefab's identifier, else a new active copy under the scroller.
        /// </summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab)
        {
            var cell = _recycled.Find(c => c.cellIdentifier == cellPrefab.cellIdentifier);
            if (cell != null)
            {
                _recycled.Remove(cell);
            }
            else
            {
                cell = Instantiate(cellPrefab, transform);
            }
            cell.gameObject.SetActive(true);
            return cell;
        }

        /// <summary>
        /// Moves the window to start at dataIndex at once; jumpComplete runs when the tween would end.
        /// A new jump drops the previous jump's pending callback.
        /// </summary>
        public void JumpToDataIndex(int dataIndex, float scrollerOffset, float cellOffset, bool useSpacing,
            TweenType tweenType, float tweenTime, Action jumpComplete)
        {
            DOTween.Kill(this);
            _startIndex = dataIndex;
            ReloadData();
            if (jumpComplete == null)
            {
                return;
            }
            if (tweenType == TweenType.immediate)
            {
                jumpComplete();
            }
            else
            {
                DOVirtual.DelayedCall(tweenTime, () => jumpComplete()).SetId(this);
            }
        }

        void OnDestroy()
        {
            DOTween.Kill(this);
        }

        public void OnDragEndIndex(int number)
        {
            DragEndEvent?.Invoke(number);
        }
    }
}
