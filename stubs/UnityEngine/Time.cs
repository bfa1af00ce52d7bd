// Stand-in for the Unity engine (UnityEngine): Time. The host's frame loop (EngineHost) sets the clocks.
using System;

namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1f;

        /// <summary>Scaled seconds since the start (advanced by the frame loop).</summary>
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
        public static int frameCount { get; internal set; }

        /// <summary>Speed of scaled time; 0 pauses it. Negative values are refused as zero.</summary>
        public static float timeScale { get { return scale; } set { scale = Math.Max(0f, value); } }

        internal static void Reset()
        {
            time = deltaTime = unscaledDeltaTime = realtimeSinceStartup = 0f;
            frameCount = 0;
            scale = 1f;
        }
    }
}
