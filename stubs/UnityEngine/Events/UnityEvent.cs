// Stand-in for the Unity engine (UnityEngine.Events): UnityAction delegates and UnityEvent, a list of
// listeners called in the order they were added, after the persistent (saved) calls.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    /// <summary>Base of every UnityEvent (the engine gives a cloned component a fresh, empty event).</summary>
    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> listeners = new List<Delegate>();

        public void RemoveAllListeners() { listeners.Clear(); }

        protected void Add(Delegate d) { if (d != null) listeners.Add(d); }
        protected void Remove(Delegate d) { listeners.Remove(d); }

        // A copy, so a listener may add or remove listeners while the event runs.
        protected Delegate[] Snapshot() { return listeners.ToArray(); }

        /// <summary>A call saved with the scene or prefab (target and method name), kept by Instantiate with
        /// its target remapped; RemoveAllListeners leaves it.</summary>
        [Serializable]
        public class PersistentCall
        {
            public Object target;
            public string methodName;
        }

        [SerializeField] internal List<PersistentCall> persistentCalls = new List<PersistentCall>();

        // Saved calls run first, as in Unity; a destroyed target is skipped.
        protected void InvokePersistent()
        {
            foreach (PersistentCall c in persistentCalls.ToArray())
            {
                if (c.target == null) continue;
                System.Reflection.MethodInfo m = c.target.GetType().GetMethod(c.methodName,
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                ((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), c.target, m))();
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { Add(call); }
        public void RemoveListener(UnityAction call) { Remove(call); }

        public void Invoke()
        {
            InvokePersistent();
            foreach (Delegate d in Snapshot()) ((UnityAction)d)();
        }
    }
}

namespace UnityEditor.Events
{
    /// <summary>Unity's editor call that saves a listener into an event, as a scene or prefab holds it
    /// (for the example's scene builders).</summary>
    public static class UnityEventTools
    {
        public static void AddPersistentListener(UnityEngine.Events.UnityEvent unityEvent, UnityEngine.Events.UnityAction call)
        {
            unityEvent.persistentCalls.Add(new UnityEngine.Events.UnityEventBase.PersistentCall { target = (UnityEngine.Object)call.Target, methodName = call.Method.Name });
        }
    }
}
