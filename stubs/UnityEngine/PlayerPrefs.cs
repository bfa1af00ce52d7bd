// Stand-in for the Unity engine (UnityEngine): PlayerPrefs, kept in memory for the life of the process.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteKey(string key) { values.Remove(key); }
        public static void DeleteAll() { values.Clear(); }
        public static void Save() { }

        // A key stored with another type reads as the default, as in Unity.
        static T Get<T>(string key, T defaultValue)
        {
            return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;
        }

        internal static void Clear() { values.Clear(); }
    }
}
