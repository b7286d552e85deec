// Stand-in for the array prefs helper (PlayerPrefsX): an int array kept in PlayerPrefs as one
// comma-joined string under its key.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
    // A missing key gives an empty array.
    public static int[] GetIntArray(string key)
    {
        return GetIntArray(key, 0, 0);
    }

    // A missing key gives defaultSize copies of defaultValue.
    public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
    {
        if (!PlayerPrefs.HasKey(key))
        {
            int[] defaults = new int[defaultSize];
            for (int i = 0; i < defaultSize; i++)
                defaults[i] = defaultValue;
            return defaults;
        }
        string stored = PlayerPrefs.GetString(key);
        if (stored.Length == 0)
            return new int[0];
        return Array.ConvertAll(stored.Split(','), int.Parse);
    }

    public static void SetIntArray(string key, int[] value)
    {
        PlayerPrefs.SetString(key, string.Join(",", value));
    }
}
