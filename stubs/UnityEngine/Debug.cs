// Stand-in for the Unity engine (UnityEngine): Debug, printing to standard output; plus Screen and
// SleepTimeout.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(Text(message)); }
        public static void LogError(object message) { Console.WriteLine("Error: " + Text(message)); }

        static string Text(object message) { return message == null ? "Null" : message.ToString(); }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        /// <summary>Seconds before the screen dims, or a SleepTimeout value; starts at SystemSetting.</summary>
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }
}
