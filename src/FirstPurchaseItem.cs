using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

/// <summary>
/// One pack button of the first-purchase panel. The pack is bought at its "_FirstPurchase"
/// promotion price when such an entry exists.
/// </summary>
public class FirstPurchaseItem : MonoBehaviour {
    public Text infoText;
    public Text priceText;
    public GameObject purchasedAnimation;
    public GDEUnLockItemData item;
    public GDEUnLockItemData sellPromotionInfoItem;

    public void FillInfo(GDEUnLockItemData pack) {
        item = pack;
        sellPromotionInfoItem = GDEDataExtensions.TryGetCustom<GDEUnLockItemData>(pack.Key + "_FirstPurchase") ?? pack;
        // Cash packs show their coins, other packs their type.
        infoText.text = pack.itemType.Key == GDEItemKeys.ItemType_CashPack ? pack.coin + " Coins" : pack.itemType.Key;
        priceText.text = sellPromotionInfoItem.purchaseId;
    }

    /// <summary>
    /// Once paid, the panel above grants the pack, and the first-purchase offer closes for good.
    /// </summary>
    public void OnBuy() {
        Billing.Purchase(sellPromotionInfoItem.purchaseId, () => {
            FirstPurchaseControl control = null;
            for (var t = transform; control == null; t = t.parent) {
                control = t.GetComponent<FirstPurchaseControl>();
            }
            control.FistPurchase(this);
            FirstPurchaseSingleton.instance.Close();
            FirstPurchaseCheckButton.CheckAllButtonState();
        });
    }

    public void ShowItemAniamtor() {
        Debug.Log("FirstPurchase: " + item.Key + " purchased");
        purchasedAnimation.SetActive(true);
    }
}
