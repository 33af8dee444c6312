// Stand-in for UnityEngine's built-in components and assets (Unity's engine, a host not rebuilt here): 2D physics
// (Rigidbody2D, circle-overlap triggers, raycasts), Camera, renderers, materials, textures, sprites, fonts, audio,
// particles, animators, TextMesh, SortingGroup. They keep their values and draw or sound nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    // ---------------- 2D physics ----------------
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    public sealed class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType = RigidbodyType2D.Dynamic;
        public bool simulated = true;
        public float angularVelocity;
        public bool freezeRotation;
        [SerializeField] Vector2 m_Velocity;

        public Vector2 velocity { get => m_Velocity; set => m_Velocity = value; }
        public Vector2 position
        {
            get => transform.position;
            set { var p = transform.position; transform.position = new Vector3(value.x, value.y, p.z); }
        }
        public float rotation { get => transform.eulerAngles.z; set { var e = transform.eulerAngles; transform.eulerAngles = new Vector3(e.x, e.y, value); } }
        // Unity moves the body at the next physics step; the stand-in moves it at once.
        public void MovePosition(Vector2 p) => position = p;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>(true);
        internal virtual float LocalRadius => 0.5f;
        internal Vector2 WorldCenter => transform.TransformPoint(offset);
        internal float WorldRadius { get { var s = transform.lossyScale; return LocalRadius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); } }
    }
    public class CircleCollider2D : Collider2D { public float radius = 0.5f; internal override float LocalRadius => radius; }

    public class Collision2D
    {
        public Collider2D collider, otherCollider;
        public Rigidbody2D rigidbody, otherRigidbody;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
    }

    /// <summary>2D physics reduced to circles: every collider is a circle (see Collider2D.LocalRadius).</summary>
    public class Physics2D
    {
        public const int DefaultRaycastLayers = -5;
        public static bool queriesHitTriggers = true, queriesStartInColliders = true;
        static Dictionary<(int, int), (Collider2D a, Collider2D b)> contacts = new Dictionary<(int, int), (Collider2D, Collider2D)>();

        internal static void ResetState() { contacts.Clear(); }

        static List<Collider2D> LiveColliders()
        {
            var list = new List<Collider2D>();
            foreach (var go in Engine.allObjects)
            {
                if (go.destroyed) continue;
                bool? live = null;
                foreach (var c in go.components)
                {
                    if (!(c is Collider2D col) || !col.enabled || col.destroyed) continue;
                    if (live == null) live = go.IsLive;
                    if (!live.Value) break;
                    var rb = col.attachedRigidbody;
                    if (rb != null && !rb.simulated) continue;
                    list.Add(col);
                }
            }
            return list;
        }

        // called once per fixed step, after FixedUpdate
        internal static void Step(float dt)
        {
            // Bodies move by velocity only, with no gravity, drag or mass, and overlapping
            // colliders are reported but never pushed apart, unlike Unity's physics solver.
            foreach (var go in Engine.allObjects.ToArray())
            {
                if (go.destroyed) continue;
                var rb = go.GetComponent<Rigidbody2D>();
                if (rb == null || !rb.simulated || rb.bodyType == RigidbodyType2D.Static || !go.IsLive) continue;
                if (rb.velocity != Vector2.zero) rb.position += rb.velocity * dt;
                if (rb.angularVelocity != 0f && !rb.freezeRotation) rb.rotation += rb.angularVelocity * dt;
            }

            var cols = LiveColliders();
            int n = cols.Count;
            var now = new Dictionary<(int, int), (Collider2D, Collider2D)>();
            var cx = new float[n]; var cy = new float[n]; var rr = new float[n]; var rbs = new Rigidbody2D[n];
            for (int i = 0; i < n; i++) { var c = cols[i].WorldCenter; cx[i] = c.x; cy[i] = c.y; rr[i] = cols[i].WorldRadius; rbs[i] = cols[i].attachedRigidbody; }
            // sweep along x: only pairs whose x extents overlap are tested
            var order = new int[n];
            for (int i = 0; i < n; i++) order[i] = i;
            var keys = new float[n];
            for (int i = 0; i < n; i++) keys[i] = cx[i] - rr[i];
            Array.Sort(keys, order);
            for (int oi = 0; oi < n; oi++)
            {
                int i = order[oi];
                float maxX = cx[i] + rr[i];
                for (int oj = oi + 1; oj < n; oj++)
                {
                    int j = order[oj];
                    if (cx[j] - rr[j] >= maxX) break;
                    var a = cols[i]; var b = cols[j];
                    if (ReferenceEquals(a.go, b.go)) continue;
                    // Colliders sharing one body are skipped, but unlike Unity a pair still counts
                    // when neither collider has a Rigidbody2D, and the layer collision matrix is
                    // not checked.
                    if (!ReferenceEquals(rbs[i], null) && ReferenceEquals(rbs[i], rbs[j])) continue;
                    float dx = cx[i] - cx[j], dy = cy[i] - cy[j], r = rr[i] + rr[j];
                    if (dx * dx + dy * dy >= r * r) continue;
                    int ia = a.GetInstanceID(), ib = b.GetInstanceID();
                    now[ia < ib ? (ia, ib) : (ib, ia)] = ia < ib ? (a, b) : (b, a);
                }
            }
            var old = contacts;
            contacts = now;
            foreach (var kv in now)
            {
                bool entered = !old.ContainsKey(kv.Key);
                Send(kv.Value.Item1, kv.Value.Item2, entered ? 0 : 1);
            }
            foreach (var kv in old)
                if (!now.ContainsKey(kv.Key))
                    Send(kv.Value.a, kv.Value.b, 2);
        }

        // kind: 0 enter, 1 stay, 2 exit. Trigger messages for every overlapping pair (isTrigger is not required here);
        // when neither collider is a trigger, the collision messages are sent as well.
        static void Send(Collider2D a, Collider2D b, int kind)
        {
            SendTo(a, b, kind, false); SendTo(b, a, kind, false);
            if (!a.isTrigger && !b.isTrigger) { SendTo(a, b, kind, true); SendTo(b, a, kind, true); }
        }
        static void SendTo(Collider2D self, Collider2D other, int kind, bool collision)
        {
            if (self.destroyed || self.go == null) return;
            SendToGo(self.go, self, other, kind, collision);
            var rb = self.attachedRigidbody;
            if (rb != null && !ReferenceEquals(rb.go, self.go)) SendToGo(rb.go, self, other, kind, collision);
        }
        static System.Reflection.MethodInfo Pick(Messages.Info i, int kind, bool collision)
            => collision ? (kind == 0 ? i.CollisionEnter : kind == 1 ? i.CollisionStay : i.CollisionExit)
                         : (kind == 0 ? i.TriggerEnter : kind == 1 ? i.TriggerStay : i.TriggerExit);
        static void SendToGo(GameObject g, Collider2D self, Collider2D other, int kind, bool collision)
        {
            if (g.destroyed || !g.activeInHierarchy) return;
            bool any = false;
            foreach (var c in g.components) if (c is MonoBehaviour m && m.info != null && Pick(m.info, kind, collision) != null) { any = true; break; }
            if (!any) return;
            object arg = collision
                ? new Collision2D { collider = other, otherCollider = self, rigidbody = other.attachedRigidbody, otherRigidbody = self.attachedRigidbody }
                : (object)other;
            foreach (var c in g.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.destroyed || mb.info == null) continue;
                var mi = Pick(mb.info, kind, collision);
                if (mi != null) Engine.Invoke(mb, mi, mi.GetParameters().Length == 0 ? new object[0] : new[] { arg });
            }
        }

        static bool InMask(Collider2D c, int mask) => (mask & (1 << c.go.layer)) != 0 && (queriesHitTriggers || !c.isTrigger);

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask, float minDepth = -Mathf.Infinity, float maxDepth = Mathf.Infinity)
        {
            // minDepth and maxDepth are ignored here, while Unity drops hits outside that z range.
            var all = RaycastAll(origin, direction, distance, layerMask);
            return all.Length > 0 ? all[0] : default;
        }
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var hits = new List<RaycastHit2D>();
            var d = direction.normalized;
            if (d == Vector2.zero) return hits.ToArray();
            foreach (var c in LiveColliders())
            {
                if (!InMask(c, layerMask)) continue;
                Vector2 center = c.WorldCenter; float r = c.WorldRadius;
                Vector2 m = origin - center;
                float b = Vector2.Dot(m, d), cc = m.sqrMagnitude - r * r;
                float t;
                if (cc <= 0f) { if (!queriesStartInColliders) continue; t = 0f; }
                else
                {
                    if (b > 0f) continue;
                    float disc = b * b - cc;
                    if (disc < 0f) continue;
                    t = -b - Mathf.Sqrt(disc);
                }
                if (t > distance) continue;
                var p = origin + d * t;
                hits.Add(new RaycastHit2D { collider = c, point = p, distance = t });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
    }

    // ---------------- camera ----------------
    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;
        public Rect rect = new Rect(0, 0, 1, 1);

        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (var go in Engine.allObjects.ToArray())
                {
                    if (go.destroyed || go.IsAsset || !go.activeInHierarchy) continue;
                    foreach (var c in go.components)
                        if (c is Camera cam && cam.enabled && !cam.destroyed)
                        {
                            // An untagged camera is kept as a fallback, whereas Unity's
                            // Camera.main gives null when no enabled camera is tagged MainCamera.
                            if (go.tag == "MainCamera") return cam;
                            if (first == null) first = cam;
                        }
                }
                return first;
            }
        }

        public float aspect { get => aspectOverride ?? (float)pixelWidth / pixelHeight; set => aspectOverride = value; }
        float? aspectOverride;
        public int pixelWidth => Mathf.RoundToInt(Screen.width * rect.width);
        public int pixelHeight => Mathf.RoundToInt(Screen.height * rect.height);
        public Rect pixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight);

        // half extents of the view at distance z from the camera
        Vector2 Half(float z)
        {
            float h = orthographic ? orthographicSize : Mathf.Abs(z) * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }
        /// <summary>
        /// The camera's rotation is ignored here and in WorldToViewportPoint: it is taken to look
        /// along +z, unlike Unity, which uses the full camera matrix.
        /// </summary>
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            var c = transform.position; var h = Half(v.z);
            return new Vector3(c.x + (v.x - 0.5f) * 2f * h.x, c.y + (v.y - 0.5f) * 2f * h.y, c.z + v.z);
        }
        public Vector3 WorldToViewportPoint(Vector3 w)
        {
            var c = transform.position; float z = w.z - c.z; var h = Half(z);
            return new Vector3((w.x - c.x) / (2f * h.x) + 0.5f, (w.y - c.y) / (2f * h.y) + 0.5f, z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(ScreenToViewportPoint(s));
        public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3((s.x - pixelRect.x) / pixelWidth, (s.y - pixelRect.y) / pixelHeight, s.z);
    }

    // ---------------- renderers, materials, textures ----------------
    public class Renderer : Component
    {
        [SerializeField] Material m_Material;
        bool materialInstanced;
        internal MaterialPropertyBlock block;
        public Material material
        {
            get
            {
                if (!materialInstanced) { m_Material = m_Material != null ? new Material(m_Material) : new Material((Shader)null); materialInstanced = true; }
                return m_Material;
            }
            set { m_Material = value; materialInstanced = true; }
        }
        public void SetPropertyBlock(MaterialPropertyBlock properties) { block = properties == null ? null : new MaterialPropertyBlock(properties); }
        public void GetPropertyBlock(MaterialPropertyBlock dest) { dest.CopyFrom(block); }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public sealed class LineRenderer : Renderer
    {
        [SerializeField] Vector3[] m_Positions = { Vector3.zero, new Vector3(0, 0, 1) };
        public void SetPosition(int index, Vector3 position) => m_Positions[index] = position;
        public Vector3 GetPosition(int index) => m_Positions[index];
    }

    public class Shader : Object
    {
    }

    public class Material : Object
    {
        public Shader shader;
        public int renderQueue = 2000;
        public string[] shaderKeywords = new string[0];
        internal Dictionary<string, object> props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : "Material"; }
        public Material(Material source) { name = source.name; shader = source.shader; renderQueue = source.renderQueue; props = new Dictionary<string, object>(source.props); shaderKeywords = (string[])source.shaderKeywords.Clone(); }
        public Material() : this((Shader)null) { }
        T Get<T>(string n, T def) => props.TryGetValue(n, out var v) && v is T t ? t : def;
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public void SetTextureOffset(string n, Vector2 v) => props[n + "_ST_offset"] = v;
        public Vector2 GetTextureOffset(string n) => Get(n + "_ST_offset", Vector2.zero);
    }

    public sealed class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public MaterialPropertyBlock() { }
        internal MaterialPropertyBlock(MaterialPropertyBlock src) { CopyFrom(src); }
        internal void CopyFrom(MaterialPropertyBlock src) { props.Clear(); if (src != null) foreach (var kv in src.props) props[kv.Key] = kv.Value; }
        public void SetTexture(string n, Texture t) => props[n] = t;
    }

    public class Texture : Object
    {
    }
    public sealed class Texture2D : Texture
    {
        /// <summary>
        /// width and height are not kept, unlike in Unity's Texture2D.
        /// </summary>
        public Texture2D(int width, int height) { name = ""; }
        public Texture2D() : this(1, 1) { }
    }

    public sealed class Sprite : Object
    {
        public Rect rect;
        public Sprite() { }
        /// <summary>Host-side placeholder: a blank 100x100 sprite.</summary>
        public Sprite(string name) : this(name, 100, 100) { }
        public Sprite(string name, int width, int height)
        {
            this.name = name;
            rect = new Rect(0, 0, width, height);
        }
    }

    public sealed class Font : Object
    {
        public Font() { }
        public Font(string name) { this.name = name; }
    }

    // ---------------- audio ----------------
    public sealed class AudioClip : Object
    {
        public float length;
        public AudioClip() { }
        /// <summary>Host-side placeholder clip of the given length in seconds.</summary>
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public void Play() { }
    }

    // ---------------- particles ----------------
    public sealed class ParticleSystem : Component
    {
        // main-module values (ParticleSystem.main writes through to these)
        [SerializeField] float m_Duration = 5f;

        public void Play() { }

        public MainModule main => new MainModule(this);

        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float duration { get => ps.m_Duration; set => ps.m_Duration = value; }
        }
    }

    // ---------------- animation ----------------
    public class Animator : Behaviour
    {
    }

    // ---------------- text mesh ----------------
    public sealed class TextMesh : Component
    {
    }
}

namespace UnityEngine.Rendering
{
    // the game only names the namespace (using UnityEngine.Rendering;)
    public sealed class SortingGroup : Behaviour
    {
    }
}
