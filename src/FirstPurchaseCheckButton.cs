/*
 * Shows or hides its own GameObject according to the first-purchase singleton, checking half a
 * second after Start and whenever CheckAllButtonState is called.
 */
using UnityEngine;

public class FirstPurchaseCheckButton : MonoBehaviour
{
    void Start()
    {
        DG.Tweening.DOVirtual.DelayedCall(0.5f, () => { CheckButtonState(); });
    }
    public bool CheckButtonState()
    {
        bool active = FirstPurchaseSingleton.instance.CheckButtonState();
        this.gameObject.SetActive(active);
        return active;
    }

    /// <summary>
    /// 刷新按钮状态
    /// </summary>
    public static void CheckAllButtonState()
    {
        // FindObjectsOfType returns only active objects by default, so a button that has hidden
        // itself is not found here again.
        var buttons = FindObjectsOfType<FirstPurchaseCheckButton>();
        foreach (var item in buttons)
        {
            item.CheckButtonState();
        }
    }
}
