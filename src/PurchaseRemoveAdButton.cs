using UnityEngine;

/// <summary>
/// A remove-ads button; every one hides once ads are removed, and stays hidden in later sessions.
/// </summary>
public class PurchaseRemoveAdButton : MonoBehaviour {
    const string RemovedKey = "AdsRemoved";

    void Start() {
        if (PlayerPrefs.GetInt(RemovedKey, 0) == 1) {
            gameObject.SetActive(false);
        }
    }

    public static void CloseAds(bool flag1, bool flag2, bool flag3) {
        PlayerPrefs.SetInt(RemovedKey, 1);
        PlayerPrefs.Save();
        foreach (var button in FindObjectsOfType<PurchaseRemoveAdButton>()) {
            button.gameObject.SetActive(false);
        }
    }
}
