// Stand-in for the Spine runtime (namespaces Spine and Spine.Unity, a Unity package not rebuilt here):
// SkeletonAnimation / SkeletonGraphic keep an AnimationState whose tracks record what was set; nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Animation
    {
        public Animation(string name, float duration) { Name = name; Duration = duration; }
        public string Name { get; }
        public float Duration { get; set; }
    }
    public class TrackEntry
    {
        public Animation Animation { get; internal set; }
        public int TrackIndex { get; internal set; }
        public bool Loop { get; set; }
        public float TimeScale { get; set; } = 1f;
        public float Delay { get; set; }
        public float TrackTime { get; set; }
        public float MixDuration { get; set; }
        public float Alpha { get; set; } = 1f;
        public TrackEntry Next { get; internal set; }
        public bool IsComplete => !Loop && TrackTime >= Animation.Duration;
        public event AnimationState.TrackEntryDelegate Start, Interrupt, End, Dispose, Complete;
        public event AnimationState.TrackEntryEventDelegate Event;
        internal void FireComplete() => Complete?.Invoke(this);
        internal void FireOthers() { Start?.Invoke(this); Interrupt?.Invoke(this); End?.Invoke(this); Dispose?.Invoke(this); Event?.Invoke(this, null); }
        public override string ToString() => Animation?.Name ?? "<none>";
    }
    public class Event { public string Data; }
    public class AnimationStateData { public float DefaultMix { get; set; } public void SetMix(string from, string to, float duration) { } }
    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);
        public event TrackEntryDelegate Start, Interrupt, End, Dispose, Complete;
        public event TrackEntryEventDelegate Event;
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();
        public float TimeScale { get; set; } = 1f;
        public AnimationStateData Data { get; } = new AnimationStateData();
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) => SetAnimation(trackIndex, new Animation(animationName, 1f), loop);
        public TrackEntry SetAnimation(int trackIndex, Animation animation, bool loop)
        {
            var e = new TrackEntry { Animation = animation, TrackIndex = trackIndex, Loop = loop };
            tracks[trackIndex] = e;
            Start?.Invoke(e);
            return e;
        }
        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            if (!tracks.TryGetValue(trackIndex, out var cur)) return SetAnimation(trackIndex, animationName, loop);
            var e = new TrackEntry { Animation = new Animation(animationName, 1f), TrackIndex = trackIndex, Loop = loop, Delay = delay };
            var last = cur; while (last.Next != null) last = last.Next;
            last.Next = e;
            return e;
        }
        public TrackEntry SetEmptyAnimation(int trackIndex, float mixDuration) { tracks.Remove(trackIndex); return new TrackEntry { Animation = new Animation("<empty>", 0f), TrackIndex = trackIndex }; }
        public TrackEntry AddEmptyAnimation(int trackIndex, float mixDuration, float delay) => SetEmptyAnimation(trackIndex, mixDuration);
        public void SetEmptyAnimations(float mixDuration) => tracks.Clear();
        public TrackEntry GetCurrent(int trackIndex) => tracks.TryGetValue(trackIndex, out var e) ? e : null;
        public void ClearTracks() => tracks.Clear();
        public void ClearTrack(int trackIndex) => tracks.Remove(trackIndex);
        public void Update(float delta)
        {
            foreach (var e in new List<TrackEntry>(tracks.Values))
            {
                float before = e.TrackTime;
                e.TrackTime += delta * e.TimeScale * TimeScale;
                float d = e.Animation.Duration;
                if (d > 0 && (int)(e.TrackTime / d) > (int)(before / d) && (e.Loop || before < d)) { e.FireComplete(); Complete?.Invoke(e); }
                if (!e.Loop && e.Next != null && e.TrackTime >= d + e.Next.Delay) { tracks[e.TrackIndex] = e.Next; Start?.Invoke(e.Next); }
            }
        }
        void Unused() { Interrupt?.Invoke(null); End?.Invoke(null); Dispose?.Invoke(null); Event?.Invoke(null, null); }
    }
    public class Skin { public string Name { get; } public Skin(string name) { Name = name; } }
    public class Skeleton
    {
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float R { get; set; } = 1f;
        public float G { get; set; } = 1f;
        public float B { get; set; } = 1f;
        public float A { get; set; } = 1f;
        public float X { get; set; }
        public float Y { get; set; }
        public Skin Skin { get; private set; }
        public void SetSkin(string skinName) => Skin = new Skin(skinName);
        public void SetSkin(Skin skin) => Skin = skin;
        public void SetToSetupPose() { }
        public void SetBonesToSetupPose() { }
        public void SetSlotsToSetupPose() { }
        public void SetAttachment(string slotName, string attachmentName) { }
        public void UpdateWorldTransform() { }
    }
}

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject { public float defaultMix; public void Clear() { } }

    public interface IAnimationStateComponent { Spine.AnimationState AnimationState { get; } }
    public interface ISkeletonComponent { Spine.Skeleton Skeleton { get; } }

    public class SkeletonRenderer : MonoBehaviour, ISkeletonComponent
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName = "default";
        public bool initialFlipX, initialFlipY;
        public float zSpacing;
        public bool valid => true;
        Spine.Skeleton skeleton;
        public Spine.Skeleton Skeleton => skeleton ??= new Spine.Skeleton();
        public virtual void Initialize(bool overwrite, bool quiet = false) { if (overwrite) skeleton = null; }
        public virtual void ClearState() { }
        public void LateUpdateMesh() { }
    }

    public class SkeletonAnimation : SkeletonRenderer, IAnimationStateComponent
    {
        [SerializeField] protected string _animationName;
        public bool loop;
        public float timeScale = 1f;
        public Spine.AnimationState state;
        public Spine.AnimationState AnimationState => state ??= new Spine.AnimationState();
        public string AnimationName
        {
            get => AnimationState.GetCurrent(0)?.Animation.Name ?? _animationName;
            set { _animationName = value; if (string.IsNullOrEmpty(value)) AnimationState.ClearTrack(0); else AnimationState.SetAnimation(0, value, loop); }
        }
        public override void Initialize(bool overwrite, bool quiet = false) { base.Initialize(overwrite, quiet); if (overwrite) state = null; }
        public override void ClearState() { AnimationState.ClearTracks(); }
        protected virtual void Update() { AnimationState.Update(Time.deltaTime * timeScale); }
        public event Action<SkeletonRenderer> OnRebuild;
        void Unused() { OnRebuild?.Invoke(this); }
    }

    public class SkeletonGraphic : UnityEngine.UI.MaskableGraphic, IAnimationStateComponent, ISkeletonComponent
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string initialSkinName = "default", startingAnimation;
        public bool startingLoop, freeze, unscaledTime;
        public float timeScale = 1f;
        Spine.AnimationState state;
        Spine.Skeleton skeleton;
        public Spine.AnimationState AnimationState => state ??= new Spine.AnimationState();
        public Spine.Skeleton Skeleton => skeleton ??= new Spine.Skeleton();
        public void Initialize(bool overwrite) { if (overwrite) { state = null; skeleton = null; } }
        public void MatchRectTransformWithBounds() { }
        protected virtual void Update() { if (!freeze) AnimationState.Update((unscaledTime ? Time.unscaledDeltaTime : Time.deltaTime) * timeScale); }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SpineAnimation : PropertyAttribute { public SpineAnimation(string startsWith = "", string dataField = "", bool includeNone = true, bool fallbackToTextField = false) { } }
    [AttributeUsage(AttributeTargets.Field)] public class SpineSkin : PropertyAttribute { public SpineSkin(string startsWith = "", string dataField = "", bool includeNone = true, bool fallbackToTextField = false, bool defaultAsEmptyString = false) { } }
}
