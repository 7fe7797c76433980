/*
 * Shows the Help tween on enable; its buttons switch to the Cover or LevelSelect scene.
 */
using UnityEngine;

public class HelpCtrl : MonoBehaviour {

    void OnEnable()
    {
        UITween_OldVersion.UITween.ShowTween("Help");
    }

    public void OnBack()
    {
        ChangeScene.StartChange("Cover", 2);
    }

    public void OnPlay()
    {
        ChangeScene.StartChange("LevelSelect", 2f);
    }
}
