// Stand-in for the Unity engine (UnityEngine.Events, and UnityEditor.Events.UnityEventTools): UnityAction
// delegates and UnityEvent, the saved calls followed by the listeners added at run time, in the order
// they were added.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    /// <summary>Instantiate gives a cloned component a fresh event holding only the saved calls.</summary>
    [Serializable]
    public class UnityEvent
    {
        /// <summary>A call saved with the scene or prefab (target and method name), kept by Instantiate
        /// with its target remapped.</summary>
        [Serializable]
        public class SavedCall
        {
            public Object target;
            public string methodName;
        }

        [NonSerialized] readonly List<UnityAction> listeners = new List<UnityAction>();
        [SerializeField] internal List<SavedCall> savedCalls = new List<SavedCall>();

        public void AddListener(UnityAction call) { if (call != null) listeners.Add(call); }

        // Saved calls run first (a destroyed target is skipped); a copy of the listeners lets a listener
        // add more while the event runs.
        public void Invoke()
        {
            foreach (SavedCall c in savedCalls.ToArray())
            {
                if (c.target == null) continue;
                MethodInfo m = c.target.GetType().GetMethod(c.methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, Type.EmptyTypes, null);
                ((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), c.target, m))();
            }
            foreach (UnityAction a in listeners.ToArray()) a();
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
            unityEvent.savedCalls.Add(new UnityEngine.Events.UnityEvent.SavedCall { target = (UnityEngine.Object)call.Target, methodName = call.Method.Name });
        }
    }
}
