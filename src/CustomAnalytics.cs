using Firebase.Analytics;

/// <summary>
/// Hands the game's design events on to Firebase analytics.
/// </summary>
public static class CustomAnalytics
{
    public static void logDesignEvent(string eventName)
    {
        FirebaseAnalytics.LogEvent(eventName);
    }
}
