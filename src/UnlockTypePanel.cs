using System;
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

/// <summary>
/// Offers the ways to pay for one unlock item (coins, a rewarded ad, dollars) that its unlock type
/// names, and calls onSuccess once one of them succeeds.
/// </summary>
public class UnlockTypePanel : MonoBehaviour {
    public Button coinButton, watchAdButton, dollarButton;
    public Text coinText;
    GDEUnLockItemData unlockItem;
    Action onSuccess;

    public void SetUnlockData(GDECarData car, Action onSuccess) {
        SetUnlockType(car.unLockItem, onSuccess);
    }

    /// <summary>
    /// A combined type is its own key that names each option it offers, so CoinAndWatchAd shows
    /// the coin and the ad buttons. Gift names none.
    /// </summary>
    public void SetUnlockType(GDEUnLockItemData unlockItem, Action onSuccess) {
        this.unlockItem = unlockItem;
        this.onSuccess = onSuccess;
        string key = unlockItem.unlockType.Key;
        coinButton.gameObject.SetActive(key.Contains(GDEItemKeys.UnlockType_Coin));
        watchAdButton.gameObject.SetActive(key.Contains(GDEItemKeys.UnlockType_WatchAd));
        dollarButton.gameObject.SetActive(key.Contains(GDEItemKeys.UnlockType_Dollar));
        coinText.text = unlockItem.coin.ToString();
    }

    /// <summary>
    /// Coins are taken only when the balance covers the price; otherwise the garage's shop is
    /// offered and nothing is unlocked.
    /// </summary>
    public void OnCoin() {
        var user = Main.Sington().GetUserData();
        if (user.money >= unlockItem.coin) {
            user.money -= unlockItem.coin;
            onSuccess();
        } else {
            InfoWindowsCtrl.AddInfo(Garage.single != null ? Garage.single.gameObject : gameObject, "Not enough coins!\nDo you want to buy some?", "GoShop", false);
        }
    }

    public void OnWatchAd() {
        AdService.ShowRewardedAd(onSuccess);
    }

    public void OnDollar() {
        Billing.Purchase(unlockItem.purchaseId, onSuccess);
    }

    public static bool GiftUnlockAvailable(GDEUnlockTypeData unlockType) {
        return unlockType.Key == GDEItemKeys.UnlockType_Gift;
    }

    /// <summary>
    /// Icons live under Resources/Icon; data without an icon gives null.
    /// </summary>
    public static string GetIconPath<T>(T data) where T : IGDEPropertyIcon {
        return string.IsNullOrEmpty(data.icon) ? null : "Icon/" + data.icon;
    }

    public static Sprite GetIcon(string path) {
        return Resources.Load<Sprite>(path);
    }
}
