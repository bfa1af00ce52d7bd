// Stand-in for the Unity engine (UnityEngine): MonoBehaviour, the base of every script. Its lifecycle
// (Awake, OnEnable, Start, Update..., OnDisable, OnDestroy) is found by name, private methods too;
// coroutines and Invoke run on the frame loop's scaled time.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, live, started, pending;
        [NonSerialized] internal Action update, lateUpdate, fixedUpdate;

        /// <summary>Awake once the object is active, then OnEnable/OnDisable as activity and enabled say.</summary>
        internal void Refresh()
        {
            if (destroyed || isAsset) return;
            bool active = gameObject.activeInHierarchy;
            if (active && !awoken)
            {
                if (EngineHost.deferDepth > 0)
                {
                    if (!pending) EngineHost.pending.Add(this);
                    pending = true;
                    return;
                }
                awoken = true;
                EngineHost.CallMethod(this, "Awake");
                if (destroyed) return;
                active = gameObject.activeInHierarchy;
            }
            bool want = active && enabled && awoken;
            if (want && !live)
            {
                live = true;
                EngineHost.CallMethod(this, "OnEnable");
            }
            else if (!want && live)
            {
                live = false;
                EngineHost.CallMethod(this, "OnDisable");
            }
            if (!active) Scheduler.StopAll(this, false);
        }

        // ---- coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!gameObject.activeInHierarchy || isAsset)
            {
                Debug.LogError("StartCoroutine on inactive " + name);
                return null;
            }
            return Scheduler.Start(this, routine);
        }

        public void StopCoroutine(Coroutine routine) { Scheduler.Stop(this, routine); }

        // ---- Invoke ----

        public void Invoke(string methodName, float time) { Scheduler.AddInvoke(this, methodName, time); }
    }
}
