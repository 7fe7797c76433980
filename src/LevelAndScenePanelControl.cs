using UnityEngine;

/// <summary>
/// Opens the panel that holds the level select, and the level select window in it, which its
/// Back may have closed.
/// </summary>
public class LevelAndScenePanelControl : MonoBehaviour {
    public static LevelAndScenePanelControl instance;
    public GameObject panel;

    void Awake() {
        instance = this;
    }

    public void Show() {
        panel.SetActive(true);
        GameWindowInterface.OpenWindow(GameWindow.LevelSelect, false);
    }
}
