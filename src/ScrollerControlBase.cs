/*
 * Generic controller that feeds an EnhancedScroller from targetList. LoadData repeats the list
 * dataNumberMuti times into _data, so the scroller can appear to loop. Cells get their logical
 * number by taking the data index modulo the original count. Init runs once, sets this object as
 * the scroller's delegate and loads the data; later refreshes go through FreshView, and selection
 * and lookup act only on visible cells.
 */
using UnityEngine;
using EnhancedUI;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using System.Collections.Generic;
using System;

public class ScrollerControlBase<DataType, ItemType> : MonoBehaviour, IEnhancedScrollerDelegate, ScrollerControlBaseDelegate
    where DataType : IGDEData, IGDEPropertyIsunlock, IGDEPropertyIcon, IGDEPropertyUnLockItem
    where ItemType : ScrollerElementViewBase<DataType>
{
    public Garage garage;
    [SerializeField]
    private bool debuglog = false;
    /// <summary>
    /// This base returns null, and LoadData reads its Count, so every concrete control overrides
    /// it.
    /// </summary>
    public virtual List<DataType> targetList
    {
        get
        {
            return null;
        }
    }
    #region  mono
    private void Start()
    {

        Init();
    }

    #endregion

    /// <summary>
    /// Holds targetList repeated dataNumberMuti times, in order.
    /// </summary>
    protected SmallList<DataType> _data;
    public EnhancedScroller scroller;
    public EnhancedScrollerCellView cellViewPrefab;
    private bool _inited = false;
    /// <summary>
    /// Every cell gets this same size.
    /// </summary>
    public float CellViewSize = 113;

    public void Init()
    {
        if (debuglog)
        {
            Debug.LogError("Init _inited" +_inited + " -> Time " + Time.unscaledTime);
        }
        // Guards against loading twice when both Start and FreshView call Init.
        if (_inited)
        {
            return;
        }
        _inited = true;
        // The delegate is set before LoadData, so the reload can query this object for the cell
        // count and cell views.
        scroller.Delegate = this;

        LoadData();
        
    }
    private void LoadData()
    {
        if (_data == null)
        {
            _data = new SmallList<DataType>();
        }
        else
        {
            _data.Clear();
        }

        // With 5 items and dataNumberMuti 3, _data holds 15 entries: indices 0–4, 5–9 and 10–14
        // each repeat the same five items.
        for(int i = 0; i < scroller.dataNumberMuti; i++)
        {
            for (int j = 0; j < targetList.Count; j++)
            {
                _data.Add(targetList[j]);
            }
        }

        scroller.ReloadData();
    }

    public void FreshView(bool reloadData = false)
    {
        if (debuglog)
        {
            Debug.LogError("FreshView reloadData" + reloadData + " -> Time " + Time.unscaledTime);
        }
        if (!_inited)
        {
            // Init already loads and reloads the data, so nothing else is needed on the first
            // call.
            Init();
            return;
        }
        if (reloadData)
        {
            // Only a reload picks up changes to targetList; otherwise the visible cells are just
            // redrawn from the current data.
            LoadData();
        }
        scroller.RefreshActiveCellViews();
    }



    public void JumpTo(int item_i)
    {
        JumpTo(item_i, EnhancedScroller.TweenType.immediate, 0);
    }
    public void JumpTo(int item_i, EnhancedScroller.TweenType tweenType, float tweenTime)
    {
        if (debuglog)
        {
            Debug.LogError("JumpTo item_i" + item_i + " tweenType" + tweenType + "tweenTime" + tweenTime + "-> Time " + Time.unscaledTime);
        }
        if (_data != null)
        {
            // The jump targets the second copy, shifted back 2: with 5 items and dataNumberMuti 3,
            // item 3 maps to data index 3 − 2 + 5 = 6.
            scroller.JumpToDataIndex(item_i - 2 + _data.Count / scroller.dataNumberMuti, 0, 0, true, tweenType, tweenTime, null);

        }
    }
    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        // Reports the repeated count, not the original list size.
        return _data.Count;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        return CellViewSize;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        var cellView = scroller.GetCellView(cellViewPrefab) as ItemType;
        // The name and number use the logical index: with 5 items, data index 12 becomes number 12
        // % 5 = 2.
        cellView.name = "Cell_" + dataIndex + "_" + dataIndex % (_data.Count / scroller.dataNumberMuti);
        cellView.number = dataIndex % (_data.Count / scroller.dataNumberMuti);
        cellView.parentEnhancedScroller = scroller;
        // SetData also refreshes the cell, so a recycled view shows the new item at once.
        cellView.SetData(this._data[dataIndex]);
        return cellView;
    }

    /// <summary>
    /// 从激活cellView中查找对应的Element
    /// </summary>
    /// <param name="dataIndex"></param>
    /// <returns></returns>
    public ItemType GetElement(int dataIndex)
    {
        // The index is checked against the original list, not the repeated data.
        if (dataIndex < 0 || dataIndex > this.targetList.Count - 1)
        {
            Debug.LogError(this.gameObject.name + " -> Error Data Index " +dataIndex +  " Data Count " + targetList.Count + " -> " + Time.time, gameObject);
            return null;
        }
        DataType data = this.targetList[dataIndex];
        // Only visible cells are searched, and the first one whose key matches is returned; if the
        // item has scrolled out, the result is null.
        for (int i = 0; i < this.scroller.activeCellViews.Count; i++)
        {
            var cellView = this.scroller.activeCellViews[i] as ItemType;
            if (cellView._data.Key == data.Key)
            {
                return cellView;
            }
        }
        return null;
    }
    /// <summary>
    /// 设定选中状态
    /// </summary>
    /// <param name="dataIndex"></param>
    public void ToggleSelect(int dataIndex)
    {
        // A bad index is logged and nothing changes.
        if (dataIndex < 0 || dataIndex > targetList.Count - 1)
        {
            Debug.LogError(this.gameObject.name + " _inited " + _inited + "-> Error Data Index " + dataIndex + " Data Count " + targetList.Count + " -> " + Time.time, gameObject);
            return;
        }
        DataType data = this.targetList[dataIndex];
        ToggleSelect(data.Key);
    }

    public void ToggleSelect(string key)
    {
        for (int i = 0; i < this.scroller.activeCellViews.Count; i++)
        {
            var cellView = this.scroller.activeCellViews[i] as ItemType;
            // Every visible cell is updated, so all visible copies of the key are marked selected
            // and every other cell is cleared.
            cellView.ToggleSelectState(cellView._data.Key == key);
        }
    }

}
