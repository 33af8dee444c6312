// Stand-in for the Unity player loop (Unity's engine, a host not rebuilt here): Engine (the host-facing frame stepper,
// not Unity API), message dispatch by reflection, coroutines and yield instructions, Time, and the Instantiate copier.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Host-facing driver (not Unity API): plays the Unity player's frame loop.</summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        internal static readonly List<GameObject> allObjects = new List<GameObject>();
        internal static readonly List<ScriptableObject> scriptableObjects = new List<ScriptableObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        internal static readonly List<(double time, Object obj)> timedDestroys = new List<(double, Object)>();
        internal static bool inFrame;
        internal static int deferActivation;
        internal static readonly List<GameObject> deferred = new List<GameObject>();
        static double carry, fixedAccum;

        /// <summary>Exceptions thrown by game callbacks (logged and swallowed, as Unity does). Cleared by Reset.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>When true, exceptions from game callbacks are rethrown to the host instead of only logged.</summary>
        public static bool ThrowExceptions;
        public static bool InFrame => inFrame;

        /// <summary>Advances the game by this much unscaled time, in frames of FrameTime.</summary>
        public static void Step(float seconds)
        {
            carry += seconds;
            while (carry >= FrameTime - 1e-6)
            {
                carry -= FrameTime;
                Frame();
            }
            if (carry < 0) carry = 0;
        }

        /// <summary>A GameObject that is an asset (prefab): in no scene, never gets messages.</summary>
        public static GameObject NewPrefab(string name)
        {
            var go = new GameObject(name);
            go.isAsset = true;
            go.sceneHandle = 0;
            return go;
        }

        /// <summary>Destroys every object and clears every registry: a fresh player.</summary>
        public static void Reset()
        {
            try { DG.Tweening.DOTween.KillAll(); } catch (Exception e) { Console.Error.WriteLine(e); }
            foreach (var go in allObjects) { go.destroyed = true; foreach (var c in go.components) c.destroyed = true; }
            foreach (var so in scriptableObjects) so.destroyed = true;
            allObjects.Clear(); scriptableObjects.Clear(); behaviours.Clear(); pendingStart.Clear(); coroutines.Clear();
            destroyQueue.Clear(); timedDestroys.Clear(); deferred.Clear(); deferActivation = 0; inFrame = false;
            carry = 0; fixedAccum = 0;
            Physics2D.ResetState();
            Time.ResetState();
            Input.ClearTouches();
            Resources.Clear();
            SceneManagement.SceneManager.ResetState();
            PlayerPrefs.Drop();
            Random.InitState(Random.DefaultSeed);
            Errors.Clear();
        }

        static void Frame()
        {
            inFrame = true;
            try
            {
                Time.BeginFrame();
                RunPendingStarts();

                fixedAccum += Time.deltaTime;
                int n = 0;
                while (fixedAccum >= Time.fixedDeltaTime - 1e-6 && n++ < 10)
                {
                    fixedAccum -= Time.fixedDeltaTime;
                    Time.inFixedStep = true;
                    Time.fixedTimeD += Time.fixedDeltaTime;
                    ForEachBehaviour(b => b.fixedUpdateFn, "FixedUpdate");
                    Physics2D.Step(Time.fixedDeltaTime);
                    RunCoroutines(Coroutine.Phase.FixedUpdate);
                    Time.inFixedStep = false;
                }
                // At most ten fixed steps run in one frame, and any time left over is dropped.
                // Unity limits this catch-up through Time.maximumDeltaTime rather than by a count
                // of steps.
                if (n >= 10) fixedAccum = 0;

                ForEachBehaviour(b => b.updateFn, "Update");
                RunCoroutines(Coroutine.Phase.Update);
                try { DG.Tweening.DOTween.ManualUpdate(Time.deltaTime, Time.unscaledDeltaTime); }
                catch (Exception e) { Report(e); }
                ForEachBehaviour(b => b.lateUpdateFn, "LateUpdate");
                RunCoroutines(Coroutine.Phase.EndOfFrame);

                for (int i = timedDestroys.Count - 1; i >= 0; i--)
                    if (timedDestroys[i].time <= Time.timeAsDouble + 1e-6) { destroyQueue.Add(timedDestroys[i].obj); timedDestroys.RemoveAt(i); }
                FlushDestroyQueue();
                SceneManagement.SceneManager.RunPendingLoad();
                Input.EndFrame();
                behaviours.RemoveAll(b => b.destroyed);
                allObjects.RemoveAll(g => g.destroyed);
                coroutines.RemoveAll(c => c.done);
            }
            finally { inFrame = false; Time.inFixedStep = false; }
        }

        static void RunPendingStarts()
        {
            for (int guard = 0; pendingStart.Count > 0 && guard < 100; guard++)
            {
                var list = pendingStart.ToArray();
                pendingStart.Clear();
                foreach (var b in list)
                {
                    b.startQueued = false;
                    if (b.destroyed || b.started || !b.enableSent) continue;
                    b.started = true;
                    b.updateFn = Messages.MakeAction(b, b.info.Update);
                    b.fixedUpdateFn = Messages.MakeAction(b, b.info.FixedUpdate);
                    b.lateUpdateFn = Messages.MakeAction(b, b.info.LateUpdate);
                    Invoke(b, b.info.Start);
                }
            }
        }

        static void ForEachBehaviour(Func<MonoBehaviour, Action> pick, string what)
        {
            int count = behaviours.Count;
            for (int i = 0; i < count; i++)
            {
                var b = behaviours[i];
                if (!b.started || !b.enableSent || b.destroyed) continue;
                var fn = pick(b);
                if (fn == null) continue;
                try { fn(); } catch (Exception e) { Report(e); }
            }
        }

        static void RunCoroutines(Coroutine.Phase phase)
        {
            int count = coroutines.Count;
            for (int i = 0; i < count; i++)
            {
                var c = coroutines[i];
                if (!c.done) c.Tick(phase);
            }
        }

        internal static void Report(Exception e)
        {
            if (e is TargetInvocationException tie && tie.InnerException != null) e = tie.InnerException;
            Errors.Add(e);
            Debug.LogException(e);
            if (ThrowExceptions) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e).Throw();
        }

        internal static object Invoke(Object target, MethodInfo m, params object[] args)
        {
            if (m == null) return null;
            try
            {
                var r = m.Invoke(target, args);
                // Any message that returns an IEnumerator is started as a coroutine here, Awake
                // and Update included. Unity does not run Awake or Update as coroutines.
                if (r is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
                return r;
            }
            catch (Exception e) { Report(e); return null; }
        }

        // ---------- activation: Awake / OnEnable / OnDisable (and Start queueing) ----------
        internal static void Refresh(GameObject go, Component only = null)
        {
            if (deferActivation > 0) { if (!deferred.Contains(go)) deferred.Add(go); }
            if (only != null) { RefreshComponent(only); return; }
            var objs = new List<GameObject>();
            Gather(go, objs);
            foreach (var g in objs)
                foreach (var c in g.components.ToArray()) RefreshComponent(c);
        }
        static void Gather(GameObject g, List<GameObject> into) { into.Add(g); foreach (var c in g.tr.children) Gather(c.gameObject, into); }

        static void RefreshComponent(Component c)
        {
            if (c.destroyed || c.go == null) return;
            if (!(c is MonoBehaviour b)) return;
            bool live = b.go.IsLive;
            if (!b.awoken)
            {
                if (!live || deferActivation > 0) return;
                b.awoken = true;
                b.info = Messages.Get(b.GetType());
                Invoke(b, b.info.Awake);
                live = b.go.IsLive && !b.destroyed;
            }
            if (b.info == null) return;   // never awoken (asset or inactive): nothing to undo
            if (live && b.enabled && !b.enableSent)
            {
                b.enableSent = true;
                if (!b.started && !b.startQueued) { b.startQueued = true; pendingStart.Add(b); }
                Invoke(b, b.info.OnEnable);
            }
            else if ((!live || !b.enabled) && b.enableSent)
            {
                b.enableSent = false;
                Invoke(b, b.info.OnDisable);
                if (!b.go.IsLive || b.destroyed) b.StopAllCoroutines();
            }
        }

        internal static void BeginDefer() { deferActivation++; }
        internal static void EndDefer()
        {
            if (--deferActivation > 0) return;
            var list = deferred.ToArray();
            deferred.Clear();
            foreach (var g in list) if (!g.destroyed) Refresh(g);
        }

        // ---------- destruction ----------
        internal static void FlushDestroyQueue()
        {
            for (int guard = 0; destroyQueue.Count > 0 && guard < 100; guard++)
            {
                var list = destroyQueue.ToArray();
                destroyQueue.Clear();
                foreach (var o in list) DestroyNow(o);
            }
        }

        internal static void DestroyNow(Object o)
        {
            if (Object.IsNull(o)) return;
            if (o is GameObject go)
            {
                var objs = new List<GameObject>();
                Gather(go, objs);
                foreach (var g in objs)      // OnDisable on everything first
                    foreach (var c in g.components.ToArray())
                        if (c is MonoBehaviour b && b.enableSent) { b.enableSent = false; Invoke(b, b.info.OnDisable); }
                foreach (var g in objs)
                    foreach (var c in g.components.ToArray())
                    {
                        if (c is MonoBehaviour b) { b.StopAllCoroutines(); if (b.awoken && !b.destroyed) Invoke(b, b.info.OnDestroy); }
                    }
                if (go.tr.parentTr != null) go.tr.parentTr.children.Remove(go.tr);
                foreach (var g in objs)
                {
                    g.destroyed = true;
                    foreach (var c in g.components) c.destroyed = true;
                }
            }
            else if (o is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); }
            else if (o is Component c)
            {
                if (c is MonoBehaviour b)
                {
                    if (b.enableSent) { b.enableSent = false; Invoke(b, b.info.OnDisable); }
                    b.StopAllCoroutines();
                    if (b.awoken) Invoke(b, b.info.OnDestroy);
                }
                c.destroyed = true;
                c.go?.components.Remove(c);
            }
            else
            {
                if (o is ScriptableObject so) { Messages.Call(so, "OnDisable", null, false); Messages.Call(so, "OnDestroy", null, false); scriptableObjects.Remove(so); }
                o.destroyed = true;
            }
        }
    }

    // ---------------- messages by reflection ----------------
    internal static class Messages
    {
        internal class Info
        {
            public MethodInfo Awake, OnEnable, Start, Update, FixedUpdate, LateUpdate, OnDisable, OnDestroy;
            public MethodInfo TriggerEnter, TriggerStay, TriggerExit, CollisionEnter, CollisionStay, CollisionExit;
        }
        static readonly Dictionary<Type, Info> infos = new Dictionary<Type, Info>();
        static readonly Dictionary<(Type, string, int), MethodInfo> cache = new Dictionary<(Type, string, int), MethodInfo>();

        internal static Info Get(Type t)
        {
            if (infos.TryGetValue(t, out var i)) return i;
            i = new Info
            {
                Awake = Find(t, "Awake", 0), OnEnable = Find(t, "OnEnable", 0), Start = Find(t, "Start", 0),
                Update = Find(t, "Update", 0), FixedUpdate = Find(t, "FixedUpdate", 0), LateUpdate = Find(t, "LateUpdate", 0),
                OnDisable = Find(t, "OnDisable", 0), OnDestroy = Find(t, "OnDestroy", 0),
                TriggerEnter = Find(t, "OnTriggerEnter2D"), TriggerStay = Find(t, "OnTriggerStay2D"), TriggerExit = Find(t, "OnTriggerExit2D"),
                CollisionEnter = Find(t, "OnCollisionEnter2D"), CollisionStay = Find(t, "OnCollisionStay2D"), CollisionExit = Find(t, "OnCollisionExit2D"),
            };
            infos[t] = i;
            return i;
        }

        // instance method by name, public or not, searched up the class chain (stops at Unity's own classes)
        internal static MethodInfo Find(Type t, string name, int paramCount = -1)
        {
            var key = (t, name, paramCount);
            if (cache.TryGetValue(key, out var m)) return m;
            m = null;
            for (var ty = t; ty != null && ty != typeof(MonoBehaviour) && ty != typeof(ScriptableObject) && ty != typeof(object); ty = ty.BaseType)
            {
                foreach (var mi in ty.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name != name || mi.IsGenericMethodDefinition) continue;
                    int pc = mi.GetParameters().Length;
                    if (paramCount >= 0 ? pc != paramCount : pc > 1) continue;
                    m = mi; break;
                }
                if (m != null) break;
            }
            cache[key] = m;
            return m;
        }

        internal static Action MakeAction(Object target, MethodInfo m)
        {
            if (m == null) return null;
            if (m.ReturnType == typeof(void)) return (Action)m.CreateDelegate(typeof(Action), target);
            // A non-void Update goes through Engine.Invoke every frame, so an Update that returns
            // an IEnumerator starts a fresh coroutine each frame in this stub. Unity does not run
            // Update as a coroutine.
            return () => Engine.Invoke(target, m);
        }

        // SendMessage-style call: method with 0 or 1 parameter.
        internal static object Call(Object target, string name, object arg, bool passArg)
        {
            var m = Find(target.GetType(), name);
            if (m == null) return null;
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? new object[0] : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            return Engine.Invoke(target, m, args);
        }
    }

    // ---------------- coroutines ----------------
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal enum Phase { Update, FixedUpdate, EndOfFrame }
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitFor;            // current yield value
        double waitUntil;
        Phase phase = Phase.Update;
        int startFrame;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }

        internal void Stop() { done = true; stack.Clear(); owner.coroutines.Remove(this); }

        internal void Tick(Phase p)
        {
            if (done) return;
            if (owner.destroyed || owner.go == null || !owner.go.IsLive) { Stop(); return; }
            if (p != phase) return;
            if (Time.frameCount == startFrame && waitFor == null && p == Phase.Update) return;
            switch (waitFor)
            {
                case WaitForSeconds _: if (Time.timeAsDouble < waitUntil - 1e-6) return; break;
                case Coroutine c: if (!c.done) return; break;
                case CustomYieldInstruction cy: if (cy.keepWaiting) return; break;
            }
            Advance();
        }

        internal void Advance()
        {
            while (!done)
            {
                if (stack.Count == 0) { Stop(); return; }
                var top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Stop(); Engine.Report(e); return; }
                if (done) return;
                if (!more) { stack.Pop(); continue; }
                var y = top.Current;
                waitFor = y; phase = Phase.Update; startFrame = Time.frameCount;
                switch (y)
                {
                    case WaitForSeconds w: waitUntil = Time.timeAsDouble + w.seconds; return;
                    case WaitForEndOfFrame _: phase = Phase.EndOfFrame; return;
                    case WaitForFixedUpdate _: phase = Phase.FixedUpdate; return;
                    case CustomYieldInstruction _: return;
                    case Coroutine _: return;
                    case IEnumerator nested: waitFor = null; stack.Push(nested); continue;
                    default: waitFor = null; return;   // null or anything else: next frame
                }
            }
        }
    }

    // ---------------- time ----------------
    public class Time
    {
        internal static double timeD, fixedTimeD;
        internal static bool inFixedStep;
        static float scale = 1f;
        public static float timeScale { get => scale; set => scale = Math.Max(0f, value); }
        public static float fixedDeltaTime { get; set; } = Engine.FrameTime;
        static float frameDelta;
        public static float deltaTime => inFixedStep ? fixedDeltaTime : frameDelta;
        public static float unscaledDeltaTime { get; private set; }
        public static float time => inFixedStep ? (float)fixedTimeD : (float)timeD;
        public static double timeAsDouble => timeD;
        public static int frameCount { get; private set; }

        internal static void BeginFrame()
        {
            frameCount++;
            // Every frame here lasts exactly FrameTime of unscaled time, so deltaTime is always
            // FrameTime times timeScale. Unity measures how long each frame really took.
            unscaledDeltaTime = Engine.FrameTime;
            frameDelta = Engine.FrameTime * scale;
            timeD += frameDelta;
        }
        internal static void ResetState()
        {
            timeD = fixedTimeD = 0;
            scale = 1f; fixedDeltaTime = Engine.FrameTime; frameDelta = 0; unscaledDeltaTime = 0; frameCount = 0; inFixedStep = false;
        }
    }

    // ---------------- Instantiate: Unity-serialization-style copy ----------------
    internal static class Cloner
    {
#pragma warning disable SYSLIB0050 // [Serializable] / [NonSerialized] are exactly what Unity's serializer looks at
        static bool IsSer(Type t) => (t.Attributes & TypeAttributes.Serializable) != 0;
        static bool IsNonSer(FieldInfo f) => (f.Attributes & FieldAttributes.NotSerialized) != 0;
#pragma warning restore SYSLIB0050
        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? pos, Quaternion? rot)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                // plain asset (ScriptableObject, Material, Sprite...): copy its serialized fields
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, copy, new Dictionary<Object, Object>());
                copy.name = original.name + "(Clone)";
                if (copy is ScriptableObject so) Engine.scriptableObjects.Add(so);
                return copy;
            }

            var map = new Dictionary<Object, Object>();
            var root = MakeTree(srcGo, map);
            root.name = srcGo.name + "(Clone)";
            root.building = true;
            foreach (var kv in map.ToArray())
                if (kv.Key is Component sc) CopyFields(sc, (Component)kv.Value, map);
            Engine.BeginDefer();
            try
            {
                root.building = false;
                root.sceneHandle = SceneManagement.SceneManager.ActiveHandle;
                var rt = root.tr;
                if (parent != null)
                {
                    if (pos.HasValue || worldStays)
                    {
                        Vector3 wp = pos ?? srcGo.tr.position; Quaternion wr = rot ?? srcGo.tr.rotation;
                        rt.SetParent(parent, false);
                        rt.position = wp; rt.rotation = wr;
                    }
                    else rt.SetParent(parent, false);
                }
                else if (pos.HasValue) { rt.position = pos.Value; rt.rotation = rot ?? Quaternion.identity; }
                Engine.Refresh(root);
            }
            finally { Engine.EndDefer(); }
            return map[original];
        }

        static GameObject MakeTree(GameObject src, Dictionary<Object, Object> map)
        {
            var g = new GameObject(src.name);
            g.building = true;   // no messages while it is filled in (cleared on the root by the caller)
            map[src] = g;
            g.tag = src.tag; g.layer = src.layer;
            if (!src.activeSelf) SetActiveRaw(g, false);
            if (src.tr is RectTransform) g.AddComponent(typeof(RectTransform));
            map[src.tr] = g.tr;
            foreach (var c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.go = g;
                g.components.Add(nc);
                if (nc is MonoBehaviour mb) Engine.behaviours.Add(mb);
                map[c] = nc;
            }
            foreach (var ch in src.tr.children)
            {
                var cg = MakeTree(ch.gameObject, map);
                cg.building = false;
                cg.tr.parentTr = g.tr; g.tr.children.Add(cg.tr);
            }
            return g;
        }
        static readonly FieldInfo activeField = typeof(GameObject).GetField("active", BindingFlags.Instance | BindingFlags.NonPublic);
        static void SetActiveRaw(GameObject g, bool v) => activeField.SetValue(g, v);

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
        internal static FieldInfo[] SerializedFields(Type t)
        {
            if (fieldCache.TryGetValue(t, out var fs)) return fs;
            var list = new List<FieldInfo>();
            for (var ty = t; ty != null && ty != typeof(object); ty = ty.BaseType)
                foreach (var f in ty.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsLiteral || IsNonSer(f)) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null && f.GetCustomAttribute<SerializeReference>() == null) continue;
                    if (!Serializable(f.FieldType)) continue;
                    list.Add(f);
                }
            return fieldCache[t] = list.ToArray();
        }

        static bool Serializable(Type t)
        {
            // Any value type passes this check. So a struct field whose type lacks [Serializable],
            // or a system struct such as DateTime, is still copied into the clone. Unity does not
            // serialize such fields, so its copy keeps whatever the new object's initializers set.
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType) return true;
            if (typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
            // Only the element type is checked, recursively. So jagged arrays and nested lists
            // such as List<List<int>> count as serializable and are copied. Unity does not
            // serialize nested containers.
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
            // An interface-typed or abstract-typed field is dropped even when it is marked
            // [SerializeReference]. Unity serializes such a field with its concrete type.
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface || t.IsGenericType) return false;
            return IsSer(t) && t.IsClass;
        }

        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth = 0)
        {
            foreach (var f in SerializedFields(src.GetType()))
                f.SetValue(dst, CopyValue(f.GetValue(src), f.FieldType, map, depth));
            if (src is Transform st && dst is Transform dt)
            { dt.m_LocalPosition = st.m_LocalPosition; dt.m_LocalRotation = st.m_LocalRotation; dt.m_LocalScale = st.m_LocalScale; }
        }

        static object CopyValue(object v, Type declared, Dictionary<Object, Object> map, int depth)
        {
            // A null field of a [Serializable] class stays null in the copy. Unity writes such a
            // field back as a new default instance unless the field is [SerializeReference].
            if (v == null) return null;
            if (v is Object uo) return map.TryGetValue(uo, out var m) ? m : uo;
            var t = v.GetType();
            if (v is string) return v;
            if (t.IsValueType)
            {
                // [Serializable] project structs may hold references into the copied tree: remap them in the (fresh) box
                string ns = t.Namespace ?? "";
                if (!t.IsPrimitive && !t.IsEnum && depth <= 10 && IsSer(t) && !ns.StartsWith("UnityEngine") && !ns.StartsWith("System"))
                    CopyFields(v, v, map, depth + 1);
                return v;
            }
            if (depth > 10) return null;
            if (v is Array arr)
            {
                var et = t.GetElementType();
                var na = Array.CreateInstance(et, arr.Length);
                for (int i = 0; i < arr.Length; i++) na.SetValue(CopyValue(arr.GetValue(i), et, map, depth + 1), i);
                return na;
            }
            if (v is IList list && t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var et = t.GetGenericArguments()[0];
                var nl = (IList)Activator.CreateInstance(t);
                foreach (var e in list) nl.Add(CopyValue(e, et, map, depth + 1));
                return nl;
            }
            if (!Serializable(t)) return null;
            // Each reference gets its own copy, so two fields that share one instance point at two
            // separate instances in the clone. Unity keeps that sharing for [SerializeReference]
            // fields, which this stub copies the same way as any other field.
            var copy = Activator.CreateInstance(t, true);
            CopyFields(v, copy, map, depth + 1);
            return copy;
        }
    }
}
