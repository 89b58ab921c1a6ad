/*
 * Forwards a named custom event and its parameter dictionary unchanged to Unity Analytics.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

public static class AnalyticsHelper {
    public static void CreateEvent(string eventName, Dictionary<string, object> eventDictionary) {
        Analytics.CustomEvent(eventName, eventDictionary);
    }
}
