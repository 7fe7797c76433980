using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A property bar: presentBar shows the present value and fullBar the reachable value, both against
/// the bar's full value.
/// </summary>
public class PropertyDisplayer : MonoBehaviour {
    public Image presentBar;
    public Image fullBar;
    private float fullValue = 1;

    public static void SetFullValue(List<PropertyDisplayer> list, float full) {
        foreach (var p in list) {
            p.fullValue = full;
        }
    }

    public static void Fill(List<PropertyDisplayer> list, float present, float full) {
        foreach (var p in list) {
            p.presentBar.fillAmount = present / p.fullValue;
            p.fullBar.fillAmount = full / p.fullValue;
        }
    }

    /// <summary>
    /// Sets only the present bar, e.g. the level bar filled to nowLevel of maxLevel.
    /// </summary>
    public static void Fill(List<PropertyDisplayer> list, float present) {
        foreach (var p in list) {
            p.presentBar.fillAmount = present / p.fullValue;
        }
    }
}
