// Stand-in for the Unity engine (UnityEngine): the host's side of it (not Unity's API). EngineHost holds
// every object, runs the frame loop (Start, FixedUpdate with trigger physics, Update, coroutines,
// LateUpdate, deferred destroys and scene loads), and lets example/ and the tests register scenes
// and assets, press keys and clear everything.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineHost
    {
        internal static int assetDepth, deferDepth;
        internal static GameObject constructing;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static double clock, realClock;
        static double fixedAcc;
        internal static bool inFrame, flushing;
        internal static string activeScene = "", sceneToLoad;

        /// <summary>Exceptions thrown by scripts (printed, not rethrown) since the last Reset.</summary>
        public static int ErrorCount;

        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            foreach (Object a in assets.Values) if ((object)a != null) a.destroyed = true;
            objects.Clear(); behaviours.Clear(); pending.Clear(); assets.Clear(); scenes.Clear();
            destroyQueue.Clear();
            Scheduler.Clear(); TriggerWorld.Clear(); Resources.Clear();
            EngineValues.Reset();
            clock = realClock = fixedAcc = 0;
            assetDepth = deferDepth = 0;
            inFrame = flushing = false; sceneToLoad = null; activeScene = "";
            ErrorCount = 0;
        }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        public static bool HasScene(string name) { return name != null && scenes.ContainsKey(name); }

        public static void RegisterAsset(string path, Object asset) { assets[path] = asset; }

        public static T AsAsset<T>(Func<T> build) where T : Object
        {
            assetDepth++;
            try { return build(); }
            finally { assetDepth--; }
        }

        public static void Build(Action build)
        {
            deferDepth++;
            try { build(); }
            finally { EndDefer(); }
        }

        internal static void EndDefer()
        {
            if (--deferDepth > 0) return;
            MonoBehaviour[] batch = pending.ToArray();
            pending.Clear();
            bool outer = !flushing; // a scene load asked for by an Awake waits until the batch is up
            flushing = true;
            try
            {
                foreach (MonoBehaviour b in batch)
                {
                    b.pending = false;
                    b.Refresh();
                }
            }
            finally { if (outer) flushing = false; }
            if (outer && !inFrame) RunPendingLoad();
        }

        public static void Run(float seconds, float dt = 0.02f)
        {
            int n = (int)Math.Ceiling(seconds / dt - 1e-4);
            for (int i = 0; i < n; i++) Step(dt);
        }

        public static void PressKey(KeyCode key) { Input.Press(key); }

        public static void ReleaseKey(KeyCode key) { Input.Release(key); }

        public static void Step(float dt = 0.02f)
        {
            inFrame = true;
            try
            {
                double scaled = (double)dt * Time.timeScale;
                clock += scaled;
                realClock += dt;
                Time.frameCount++;
                Time.deltaTime = (float)scaled;
                Time.unscaledDeltaTime = dt;
                Time.time = (float)clock;
                Time.realtimeSinceStartup = (float)realClock;
                RunStarts();
                fixedAcc += scaled;
                // The fixed step is always 0.02 s here, while Unity reads it from
                // Time.fixedDeltaTime, which scripts can change.
                const float fdt = 0.02f;
                // There is no cap on the number of fixed steps in a frame. For example, Step(0.1f)
                // runs FixedUpdate five times. Unity instead limits a frame's catch-up with
                // Time.maximumDeltaTime.
                while (fixedAcc >= fdt - 1e-6)
                {
                    fixedAcc -= fdt;
                    Time.deltaTime = fdt;
                    int n = behaviours.Count;
                    for (int i = 0; i < n; i++)
                    {
                        MonoBehaviour b = behaviours[i];
                        if (b.live && b.started && b.fixedUpdate != null) Call(b.fixedUpdate);
                    }
                    TriggerWorld.Step();
                }
                Time.deltaTime = (float)scaled;
                RunStarts();
                int count = behaviours.Count;
                for (int i = 0; i < count; i++)
                {
                    MonoBehaviour b = behaviours[i];
                    if (b.live && b.started && b.update != null) Call(b.update);
                }
                Scheduler.TickInvokes();
                Scheduler.Tick();
                count = behaviours.Count;
                for (int i = 0; i < count; i++)
                {
                    MonoBehaviour b = behaviours[i];
                    if (b.live && b.started && b.lateUpdate != null) Call(b.lateUpdate);
                }
                Input.EndFrame();
                FlushDestroys();
                RunPendingLoad();
                behaviours.RemoveAll(b => b.destroyed);
                objects.RemoveAll(o => o.destroyed);
            }
            finally { inFrame = false; }
        }

        static void RunStarts()
        {
            // Objects created by a Start also start before the Update of this frame.
            for (int i = 0; i < behaviours.Count; i++)
            {
                MonoBehaviour b = behaviours[i];
                if (!b.live || b.started) continue;
                b.started = true;
                b.update = Hook(b, "Update");
                b.lateUpdate = Hook(b, "LateUpdate");
                b.fixedUpdate = Hook(b, "FixedUpdate");
                CallMethod(b, "Start");
            }
        }

        // ---- scenes ----

        internal static void LoadScene(string name)
        {
            if (!HasScene(name))
            {
                Debug.LogError("LoadScene: no scene " + name);
                return;
            }
            sceneToLoad = name;
            if (!inFrame && deferDepth == 0 && !flushing) RunPendingLoad();
        }

        static void RunPendingLoad()
        {
            while (sceneToLoad != null)
            {
                string s = sceneToLoad;
                sceneToLoad = null;
                LoadNow(s);
            }
        }

        static void LoadNow(string name)
        {
            FlushDestroys();
            foreach (GameObject go in objects.ToArray())
                if (!go.destroyed && !go.isAsset && (object)go.transform.parentRef == null && !go.keep) DestroyNow(go);
            objects.RemoveAll(o => o.destroyed);
            activeScene = name;
            Build(scenes[name]);
        }

        // ---- destroying ----

        // Destroy waits for the end of the frame; objects destroyed meanwhile are taken in the same pass.
        static void FlushDestroys()
        {
            for (int i = 0; i < destroyQueue.Count; i++) DestroyNow(destroyQueue[i]);
            destroyQueue.Clear();
        }

        internal static void DestroyNow(Object obj)
        {
            if ((object)obj == null || obj.destroyed) return;
            if (obj.isAsset)
            {
                Debug.LogError("Destroy of an asset refused");
                return;
            }
            if (obj is GameObject go)
            {
                List<GameObject> tree = new List<GameObject>();
                go.Collect(tree);
                foreach (GameObject g in tree)
                    foreach (Component c in g.components.ToArray()) Retire(c);
                go.transform.Unlink();
                foreach (GameObject g in tree)
                {
                    g.destroyed = true;
                    foreach (Component c in g.components) c.destroyed = true;
                }
            }
            else
            {
                Component comp = (Component)obj;
                Retire(comp);
                comp.gameObject.components.Remove(comp);
                comp.destroyed = true;
            }
        }

        static void Retire(Component c)
        {
            if (!(c is MonoBehaviour b) || b.destroyed) return;
            if (b.live)
            {
                b.live = false;
                CallMethod(b, "OnDisable");
            }
            Scheduler.StopAll(b, true);
            if (b.awoken) CallMethod(b, "OnDestroy");
        }

        // ---- calling scripts ----

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>The parameterless method of that name, private ones and base classes' too.</summary>
        internal static MethodInfo FindMethod(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo m)) return m;
            for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                    null, Type.EmptyTypes, null);
            methods[(type, name)] = m;
            return m;
        }

        static Action Hook(MonoBehaviour b, string name)
        {
            MethodInfo m = FindMethod(b.GetType(), name);
            return m == null ? null : (Action)Delegate.CreateDelegate(typeof(Action), b, m);
        }

        /// <summary>Calls a lifecycle method if the script has one.</summary>
        internal static void CallMethod(MonoBehaviour b, string name)
        {
            MethodInfo m = FindMethod(b.GetType(), name);
            if (m == null) return;
            try { m.Invoke(b, null); }
            catch (Exception e) { Report(e); }
        }

        internal static void Call(Action a)
        {
            try { a(); }
            catch (Exception e) { Report(e); }
        }

        internal static void Report(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            ErrorCount++;
            Console.WriteLine("Exception: " + e);
        }
    }
}
