using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loading screen: LoadScene shows it, then its Start loads the target scene.
/// </summary>
public class Loading : MonoBehaviour {
    private static string targetScene;

    public static void LoadScene(string scene, string loadingScene) {
        targetScene = scene;
        SceneManager.LoadScene(loadingScene);
    }

    void Start() {
        SceneManager.LoadScene(targetScene);
    }
}
