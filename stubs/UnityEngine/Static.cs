// Stand-in for the engine's static services (UnityEngine): Time, Random, Debug, PlayerPrefs,
// Input, Screen, Application, Physics and Resources. Prefs live in memory; input is set by the
// host; there is no physics world and there are no assets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
    }

    public static class Random
    {
        static System.Random random = new System.Random(0);

        public static void InitState(int seed) { random = new System.Random(seed); }

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }

        /// <summary>The maximum is included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (random.Next(0, 1 << 24) / (float)((1 << 24) - 1));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            if (Engine.Echo) Console.WriteLine(message);
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object v;
            return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }

        public static void SetInt(string key, int value) { values[key] = value; }

        public static string GetString(string key, string defaultValue = "")
        {
            object v;
            return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }

        public static void SetString(string key, string value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
        public static void Save() { }
    }

    public enum KeyCode { Escape = 27, Mouse0 = 323 }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();

        /// <summary>Set by the host.</summary>
        public static Vector3 mousePosition { get; set; }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        /// <summary>The host presses or releases a key; GetKeyDown/GetKeyUp hold for the next frame.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key)) down.Add(key);
            if (!pressed && held.Remove(key)) up.Add(key);
        }

        internal static void EndFrame() { down.Clear(); up.Clear(); }

        internal static void Reset()
        {
            held.Clear();
            EndFrame();
            mousePosition = Vector3.zero;
        }
    }

    public static class Screen
    {
        public static int width = 720;
    }

    public static class Application
    {
        /// <summary>The last address asked for: nothing is opened here.</summary>
        public static string LastOpenedURL { get; private set; }

        public static void LoadLevelAsync(int index) { Engine.RequestScene(Engine.Levels[index]); }
        public static void LoadLevelAsync(string name) { Engine.RequestScene(name); }

        public static void OpenURL(string url)
        {
            LastOpenedURL = url;
            Console.WriteLine("[application] would open " + url);
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
    }

    public static class Physics
    {
        public static void IgnoreLayerCollision(int layer1, int layer2) { }

        /// <summary>No physics world: nothing is ever hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            return false;
        }
    }

    public static class Resources
    {
        /// <summary>No assets here: every folder is empty.</summary>
        public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }
    }
}
