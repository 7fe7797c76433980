/// <summary>
/// Item menu events, handed on to Google Analytics.
/// </summary>
public static class AnalyticsEvent {
    public static void LogItemShowMenuEvent(string keyword) {
        GoogleAnalyticsV4.instance.LogEvent("ItemMenu", "Show", keyword, 0);
    }

    public static void LogItemSuccessEvent(string text) {
        GoogleAnalyticsV4.instance.LogEvent("ItemMenu", "Success", text, 0);
    }
}
