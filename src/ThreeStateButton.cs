using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tab button that shows whether its tab is the chosen one.
/// </summary>
public class ThreeStateButton : MonoBehaviour {
    public Button _button;
    public GameObject choosedFlag;

    public void SetChoosed(bool flag) {
        choosedFlag.SetActive(flag);
    }
}
