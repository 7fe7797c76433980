using UnityEngine.SceneManagement;
using DG.Tweening;

public static class ChangeScene {
    /// <summary>
    /// Loads the scene once the given seconds have passed.
    /// </summary>
    public static void StartChange(string scene, float seconds) {
        DOVirtual.DelayedCall(seconds, () => SceneManager.LoadScene(scene));
    }
}
