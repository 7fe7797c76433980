using UnityEngine;
using milaTor.Widget;

/// <summary>
/// Top bar of the menus.
/// </summary>
public class TopBarW : MonoBehaviour {
    /// <summary>
    /// Opens the daily bonus panel.
    /// </summary>
    public void OnDailyClick() {
        WidgetManager.Instance.Push(WidgetName.DailyPanel, true, false, false, false, true);
    }
}
