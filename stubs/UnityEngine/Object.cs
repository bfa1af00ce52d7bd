// Stand-in for the Unity engine (UnityEngine): Object, the base of every engine object. A destroyed
// object equals null and converts to false; Instantiate clones a whole GameObject tree (references
// into the tree remapped to the clones); Destroy waits for the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        [NonSerialized] int id;
        [NonSerialized] internal bool destroyed;
        [NonSerialized] internal bool isAsset = EngineHost.assetDepth > 0;
        [NonSerialized] string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public int GetInstanceID()
        {
            if (id == 0) id = ++nextId;
            return id;
        }

        static bool Dead(Object o) { return (object)o == null || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = Dead(a), bn = Dead(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !Dead(o); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
        public override int GetHashCode() { return GetInstanceID(); }

        // ---- Instantiate ----

        public static Object Instantiate(Object original) { return Clone(original, false, default, default); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, false, default, default); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Clone(original, true, position, rotation); }

        // Clones the whole GameObject tree of a GameObject or Component (the only things the scripts instantiate).
        static Object Clone(Object original, bool posed, Vector3 position, Quaternion rotation)
        {
            if (Dead(original)) throw new ArgumentException("Instantiate of a null object");
            // Only a GameObject or a Component can be cloned here: any other Object fails this
            // cast with an InvalidCastException, while Unity's Instantiate clones any Object.
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            EngineHost.deferDepth++;
            try
            {
                List<Component> from = new List<Component>();
                GameObject clone = CloneTree(source, map, from);
                foreach (Component c in from) CopyFields(c, map[c], map);
                clone.name = source.name + "(Clone)";
                if (posed)
                {
                    clone.transform.position = position;
                    clone.transform.rotation = rotation;
                }
                return (Object)map[original];
            }
            finally { EngineHost.EndDefer(); }
        }

        static GameObject CloneTree(GameObject source, Dictionary<object, object> map, List<Component> from)
        {
            GameObject go = new GameObject(source.name);
            if (source.transform is RectTransform) go.UseRectTransform();
            go.tag = source.tag;
            go.active = source.active;
            map[source] = go;
            map[source.transform] = go.transform;
            from.Add(source.transform);
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                map[c] = go.AddComponent(c.GetType());
                from.Add(c);
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, map, from).transform.Link(go.transform);
            return go;
        }

        static object Create(Type t)
        {
            return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : RuntimeHelpers.GetUninitializedObject(t);
        }

        // Fields are copied as Unity serializes them: everything of engine types; of scripts and plain
        // [Serializable] classes only public or [SerializeField] fields. Others keep the new object's defaults.
        static void CopyFields(object src, object dst, Dictionary<object, object> map, bool scriptRules = false)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                bool engine = !scriptRules && t.Namespace != null && t.Namespace.StartsWith("UnityEngine");
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsLiteral || (!engine && f.IsInitOnly)) continue;
                    if (!engine && !f.IsPublic && !Array.Exists(f.GetCustomAttributes(false), a => a.GetType().Name == "SerializeField")) continue;
                    if (CopyValue(f.GetValue(src), map, out object v)) f.SetValue(dst, v);
                }
            }
        }

        static bool CopyValue(object v, Dictionary<object, object> map, out object copy)
        {
            copy = v;
            if (v == null || v is string) return true;
            if (v is Object o)
            {
                if (map.TryGetValue(o, out object c)) copy = c;
                return true;
            }
            Type t = v.GetType();
            if (v is Events.UnityEvent)
            {
                // Listeners added at run time are not copied; public or [SerializeField] fields
                // (saved calls) are, their targets remapped.
                copy = Activator.CreateInstance(t);
                CopyFields(v, copy, map, true);
                return true;
            }
            if (t.IsValueType) return true;
            if (map.TryGetValue(v, out object done))
            {
                copy = done;
                return true;
            }
            if (v is Array a)
            {
                Array na = Array.CreateInstance(t.GetElementType(), a.Length);
                map[v] = na;
                for (int i = 0; i < a.Length; i++)
                    if (CopyValue(a.GetValue(i), map, out object e)) na.SetValue(e, i);
                copy = na;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList nl = (IList)Activator.CreateInstance(t);
                map[v] = nl;
                foreach (object item in (IList)v)
                    nl.Add(CopyValue(item, map, out object e) ? e : null);
                copy = nl;
                return true;
            }
            if (v is Delegate || !t.IsDefined(typeof(SerializableAttribute), false) || (t.Namespace ?? "").StartsWith("System")) return false;
            copy = Create(t);
            // Recording the copy in the map means two fields that point at one plain
            // [Serializable] object still share a single copy in the clone. Unity's serializer
            // instead writes such objects inline, so each field ends up with its own copy.
            map[v] = copy;
            CopyFields(v, copy, map);
            return true;
        }

        // ---- Destroy ----

        public static void Destroy(Object obj)
        {
            if (!Dead(obj)) EngineHost.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Any object can be kept here, child objects included, with no warning. A kept child
            // whose root is not kept still goes with that root, because a scene load only destroys
            // root objects. Unity instead warns that DontDestroyOnLoad only works for root
            // GameObjects.
            if (go != null) go.keep = true;
        }

        // ---- Find ----

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>Active scene objects (GameObjects or their components) of the type, in creation order.</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in EngineHost.objects)
            {
                if (go.destroyed || go.isAsset || !go.activeInHierarchy) continue;
                if (go is T g) found.Add(g);
                foreach (Component c in go.components)
                    if (!c.destroyed && c is T t) found.Add(t);
            }
            return found.ToArray();
        }
    }
}
