// Stand-in for DOTween (Demigiant's tween library, not available here), written from the game's calls: tweens, sequences, DOTween.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only five eases exist here; DOTween's Ease has many more, such as sine, cubic and elastic
    /// curves.
    /// </summary>
    public enum Ease { Linear, InQuad, OutQuad, OutBack, Flash }
    public enum LoopType { Restart, Yoyo }
    public enum RotateMode { Fast, FastBeyond360 }
    public enum PathType { Linear, CatmullRom }
    public enum PathMode { Ignore, Full3D }
    public enum ScrambleMode { None }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t) { tweens.Add(t); }
        internal static void Remove(Tween t) { tweens.Remove(t); }

        // The only thing that advances tweens: called once a frame by the engine.
        public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active) continue;
                if (t.TargetDestroyed) { t.Kill(); continue; }
                t.Tick(t.isIndependentUpdate ? unscaledDeltaTime : deltaTime);
            }
        }

        public static TweenerCore<double, double, NoOptions> To(DOGetter<double> getter, DOSetter<double> setter, double endValue, float duration)
        {
            return ShortcutExtensions.Make(null, getter, setter, endValue, duration, (a, b, k) => a + (b - a) * k);
        }

        public static int KillAll(bool complete = false) { return KillWhere(t => true, complete); }

        internal static int KillWhere(Predicate<Tween> match, bool complete)
        {
            int n = 0;
            foreach (Tween t in tweens.ToArray())
                if (t.active && match(t)) { t.Kill(complete); n++; }
            return n;
        }
    }

    public abstract class Tween
    {
        const double Epsilon = 1e-4; // float frame times summed up fall a hair short of the duration

        public object target;
        public float timeScale = 1f;

        internal float delay, duration;
        internal int loops = 1; // < 0: forever
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal float overshoot = 1.70158f;
        internal bool isIndependentUpdate, autoKill = true;
        internal bool active = true, playing = true, backwards, started, complete;
        internal double delayElapsed, elapsed; // elapsed: time past the delay, over all loops
        internal TweenCallback onComplete;

        protected Tween() { DOTween.Add(this); }

        internal bool TargetDestroyed { get { return target is UnityEngine.Object o && o == null; } }
        internal double FullDuration { get { return loops < 0 ? double.PositiveInfinity : (double)duration * loops; } }
        internal double LengthInSequence { get { return delay + (double)duration * Math.Max(1, loops); } }

        internal abstract void Startup();          // takes the from-values
        internal abstract void Apply(double time); // puts the targets where they are at this time past the delay

        internal void Tick(float dt)
        {
            if (!playing) return;
            double d = dt * timeScale;
            if (backwards)
            {
                if (!started) { playing = false; return; }
                elapsed = Math.Max(0, elapsed - d);
                Apply(elapsed);
                if (elapsed <= 0) playing = false;
                return;
            }
            if (delayElapsed < delay)
            {
                delayElapsed += d;
                if (delayElapsed < delay - Epsilon) return;
                d = Math.Max(0, delayElapsed - delay);
                delayElapsed = delay;
            }
            if (!started) { started = true; Startup(); }
            elapsed += d;
            if (elapsed >= FullDuration - Epsilon) Finish();
            else Apply(elapsed);
        }

        void Finish()
        {
            elapsed = FullDuration;
            Apply(elapsed);
            complete = true;
            playing = false;
            if (onComplete != null) onComplete();
            if (autoKill) Kill();
        }

        // Eased position (0..1) in the current loop; Yoyo runs the odd loops backwards.
        internal float EasedAt(double time)
        {
            int loop;
            float k;
            if (duration <= 0) { loop = Math.Max(0, loops - 1); k = 1f; }
            else
            {
                loop = (int)(time / duration);
                k = (float)((time - (double)loop * duration) / duration);
                if (loops > 0 && loop >= loops) { loop = loops - 1; k = 1f; }
            }
            if (loopType == LoopType.Yoyo && loop % 2 == 1) k = 1f - k;
            return Eases.Evaluate(ease, k, overshoot);
        }

        // Used by a Sequence: puts this child at time t after its place on the timeline.
        internal void Goto(double t)
        {
            if (!active || TargetDestroyed) return;
            double e = t - delay;
            if (e < 0) { if (!started) return; e = 0; }
            if (!started) { started = true; Startup(); }
            double full = (double)duration * Math.Max(1, loops);
            if (e > full) e = full;
            if (e == elapsed && e > 0) return;
            elapsed = e;
            Apply(e);
            if (e >= full && !complete) { complete = true; if (onComplete != null) onComplete(); }
            else if (e < full) complete = false;
        }

        public void Kill(bool complete = false)
        {
            if (!active) return;
            if (complete) Complete();
            if (!active) return;
            active = false;
            playing = false;
            DOTween.Remove(this);
        }

        public void Complete()
        {
            if (!active || loops < 0) return;
            delayElapsed = delay;
            if (!started) { started = true; Startup(); }
            Finish();
        }

        public UnityEngine.CustomYieldInstruction WaitForCompletion() { return new WaitForTween(this); }

        class WaitForTween : UnityEngine.CustomYieldInstruction
        {
            readonly Tween tween;
            public WaitForTween(Tween t) { tween = t; }
            public override bool keepWaiting { get { return tween.active && !tween.complete; } }
        }
    }

    // A tween of one value: startup takes the from-value, setAt puts the target at an eased position.
    public class Tweener : Tween
    {
        internal Action startup;
        internal Action<float> setAt;

        internal override void Startup() { if (startup != null) startup(); }
        internal override void Apply(double time) { setAt(EasedAt(time)); }
    }

    public sealed class Sequence : Tween
    {
        class Item { public double at; public Tween tween; }

        readonly List<Item> items = new List<Item>();
        int currentLoop;

        internal Sequence() { ease = Ease.Linear; }

        public Sequence Append(Tween t) { return Insert(duration, t); }

        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.Remove(t); // the sequence ticks its children
            items.Add(new Item { at = atPosition, tween = t });
            duration = (float)Math.Max(duration, atPosition + t.LengthInSequence);
            return this;
        }

        internal override void Startup() { }

        internal override void Apply(double time)
        {
            int loop = 0;
            double local = duration;
            if (duration > 0)
            {
                loop = (int)(time / duration);
                local = time - (double)loop * duration;
                if (loops > 0 && loop >= loops) { loop = loops - 1; local = duration; }
            }
            while (currentLoop < loop)
            {
                bool forward = loopType != LoopType.Yoyo || currentLoop % 2 == 0;
                MoveTo(forward ? duration : 0);
                currentLoop++;
                if (loopType == LoopType.Restart) MoveTo(0);
            }
            if (loopType == LoopType.Yoyo && loop % 2 == 1) local = duration - local;
            MoveTo(local);
        }

        // Moves the timeline to pos: children follow.
        void MoveTo(double pos)
        {
            foreach (Item it in items.ToArray())
                it.tween.Goto(pos - it.at);
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct { }
}

namespace DG.Tweening.Plugins.Options
{
    public struct NoOptions { }
    public struct PathOptions { }
}
