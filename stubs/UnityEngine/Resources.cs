// Stand-in for the Unity engine (UnityEngine): Resources. Assets the host registered under a path load
// as themselves; text files under <output>/Resources/ load as TextAsset; anything else is null.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, TextAsset> texts = new Dictionary<string, TextAsset>();

        internal static void Clear() { texts.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (EngineHost.assets.TryGetValue(path, out Object a) && a) return systemTypeInstance.IsInstanceOfType(a) ? a : null;
            return systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) ? LoadText(path) : null;
        }

        static TextAsset LoadText(string path)
        {
            if (texts.TryGetValue(path, out TextAsset cached)) return cached;
            foreach (string kind in new[] { ".txt", ".json", ".bytes" })
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + kind);
                if (!File.Exists(file)) continue;
                int depth = EngineHost.assetDepth;
                EngineHost.assetDepth = 1;
                TextAsset t = new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
                EngineHost.assetDepth = depth;
                return texts[path] = t;
            }
            return null;
        }

        /// <summary>
        /// Both unload calls do nothing in this stub. In Unity, UnloadUnusedAssets frees assets
        /// that are no longer referenced and returns an AsyncOperation, and UnloadAsset frees the
        /// given asset's memory.
        /// </summary>
        public static void UnloadUnusedAssets() { }

        public static void UnloadAsset(Object assetToUnload) { }
    }
}
