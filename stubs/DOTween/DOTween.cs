// Stand-in for DOTween (DG.Tweening, DG.Tweening.Core): tweens that really move a value over frames.
// A hidden DontDestroyOnLoad object "Tweens" (made on demand) advances every tween each frame on
// Time.deltaTime, or Time.unscaledDeltaTime after SetUpdate(true); DOVirtual.DelayedCall ignores the
// time scale unless told not to. Destroying that object (EngineHost.Reset) drops every tween; a tween
// whose target Object is destroyed is killed silently. Default ease OutQuad. Called members only.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace DG.Tweening.Core
{
    /// <summary>DOTween's settings asset, listed by SRResources; the stand-in reads no setting.</summary>
    public class DOTweenSettings : ScriptableObject
    {
    }
}

namespace DG.Tweening
{
    /// <summary>
    /// Only four of DOTween's eases exist in this stub, so a script naming any other ease, such as
    /// InOutSine, does not compile against it.
    /// </summary>
    public enum Ease { Linear, OutQuad, OutExpo, OutBack }

    /// <summary>
    /// DOTween's Restart loop type, its default, is missing here, so a repeating tween can only run
    /// back and forth or keep adding the first loop's change.
    /// </summary>
    public enum LoopType { Yoyo, Incremental }

    public abstract class Tween
    {
        internal object target;
        internal float duration, delay, elapsed;
        internal int loops = 1, loopsDone;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool relative, unscaled, started, killed;
        internal Action onUpdate, onComplete;

        internal Tween() { }

        public bool IsPlaying() { return !killed; }

        /// <summary>
        /// DOTween's Kill takes an optional complete flag that can snap the tween to its end; this
        /// one takes no flag, and the tween just stops where it is without calling onComplete.
        /// </summary>
        public void Kill() { killed = true; }

        internal abstract void Begin();
        internal abstract void Apply(float eased);
        internal abstract void NextIncrement();

        // Eased progress of loop number `loop` at t in 0..1 (a Yoyo loop of odd number runs backwards).
        float Progress(float t, int loop)
        {
            if (loopType == LoopType.Yoyo && loop % 2 == 1) t = 1f - t;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.OutExpo: return t >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * t);
                case Ease.OutBack:
                    float u = t - 1f;
                    return 1f + u * u * (2.70158f * u + 1.70158f);
                default: return t * (2f - t);
            }
        }

        internal void Tick(float dt)
        {
            if (killed) return;
            if (target is Object o && o == null) { killed = true; return; }
            if (!started)
            {
                delay -= dt;
                if (delay > 0) return;
                dt = -delay;
                started = true;
                Begin();
            }
            elapsed += dt;
            while (elapsed >= duration)
            {
                if (loops >= 0 && loopsDone + 1 >= loops)
                {
                    Apply(Progress(1f, loopsDone));
                    if (onUpdate != null) onUpdate();
                    killed = true;
                    if (onComplete != null) onComplete();
                    return;
                }
                loopsDone++;
                if (duration <= 0) { elapsed = 0; break; }
                elapsed -= duration;
                if (loopType == LoopType.Incremental) NextIncrement();
            }
            Apply(Progress(duration > 0 ? elapsed / duration : 1f, loopsDone));
            if (onUpdate != null) onUpdate();
        }
    }

    /// <summary>Tweens one value of type T from its value at start (after the delay) to the end value.</summary>
    internal sealed class ValueTween<T> : Tween
    {
        internal Func<T> getter;
        internal Action<T> setter;
        internal T endValue, from, to;
        internal Func<T, T, float, T> lerp;
        internal Func<T, T, T> add, sub, fixEnd;

        internal override void Begin()
        {
            from = getter();
            to = relative ? add(from, endValue) : fixEnd != null ? fixEnd(from, endValue) : endValue;
        }

        internal override void Apply(float eased) { setter(lerp(from, to, eased)); }

        internal override void NextIncrement()
        {
            T step = sub(to, from);
            from = to;
            to = add(to, step);
        }
    }

    /// <summary>Advances every tween once a frame (lives on the hidden "Tweens" object).</summary>
    public class DOTweenTicker : MonoBehaviour
    {
        void Update() { DOTween.Advance(); }

        void OnDestroy() { DOTween.tweens.Clear(); }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenTicker ticker;

        internal static void Advance()
        {
            foreach (Tween t in tweens.ToArray())
                t.Tick(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime);
            tweens.RemoveAll(t => t.killed);
        }

        internal static ValueTween<T> Make<T>(object target, Func<T> getter, Action<T> setter, T endValue, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add, Func<T, T, T> sub)
        {
            if (ticker == null)
            {
                tweens.Clear();
                GameObject go = new GameObject("Tweens");
                Object.DontDestroyOnLoad(go);
                ticker = go.AddComponent<DOTweenTicker>();
            }
            var t = new ValueTween<T> { target = target, getter = getter, setter = setter, endValue = endValue,
                duration = duration, lerp = lerp, add = add, sub = sub };
            tweens.Add(t);
            return t;
        }

        internal static Tween FloatTween(object target, Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return Make(target, getter, setter, endValue, duration, (a, b, e) => a + (b - a) * e, (a, b) => a + b, (a, b) => a - b);
        }

        internal static ValueTween<Vector3> VectorTween(object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 endValue, float duration)
        {
            return Make(target, getter, setter, endValue, duration, (a, b, e) => a + (b - a) * e, (a, b) => a + b, (a, b) => a - b);
        }

        public static Tween To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return FloatTween(null, getter, setter, endValue, duration);
        }
    }

    public static class DOVirtual
    {
        /// <summary>Calls back after delay seconds; on unscaled time unless ignoreTimeScale is false.</summary>
        public static Tween DelayedCall(float delay, Action callback, bool ignoreTimeScale = true)
        {
            Tween t = DOTween.FloatTween(null, () => 0f, v => { }, 0f, delay);
            t.unscaled = ignoreTimeScale;
            t.onComplete = callback;
            return t;
        }

        public static Tween Float(float from, float to, float duration, Action<float> onVirtualUpdate)
        {
            float v = from;
            return DOTween.FloatTween(null, () => v, x => { v = x; onVirtualUpdate(x); }, to, duration);
        }
    }

    /// <summary>The chained settings (each returns the tween it was given) and the DO... shortcuts called
    /// on Transform, Graphic (Image), Image and CanvasGroup.</summary>
    public static class TweenExtensions
    {
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.unscaled = isIndependentUpdate; return t; }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops < 0 ? -1 : Math.Max(1, loops);
            t.loopType = loopType;
            return t;
        }
        public static T SetRelative<T>(this T t) where T : Tween { t.relative = true; return t; }
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetTarget<T>(this T t, object target) where T : Tween { t.target = target; return t; }
        public static T OnUpdate<T>(this T t, Action action) where T : Tween { t.onUpdate = action; return t; }
        public static T OnComplete<T>(this T t, Action action) where T : Tween { t.onComplete = action; return t; }

        public static Tween DOMove(this Transform tr, Vector3 endValue, float duration)
        {
            return DOTween.VectorTween(tr, () => tr.position, v => tr.position = v, endValue, duration);
        }

        public static Tween DOMoveX(this Transform tr, float endValue, float duration)
        {
            return DOTween.FloatTween(tr, () => tr.position.x, x => { Vector3 p = tr.position; p.x = x; tr.position = p; }, endValue, duration);
        }

        public static Tween DOMoveY(this Transform tr, float endValue, float duration)
        {
            return DOTween.FloatTween(tr, () => tr.position.y, y => { Vector3 p = tr.position; p.y = y; tr.position = p; }, endValue, duration);
        }

        public static Tween DOLocalMove(this Transform tr, Vector3 endValue, float duration)
        {
            return DOTween.VectorTween(tr, () => tr.localPosition, v => tr.localPosition = v, endValue, duration);
        }

        /// <summary>Tweens the Euler angles; an absolute end takes the shortest way round on each axis.</summary>
        public static Tween DOLocalRotate(this Transform tr, Vector3 endValue, float duration)
        {
            // DOTween's DOLocalRotate takes a RotateMode argument that defaults to Fast, the
            // shortest way round; this stub has no such argument, so every call turns the short
            // way and modes such as FastBeyond360 are not available.
            var t = DOTween.VectorTween(tr, () => tr.localEulerAngles, v => tr.localEulerAngles = v, endValue, duration);
            t.fixEnd = (a, b) => new Vector3(a.x + Mathf.DeltaAngle(a.x, b.x), a.y + Mathf.DeltaAngle(a.y, b.y), a.z + Mathf.DeltaAngle(a.z, b.z));
            return t;
        }

        public static Tween DOScale(this Transform tr, Vector3 endValue, float duration)
        {
            return DOTween.VectorTween(tr, () => tr.localScale, v => tr.localScale = v, endValue, duration);
        }

        public static Tween DOScale(this Transform tr, float endValue, float duration)
        {
            return DOScale(tr, new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tween DOColor(this Graphic g, Color endValue, float duration)
        {
            return DOTween.Make(g, () => g.color, c => g.color = c, endValue, duration, (a, b, e) => a + (b - a) * e, (a, b) => a + b, (a, b) => a - b);
        }

        public static Tween DOFade(this Graphic g, float endValue, float duration)
        {
            return DOTween.FloatTween(g, () => g.color.a, a => { Color c = g.color; c.a = a; g.color = c; }, endValue, duration);
        }

        public static Tween DOFillAmount(this Image image, float endValue, float duration)
        {
            return DOTween.FloatTween(image, () => image.fillAmount, f => image.fillAmount = f, endValue, duration);
        }

        public static Tween DOFade(this CanvasGroup group, float endValue, float duration)
        {
            return DOTween.FloatTween(group, () => group.alpha, a => group.alpha = a, endValue, duration);
        }

        /// <summary>Kills the tweens whose target is this object (the receiver of the DO... call); returns how many.</summary>
        public static int DOKill(this Object target)
        {
            int n = 0;
            foreach (Tween t in DOTween.tweens)
            {
                if (!t.killed && ReferenceEquals(t.target, target)) { t.killed = true; n++; }
            }
            return n;
        }
    }
}
