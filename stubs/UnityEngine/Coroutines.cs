// Stand-in for the Unity engine (UnityEngine): coroutines and what they wait on (null for the next
// frame, WaitForSeconds on scaled time, a nested Coroutine), and the scheduler that resumes them and
// fires Invoke calls from the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal object wait;
        internal int frame;
        internal double until;

        internal Coroutine() { }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    internal static class Scheduler
    {
        sealed class Invocation
        {
            internal MonoBehaviour owner;
            internal string name;
            internal double at;
            internal int frame;
            internal bool cancelled;
        }

        static readonly List<Coroutine> running = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();

        internal static void Clear()
        {
            running.Clear();
            invokes.Clear();
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            running.Add(co);
            Advance(co);
            return co;
        }

        // Runs the routine to its next wait.
        static void Advance(Coroutine co)
        {
            bool more;
            try { more = co.routine.MoveNext(); }
            catch (Exception e)
            {
                EngineHost.Report(e);
                co.done = true;
                return;
            }
            if (co.done) return;
            if (!more)
            {
                co.done = true;
                // Whoever waits on this coroutine resumes at once.
                foreach (Coroutine waiter in running.ToArray())
                    if (!waiter.done && waiter.wait == co) Advance(waiter);
                return;
            }
            object y = co.routine.Current;
            co.wait = y;
            co.frame = Time.frameCount;
            // Any other yielded value, such as a nested IEnumerator or WaitForEndOfFrame, gets
            // until 0 here and so only waits for the next frame, unlike Unity, which runs a
            // yielded IEnumerator as a nested coroutine and resumes after WaitForEndOfFrame at the
            // end of the same frame.
            co.until = y is WaitForSeconds w ? EngineHost.clock + w.seconds : 0;
        }

        internal static void Tick()
        {
            int n = running.Count;
            for (int i = 0; i < n; i++)
            {
                Coroutine co = running[i];
                if (co.done) continue;
                if (co.owner.destroyed)
                {
                    co.done = true;
                    continue;
                }
                bool ready = co.wait is Coroutine child ? child.done
                    : Time.frameCount > co.frame && EngineHost.clock >= co.until - 1e-6;
                if (ready) Advance(co);
            }
            running.RemoveAll(c => c.done);
        }

        /// <summary>Stops one coroutine of the owner, or all of them when which is null.</summary>
        internal static void Stop(MonoBehaviour owner, Coroutine which)
        {
            foreach (Coroutine co in running)
                if (ReferenceEquals(co.owner, owner) && (which == null || co == which)) co.done = true;
        }

        internal static void StopAll(MonoBehaviour owner, bool andInvokes)
        {
            Stop(owner, null);
            if (andInvokes)
                foreach (Invocation v in invokes)
                    if (ReferenceEquals(v.owner, owner)) v.cancelled = true;
        }

        internal static void AddInvoke(MonoBehaviour owner, string name, float time)
        {
            if (EngineHost.FindMethod(owner.GetType(), name) == null)
            {
                Debug.LogError("Invoke: no method " + owner.GetType().Name + "." + name);
                return;
            }
            invokes.Add(new Invocation { owner = owner, name = name, at = EngineHost.clock + time, frame = Time.frameCount });
        }

        internal static void TickInvokes()
        {
            foreach (Invocation v in invokes.ToArray())
            {
                if (v.cancelled || v.owner.destroyed)
                {
                    v.cancelled = true;
                    continue;
                }
                if (Time.frameCount <= v.frame || EngineHost.clock < v.at - 1e-6) continue;
                v.cancelled = true;
                EngineHost.CallMethod(v.owner, v.name);
            }
            invokes.RemoveAll(v => v.cancelled);
        }
    }
}
