using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Buy button for a locked shop item: pay its price in coins or watch an ad.
/// </summary>
public class NewUnlockItem : MonoBehaviour {
    public Text priceText;
    Action onBuy, onWatch;

    public void SetMoneyButton(string price, Action onBuy, Action onWatch) {
        this.onBuy = onBuy;
        this.onWatch = onWatch;
        priceText.text = price;
        gameObject.SetActive(true);
    }

    public void HideButton() {
        gameObject.SetActive(false);
    }

    public void OnBuy() {
        onBuy();
    }

    public void OnWatch() {
        AdService.ShowRewardedAd(onWatch);
    }
}
