/*
 * Formats a count of seconds as zero-padded hours, minutes and seconds, and builds a countdown
 * string from the current local time to a given end time.
 */
using System;
using UnityEngine;

public static class CounterHelper {
    public static string ConvertTimeToString(float time) {
        int hours = Mathf.FloorToInt(time / 3600);
        int minutes = Mathf.FloorToInt((time % 3600) / 60);
        // For example, 3725.9 seconds gives 01h 02m 05s.
        int seconds = Mathf.FloorToInt(time) % 60;
        return string.Format("{0}h {1}m {2}s",
            hours.ToString("00"),
            minutes.ToString("00"),
            seconds.ToString("00"));
    }

    public static string GetEndTimeCountdownString(DateTime endTime) {
        TimeSpan delta = endTime - DateTime.Now;
        float time = (float)delta.TotalSeconds;
        return ConvertTimeToString(time);
    }
}
