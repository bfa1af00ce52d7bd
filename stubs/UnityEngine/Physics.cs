// Stand-in for the Unity engine (UnityEngine): colliders and trigger physics, plainly. Each fixed step,
// two colliders on active objects, one of them a trigger, whose world boxes start to overlap
// send OnTriggerEnter(the other collider) to both objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public abstract class Collider : Component
    {
        public bool isTrigger { get; set; }

        /// <summary>The axis-aligned world box holding the collider.</summary>
        internal abstract void WorldBox(out Vector3 min, out Vector3 max);
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        internal override void WorldBox(out Vector3 min, out Vector3 max)
        {
            Transform t = transform;
            Vector3 c = t.TransformPoint(center);
            Vector3 h = Vector3.Scale(size, t.lossyScale) * 0.5f;
            Quaternion r = t.rotation;
            Vector3 ax = r * Vector3.right, ay = r * Vector3.up, az = r * Vector3.forward;
            Vector3 e = new Vector3(
                Math.Abs(ax.x * h.x) + Math.Abs(ay.x * h.y) + Math.Abs(az.x * h.z),
                Math.Abs(ax.y * h.x) + Math.Abs(ay.y * h.y) + Math.Abs(az.y * h.z),
                Math.Abs(ax.z * h.x) + Math.Abs(ay.z * h.y) + Math.Abs(az.z * h.z));
            min = c - e;
            max = c + e;
        }
    }

    internal static class TriggerWorld
    {
        internal static readonly List<Collider> colliders = new List<Collider>();
        static HashSet<long> touching = new HashSet<long>();

        internal static void Clear()
        {
            colliders.Clear();
            touching.Clear();
        }

        static bool Live(Collider c) { return !c.destroyed && c.gameObject.activeInHierarchy; }

        internal static void Step()
        {
            colliders.RemoveAll(c => c.destroyed);
            List<Collider> list = colliders.FindAll(Live);
            int n = list.Count;
            Vector3[] min = new Vector3[n], max = new Vector3[n];
            for (int i = 0; i < n; i++) list[i].WorldBox(out min[i], out max[i]);
            // Sweep along the axis where the colliders spread most.
            int axis = 0;
            float best = -1;
            for (int a = 0; a < 3; a++)
            {
                float lo = float.MaxValue, hi = float.MinValue;
                for (int i = 0; i < n; i++) { lo = Math.Min(lo, At(min[i], a)); hi = Math.Max(hi, At(min[i], a)); }
                if (hi - lo > best) { best = hi - lo; axis = a; }
            }
            int[] order = new int[n];
            for (int i = 0; i < n; i++) order[i] = i;
            Array.Sort(order, (p, q) => At(min[p], axis).CompareTo(At(min[q], axis)));
            HashSet<long> now = new HashSet<long>();
            List<(Collider, Collider)> enters = new List<(Collider, Collider)>();
            for (int oi = 0; oi < n; oi++)
            {
                int i = order[oi];
                for (int oj = oi + 1; oj < n && At(min[order[oj]], axis) <= At(max[i], axis); oj++)
                {
                    int j = order[oj];
                    Collider a = list[i], b = list[j];
                    // Unity sends trigger messages only when at least one of the two objects has a
                    // Rigidbody. This stub needs no Rigidbody, so two static colliders, one of
                    // them a trigger, still send OnTriggerEnter here.
                    if (!a.isTrigger && !b.isTrigger || ReferenceEquals(a.gameObject, b.gameObject)) continue;
                    // Overlap is tested on the axis-aligned world boxes. Unity tests the boxes'
                    // true oriented shapes, so two rotated colliders can count as touching here
                    // where Unity reports no contact.
                    if (!Overlap(min[i], max[i], min[j], max[j])) continue;
                    int ia = a.GetInstanceID(), ib = b.GetInstanceID();
                    long key = ia < ib ? ((long)ia << 32) | (uint)ib : ((long)ib << 32) | (uint)ia;
                    if (now.Add(key) && !touching.Contains(key)) enters.Add((a, b));
                }
            }
            touching = now;
            foreach ((Collider a, Collider b) in enters)
            {
                if (Live(a) && Live(b)) Messages.Send(a.gameObject, "OnTriggerEnter", b);
                if (Live(a) && Live(b)) Messages.Send(b.gameObject, "OnTriggerEnter", a);
            }
        }

        static float At(Vector3 v, int a) { return a == 0 ? v.x : a == 1 ? v.y : v.z; }

        static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax)
        {
            return amin.x <= bmax.x && bmin.x <= amax.x && amin.y <= bmax.y && bmin.y <= amax.y && amin.z <= bmax.z && bmin.z <= amax.z;
        }
    }
}
