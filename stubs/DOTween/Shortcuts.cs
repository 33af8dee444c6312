// Stand-in for DOTween (Demigiant's tween library, not available here), written from the game's calls: the DO* shortcuts.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        // A tween from the getter's value at startup to end; the exact end (or start) is set at the ends.
        internal static TweenerCore<T, T, NoOptions> Make<T>(object target, DOGetter<T> getter, DOSetter<T> setter, T end, float duration,
            Func<T, T, float, T> lerp, Func<T, T> endFromStart = null)
        {
            var tw = new TweenerCore<T, T, NoOptions> { target = target, duration = duration };
            T from = default(T), to = end;
            tw.startup = () => { from = getter(); if (endFromStart != null) to = endFromStart(from); };
            tw.setAt = k => setter(k == 1f ? to : k == 0f ? from : lerp(from, to, k));
            return tw;
        }

        static float Lerp(float a, float b, float k) { return a + (b - a) * k; }
        static Vector2 Lerp(Vector2 a, Vector2 b, float k) { return new Vector2(Lerp(a.x, b.x, k), Lerp(a.y, b.y, k)); }
        static Vector3 Lerp(Vector3 a, Vector3 b, float k) { return new Vector3(Lerp(a.x, b.x, k), Lerp(a.y, b.y, k), Lerp(a.z, b.z, k)); }
        static Color Lerp(Color a, Color b, float k) { return new Color(Lerp(a.r, b.r, k), Lerp(a.g, b.g, k), Lerp(a.b, b.b, k), Lerp(a.a, b.a, k)); }
        static Color Alpha(Color c, float a) { return new Color(c.r, c.g, c.b, a); }

        // ---- Transform ----
        public static Tweener DOMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
        { return Make(t, () => t.position, v => t.position = v, endValue, duration, Lerp); }

        /// <summary>
        /// snapping is ignored here and in the other moves, unlike DOTween, which rounds the values
        /// to whole numbers when it is true.
        /// </summary>
        public static Tweener DOMoveY(this Transform t, float endValue, float duration, bool snapping = false)
        { return Make(t, () => t.position.y, y => { Vector3 p = t.position; t.position = new Vector3(p.x, y, p.z); }, endValue, duration, Lerp); }

        public static Tweener DOLocalMove(this Transform t, Vector3 endValue, float duration, bool snapping = false)
        { return Make(t, () => t.localPosition, v => t.localPosition = v, endValue, duration, Lerp); }

        public static Tweener DOScale(this Transform t, Vector3 endValue, float duration)
        { return Make(t, () => t.localScale, v => t.localScale = v, endValue, duration, Lerp); }

        public static Tweener DOScale(this Transform t, float endValue, float duration)
        { return t.DOScale(new Vector3(endValue, endValue, endValue), duration); }

        public static Tweener DOScaleX(this Transform t, float endValue, float duration)
        { return Make(t, () => t.localScale.x, x => { Vector3 s = t.localScale; t.localScale = new Vector3(x, s.y, s.z); }, endValue, duration, Lerp); }

        public static Tweener DOScaleY(this Transform t, float endValue, float duration)
        { return Make(t, () => t.localScale.y, y => { Vector3 s = t.localScale; t.localScale = new Vector3(s.x, y, s.z); }, endValue, duration, Lerp); }

        // Fast takes the short way round on each axis; FastBeyond360 goes the whole way (360 = a full turn).
        public static Tweener DORotate(this Transform t, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Func<Vector3, Vector3> shortest = null;
            if (mode == RotateMode.Fast)
                shortest = s => new Vector3(s.x + DeltaAngle(s.x, endValue.x), s.y + DeltaAngle(s.y, endValue.y), s.z + DeltaAngle(s.z, endValue.z));
            return Make(t, () => t.eulerAngles, v => t.eulerAngles = v, endValue, duration, Lerp, shortest);
        }

        static float DeltaAngle(float from, float to)
        {
            float d = (to - from) % 360f;
            if (d > 180f) d -= 360f;
            if (d < -180f) d += 360f;
            return d;
        }

        // Adds its share of byValue to localPosition each tick, so other moves on the same transform still count.
        public static Tweener DOBlendableLocalMoveBy(this Transform t, Vector3 byValue, float duration, bool snapping = false)
        {
            var tw = new TweenerCore<Vector3, Vector3, NoOptions> { target = t, duration = duration };
            float done = 0;
            tw.setAt = k => { t.localPosition = t.localPosition + byValue * (k - done); done = k; };
            return tw;
        }

        /// <summary>
        /// pathMode and resolution are not used here, while DOTween uses resolution to sample
        /// curved paths.
        /// </summary>
        public static TweenerCore<Vector3, Path, PathOptions> DOPath(this Transform t, Vector3[] path, float duration,
            PathType pathType = PathType.Linear, PathMode pathMode = PathMode.Full3D, int resolution = 10)
        {
            var tw = new TweenerCore<Vector3, Path, PathOptions> { target = t, duration = duration };
            Path p = null;
            tw.startup = () => p = new Path(pathType, t.position, path);
            tw.setAt = k => t.position = p.At(k);
            return tw;
        }

        /// <summary>
        /// randomness and snapping are ignored: each axis offset is drawn on its own, whereas in
        /// DOTween randomness limits how far each new shake direction turns.
        /// </summary>
        public static Tweener DOShakePosition(this Transform t, float duration, float strength = 1, int vibrato = 10, float randomness = 90,
            bool snapping = false, bool fadeOut = true)
        { return Shake(t, t, false, duration, new Vector3(strength, strength, 0), vibrato, fadeOut); }

        public static Tweener DOShakeScale(this Transform t, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        { return Shake(t, t, true, duration, new Vector3(strength, strength, strength), vibrato, fadeOut); }

        public static Tweener DOShakeScale(this Transform t, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        { return Shake(t, t, true, duration, strength, vibrato, fadeOut); }

        // Random offsets (vibrato a second, shrinking if fadeOut) around the start value, back to it at the end.
        static Tweener Shake(Transform t, object target, bool scale, float duration, Vector3 strength, int vibrato, bool fadeOut)
        {
            var tw = new TweenerCore<Vector3, Vector3[], NoOptions> { target = target, duration = duration, ease = Ease.Linear };
            int n = Math.Max(2, (int)(vibrato * duration));
            Vector3 start = default(Vector3);
            Vector3[] offs = new Vector3[n + 1];
            tw.startup = () =>
            {
                start = scale ? t.localScale : t.localPosition;
                for (int i = 1; i < n; i++)
                {
                    float f = fadeOut ? 1f - (float)i / n : 1f;
                    offs[i] = new Vector3(strength.x * f * UnityEngine.Random.Range(-1f, 1f), strength.y * f * UnityEngine.Random.Range(-1f, 1f),
                        strength.z * f * UnityEngine.Random.Range(-1f, 1f));
                }
            };
            tw.setAt = k =>
            {
                Vector3 v = start;
                if (k > 0f && k < 1f) { float x = k * n; int i = Math.Min((int)x, n - 1); v = start + Lerp(offs[i], offs[i + 1], x - i); }
                if (scale) t.localScale = v; else t.localPosition = v;
            };
            return tw;
        }

        // Swings toward start + punch and back, vibrato times, dying down to the start value.
        public static Tweener DOPunchScale(this Transform t, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            var tw = new TweenerCore<Vector3, Vector3[], NoOptions> { target = t, duration = duration, ease = Ease.Linear };
            Vector3 start = default(Vector3);
            tw.startup = () => start = t.localScale;
            // elasticity is ignored, so the swing always goes fully back past the start, unlike
            // DOTween, where elasticity below 1 shortens the backward swings.
            tw.setAt = k => t.localScale = k >= 1f ? start : start + punch * ((1f - k) * (float)Math.Sin(k * Math.PI * Math.Max(1, vibrato)));
            return tw;
        }

        // ---- Camera ----
        public static Tweener DOShakePosition(this Camera c, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool fadeOut = true)
        { return Shake(c.transform, c, false, duration, strength, vibrato, fadeOut); }

        // ---- RectTransform ----
        public static Tweener DOAnchorPos(this RectTransform t, Vector2 endValue, float duration, bool snapping = false)
        { return Make(t, () => t.anchoredPosition, v => t.anchoredPosition = v, endValue, duration, Lerp); }

        public static Tweener DOAnchorPosX(this RectTransform t, float endValue, float duration, bool snapping = false)
        { return Make(t, () => t.anchoredPosition.x, x => t.anchoredPosition = new Vector2(x, t.anchoredPosition.y), endValue, duration, Lerp); }

        // ---- UI Image / Text, SpriteRenderer ----
        public static Tweener DOFade(this Image g, float endValue, float duration)
        { return Make(g, () => g.color.a, a => g.color = Alpha(g.color, a), endValue, duration, Lerp); }

        public static Tweener DOFade(this Text g, float endValue, float duration)
        { return Make(g, () => g.color.a, a => g.color = Alpha(g.color, a), endValue, duration, Lerp); }

        public static Tweener DOFade(this SpriteRenderer s, float endValue, float duration)
        { return Make(s, () => s.color.a, a => s.color = Alpha(s.color, a), endValue, duration, Lerp); }

        public static Tweener DOColor(this Image g, Color endValue, float duration)
        { return Make(g, () => g.color, c => g.color = c, endValue, duration, Lerp); }

        public static Tweener DOColor(this Text g, Color endValue, float duration)
        { return Make(g, () => g.color, c => g.color = c, endValue, duration, Lerp); }

        public static Tweener DOColor(this SpriteRenderer s, Color endValue, float duration)
        { return Make(s, () => s.color, c => s.color = c, endValue, duration, Lerp); }

        public static Tweener DOFillAmount(this Image g, float endValue, float duration)
        { return Make(g, () => g.fillAmount, f => g.fillAmount = f, endValue, duration, Lerp); }

        // Typewriter: the first part of endValue, growing to all of it (rich-text tags are not treated apart).
        public static Tweener DOText(this Text g, string endValue, float duration, bool richTextEnabled = true,
            ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            var tw = new TweenerCore<string, string, NoOptions> { target = g, duration = duration };
            string end = endValue ?? "";
            // scrambleMode and scrambleChars are ignored here; DOTween fills the part not yet
            // shown with random characters when a scramble mode is set.
            tw.setAt = k => g.text = k >= 1f ? end : end.Substring(0, Math.Max(0, Math.Min(end.Length, (int)(k * end.Length + 1e-4f))));
            return tw;
        }
    }
}
