// Stand-in for Firebase analytics (Firebase.Analytics): LogEvent keeps the events it is given,
// in order, so that a test can read them. Nothing is sent.
using System.Collections.Generic;

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static readonly List<string> Events = new List<string>();

        public static void LogEvent(string name)
        {
            Events.Add(name);
        }
    }
}
