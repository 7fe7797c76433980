using UnityEngine;

/// <summary>
/// Base of the game's windows: open is active, closed is inactive.
/// </summary>
public class GameWindowInterface : MonoBehaviour {
    public GameWindow window;

    public virtual void OpenWindow() {
        gameObject.SetActive(true);
    }

    public virtual void CloseWindow() {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Opens the windows of that kind, closed (inactive) ones included.
    /// </summary>
    public static void OpenWindow(GameWindow window, bool flag) {
        foreach (var w in Resources.FindObjectsOfTypeAll<GameWindowInterface>()) {
            if (w.window == window) {
                w.OpenWindow();
            }
        }
    }
}
