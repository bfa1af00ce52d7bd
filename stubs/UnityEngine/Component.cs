// Stand-in for the Unity engine (UnityEngine): Component and Behaviour (what sits on a GameObject), and
// SendMessage's lookup of script methods by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public class Component : Object
    {
        [NonSerialized] readonly GameObject owner = EngineHost.constructing;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return (object)owner == null ? "" : owner.name; } set { owner.name = value; } }

        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }

        public void SendMessage(string methodName, object value) { owner.SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { owner.SendMessage(methodName, null, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { owner.BroadcastMessage(methodName, parameter, options); }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        /// <summary>A disabled script gets no Update; turning it on or off calls OnEnable/OnDisable.</summary>
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (this is MonoBehaviour b) b.Refresh();
            }
        }
    }

    /// <summary>Calls a script method by name on every script of an object (private ones too).</summary>
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

        internal static bool Send(GameObject go, string name, object value)
        {
            if (!go.activeInHierarchy) return false;
            bool found = false;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is MonoBehaviour b) || b.destroyed) continue;
                MethodInfo m = Pick(b.GetType(), name, value);
                if (m == null) continue;
                found = true;
                try { m.Invoke(b, m.GetParameters().Length == 1 ? new[] { value } : null); }
                catch (Exception e) { EngineHost.Report(e); }
            }
            return found;
        }

        // A one-parameter method takes the value when it fits; a parameterless one is called with or without it.
        static MethodInfo Pick(Type type, string name, object value)
        {
            if (!cache.TryGetValue((type, name), out MethodInfo[] ms))
            {
                List<MethodInfo> list = new List<MethodInfo>();
                for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.Name == name && m.GetParameters().Length <= 1) list.Add(m);
                cache[(type, name)] = ms = list.ToArray();
            }
            MethodInfo none = null, one = null;
            foreach (MethodInfo m in ms)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0) none = none ?? m;
                else if (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)) one = one ?? m;
            }
            return value == null ? none ?? one : one ?? none;
        }
    }
}
