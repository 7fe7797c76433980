using System;
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

/// <summary>
/// The scene's single offer to unlock a locked paint or wheel. It is hidden while closed, so it is
/// found among inactive objects too.
/// </summary>
public class WatchAdToUnlockItem : MonoBehaviour {
    public Text messageText;
    public UnlockTypePanel panel;

    /// <summary>
    /// Shows the offer for unlockItem; it closes after onSuccess once the item is unlocked.
    /// </summary>
    public static void AddInfo(GameObject target, string message, GDEUnLockItemData unlockItem, Action onSuccess) {
        var offer = Resources.FindObjectsOfTypeAll<WatchAdToUnlockItem>()[0];
        offer.gameObject.SetActive(true);
        offer.messageText.text = message;
        offer.panel.SetUnlockType(unlockItem, () => {
            onSuccess();
            CloseInfo();
        });
    }

    public static void CloseInfo() {
        foreach (var offer in Resources.FindObjectsOfTypeAll<WatchAdToUnlockItem>()) {
            offer.gameObject.SetActive(false);
        }
    }
}
