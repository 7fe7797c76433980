/*
 * Builds the buttons for a purchase list from every unlock item in the data store. It keeps only
 * items with a non-negative order for the chosen list, sorts them by that order, and lays them out
 * under two parents. The first targetSpecialItemCount items use the special prefab and parent, and
 * the rest use the normal ones. Buttons already in itemButtons are reused and refilled, so calling
 * CreateItems again does not create duplicates.
 */
using System.Collections.Generic;
using UnityEngine;
using DarkTonic.MasterAudio;
using GameDataEditor;

public class FirstPurchaseFill : MonoBehaviour
{
    public FirstPurchaseItem itemPrefab;
    public Transform itemParent;
    public PageSelect pageSelect;
    /// <summary>
    /// Chooses which order field is read: the outlets order or the first-purchase order.
    /// </summary>
    public bool useOutLetsOrder = false;//是否用作outlets页面
    public List<GDEUnLockItemData> items = new List<GDEUnLockItemData>();
    public List<FirstPurchaseItem> itemButtons = new List<FirstPurchaseItem>();

    public FirstPurchaseItem specialItemPrefab;
    public Transform specialItemParent;
    /// <summary>
    /// Clamped in CreateItems to the number of items, and forced to zero when there is no special
    /// parent.
    /// </summary>
    public int targetSpecialItemCount = 0;
    /// <summary>
    /// Passed to the page selector as the number of buttons per page.
    /// </summary>
    public int elementCountPerPage = 4;

    /// <summary>
    /// 生成界面
    /// </summary>
    public void CreateItems()
    {
        this.items = GDEDataExtensions.GetDataList<GDEUnLockItemData>();
        for (int i = 0; i < this.items.Count; i++)
        {
            var item = this.items[i];
            var firstOrder = GetPurchaseSortOrder(item, this.useOutLetsOrder);
            // A negative order marks an item that is left out of this list.
            if (firstOrder < 0)
            {
                this.items.RemoveAt(i);
                // The index steps back because removal shifts the next item into slot i.
                i--;
            }
        }
        this.items.Sort((GDEUnLockItemData a, GDEUnLockItemData b) =>
        {
            // Sorts ascending by order; for example, orders 3 and 1 give 2, so the item with order
            // 1 comes first.
            return GetPurchaseSortOrder(a, this.useOutLetsOrder) - GetPurchaseSortOrder(b, this.useOutLetsOrder);
        });

        if (specialItemParent == null)
        {
            targetSpecialItemCount = 0;
        }
        else
        {
            targetSpecialItemCount = Mathf.Clamp(targetSpecialItemCount, 0, items.Count);
        }
        /*1.将模板预设隐藏*/
        if (itemPrefab.transform.parent == this.itemParent || itemPrefab.transform.parent == this.specialItemParent)
        {
            // A template placed under one of the target parents is hidden, so it does not show as
            // an extra button.
            itemPrefab.gameObject.SetActive(false);
        }
        if (specialItemPrefab != null)
        {
            if (specialItemPrefab.transform.parent == this.itemParent || specialItemPrefab.transform.parent == this.specialItemParent)
            {
                specialItemPrefab.gameObject.SetActive(false);
            }
        }
        /*2.生成道具功能界面*/
        if (specialItemPrefab == null)
        {
            // Without a special prefab, special slots reuse the normal prefab.
            specialItemPrefab = itemPrefab;
        }
        if (pageSelect != null)
        {
            // Only normal items are paged; with 10 items and 2 special, 8 items are spread over
            // pages of elementCountPerPage.
            pageSelect.SetMaxPage(items.Count - targetSpecialItemCount, elementCountPerPage);
        }

        for (int i = 0; i < items.Count; i++)
        {
            FirstPurchaseItem itemButton = null;
            // With 2 special items, i = 0 and 1 go to the special parent at siblings 0 and 1, and
            // i = 2 goes to the normal parent at sibling 0.
            var targetPrefab = i >= targetSpecialItemCount ? itemPrefab : specialItemPrefab;
            var targetParent = i >= targetSpecialItemCount ? itemParent : specialItemParent;
            var targetSibling = i >= targetSpecialItemCount ? i - targetSpecialItemCount : i;
            // A new button is made when the slot does not exist yet or its button has been
            // destroyed.
            if (this.itemButtons.Count <= i || itemButtons[i] == null)
            {
                itemButton = GameObject.Instantiate<FirstPurchaseItem>(targetPrefab);
                itemButton.gameObject.SetActive(true);
                itemButton.transform.SetParent(targetParent);
                // Each copy takes the template's local position and scale after it is re-parented.
                itemButton.transform.localPosition = targetPrefab.transform.localPosition;
                itemButton.transform.localScale = targetPrefab.transform.localScale;
                if (this.itemButtons.Count <= i)
                {
                    this.itemButtons.Add(itemButton);
                }
                else
                {
                    this.itemButtons[i] = itemButton;
                }
                // The sibling index is set only for new buttons; reused ones keep their place.
                itemButton.transform.SetSiblingIndex(targetSibling);
            }
            else
            {
                itemButton = this.itemButtons[i];
            }
            // Every kept item is written into its button, whether the button is new or reused.
            itemButton.FillInfo(this.items[i]);
        }
    }

    static int GetPurchaseSortOrder(GDEUnLockItemData itemData, bool useOutLetsOrder)
    {
        return useOutLetsOrder ? itemData.outletsPurchaseListOrder : itemData.firstPurchaseListOrder;
    }
}
