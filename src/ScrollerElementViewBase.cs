/*
 * Base cell for the repeating scrollers. SetData stores an item and refreshes the lock overlay and
 * icon, and ToggleSelectState shows or hides a selection marker. OnClick_Jump scrolls the clicked
 * cell by the scroller's centerNumber and then reports the cell's logical number back to the
 * scroller.
 */
using UnityEngine;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine.UI;

public class ScrollerElementViewBase<DataType> : EnhancedScrollerCellView
    where DataType:IGDEData, IGDEPropertyIsunlock, IGDEPropertyIcon, IGDEPropertyUnLockItem
{
    public DataType _data;
    public Image view;
    public GameObject lockObj;
    /// <summary>
    /// The logical index within the original list, which the controller sets as the data index
    /// modulo the item count.
    /// </summary>
    public int number = 0;
    public GameObject selectedFlag;

    /// <summary>
    /// Captures number when the jump starts, so JumpOver reports that value even if the cell is
    /// refilled during the tween.
    /// </summary>
    private int _number;
    public void ToggleSelectState(bool flag)
    {
        if (this.selectedFlag != null)
        {
            // SetActive is called only when the state actually changes.
            if (this.selectedFlag.gameObject.activeSelf != flag)
            {
                this.selectedFlag.SetActive(flag);
            }
        }
    }
    public void SetData(DataType data)
    {
        this._data = data;
        this.RefreshCellView();
    }
    public override void RefreshCellView()
    {
        SetLock(!_data.isunlock);
        var path = UnlockTypePanel.GetIconPath<DataType>(_data);
        // With no icon path, the previous sprite stays in place.
        if (!string.IsNullOrEmpty(path))
        {
            view.sprite = UnlockTypePanel.GetIcon(path);
        }
    }

    public virtual void SetLock(bool isLock)
    {
        lockObj.SetActive(isLock);
    }

    public virtual void OnClick()
    {
    }

    public void OnClick_Jump()
    {
        int targetIndex = dataIndex - parentEnhancedScroller.centerNumber;
        if (targetIndex < 0)
        {
            // A negative target wraps around: with dataIndex 1, centerNumber 2 and 15 cells, the
            // target is 1 − 2 + 15 = 14.
            targetIndex = dataIndex - parentEnhancedScroller.centerNumber + parentEnhancedScroller.NumberOfCells;
        }
        _number = this.number;
        // This is a linear 0.2-second tween, and JumpOver runs when it ends.
        parentEnhancedScroller.JumpToDataIndex(targetIndex, 0, 0, true, EnhancedScroller.TweenType.linear, 0.2f, JumpOver);
    }

    public void JumpOver()
    {
        parentEnhancedScroller.OnDragEndIndex(_number);
    }
}
