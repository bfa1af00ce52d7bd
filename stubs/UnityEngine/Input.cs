// Stand-in for the Unity engine (UnityEngine): Input and KeyCode. There is no keyboard: the host
// presses and releases keys (EngineHost.PressKey/ReleaseKey); down/up flags last one frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None = 0, Escape = 27, Space = 32 }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return up.Contains(key); }

        internal static void Press(KeyCode key)
        {
            if (held.Add(key)) down.Add(key);
        }

        internal static void Release(KeyCode key)
        {
            if (held.Remove(key)) up.Add(key);
        }

        /// <summary>Called after each frame: the down/up flags only last the frame that saw them.</summary>
        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }

        internal static void Clear()
        {
            held.Clear();
            EndFrame();
        }
    }
}
