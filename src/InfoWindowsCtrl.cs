using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene's yes/no dialog. Yes sends methodName to the target, whose method may be private.
/// </summary>
public class InfoWindowsCtrl : MonoBehaviour {
    public Text messageText;
    GameObject target;
    string methodName;

    public static void AddInfo(GameObject target, string message, string methodName, bool flag) {
        // The dialog is hidden while closed, so it is found among inactive objects too.
        var window = Resources.FindObjectsOfTypeAll<InfoWindowsCtrl>()[0];
        window.target = target;
        window.methodName = methodName;
        window.messageText.text = message;
        window.gameObject.SetActive(true);
    }

    public void OnYes() {
        target.SendMessage(methodName);
        OnNo();
    }

    public void OnNo() {
        gameObject.SetActive(false);
    }
}
