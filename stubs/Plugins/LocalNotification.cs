// Stand-in for the local notifications plugin (LocalNotification): nothing reaches a device; each
// notification scheduled is printed and kept in Scheduled so a host can read it.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class LocalNotification
{
    // Every notification scheduled, as "id {id}: in {delay} s[, every {timeout} s]: {message}".
    public static List<string> Scheduled = new List<string>();

    // delay in seconds from now.
    public static void SendNotification(int id, long delay, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon)
    {
        Schedule("id " + id + ": in " + delay + " s: " + message);
    }

    // First after delay seconds, then every timeout seconds.
    public static void SendRepeatingNotification(int id, long delay, long timeout, string title, string message, Color32 bgColor, bool sound, bool vibrate, bool lights, string bigIcon)
    {
        Schedule("id " + id + ": in " + delay + " s, every " + timeout + " s: " + message);
    }

    static void Schedule(string notification)
    {
        Scheduled.Add(notification);
        Console.WriteLine("[notifications] scheduled " + notification);
    }

    internal static void Reset()
    {
        Scheduled.Clear();
    }
}
