// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in memory for the life of the process.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }

        // A key stored with another type reads as the default, as in Unity.
        static T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
        }

        internal static void Clear() { values.Clear(); }
    }
}
