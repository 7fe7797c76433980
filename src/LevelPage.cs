using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A page header of level select; its highlight marks the current page.
/// </summary>
public class LevelPage : MonoBehaviour {
    public Text pageHeader;
    public Button button;
    public GameObject highlight;

    public void ToggleState(bool flag) {
        highlight.SetActive(flag);
    }
}
