// Stand-in for the Unity engine (UnityEngine): GameObject, the holder of components in the scene tree,
// with activation (running the scripts' OnEnable/OnDisable), component lookup, Find and SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keep;
        Transform tr;

        public string tag { get; set; } = "Untagged";
        public Transform transform { get { return tr; } }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            tr = (Transform)Make(typeof(Transform));
            EngineHost.objects.Add(this);
        }

        // ---- activation ----

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = tr; (object)t != null; t = t.parentRef)
                    if (!t.gameObject.active) return false;
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (active == value || destroyed) return;
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Refresh();
        }

        /// <summary>Brings every script below this object in line with its activity (Awake, OnEnable, OnDisable).</summary>
        internal void Refresh()
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour b) b.Refresh();
            foreach (Transform child in tr.children.ToArray())
                if (child.gameObject.active) child.gameObject.Refresh();
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform) || componentType.Namespace == "UnityEngine.UI") UseRectTransform();
            // Asking for a Transform hands back the object's existing one here, while Unity
            // refuses to add a second Transform and returns null.
            if (typeof(Transform).IsAssignableFrom(componentType)) return tr;
            Component c = Make(componentType);
            if (c is Collider col && !isAsset) TriggerWorld.colliders.Add(col);
            if (c is MonoBehaviour b)
            {
                if (!isAsset) EngineHost.behaviours.Add(b);
                b.Refresh();
            }
            return c;
        }

        Component Make(Type t)
        {
            GameObject before = EngineHost.constructing;
            EngineHost.constructing = this;
            try
            {
                Component c = (Component)Activator.CreateInstance(t, true);
                c.isAsset = isAsset;
                components.Add(c);
                return c;
            }
            finally { EngineHost.constructing = before; }
        }

        /// <summary>UI objects stand on a RectTransform: the plain Transform is swapped for one in place.</summary>
        internal void UseRectTransform()
        {
            if (tr is RectTransform) return;
            Transform old = tr;
            RectTransform rt = (RectTransform)Make(typeof(RectTransform));
            components.Remove(rt);
            components[components.IndexOf(old)] = rt;
            rt.localPosition = old.localPosition;
            rt.localRotation = old.localRotation;
            rt.localScale = old.localScale;
            Transform p = old.parentRef;
            if ((object)p != null) p.children[p.children.IndexOf(old)] = rt;
            rt.parentRef = p;
            rt.children.AddRange(old.children);
            foreach (Transform c in rt.children) c.parentRef = rt;
            old.destroyed = true;
            tr = rt;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T t && !c.destroyed) return t;
            return default(T);
        }

        public T GetComponentInChildren<T>() { return First(Gather<T>()); }
        public T[] GetComponentsInChildren<T>() { return Gather<T>().ToArray(); }

        public T GetComponentInParent<T>()
        {
            for (Transform t = tr; (object)t != null; t = t.parentRef)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        static T First<T>(List<T> list) { return list.Count > 0 ? list[0] : default(T); }

        // Self first, then the active children depth-first; nothing when this object is inactive.
        List<T> Gather<T>()
        {
            List<T> list = new List<T>();
            if (activeInHierarchy) Gather(list);
            return list;
        }

        void Gather<T>(List<T> list)
        {
            foreach (Component c in components)
                if (!c.destroyed && c is T t) list.Add(t);
            foreach (Transform child in tr.children)
                if (child.gameObject.active) child.gameObject.Gather(list);
        }

        /// <summary>This object and everything below it, depth-first.</summary>
        internal void Collect(List<GameObject> list)
        {
            list.Add(this);
            foreach (Transform child in tr.children) child.gameObject.Collect(list);
        }

        // ---- messages ----

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Messages.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + ": no receiver");
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            List<GameObject> tree = new List<GameObject>();
            Collect(tree);
            bool any = false;
            foreach (GameObject go in tree)
                if (go.activeInHierarchy) any |= Messages.Send(go, methodName, parameter);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("BroadcastMessage " + methodName + ": no receiver");
        }

        // ---- finding ----

        /// <summary>An active scene object by name.</summary>
        public static GameObject Find(string name)
        {
            // A name containing '/' is compared whole with each object's name here, unlike Unity,
            // where such a name is treated as a path down the hierarchy.
            foreach (GameObject go in EngineHost.objects)
                if (!go.destroyed && !go.isAsset && go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }
}
