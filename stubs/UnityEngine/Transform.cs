// Stand-in for the Unity engine (UnityEngine): Transform and RectTransform, the scene tree with local
// position/rotation/scale composed through the parents into world values.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component
    {
        [NonSerialized] internal Transform parentRef;
        [NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        Vector3 localPos;
        Quaternion localRot = Quaternion.identity;
        Vector3 localScl = Vector3.one;

        protected Transform() { }

        // ---- hierarchy ----

        public Transform parent { get { return parentRef; } set { SetParent(value); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if ((object)p != null && p.destroyed) p = null;
            if (ReferenceEquals(p, parentRef)) return;
            Vector3 wp = position, ws = lossyScale;
            Quaternion wr = rotation;
            bool was = gameObject.activeInHierarchy;
            Unlink();
            if ((object)p != null) Link(p);
            if (worldPositionStays)
            {
                position = wp;
                rotation = wr;
                localScale = (object)p == null ? ws : Divide(ws, p.lossyScale);
            }
            if (was != gameObject.activeInHierarchy) gameObject.Refresh();
        }

        internal void Unlink()
        {
            if ((object)parentRef != null) parentRef.children.Remove(this);
            parentRef = null;
        }

        internal void Link(Transform p)
        {
            parentRef = p;
            p.children.Add(this);
        }

        /// <summary>The direct child of that name.</summary>
        public Transform Find(string n)
        {
            // Only direct children are matched, by exact name. Unity's Transform.Find also takes a
            // slash-separated path such as "a/b" to reach deeper descendants; here such a path
            // matches only a direct child whose name is that whole string.
            foreach (Transform c in children)
                if (c.name == n) return c;
            return null;
        }

        // ---- local and world values ----

        public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRot = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return (object)parentRef == null ? localPos : parentRef.TransformPoint(localPos); }
            set { localPos = (object)parentRef == null ? value : parentRef.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return (object)parentRef == null ? localRot : parentRef.rotation * localRot; }
            set { localRot = (object)parentRef == null ? value : Quaternion.Inverse(parentRef.rotation) * value; }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } }
        public Vector3 lossyScale { get { return (object)parentRef == null ? localScl : Vector3.Scale(parentRef.lossyScale, localScl); } }

        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 local = localPos + localRot * Vector3.Scale(localScl, p);
            return (object)parentRef == null ? local : parentRef.TransformPoint(local);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = (object)parentRef == null ? p : parentRef.InverseTransformPoint(p);
            return Divide(Quaternion.Inverse(localRot) * (local - localPos), localScl);
        }

        static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }

        // ---- moving ----

        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
        {
            position += relativeTo == Space.World ? translation : rotation * translation;
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRot = localRot * q;
            else rotation = q * rotation;
        }

        public void LookAt(Transform target) { LookAt(target.position); }

        /// <summary>Turns forward to the point, up staying toward the world's up (no roll).</summary>
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 1e-12f)
                rotation = Quaternion.Euler(-Mathf.Atan2(d.y, (float)Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
        }
    }

    /// <summary>A UI transform: anchoredPosition is the local x/y (anchors at the parent's centre).</summary>
    public sealed class RectTransform : Transform
    {
        RectTransform() { }

        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);

        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }
}
