using System;
using UnityEngine;

public static class DailyBonusControl {
    /// <summary>
    /// True on the first call of each day; the last day is kept in PlayerPrefs.
    /// </summary>
    public static bool TodayIsFirstEnterGame() {
        string today = DateTime.Now.ToString("yyyy-MM-dd");
        if (PlayerPrefs.GetString("LastEnterDay") == today) {
            return false;
        }
        PlayerPrefs.SetString("LastEnterDay", today);
        return true;
    }
}
