// Stand-in for the Unity engine (UnityEngine): Input and KeyCode. There is no keyboard: the host
// presses and releases keys (EngineHost.PressKey/ReleaseKey); down/up flags last one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow = 273, DownArrow, RightArrow, LeftArrow,
        Mouse0 = 323, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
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
