// Stand-in for DOTween (Demigiant's tween library, not available here), written from the game's calls: settings, eases, paths.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween { t.delay = delay; return t; }
        public static T SetLoops<T>(this T t, int loops) where T : Tween { t.loops = loops == 0 ? 1 : loops; return t; }
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween { t.loopType = loopType; return t.SetLoops(loops); }
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { return t.SetEase(ease, 1.70158f); }
        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween { t.ease = ease; t.overshoot = overshoot; return t; }
        /// <summary>
        /// The id is ignored here, while DOTween stores it so tweens can later be found or killed
        /// by id.
        /// </summary>
        public static T SetId<T>(this T t, object id) where T : Tween { return t; }
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween { t.isIndependentUpdate = isIndependentUpdate; return t; }
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion = true) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static T Pause<T>(this T t) where T : Tween { t.playing = false; return t; }
        public static T Play<T>(this T t) where T : Tween { t.playing = t.active; return t; }
        public static T PlayBackwards<T>(this T t) where T : Tween { t.backwards = true; t.complete = false; return t.Play(); }
    }

    static class Eases
    {
        public static float Evaluate(Ease ease, float k, float overshoot)
        {
            switch (ease)
            {
                case Ease.Linear: return k;
                case Ease.InQuad: return k * k;
                case Ease.OutBack: { float u = k - 1; return u * u * ((overshoot + 1) * u + overshoot) + 1; }
                case Ease.Flash:
                {
                    // overshoot = number of flashes: there and back; an even count ends where it started
                    int n = Math.Max(1, (int)Math.Round(overshoot));
                    float x = k * n;
                    int i = (int)x;
                    if (i >= n) return n % 2 == 1 ? 1f : 0f;
                    return i % 2 == 0 ? x - i : 1 - (x - i);
                }
                default: return k * (2 - k); // OutQuad, DOTween's default
            }
        }
    }
}

namespace DG.Tweening.Plugins.Core.PathCore
{
    // Waypoints from the start position on; evaluated at constant speed along the chords.
    public class Path
    {
        readonly Vector3[] wps;
        readonly float[] lengths;
        readonly float total;
        readonly bool catmullRom;

        internal Path(PathType type, Vector3 start, Vector3[] waypoints)
        {
            catmullRom = type == PathType.CatmullRom;
            wps = new Vector3[waypoints.Length + 1];
            wps[0] = start;
            Array.Copy(waypoints, 0, wps, 1, waypoints.Length);
            lengths = new float[wps.Length - 1];
            for (int i = 0; i < lengths.Length; i++) { lengths[i] = (wps[i + 1] - wps[i]).magnitude; total += lengths[i]; }
        }

        internal Vector3 At(float k)
        {
            if (k >= 1f || lengths.Length == 0) return wps[wps.Length - 1];
            if (k <= 0f) return wps[0];
            float d = k * total;
            int i = 0;
            while (i < lengths.Length - 1 && d > lengths[i]) { d -= lengths[i]; i++; }
            float u = lengths[i] > 0 ? Math.Min(1f, d / lengths[i]) : 1f;
            Vector3 p1 = wps[i], p2 = wps[i + 1];
            if (!catmullRom) return p1 + (p2 - p1) * u;
            Vector3 p0 = wps[Math.Max(i - 1, 0)], p3 = wps[Math.Min(i + 2, wps.Length - 1)];
            return 0.5f * (2f * p1 + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u) + (3f * p1 - p0 - 3f * p2 + p3) * (u * u * u));
        }
    }
}
