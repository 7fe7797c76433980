using UnityEngine;

/// <summary>
/// Whether the first-purchase offer is still open. It closes for good, kept in PlayerPrefs, once
/// a pack from it has been bought.
/// </summary>
public class FirstPurchaseSingleton {
    public static readonly FirstPurchaseSingleton instance = new FirstPurchaseSingleton();
    const string ClosedKey = "FirstPurchaseClosed";

    public bool CheckButtonState() {
        return PlayerPrefs.GetInt(ClosedKey, 0) == 0;
    }

    public void Close() {
        PlayerPrefs.SetInt(ClosedKey, 1);
        PlayerPrefs.Save();
    }
}
