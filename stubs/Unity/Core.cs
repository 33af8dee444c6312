// Stand-in for UnityEngine's object model (Unity's engine, a host not rebuilt here): Object (fake-null after Destroy,
// Instantiate with serialization-style copy), GameObject, Component, Behaviour, MonoBehaviour (coroutines,
// SendMessage), Transform (full TRS hierarchy), ScriptableObject and the attributes the scripts carry.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum Space { World, Self }
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Object
    {
        static int nextId;
        internal bool destroyed;
        readonly int id = ++nextId;
        string objName = "";

        public virtual string name { get => objName; set => objName = value; }
        public int GetInstanceID() => id;
        public override int GetHashCode() => id;
        public override bool Equals(object o) => o is Object other ? this == other : (o == null && destroyed);
        public override string ToString() => IsNull(this) ? "null" : $"{name} ({GetType().Name})";

        internal static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        // ---- creation / destruction ----
        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Clone(original, null, false, null, null);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Clone(original, parent, false, null, null);

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            if (t <= 0f) Engine.destroyQueue.Add(obj);
            else Engine.timedDestroys.Add((Time.timeAsDouble + t, obj));
        }
        /// <summary>
        /// For a child object this stub moves its whole root hierarchy into the don't-destroy
        /// scene. Unity only accepts root GameObjects, or components on them, and for anything else
        /// it logs a warning and leaves the object where it is.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (IsNull(go)) return;
            go.transform.root.gameObject.sceneHandle = SceneManagement.SceneManager.DontDestroyHandle;
        }

        // ---- finding ----
        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType<T>(false);
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object => FindObjectsOfType(typeof(T), includeInactive).Cast<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type) => FindObjectsOfType(type, false);
        public static Object[] FindObjectsOfType(Type type, bool includeInactive)
        {
            var result = new List<Object>();
            foreach (var go in Engine.allObjects.ToArray())
            {
                if (IsNull(go) || go.IsAsset || (!includeInactive && !go.activeInHierarchy)) continue;
                if (type.IsInstanceOfType(go)) result.Add(go);
                foreach (var c in go.components)
                {
                    if (IsNull(c) || !type.IsInstanceOfType(c)) continue;
                    if (!includeInactive && c is Behaviour b && !b.enabled) continue;
                    result.Add(c);
                }
            }
            foreach (var so in Engine.scriptableObjects)
                if (!IsNull(so) && type.IsInstanceOfType(so)) result.Add(so);
            return result.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform tr;
        [SerializeField] bool active = true;
        internal bool isAsset;       // a prefab made by Engine.NewPrefab: no messages for it or its children
        internal bool building;      // being filled in by Instantiate: no messages until done
        internal int sceneHandle;    // meaningful on roots
        /// <summary>
        /// Any string can be assigned here, and CompareTag just compares strings. Unity throws when
        /// a tag that isn't defined in its tag manager is assigned, and its CompareTag logs an
        /// error for such a tag.
        /// </summary>
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            sceneHandle = SceneManagement.SceneManager.ActiveHandle;
            bool rect = components.Contains(typeof(RectTransform));
            tr = rect ? new RectTransform() : new Transform();
            tr.go = this;
            this.components.Add(tr);
            Engine.allObjects.Add(this);
            foreach (var t in components) if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
        }

        public Transform transform => tr;
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => !destroyed && active && (tr.parentTr == null || tr.parentTr.gameObject.activeInHierarchy);
        public SceneManagement.Scene scene
        {
            get
            {
                var root = tr.root.gameObject;
                return (root.isAsset || root.building) ? default : new SceneManagement.Scene(root.sceneHandle);
            }
        }
        internal bool IsAsset => tr.root.gameObject.isAsset;
        // Gets messages: alive, active in the hierarchy, not an asset and not under construction.
        internal bool IsLive
        {
            get
            {
                if (destroyed) return false;
                for (var t = tr; t != null; t = t.parentTr)
                {
                    var g = t.gameObject;
                    if (!g.active) return false;
                    if (t.parentTr == null && (g.isAsset || g.building)) return false;
                }
                return true;
            }
        }

        public void SetActive(bool value)
        {
            if (destroyed || active == value) return;
            active = value;
            Engine.Refresh(this);
        }

        public bool CompareTag(string t) => tag == t;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (destroyed) return null;
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (rc.m_Type0 != null && GetComponent(rc.m_Type0) == null) AddComponent(rc.m_Type0);
            if (type == typeof(Transform)) return tr;
            if (type == typeof(RectTransform))
            {
                if (tr is RectTransform existing) return existing;
                var rt = new RectTransform();
                tr.ReplaceWith(rt);
                return rt;
            }
            var c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (c is MonoBehaviour mb) Engine.behaviours.Add(mb);
            Engine.Refresh(this, c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type)
        {
            foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed && c is T).Cast<T>().ToArray();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray();
        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            var list = new List<Component>();
            Collect(this, type, includeInactive, list);
            return list.ToArray();
        }
        static void Collect(GameObject g, Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !g.activeInHierarchy) return;
            foreach (var c in g.components) if (!c.destroyed && type.IsInstanceOfType(c)) list.Add(c);
            foreach (var ch in g.tr.children.ToArray()) Collect(ch.gameObject, type, includeInactive, list);
        }
        public T GetComponentInParent<T>(bool includeInactive) => (T)(object)GetComponentInParent(typeof(T), includeInactive);
        public Component GetComponentInParent(Type type, bool includeInactive = false)
        {
            for (var t = tr; t != null; t = t.parentTr)
            {
                if (!includeInactive && !t.gameObject.activeInHierarchy) continue;
                var c = t.gameObject.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        /// <summary>
        /// The options argument is never read in this body. In Unity, RequireReceiver makes a
        /// missing receiver an error and DontRequireReceiver keeps it silent.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!activeInHierarchy) return;   // Unity sends no messages to inactive objects
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed) Messages.Call(mb, methodName, value, true);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) => Live().Where(g => g.tag == tag).ToArray();
        static IEnumerable<GameObject> Live() => Engine.allObjects.ToArray().Where(g => !IsNull(g) && !g.IsAsset && g.activeInHierarchy);
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject => go;
        public Transform transform => go?.tr;
        public override string name { get => go != null ? go.name : base.name; set { if (go != null) go.name = value; else base.name = value; } }
        public bool CompareTag(string t) => go.tag == t;

        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T[] GetComponents<T>() => go.GetComponents<T>();
        public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
        public T GetComponentInParent<T>(bool includeInactive) => go.GetComponentInParent<T>(includeInactive);
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;
        public bool enabled
        {
            get => m_Enabled;
            set { if (m_Enabled == value) return; m_Enabled = value; if (go != null && !destroyed) Engine.Refresh(go, this); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        // engine bookkeeping (not serialized)
        internal bool awoken, started, enableSent, startQueued;
        internal Messages.Info info;
        internal Action updateFn, fixedUpdateFn, lateUpdateFn;
        internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (go == null || !go.IsLive)
            {
                Debug.LogWarning($"Coroutine couldn't be started because the the game object '{name}' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            coroutines.Add(co);
            Engine.coroutines.Add(co);
            co.Advance();
            return co;
        }
        public void StopCoroutine(Coroutine routine) { routine?.Stop(); }
        public void StopAllCoroutines() { foreach (var c in coroutines.ToArray()) c.Stop(); }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)CreateInstance(typeof(T));
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Engine.scriptableObjects.Add(so);
            Messages.Call(so, "Awake", null, false);
            Messages.Call(so, "OnEnable", null, false);
            return so;
        }
    }

    public class Transform : Component, IEnumerable
    {
        [SerializeField] internal Vector3 m_LocalPosition;
        [SerializeField] internal Quaternion m_LocalRotation = Quaternion.identity;
        [SerializeField] internal Vector3 m_LocalScale = Vector3.one;
        internal Transform parentTr;
        internal readonly List<Transform> children = new List<Transform>();

        // replaces this Transform by a RectTransform (Unity does so when a UI component is added)
        internal void ReplaceWith(Transform nt)
        {
            nt.go = go; nt.m_LocalPosition = m_LocalPosition; nt.m_LocalRotation = m_LocalRotation; nt.m_LocalScale = m_LocalScale;
            nt.parentTr = parentTr;
            if (parentTr != null) parentTr.children[parentTr.children.IndexOf(this)] = nt;
            foreach (var c in children) { c.parentTr = nt; nt.children.Add(c); }
            children.Clear();
            go.components[go.components.IndexOf(this)] = nt;
            go.tr = nt;
            destroyed = true;
        }

        public Transform parent { get => parentTr; set => SetParent(value, true); }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == parentTr) return;
            if (p == null && ReferenceEquals(p, null) == false) p = null;
            for (var t = p; t != null; t = t.parentTr) if (t == this) return;   // no cycles
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            var oldRoot = root.gameObject;
            if (parentTr != null) parentTr.children.Remove(this);
            parentTr = p;
            if (p != null) p.children.Add(this);
            else go.sceneHandle = oldRoot.sceneHandle;
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                if (p != null) { var ps = p.lossyScale; m_LocalScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z)); }
                else m_LocalScale = ws;
            }
            if (oldRoot.isAsset && p == null) { go.isAsset = false; go.sceneHandle = SceneManagement.SceneManager.ActiveHandle; }
            Engine.Refresh(go);
        }
        static float Div(float a, float b) => b == 0f ? 0f : a / b;

        public Transform root { get { var t = this; while (t.parentTr != null) t = t.parentTr; return t; } }
        public int childCount => children.Count;
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
        public Transform Find(string n)
        {
            var parts = n.Split('/');
            Transform cur = this;
            foreach (var part in parts)
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (var c in cur.children) if (c.go.name == part) { next = c; break; }
                if (next == null) return null;
                cur = next;
            }
            return cur;
        }
        /// <summary>
        /// On a root transform this does nothing, unlike Unity, which reorders root objects within
        /// their scene.
        /// </summary>
        public void SetSiblingIndex(int index)
        {
            if (parentTr == null) return;
            var l = parentTr.children; l.Remove(this); l.Insert(Mathf.Clamp(index, 0, l.Count), this);
        }
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);

        // ---- local ----
        public Vector3 localPosition { get => m_LocalPosition; set => m_LocalPosition = value; }
        public Quaternion localRotation { get => m_LocalRotation; set => m_LocalRotation = value.normalized; }
        public Vector3 localScale { get => m_LocalScale; set => m_LocalScale = value; }

        // ---- world ----
        public Vector3 position
        {
            get => parentTr == null ? m_LocalPosition : parentTr.TransformPoint(m_LocalPosition);
            set => m_LocalPosition = parentTr == null ? value : parentTr.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parentTr == null ? m_LocalRotation : parentTr.rotation * m_LocalRotation;
            set => m_LocalRotation = (parentTr == null ? value : Quaternion.Inverse(parentTr.rotation) * value).normalized;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        public Vector3 lossyScale => parentTr == null ? m_LocalScale : Vector3.Scale(parentTr.lossyScale, m_LocalScale);

        public Vector3 TransformPoint(Vector3 p)
        {
            var local = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, p);
            return parentTr == null ? local : parentTr.TransformPoint(local);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var local = parentTr == null ? p : parentTr.InverseTransformPoint(p);
            var v = Quaternion.Inverse(m_LocalRotation) * (local - m_LocalPosition);
            return new Vector3(Div(v.x, m_LocalScale.x), Div(v.y, m_LocalScale.y), Div(v.z, m_LocalScale.z));
        }
        public Vector3 TransformDirection(Vector3 d) => rotation * d;

        public void Translate(Vector3 t) => Translate(t, Space.Self);
        public void Translate(Vector3 t, Space relativeTo)
        {
            if (relativeTo == Space.World) position += t; else position += TransformDirection(t);
        }

        public void Rotate(Vector3 axis, float angle) => Rotate(axis, angle, Space.Self);
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            if (relativeTo == Space.Self) localRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis);
            else rotation = Quaternion.AngleAxis(angle, axis) * rotation;
        }
    }

    // ---------------- attributes ----------------
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeReference : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public class PropertyAttribute : Attribute { }
    /// <summary>
    /// The header text is dropped in this stub, while Unity keeps it in the attribute's header
    /// field.
    /// </summary>
    public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
    /// <summary>
    /// The height is dropped in this stub, while Unity keeps it in the attribute's height field.
    /// </summary>
    public sealed class SpaceAttribute : PropertyAttribute { public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}
