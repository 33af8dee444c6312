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
    public enum RigidbodyConstraints2D { None = 0, FreezePositionX = 1, FreezePositionY = 2, FreezePosition = 3, FreezeRotation = 4, FreezeAll = 7 }
    public enum ForceMode2D { Force, Impulse }
    public enum CollisionDetectionMode2D { Discrete, Continuous }
    public enum RigidbodySleepMode2D { NeverSleep, StartAwake, StartAsleep }
    public enum RigidbodyInterpolation2D { None, Interpolate, Extrapolate }

    public sealed class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType = RigidbodyType2D.Dynamic;
        public bool simulated = true;
        public float gravityScale = 1f;   // kept as a value: the stand-in applies no gravity
        public float mass = 1f;
        public float drag, angularDrag = 0.05f;
        public float angularVelocity;
        public bool freezeRotation, useFullKinematicContacts, useAutoMass;
        public RigidbodyConstraints2D constraints;
        public CollisionDetectionMode2D collisionDetectionMode;
        public RigidbodySleepMode2D sleepMode = RigidbodySleepMode2D.StartAwake;
        public RigidbodyInterpolation2D interpolation;
        public PhysicsMaterial2D sharedMaterial;
        [SerializeField] Vector2 m_Velocity;

        public bool isKinematic { get => bodyType == RigidbodyType2D.Kinematic; set => bodyType = value ? RigidbodyType2D.Kinematic : RigidbodyType2D.Dynamic; }
        public Vector2 velocity { get => m_Velocity; set => m_Velocity = value; }
        public Vector2 linearVelocity { get => m_Velocity; set => m_Velocity = value; }
        public Vector2 position
        {
            get => transform.position;
            set { var p = transform.position; transform.position = new Vector3(value.x, value.y, p.z); }
        }
        public float rotation { get => transform.eulerAngles.z; set { var e = transform.eulerAngles; transform.eulerAngles = new Vector3(e.x, e.y, value); } }
        public Vector2 worldCenterOfMass => position;
        // Unity moves the body at the next physics step; the stand-in moves it at once.
        public void MovePosition(Vector2 p) => position = p;
        public void MoveRotation(float angle) => rotation = angle;
        public void MoveRotation(Quaternion q) => rotation = q.eulerAngles.z;
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
            => m_Velocity += mode == ForceMode2D.Impulse ? force / Mathf.Max(mass, 1e-4f) : force / Mathf.Max(mass, 1e-4f) * Time.fixedDeltaTime;
        public void AddTorque(float torque, ForceMode2D mode = ForceMode2D.Force) => angularVelocity += torque;
        public void AddForceAtPosition(Vector2 force, Vector2 position, ForceMode2D mode = ForceMode2D.Force) => AddForce(force, mode);
        public void Sleep() { }
        public void WakeUp() { }
        public bool IsSleeping() => false;
        public bool IsAwake() => true;
        public bool IsTouching(Collider2D c) => GetComponentsInChildren<Collider2D>().Any(m => Physics2D.Touching(m, c));
    }

    public class PhysicsMaterial2D : Object { public float friction = 0.4f, bounciness; }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 offset;
        public bool usedByEffector, usedByComposite;
        public float density = 1f;
        public PhysicsMaterial2D sharedMaterial;
        public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>(true);
        internal virtual float LocalRadius => 0.5f;
        internal Vector2 WorldCenter => transform.TransformPoint(offset);
        internal float WorldRadius { get { var s = transform.lossyScale; return LocalRadius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y)); } }
        public Bounds bounds { get { float r = WorldRadius; return new Bounds(WorldCenter, new Vector3(r * 2, r * 2, 0)); } }
        public bool OverlapPoint(Vector2 p) => (p - WorldCenter).sqrMagnitude < WorldRadius * WorldRadius;
        public bool IsTouching(Collider2D other) => Physics2D.Touching(this, other);
        public Vector2 ClosestPoint(Vector2 p) { var d = p - WorldCenter; return d.magnitude <= WorldRadius ? p : WorldCenter + d.normalized * WorldRadius; }
    }
    public class CircleCollider2D : Collider2D { public float radius = 0.5f; internal override float LocalRadius => radius; }
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = Vector2.one;
        public float edgeRadius;
        public bool autoTiling;
        internal override float LocalRadius => Mathf.Max(size.x, size.y) / 2f;
    }
    public class CapsuleCollider2D : Collider2D { public Vector2 size = Vector2.one; internal override float LocalRadius => Mathf.Max(size.x, size.y) / 2f; }
    public class PolygonCollider2D : Collider2D
    {
        public Vector2[] points = new Vector2[0];
        internal override float LocalRadius { get { float m = 0; foreach (var p in points) m = Mathf.Max(m, p.magnitude); return points.Length == 0 ? 0.5f : m; } }
    }
    public class EdgeCollider2D : Collider2D { public Vector2[] points = new Vector2[0]; }

    public class Collision2D
    {
        public Collider2D collider, otherCollider;
        public Rigidbody2D rigidbody, otherRigidbody;
        public Transform transform => collider != null ? collider.transform : null;
        public GameObject gameObject => collider != null ? collider.gameObject : null;
        public Vector2 relativeVelocity;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Vector2 point { get; internal set; }
        public Vector2 normal { get; internal set; }
        public Vector2 centroid { get; internal set; }
        public float distance { get; internal set; }
        public float fraction { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        public Rigidbody2D rigidbody => collider != null ? collider.attachedRigidbody : null;
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public struct ContactFilter2D
    {
        public bool useTriggers, useLayerMask;
        public LayerMask layerMask;
        public void SetLayerMask(LayerMask mask) { layerMask = mask; useLayerMask = true; }
        public ContactFilter2D NoFilter() { useTriggers = true; useLayerMask = false; return this; }
    }

    /// <summary>2D physics reduced to circles: every collider is a circle (see Collider2D.LocalRadius).</summary>
    public class Physics2D
    {
        public const int IgnoreRaycastLayer = 4, DefaultRaycastLayers = -5, AllLayers = -1;
        public static Vector2 gravity = new Vector2(0f, -9.81f);
        public static bool queriesHitTriggers = true, queriesStartInColliders = true, callbacksOnDisable = true, autoSyncTransforms;
        public static int velocityIterations = 8, positionIterations = 3;
        static Dictionary<(int, int), (Collider2D a, Collider2D b)> contacts = new Dictionary<(int, int), (Collider2D, Collider2D)>();
        public static void IgnoreLayerCollision(int a, int b, bool ignore = true) { }
        public static void SyncTransforms() { }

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

        internal static bool Overlap(Collider2D a, Collider2D b)
        {
            float r = a.WorldRadius + b.WorldRadius;
            return (a.WorldCenter - b.WorldCenter).sqrMagnitude < r * r;
        }
        internal static bool Touching(Collider2D a, Collider2D b) => a != null && b != null && a.enabled && b.enabled && Overlap(a, b);

        // called once per fixed step, after FixedUpdate
        internal static void Step(float dt)
        {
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

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => Raycast(origin, direction, Mathf.Infinity, DefaultRaycastLayers);
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) => Raycast(origin, direction, distance, DefaultRaycastLayers);
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask, float minDepth = -Mathf.Infinity, float maxDepth = Mathf.Infinity)
        {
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
                hits.Add(new RaycastHit2D { collider = c, point = p, normal = t == 0f ? -d : (p - center).normalized, centroid = p, distance = t, fraction = float.IsInfinity(distance) ? 0f : t / distance });
            }
            return hits.OrderBy(h => h.distance).ToArray();
        }
        public static RaycastHit2D Linecast(Vector2 start, Vector2 end, int layerMask = DefaultRaycastLayers) => Raycast(start, end - start, (end - start).magnitude, layerMask);
        public static RaycastHit2D CircleCast(Vector2 origin, float radius, Vector2 direction, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            var hit = Raycast(origin, direction, distance, layerMask);
            return hit;
        }
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = DefaultRaycastLayers) => OverlapCircleAll(point, radius, layerMask).FirstOrDefault();
        public static Collider2D[] OverlapCircleAll(Vector2 point, float radius, int layerMask = DefaultRaycastLayers)
            => LiveColliders().Where(c => InMask(c, layerMask) && (c.WorldCenter - point).magnitude < c.WorldRadius + radius).ToArray();
        public static Collider2D OverlapPoint(Vector2 point, int layerMask = DefaultRaycastLayers) => OverlapCircle(point, 0f, layerMask);
        public static Collider2D[] OverlapPointAll(Vector2 point, int layerMask = DefaultRaycastLayers) => OverlapCircleAll(point, 0f, layerMask);
        public static Collider2D OverlapBox(Vector2 point, Vector2 size, float angle, int layerMask = DefaultRaycastLayers) => OverlapCircle(point, Mathf.Max(size.x, size.y) / 2f, layerMask);
        public static Collider2D[] OverlapBoxAll(Vector2 point, Vector2 size, float angle, int layerMask = DefaultRaycastLayers) => OverlapCircleAll(point, Mathf.Max(size.x, size.y) / 2f, layerMask);
        public static bool IsTouching(Collider2D a, Collider2D b) => Touching(a, b);
    }

    // ---------------- camera ----------------
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public bool orthographic = true;
        public float orthographicSize = 5f;
        public float fieldOfView = 60f;
        public float nearClipPlane = 0.3f, farClipPlane = 1000f;
        public float depth;
        public int cullingMask = -1;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Rect rect = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture;
        public bool allowHDR, allowMSAA;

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
                            if (go.tag == "MainCamera") return cam;
                            if (first == null) first = cam;
                        }
                }
                return first;
            }
        }
        public static Camera current => main;
        public static Camera[] allCameras => Object.FindObjectsOfType<Camera>();
        public static int allCamerasCount => allCameras.Length;

        public float aspect { get => aspectOverride ?? (float)pixelWidth / pixelHeight; set => aspectOverride = value; }
        float? aspectOverride;
        public void ResetAspect() => aspectOverride = null;
        public int pixelWidth => Mathf.RoundToInt(Screen.width * rect.width);
        public int pixelHeight => Mathf.RoundToInt(Screen.height * rect.height);
        public int scaledPixelWidth => pixelWidth;
        public int scaledPixelHeight => pixelHeight;
        public Rect pixelRect => new Rect(rect.x * Screen.width, rect.y * Screen.height, pixelWidth, pixelHeight);

        // half extents of the view at distance z from the camera
        Vector2 Half(float z)
        {
            float h = orthographic ? orthographicSize : Mathf.Abs(z) * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }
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
        public Vector3 WorldToScreenPoint(Vector3 w) => ViewportToScreenPoint(WorldToViewportPoint(w));
        public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3((s.x - pixelRect.x) / pixelWidth, (s.y - pixelRect.y) / pixelHeight, s.z);
        public Vector3 ViewportToScreenPoint(Vector3 v) => new Vector3(v.x * pixelWidth + pixelRect.x, v.y * pixelHeight + pixelRect.y, v.z);
        public Ray ScreenPointToRay(Vector3 s) { var p = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane)); return new Ray(p, transform.forward); }
        public Ray ViewportPointToRay(Vector3 v) { var p = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane)); return new Ray(p, transform.forward); }
        public void Render() { }
    }

    // ---------------- renderers, materials, textures ----------------
    public class Renderer : Component
    {
        [SerializeField] bool m_Enabled = true;
        [SerializeField] Material m_Material;
        bool materialInstanced;
        internal MaterialPropertyBlock block;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public int sortingLayerID;
        public int rendererPriority;
        public bool receiveShadows, allowOcclusionWhenDynamic = true;
        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        public bool isVisible => m_Enabled && gameObject.activeInHierarchy;
        public Material sharedMaterial { get => m_Material; set { m_Material = value; materialInstanced = false; } }
        public Material material
        {
            get
            {
                if (!materialInstanced) { m_Material = m_Material != null ? new Material(m_Material) : new Material((Shader)null); materialInstanced = true; }
                return m_Material;
            }
            set { m_Material = value; materialInstanced = true; }
        }
        public Material[] sharedMaterials { get => new[] { sharedMaterial }; set => sharedMaterial = value.Length > 0 ? value[0] : null; }
        public Material[] materials { get => new[] { material }; set => material = value.Length > 0 ? value[0] : null; }
        public Bounds bounds => new Bounds(transform.position, transform.lossyScale);
        public void SetPropertyBlock(MaterialPropertyBlock properties) { block = properties == null ? null : new MaterialPropertyBlock(properties); }
        public void SetPropertyBlock(MaterialPropertyBlock properties, int materialIndex) => SetPropertyBlock(properties);
        public void GetPropertyBlock(MaterialPropertyBlock dest) { dest.CopyFrom(block); }
        public void GetPropertyBlock(MaterialPropertyBlock dest, int materialIndex) => GetPropertyBlock(dest);
        public bool HasPropertyBlock() => block != null;
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public enum SpriteDrawMode { Simple, Sliced, Tiled }
    public enum SpriteMaskInteraction { None, VisibleInsideMask, VisibleOutsideMask }
    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
        public SpriteDrawMode drawMode;
        public Vector2 size = Vector2.one;
        public SpriteMaskInteraction maskInteraction;
    }
    public sealed class SpriteMask : Renderer { public Sprite sprite; public float alphaCutoff = 0.2f; }

    public enum LineTextureMode { Stretch, Tile, DistributePerSegment, RepeatPerSegment }
    public enum LineAlignment { View, TransformZ, Local = 1 }
    public sealed class LineRenderer : Renderer
    {
        [SerializeField] Vector3[] m_Positions = { Vector3.zero, new Vector3(0, 0, 1) };
        public float startWidth = 1f, endWidth = 1f, widthMultiplier = 1f;
        public Color startColor = Color.white, endColor = Color.white;
        public bool useWorldSpace = true, loop;
        public LineTextureMode textureMode;
        public LineAlignment alignment;
        public int numCapVertices, numCornerVertices;
        public AnimationCurve widthCurve;
        public Gradient colorGradient;
        public int positionCount
        {
            get => m_Positions.Length;
            set { var a = m_Positions; Array.Resize(ref a, Math.Max(0, value)); m_Positions = a; }
        }
        public int numPositions { get => positionCount; set => positionCount = value; }
        public void SetPosition(int index, Vector3 position) => m_Positions[index] = position;
        public Vector3 GetPosition(int index) => m_Positions[index];
        public void SetPositions(Vector3[] positions) { m_Positions = (Vector3[])positions.Clone(); }
        public int GetPositions(Vector3[] positions) { int n = Math.Min(positions.Length, m_Positions.Length); Array.Copy(m_Positions, positions, n); return n; }
        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
        public void SetVertexCount(int count) => positionCount = count;
    }
    public sealed class TrailRenderer : Renderer
    {
        public float time = 5f, startWidth = 1f, endWidth = 1f, widthMultiplier = 1f, minVertexDistance = 0.1f;
        public Color startColor = Color.white, endColor = Color.white;
        public bool emitting = true, autodestruct;
        public int positionCount => 0;
        public void Clear() { }
        public void AddPosition(Vector3 p) { }
    }

    [Serializable] public class AnimationCurve { public Keyframe[] keys = new Keyframe[0]; public AnimationCurve() { } public AnimationCurve(params Keyframe[] keys) { this.keys = keys; } public float Evaluate(float t) => keys.Length == 0 ? 0 : keys[0].value; public static AnimationCurve Linear(float t0, float v0, float t1, float v1) => new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1)); public static AnimationCurve Constant(float t0, float t1, float v) => new AnimationCurve(new Keyframe(t0, v), new Keyframe(t1, v)); public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) => Linear(t0, v0, t1, v1); }
    [Serializable] public struct Keyframe { public float time, value, inTangent, outTangent; public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; } }
    [Serializable] public class Gradient { public Color Evaluate(float t) => Color.white; }

    public class Shader : Object
    {
        public Shader() { }
        public Shader(string name) { this.name = name; }
        public static Shader Find(string name) => new Shader(name);
        public static int PropertyToID(string name) => name.GetHashCode();
        public bool isSupported => true;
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
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }
        public bool HasProperty(string n) => true;
        public bool HasProperty(int id) => true;
        public void SetColor(string n, Color c) => props[n] = c;
        public Color GetColor(string n) => Get(n, Color.white);
        public void SetFloat(string n, float f) => props[n] = f;
        public float GetFloat(string n) => Get(n, 0f);
        public void SetInt(string n, int i) => props[n] = (float)i;
        public int GetInt(string n) => (int)Get(n, 0f);
        public void SetVector(string n, Vector4 v) => props[n] = v;
        public Vector4 GetVector(string n) => Get(n, Vector4.zero);
        public void SetTexture(string n, Texture t) => props[n] = t;
        public Texture GetTexture(string n) => Get<Texture>(n, null);
        public void SetTextureOffset(string n, Vector2 v) => props[n + "_ST_offset"] = v;
        public Vector2 GetTextureOffset(string n) => Get(n + "_ST_offset", Vector2.zero);
        public void SetTextureScale(string n, Vector2 v) => props[n + "_ST_scale"] = v;
        public Vector2 GetTextureScale(string n) => Get(n + "_ST_scale", Vector2.one);
        public void SetColor(int id, Color c) => SetColor("#" + id, c);
        public Color GetColor(int id) => GetColor("#" + id);
        public void SetFloat(int id, float f) => SetFloat("#" + id, f);
        public float GetFloat(int id) => GetFloat("#" + id);
        public void SetTexture(int id, Texture t) => SetTexture("#" + id, t);
        public void EnableKeyword(string k) { if (!shaderKeywords.Contains(k)) shaderKeywords = shaderKeywords.Append(k).ToArray(); }
        public void DisableKeyword(string k) => shaderKeywords = shaderKeywords.Where(x => x != k).ToArray();
        public bool IsKeywordEnabled(string k) => shaderKeywords.Contains(k);
        public void CopyPropertiesFromMaterial(Material m) { props = new Dictionary<string, object>(m.props); }
    }

    public sealed class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public MaterialPropertyBlock() { }
        internal MaterialPropertyBlock(MaterialPropertyBlock src) { CopyFrom(src); }
        internal void CopyFrom(MaterialPropertyBlock src) { props.Clear(); if (src != null) foreach (var kv in src.props) props[kv.Key] = kv.Value; }
        public bool isEmpty => props.Count == 0;
        public void Clear() => props.Clear();
        T Get<T>(string n, T def) => props.TryGetValue(n, out var v) && v is T t ? t : def;
        public void SetTexture(string n, Texture t) => props[n] = t;
        public void SetTexture(int id, Texture t) => props["#" + id] = t;
        public Texture GetTexture(string n) => Get<Texture>(n, null);
        public Texture GetTexture(int id) => Get<Texture>("#" + id, null);
        public void SetColor(string n, Color c) => props[n] = c;
        public void SetColor(int id, Color c) => props["#" + id] = c;
        public Color GetColor(string n) => Get(n, Color.clear);
        public Color GetColor(int id) => Get("#" + id, Color.clear);
        public void SetFloat(string n, float f) => props[n] = f;
        public void SetFloat(int id, float f) => props["#" + id] = f;
        public float GetFloat(string n) => Get(n, 0f);
        public float GetFloat(int id) => Get("#" + id, 0f);
        public void SetInt(string n, int i) => props[n] = (float)i;
        public int GetInt(string n) => (int)Get(n, 0f);
        public void SetVector(string n, Vector4 v) => props[n] = v;
        public void SetVector(int id, Vector4 v) => props["#" + id] = v;
        public Vector4 GetVector(string n) => Get(n, Vector4.zero);
        public Vector4 GetVector(int id) => Get("#" + id, Vector4.zero);
    }

    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp, Mirror, MirrorOnce }
    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, BGRA32 = 14, ETC_RGB4 = 34, ETC2_RGBA8 = 47, ASTC_6x6 = 50 }
    public class Texture : Object
    {
        [SerializeField] protected int m_Width = 1, m_Height = 1;
        public virtual int width { get => m_Width; set => m_Width = value; }
        public virtual int height { get => m_Height; set => m_Height = value; }
        public FilterMode filterMode = FilterMode.Bilinear;
        public TextureWrapMode wrapMode;
        public int anisoLevel = 1;
        public Vector2 texelSize => new Vector2(1f / width, 1f / height);
    }
    public sealed class Texture2D : Texture
    {
        Color[] pixels;
        public TextureFormat format = TextureFormat.RGBA32;
        public Texture2D(int width, int height) { m_Width = width; m_Height = height; name = ""; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { this.format = format; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain, bool linear) : this(width, height) { this.format = format; }
        public Texture2D() : this(1, 1) { }
        public static Texture2D whiteTexture => new Texture2D(4, 4) { name = "white" };
        public static Texture2D blackTexture => new Texture2D(4, 4) { name = "black" };
        Color[] Px() => pixels ??= Enumerable.Repeat(Color.white, m_Width * m_Height).ToArray();
        public void SetPixel(int x, int y, Color c) => Px()[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)] = c;
        public Color GetPixel(int x, int y) => Px()[Mathf.Clamp(y, 0, m_Height - 1) * m_Width + Mathf.Clamp(x, 0, m_Width - 1)];
        public Color GetPixelBilinear(float u, float v) => GetPixel((int)(u * m_Width), (int)(v * m_Height));
        public void SetPixels(Color[] colors) { pixels = (Color[])colors.Clone(); }
        public Color[] GetPixels() => (Color[])Px().Clone();
        public void Apply() { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
        public bool Resize(int w, int h) { m_Width = w; m_Height = h; pixels = null; return true; }
        public bool Reinitialize(int w, int h) => Resize(w, h);
        public bool LoadImage(byte[] data) => true;
        public byte[] EncodeToPNG() => new byte[0];
    }
    public class RenderTexture : Texture { public RenderTexture(int width, int height, int depth) { m_Width = width; m_Height = height; } }

    public enum SpriteMeshType { FullRect, Tight }
    public sealed class Sprite : Object
    {
        public Rect rect, textureRect;
        public Texture2D texture;
        public Vector2 pivot;
        public float pixelsPerUnit = 100f;
        public Vector4 border;
        public Sprite() { }
        /// <summary>Host-side placeholder: a blank 100x100 sprite.</summary>
        public Sprite(string name) : this(name, 100, 100) { }
        public Sprite(string name, int width, int height)
        {
            this.name = name;
            texture = new Texture2D(width, height) { name = name };
            rect = textureRect = new Rect(0, 0, width, height);
            pivot = new Vector2(width / 2f, height / 2f);
        }
        public Bounds bounds => new Bounds(new Vector3((rect.width / 2f - pivot.x) / pixelsPerUnit, (rect.height / 2f - pivot.y) / pixelsPerUnit, 0), new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0));
        public Vector2 textureRectOffset => Vector2.zero;
        public bool packed => false;
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit, uint extrude = 0, SpriteMeshType meshType = SpriteMeshType.Tight, Vector4 border = default)
            => new Sprite { texture = texture, rect = rect, textureRect = rect, pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height), pixelsPerUnit = pixelsPerUnit, border = border, name = texture != null ? texture.name : "" };
    }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public sealed class Font : Object
    {
        public int fontSize = 16;
        public bool dynamic = true;
        public Material material;
        public string[] fontNames = new string[0];
        public Font() { }
        public Font(string name) { this.name = name; }
        public static Font CreateDynamicFontFromOSFont(string fontname, int size) => new Font(fontname) { fontSize = size };
        public bool HasCharacter(char c) => true;
    }

    // ---------------- audio ----------------
    public sealed class AudioClip : Object
    {
        public float length;
        public int samples, channels = 1, frequency = 44100;
        public bool preloadAudioData = true;
        public AudioClip() { }
        /// <summary>Host-side placeholder clip of the given length in seconds.</summary>
        public AudioClip(string name, float length) { this.name = name; this.length = length; samples = (int)(length * frequency); }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
            => new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, length = (float)lengthSamples / frequency };
        public bool LoadAudioData() => true;
        public bool SetData(float[] data, int offsetSamples) => true;
    }
    public class AudioListener : Behaviour { public static float volume = 1f; public static bool pause; }
    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f, pitch = 1f, panStereo, spatialBlend, minDistance = 1f, maxDistance = 500f, dopplerLevel = 1f;
        public bool loop, mute, playOnAwake = true, bypassEffects, ignoreListenerPause, ignoreListenerVolume;
        public int priority = 128;
        bool playing, paused;
        double startedAt;
        internal override void LiveChanged(bool live) { if (live && playOnAwake && clip != null) Play(); if (!live) playing = false; }
        public bool isPlaying => playing && !paused && (loop || clip == null || Time.unscaledTimeAsDouble - startedAt < clip.length / Mathf.Max(Mathf.Abs(pitch), 0.01f));
        public float time { get => playing ? (float)(Time.unscaledTimeAsDouble - startedAt) : 0f; set => startedAt = Time.unscaledTimeAsDouble - value; }
        public void Play() { playing = true; paused = false; startedAt = Time.unscaledTimeAsDouble; }
        public void Play(ulong delay) => Play();
        public void PlayDelayed(float delay) { Play(); startedAt += delay; }
        public void PlayScheduled(double time) => Play();
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { playing = false; paused = false; }
        public void Pause() { paused = true; }
        public void UnPause() { paused = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f) { }
    }

    // ---------------- particles ----------------
    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }
    public enum ParticleSystemSimulationSpace { Local, World, Custom }
    public enum ParticleSystemScalingMode { Hierarchy, Local, Shape }
    public enum ParticleSystemStopAction { None, Disable, Destroy, Callback }
    public enum ParticleSystemCurveMode { Constant, Curve, TwoCurves, TwoConstants }
    public enum ParticleSystemGradientMode { Color, Gradient, TwoColors, TwoGradients, RandomColor }

    [Serializable]
    public struct MinMaxCurve
    {
        public ParticleSystemCurveMode mode;
        public float constant, constantMin, constantMax, curveMultiplier;
        public MinMaxCurve(float constant) { mode = ParticleSystemCurveMode.Constant; this.constant = constantMin = constantMax = constant; curveMultiplier = 1; }
        public MinMaxCurve(float min, float max) { mode = ParticleSystemCurveMode.TwoConstants; constant = max; constantMin = min; constantMax = max; curveMultiplier = 1; }
        public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        public float Evaluate(float t) => mode == ParticleSystemCurveMode.TwoConstants ? Mathf.Lerp(constantMin, constantMax, t) : constant;
        internal float Max => mode == ParticleSystemCurveMode.TwoConstants ? constantMax : constant;
    }
    [Serializable]
    public struct MinMaxGradient
    {
        public ParticleSystemGradientMode mode;
        public Color color, colorMin, colorMax;
        public MinMaxGradient(Color color) { mode = ParticleSystemGradientMode.Color; this.color = colorMin = colorMax = color; }
        public MinMaxGradient(Color min, Color max) { mode = ParticleSystemGradientMode.TwoColors; color = max; colorMin = min; colorMax = max; }
        public static implicit operator MinMaxGradient(Color color) => new MinMaxGradient(color);
        public Color Evaluate(float t) => mode == ParticleSystemGradientMode.TwoColors ? Color.Lerp(colorMin, colorMax, t) : color;
    }

    public sealed class ParticleSystem : Component
    {
        // main-module values (ParticleSystem.main writes through to these)
        public float m_Duration = 5f, m_SimulationSpeed = 1f, m_GravityModifierValue;
        public bool m_Looping = true, m_PlayOnAwake = true, m_Prewarm, m_UseUnscaledTime;
        public MinMaxCurve m_StartLifetime = 5f, m_StartSpeed = 5f, m_StartSize = 1f, m_StartDelay = 0f, m_StartRotation = 0f, m_GravityModifier = 0f;
        public MinMaxGradient m_StartColor = Color.white;
        public int m_MaxParticles = 1000;
        public ParticleSystemSimulationSpace m_SimulationSpace;
        public ParticleSystemScalingMode m_ScalingMode = ParticleSystemScalingMode.Local;
        public ParticleSystemStopAction m_StopAction;
        public bool m_EmissionEnabled = true;
        public MinMaxCurve m_RateOverTime = 10f;

        bool playing, paused, emitted;
        double startedAt;
        internal override void LiveChanged(bool live) { if (live && m_PlayOnAwake) Play(false); if (!live) { playing = false; emitted = false; } }
        double Now => m_UseUnscaledTime ? Time.unscaledTimeAsDouble : Time.timeAsDouble;
        double Elapsed => (Now - startedAt) * m_SimulationSpeed;

        public bool isPlaying => playing && !paused && (m_Looping || Elapsed < m_Duration + m_StartLifetime.Max + m_StartDelay.Max);
        public bool isEmitting => isPlaying && (m_Looping || Elapsed < m_Duration);
        public bool isStopped => !playing;
        public bool isPaused => paused;
        public int particleCount => isPlaying || emitted ? 1 : 0;
        public float time { get => playing ? (float)Elapsed : 0f; set => startedAt = Now - value; }
        public float totalTime => time;
        public uint randomSeed;
        public bool useAutoRandomSeed = true;
        public void Play() => Play(true);
        public void Play(bool withChildren) { playing = true; paused = false; startedAt = Now; ForChildren(withChildren, p => p.Play(false)); }
        public void Stop() => Stop(true);
        public void Stop(bool withChildren, ParticleSystemStopBehavior stopBehavior = ParticleSystemStopBehavior.StopEmitting) { playing = false; paused = false; emitted = false; ForChildren(withChildren, p => p.Stop(false, stopBehavior)); }
        public void Pause(bool withChildren = true) { paused = true; ForChildren(withChildren, p => p.Pause(false)); }
        public void Clear(bool withChildren = true) { emitted = false; ForChildren(withChildren, p => p.Clear(false)); }
        public void Simulate(float t, bool withChildren = true, bool restart = true, bool fixedTimeStep = true) { if (restart) Play(withChildren); startedAt -= t; }
        public void Emit(int count) { emitted = count > 0; }
        public bool IsAlive(bool withChildren = true) => isPlaying || emitted || (withChildren && Children().Any(p => p.IsAlive(false)));
        IEnumerable<ParticleSystem> Children() => GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this);
        void ForChildren(bool withChildren, Action<ParticleSystem> a) { if (withChildren && go != null) foreach (var p in Children()) a(p); }

        public MainModule main => new MainModule(this);
        public EmissionModule emission => new EmissionModule(this);
        public ShapeModule shape => new ShapeModule(this);
        public float startLifetime { get => m_StartLifetime.constant; set => m_StartLifetime = value; }
        public float startSpeed { get => m_StartSpeed.constant; set => m_StartSpeed = value; }
        public float startSize { get => m_StartSize.constant; set => m_StartSize = value; }
        public Color startColor { get => m_StartColor.color; set => m_StartColor = value; }
        public float duration => m_Duration;
        public bool loop { get => m_Looping; set => m_Looping = value; }
        public float playbackSpeed { get => m_SimulationSpeed; set => m_SimulationSpeed = value; }

        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public float duration { get => ps.m_Duration; set => ps.m_Duration = value; }
            public bool loop { get => ps.m_Looping; set => ps.m_Looping = value; }
            public bool playOnAwake { get => ps.m_PlayOnAwake; set => ps.m_PlayOnAwake = value; }
            public bool prewarm { get => ps.m_Prewarm; set => ps.m_Prewarm = value; }
            public bool useUnscaledTime { get => ps.m_UseUnscaledTime; set => ps.m_UseUnscaledTime = value; }
            public float simulationSpeed { get => ps.m_SimulationSpeed; set => ps.m_SimulationSpeed = value; }
            public MinMaxCurve startLifetime { get => ps.m_StartLifetime; set => ps.m_StartLifetime = value; }
            public MinMaxCurve startSpeed { get => ps.m_StartSpeed; set => ps.m_StartSpeed = value; }
            public MinMaxCurve startSize { get => ps.m_StartSize; set => ps.m_StartSize = value; }
            public MinMaxCurve startDelay { get => ps.m_StartDelay; set => ps.m_StartDelay = value; }
            public MinMaxCurve startRotation { get => ps.m_StartRotation; set => ps.m_StartRotation = value; }
            public MinMaxCurve gravityModifier { get => ps.m_GravityModifier; set => ps.m_GravityModifier = value; }
            public MinMaxGradient startColor { get => ps.m_StartColor; set => ps.m_StartColor = value; }
            public int maxParticles { get => ps.m_MaxParticles; set => ps.m_MaxParticles = value; }
            public ParticleSystemSimulationSpace simulationSpace { get => ps.m_SimulationSpace; set => ps.m_SimulationSpace = value; }
            public ParticleSystemScalingMode scalingMode { get => ps.m_ScalingMode; set => ps.m_ScalingMode = value; }
            public ParticleSystemStopAction stopAction { get => ps.m_StopAction; set => ps.m_StopAction = value; }
        }
        public struct EmissionModule
        {
            readonly ParticleSystem ps;
            internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get => ps.m_EmissionEnabled; set => ps.m_EmissionEnabled = value; }
            public MinMaxCurve rateOverTime { get => ps.m_RateOverTime; set => ps.m_RateOverTime = value; }
            public float rateOverTimeMultiplier { get => ps.m_RateOverTime.constant; set => ps.m_RateOverTime = value; }
        }
        public struct ShapeModule
        {
            readonly ParticleSystem ps;
            internal ShapeModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get; set; }
            public float radius { get; set; }
        }
    }
    public sealed class ParticleSystemRenderer : Renderer { }

    // ---------------- animation ----------------
    public class RuntimeAnimatorController : Object { public AnimationClip[] animationClips = new AnimationClip[0]; }
    public sealed class AnimationClip : Object { public float length = 1f, frameRate = 60f; public bool legacy; public WrapMode wrapMode; }
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }
    public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }
    public struct AnimatorStateInfo
    {
        internal string name;
        public float normalizedTime, length, speed;
        public bool loop;
        public int fullPathHash, shortNameHash;
        public bool IsName(string n) => name == n || (name != null && name.EndsWith("." + n));
        public bool IsTag(string tag) => false;
    }
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;
        public bool applyRootMotion;
        public AnimatorUpdateMode updateMode;
        public AnimatorCullingMode cullingMode;
        public Avatar avatar;
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        readonly HashSet<string> triggers = new HashSet<string>();
        /// <summary>Stand-in only: the last state passed to Play / CrossFade.</summary>
        public string currentState { get; private set; }
        double stateStart;
        public static int StringToHash(string name) => name.GetHashCode();
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { currentState = stateName; stateStart = Time.timeAsDouble; }
        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity) => Play("#" + stateNameHash, layer, normalizedTime);
        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = float.NegativeInfinity) => Play(stateName, layer);
        public void CrossFade(string stateName, float duration, int layer = -1, float normalizedTime = float.NegativeInfinity) => Play(stateName, layer);
        public void CrossFadeInFixedTime(string stateName, float duration, int layer = -1) => Play(stateName, layer);
        public void SetTrigger(string name) { triggers.Add(name); parameters[name] = true; }
        public void SetTrigger(int id) => SetTrigger("#" + id);
        public void ResetTrigger(string name) { triggers.Remove(name); parameters[name] = false; }
        public void ResetTrigger(int id) => ResetTrigger("#" + id);
        public bool GetTriggerSet(string name) => triggers.Contains(name);   // stand-in only
        public void SetBool(string name, bool v) => parameters[name] = v;
        public void SetBool(int id, bool v) => parameters["#" + id] = v;
        public bool GetBool(string name) => parameters.TryGetValue(name, out var v) && v is bool b && b;
        public bool GetBool(int id) => GetBool("#" + id);
        public void SetFloat(string name, float v) => parameters[name] = v;
        public void SetFloat(int id, float v) => parameters["#" + id] = v;
        public void SetFloat(string name, float v, float dampTime, float deltaTime) => parameters[name] = v;
        public float GetFloat(string name) => parameters.TryGetValue(name, out var v) && v is float f ? f : 0f;
        public float GetFloat(int id) => GetFloat("#" + id);
        public void SetInteger(string name, int v) => parameters[name] = v;
        public void SetInteger(int id, int v) => parameters["#" + id] = v;
        public int GetInteger(string name) => parameters.TryGetValue(name, out var v) && v is int i ? i : 0;
        public int GetInteger(int id) => GetInteger("#" + id);
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo { name = currentState, normalizedTime = (float)(Time.timeAsDouble - stateStart) * speed, length = 1f, speed = speed };
        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) => default;
        public bool IsInTransition(int layerIndex) => false;
        public void Rebind() { }
        public void Update(float deltaTime) { }
        public int layerCount => 1;
        public bool isInitialized => true;
        public bool hasBoundPlayables => runtimeAnimatorController != null;
        public void SetLayerWeight(int layer, float w) { }
        public float GetLayerWeight(int layer) => 1f;
    }
    public sealed class Avatar : Object { }
    public sealed class AnimationState { public string name; public float speed = 1f, time, normalizedTime, length = 1f, weight = 1f; public bool enabled; public WrapMode wrapMode; public AnimationClip clip; }
    public sealed class Animation : Behaviour
    {
        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode;
        string playingName; double startedAt;
        public bool isPlaying => playingName != null && (wrapMode == WrapMode.Loop || clip == null || Time.timeAsDouble - startedAt < clip.length);
        public bool Play() { playingName = clip != null ? clip.name : ""; startedAt = Time.timeAsDouble; return true; }
        public bool Play(string animation) { playingName = animation; startedAt = Time.timeAsDouble; return true; }
        public bool Play(PlayMode mode) => Play();
        public bool Play(string animation, PlayMode mode) => Play(animation);
        public void CrossFade(string animation, float fadeLength = 0.3f) => Play(animation);
        public void Stop() { playingName = null; }
        public void Stop(string name) { if (playingName == name) playingName = null; }
        public bool IsPlaying(string name) => isPlaying && playingName == name;
        public void Rewind() { startedAt = Time.timeAsDouble; }
        public void Sample() { }
        public AnimationState this[string name] => new AnimationState { name = name, clip = clip };
    }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    // ---------------- text mesh ----------------
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }
    public sealed class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public float characterSize = 1f, lineSpacing = 1f, offsetZ, tabSize = 4f;
        public TextAnchor anchor;
        public TextAlignment alignment;
        public FontStyle fontStyle;
        public Font font;
        public bool richText = true;
    }
}

namespace UnityEngine.Rendering
{
    public sealed class SortingGroup : Behaviour
    {
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public int sortingLayerID;
        public bool sortAtRoot;
        public static void UpdateAllSortingGroups() { }
    }
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
