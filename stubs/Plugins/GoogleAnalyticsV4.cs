// Stand-in for the analytics plugin (GoogleAnalyticsV4): nothing is sent (no network); each call
// is printed, and each logged event is kept in LoggedEvents so a host can read what was sent.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    // Every event logged, as "category/action/label/value".
    public static List<string> LoggedEvents = new List<string>();

    public void StartSession()
    {
        Console.WriteLine("[analytics] session started");
    }

    public void LogEvent(string category, string action, string label, long value)
    {
        string hit = category + "/" + action + "/" + label + "/" + value;
        LoggedEvents.Add(hit);
        Console.WriteLine("[analytics] event " + hit);
    }

    public void DispatchHits()
    {
        Console.WriteLine("[analytics] hits dispatched");
    }

    internal static void Reset()
    {
        LoggedEvents.Clear();
    }
}
