using UnityEngine;

/// <summary>
/// Opens the panel that holds the level select.
/// </summary>
public class LevelAndScenePanelControl : MonoBehaviour {
    public static LevelAndScenePanelControl instance;
    public GameObject panel;

    void Awake() {
        instance = this;
    }

    public void Show() {
        panel.SetActive(true);
    }
}
