/*
 * Drives a paged first-purchase panel. Start fills the item list and then syncs the left and right
 * paging buttons with the page selector, and each purchase is routed through RewardItem. The
 * static RewardItem is shared: by item type key it grants coins, unlocks the matching car, or
 * removes ads, and by default it then posts refresh notifications. Button listeners are attached
 * in OnEnable and detached in OnDisable, so enabling the panel again does not stack handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;
using System;
using DG.Tweening;

public class FirstPurchaseControl : MonoBehaviour
{
    public SelectType1 selectType1;
    public Button leftButton;
    public Button rightButton;
    public FirstPurchaseFill purchaseFill;
    public string analyticsKeyWord = "first purchase";


    void Start()
    {

        // Items must exist before the button state is read, because the page selector's page
        // limits depend on them.
        purchaseFill.CreateItems();
        FreshButtonState();

    }

    void OnEnable()
    {
        // Logged on every enable, so each time the panel is shown counts as a separate view.
        AnalyticsEvent.LogItemShowMenuEvent(this.analyticsKeyWord);
        leftButton.onClick.AddListener(OnLeft);
        rightButton.onClick.AddListener(OnRight);
    }
    void OnDisable()
    {
        leftButton.onClick.RemoveListener(OnLeft);
        rightButton.onClick.RemoveListener(OnRight);
    }
    public void FistPurchase(FirstPurchaseItem itemButton)
    {
        // The log entry joins the item's purchase id and its promotion purchase id.
        AnalyticsEvent.LogItemSuccessEvent(analyticsKeyWord + " -> " + itemButton.item.purchaseId + " promotion: " + itemButton.sellPromotionInfoItem.purchaseId + " - purchased");
        GDEUnLockItemData item = itemButton.item;
        RewardItem(this, item, this.analyticsKeyWord);
        // The item animation plays after the reward has been granted.
        itemButton.ShowItemAniamtor();
    }

    public void OnLeft()
    {
        this.selectType1.PageStep(-1);
        FreshButtonState();
    }
    public void OnRight()
    {
        this.selectType1.PageStep(1);
        FreshButtonState();
    }

    /// <summary>
    /// Each arrow is enabled only while the selector can still page in its direction.
    /// </summary>
    public void FreshButtonState()
    {
        leftButton.interactable = (this.selectType1.IsPrePageActionAble);
        rightButton.interactable = (this.selectType1.IsNextPageActionAble);
    }

    /// <summary>
    /// With an item type key other than coins, vehicle or remove-ads, nothing is granted, but the
    /// notifications are still posted when postNotification is true.
    /// </summary>
    public static void RewardItem(Component aSender, GDEUnLockItemData item, string keyword = "" , bool postNotification = true)
    {
        if (item.itemType.Key == GDEItemTypeDataKeys.CashPack.ToString())
        {
            CashReward(aSender, item.coin);
            AnalyticsEvent.LogItemSuccessEvent(keyword + " Coin Package " + item.coin);
        }
        else if (item.itemType.Key == GDEItemTypeDataKeys.Vehicle.ToString())
        {

            // The garage's live car list is used when a garage exists; otherwise the full car list
            // comes from the data store.
            Garage g = Garage.single;
            System.Collections.Generic.List<GDECarData> list;
            if (g != null)
            {
                list = g.cars;
            }
            else
            {
                list = GDEDataExtensions.GetDataList<GameDataEditor.GDECarData>();
            }


            // The first car whose unlock item key equals the purchased item's key is rewarded, and
            // the search stops there; if none matches, no car is unlocked.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].unLockItem.Key == item.Key)
                {
                    CarReward(aSender, list[i]);
                    AnalyticsEvent.LogItemSuccessEvent(keyword + " Vehicle Index " + i);
                    break;
                }
            }
        }
        else if (item.itemType.Key == GDEItemTypeDataKeys.RemoveAd.ToString())
        {
            // The three true flags are passed straight through to the ad shutdown.
            PurchaseRemoveAdButton.CloseAds(true, true, true);
        }

        item = GDEDataExtensions.TryGetCustom<GDEUnLockItemData>(item.Key);//重新获取对象

        // Pages listening for these messages refresh after the reward.
        if (postNotification)
        {
            NotificationCenter.DefaultCenter.PostNotification(aSender, "FreashPage");
			NotificationCenter.DefaultCenter.PostNotification(aSender, "PurchaseRewardEvent");
        }
    }

    public static void CashReward(Component aSender, int number)
    {
        Main.EarnMoney(number, false, false);
    }

    private static void CarReward(Component aSender, GDECarData cardata)
    {
        // An empty car record is skipped, so nothing is unlocked or sold for it.
        if (!GDEDataExtensions.IsNullOrEmpty<GDECarData>(cardata))
        {
            cardata.isunlock = true;
            Main.SellUnlockItems(cardata);
        }
    }
}
