// Stand-in for UnityEngine's static services (Unity's engine, a host not rebuilt here): Debug, Application, Screen,
// Input (touches set by the host), Random (seeded xorshift128), PlayerPrefs (JSON file), Resources (host registry),
// SceneManager (scenes built by host callbacks), LayerMask, Gizmos, SystemInfo, Handheld.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public class Logger { public bool logEnabled = true; public LogType filterLogType = LogType.Log; }

    public class Debug
    {
        public static readonly Logger unityLogger = new Logger();
        public static bool isDebugBuild => true;
        static bool On(LogType t) => unityLogger.logEnabled && (t <= unityLogger.filterLogType || t == LogType.Exception);
        public static void Log(object message) { if (On(LogType.Log)) Console.WriteLine(message); }
        public static void Log(object message, Object context) => Log(message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogWarning(object message) { if (On(LogType.Warning)) Console.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) => LogWarning(message);
        public static void LogWarningFormat(string format, params object[] args) => LogWarning(string.Format(format, args));
        public static void LogError(object message) { if (On(LogType.Error)) Console.Error.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) => LogError(message);
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
        public static void LogException(Exception e) { if (On(LogType.Exception)) Console.Error.WriteLine("Exception: " + e); }
        public static void LogException(Exception e, Object context) => LogException(e);
        public static void LogAssertion(object message) => LogError(message);
        public static void Assert(bool condition) { if (!condition) LogError("Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) LogError(message); }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f, bool depthTest = true) { }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f, bool depthTest = true) { }
        public static void Break() { }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17 }
    public enum SystemLanguage { Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian = 18, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;
        public static bool isFocused => true;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static string version => "1.0";
        public static string productName => "VirusShooter";
        public static string companyName => "DefaultCompany";
        public static string identifier => "com.DefaultCompany.VirusShooter";
        public static string unityVersion => "2019.4.0f1";
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.ChineseSimplified;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static string persistentDataPath => Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Directory.GetCurrentDirectory();
        public static string dataPath => Directory.GetCurrentDirectory();
        public static string streamingAssetsPath => Path.Combine(Directory.GetCurrentDirectory(), "StreamingAssets");
        public static string temporaryCachePath => Path.GetTempPath();
        /// <summary>Stand-in only: true once Quit was called.</summary>
        public static bool quitRequested { get; private set; }
        public static event Action quitting;
        public static event Action<bool> focusChanged;
        public static void Quit() { quitRequested = true; quitting?.Invoke(); PlayerPrefs.Save(); }
        public static void Quit(int exitCode) => Quit();
        public static void OpenURL(string url) { }
        internal static void ResetState() { quitRequested = false; }
        static void Unused() { focusChanged?.Invoke(true); }
    }

    public enum ScreenOrientation { Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5 }
    public struct Resolution { public int width, height, refreshRate; }
    public class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
        public static float dpi { get; set; } = 440f;
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; }
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;
        public static Rect safeArea => new Rect(0, 0, width, height);
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

    // ---------------- input ----------------
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum TouchType { Direct, Indirect, Stylus }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 rawPosition { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public float pressure { get; set; }
        public float radius { get; set; }
        public TouchType type { get; set; }
    }
    public enum KeyCode { None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Mouse0 = 323, Mouse1, Mouse2 }

    /// <summary>Input driven by the host: Input.SetTouch / ClearTouches (host API). The mouse follows the touch.</summary>
    public class Input
    {
        static readonly List<Touch> list = new List<Touch>();
        static Vector3 mouse;
        public static bool multiTouchEnabled { get; set; } = true;
        public static bool simulateMouseWithTouches { get; set; } = true;
        public static bool touchSupported => true;
        public static bool mousePresent => false;
        public static bool anyKey => list.Count > 0;
        public static bool anyKeyDown => list.Any(t => t.phase == TouchPhase.Began);
        public static Vector2 mouseScrollDelta => Vector2.zero;
        public static string inputString => "";

        /// <summary>Host API: sets finger 0 (fingerId) to this phase and screen position for the next frame.
        /// After that frame Began/Moved turn into Stationary and Ended/Canceled touches are removed.</summary>
        public static void SetTouch(TouchPhase phase, Vector2 screenPosition) => SetTouch(0, phase, screenPosition);
        public static void SetTouch(int fingerId, TouchPhase phase, Vector2 screenPosition)
        {
            int i = list.FindIndex(t => t.fingerId == fingerId);
            var prev = i >= 0 ? list[i].position : screenPosition;
            var touch = new Touch
            {
                fingerId = fingerId, phase = phase, position = screenPosition, rawPosition = screenPosition,
                deltaPosition = phase == TouchPhase.Began ? Vector2.zero : screenPosition - prev,
                deltaTime = Time.unscaledDeltaTime, tapCount = 1, pressure = 1f, radius = 10f,
            };
            if (i >= 0) list[i] = touch; else list.Add(touch);
            if (fingerId == list[0].fingerId) mouse = new Vector3(screenPosition.x, screenPosition.y, 0f);
        }
        /// <summary>Host API: lifts every finger at once (no Ended phase).</summary>
        public static void ClearTouches() { list.Clear(); }

        internal static void EndFrame()
        {
            list.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < list.Count; i++)
            {
                var t = list[i];
                if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Moved) { t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; list[i] = t; }
            }
        }

        public static int touchCount => list.Count;
        public static Touch[] touches => list.ToArray();
        public static Touch GetTouch(int index) => list[index];
        public static Vector3 mousePosition => mouse;
        static bool Mouse0(int button) => button == 0 && simulateMouseWithTouches && list.Count > 0;
        public static bool GetMouseButtonDown(int button) => Mouse0(button) && list[0].phase == TouchPhase.Began;
        public static bool GetMouseButtonUp(int button) => Mouse0(button) && (list[0].phase == TouchPhase.Ended || list[0].phase == TouchPhase.Canceled);
        public static bool GetMouseButton(int button) => Mouse0(button) && list[0].phase != TouchPhase.Ended && list[0].phase != TouchPhase.Canceled;
        public static bool GetKey(KeyCode key) => key == KeyCode.Mouse0 ? GetMouseButton(0) : false;
        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Mouse0 ? GetMouseButtonDown(0) : false;
        public static bool GetKeyUp(KeyCode key) => key == KeyCode.Mouse0 ? GetMouseButtonUp(0) : false;
        public static bool GetKey(string name) => false;
        public static bool GetKeyDown(string name) => false;
        public static bool GetKeyUp(string name) => false;
        public static bool GetButton(string name) => false;
        public static bool GetButtonDown(string name) => false;
        public static bool GetButtonUp(string name) => false;
        public static float GetAxis(string name) => 0f;
        public static float GetAxisRaw(string name) => 0f;
        public static void ResetInputAxes() { }
        public static Vector3 acceleration => Vector3.zero;
    }

    // ---------------- random ----------------
    /// <summary>Unity's xorshift128 generator, seeded as Unity seeds it; repeatable from InitState.</summary>
    public class Random
    {
        internal const int DefaultSeed = 12345;
        [Serializable] public struct State { internal uint s0, s1, s2, s3; }
        static State st;
        static Random() { InitState(DefaultSeed); }
        public static void InitState(int seed)
        {
            st.s0 = (uint)seed;
            st.s1 = st.s0 * 1812433253u + 1u;
            st.s2 = st.s1 * 1812433253u + 1u;
            st.s3 = st.s2 * 1812433253u + 1u;
        }
        public static State state { get => st; set => st = value; }
        [Obsolete] public static int seed { get => (int)st.s0; set => InitState(value); }
        static uint Next()
        {
            uint t = st.s0 ^ (st.s0 << 11);
            st.s0 = st.s1; st.s1 = st.s2; st.s2 = st.s3;
            st.s3 = st.s3 ^ (st.s3 >> 19) ^ t ^ (t >> 8);
            return st.s3;
        }
        /// <summary>In [0, 1], both ends included.</summary>
        public static float value => (Next() & 0x7FFFFFu) / 8388607f;
        public static float Range(float min, float max) => min + (max - min) * value;
        /// <summary>max exclusive (if max > min); Range(a, a) == a.</summary>
        public static int Range(int min, int max)
        {
            if (min == max) return min;
            if (max > min) return min + (int)(Next() % (uint)(max - min));
            return min - (int)(Next() % (uint)(min - max));
        }
        public static Vector2 insideUnitCircle { get { float a = Range(0f, Mathf.PI * 2f), r = Mathf.Sqrt(value); return new Vector2(Mathf.Cos(a) * r, Mathf.Sin(a) * r); } }
        public static Vector3 onUnitSphere { get { float z = Range(-1f, 1f), a = Range(0f, Mathf.PI * 2f), r = Mathf.Sqrt(1f - z * z); return new Vector3(r * Mathf.Cos(a), r * Mathf.Sin(a), z); } }
        public static Vector3 insideUnitSphere => onUnitSphere * Mathf.Pow(value, 1f / 3f);
        public static Quaternion rotation => Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f));
        public static Quaternion rotationUniform => rotation;
        public static Color ColorHSV() => Color.HSVToRGB(value, value, value);
        public static Color ColorHSV(float hMin, float hMax, float sMin, float sMax, float vMin, float vMax)
            => Color.HSVToRGB(Range(hMin, hMax), Range(sMin, sMax), Range(vMin, vMax));
    }

    // ---------------- player prefs ----------------
    /// <summary>Kept in a JSON file: $PLAYERPREFS_PATH, default PlayerPrefs.json in the working directory.
    /// Loaded lazily on first use; Save writes it; Engine.Reset drops the in-memory copy.</summary>
    public class PlayerPrefs
    {
        class Data
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }
        static Data data;
        public static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") is string p && p.Length > 0 ? p : Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.json");

        static Data D
        {
            get
            {
                if (data != null) return data;
                data = new Data();
                try
                {
                    if (File.Exists(FilePath)) data = JsonSerializer.Deserialize<Data>(File.ReadAllText(FilePath)) ?? new Data();
                }
                catch (Exception e) { Debug.LogWarning("PlayerPrefs: cannot read " + FilePath + ": " + e.Message); }
                data.ints ??= new Dictionary<string, int>(); data.floats ??= new Dictionary<string, float>(); data.strings ??= new Dictionary<string, string>();
                return data;
            }
        }
        internal static void Drop() { data = null; }

        static void Remove(string key) { D.ints.Remove(key); D.floats.Remove(key); D.strings.Remove(key); }
        public static void SetInt(string key, int value) { Remove(key); D.ints[key] = value; }
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => D.ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetFloat(string key, float value) { Remove(key); D.floats[key] = value; }
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => D.floats.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetString(string key, string value) { Remove(key); D.strings[key] = value ?? ""; }
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => D.strings.TryGetValue(key, out var v) ? v : defaultValue;
        public static bool HasKey(string key) => D.ints.ContainsKey(key) || D.floats.ContainsKey(key) || D.strings.ContainsKey(key);
        public static void DeleteKey(string key) => Remove(key);
        public static void DeleteAll() { D.ints.Clear(); D.floats.Clear(); D.strings.Clear(); }
        public static void Save()
        {
            if (data == null) return;
            var dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true }));
        }
    }

    // ---------------- resources ----------------
    /// <summary>Host registry: Resources.Register(path, asset) (host API); Load returns what was registered.</summary>
    public class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public static void Register(string path, Object asset) => assets[Norm(path)] = asset;
        internal static void Clear() => assets.Clear();
        static string Norm(string p) => p.Replace('\\', '/').Trim('/');

        public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
        public static Object Load(string path) => Load(path, typeof(Object));
        public static Object Load(string path, Type type)
        {
            if (!assets.TryGetValue(Norm(path), out var a) || Object.IsNull(a)) return null;
            if (type.IsInstanceOfType(a)) return a;
            if (a is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string p = Norm(path);
            return assets.Where(kv => (p.Length == 0 || kv.Key == p || kv.Key.StartsWith(p + "/")))
                         .Select(kv => kv.Value is T t ? t : (kv.Value is GameObject g && typeof(Component).IsAssignableFrom(typeof(T)) ? g.GetComponent<T>() : null))
                         .Where(x => x != null).ToArray();
        }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { var r = new ResourceRequest { asset = Load<T>(path) }; r.Complete(); return r; }
        public static ResourceRequest LoadAsync(string path) => LoadAsync<Object>(path);
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.Complete(); return op; }
    }
    public class ResourceRequest : AsyncOperation { public Object asset { get; internal set; } }

    [Serializable]
    public struct LayerMask
    {
        [SerializeField] int m_Mask;
        internal static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
        public int value { get => m_Mask; set => m_Mask = value; }
        public static implicit operator int(LayerMask mask) => mask.m_Mask;
        public static implicit operator LayerMask(int intVal) => new LayerMask { m_Mask = intVal };
        public static string LayerToName(int layer) => layer >= 0 && layer < 32 ? names[layer] : "";
        public static int NameToLayer(string layerName) => string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(names, layerName);
        /// <summary>Host API (not Unity): names a user layer so NameToLayer / GetMask find it.</summary>
        public static void SetLayerName(int layer, string name) => names[layer] = name;
        public static int GetMask(params string[] layerNames) { int m = 0; foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }

    public class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; }
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawRay(Vector3 from, Vector3 dir) { }
        public static void DrawWireSphere(Vector3 c, float r) { }
        public static void DrawSphere(Vector3 c, float r) { }
        public static void DrawWireCube(Vector3 c, Vector3 s) { }
        public static void DrawCube(Vector3 c, Vector3 s) { }
        public static void DrawIcon(Vector3 c, string name, bool allowScaling = true) { }
    }
    public struct Matrix4x4 { public static Matrix4x4 identity => default; }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }
    public class SystemInfo
    {
        public static string deviceUniqueIdentifier => "stand-in-device";
        public static string deviceModel => "StandIn";
        public static string deviceName => "StandIn";
        public static DeviceType deviceType => DeviceType.Handheld;
        public static string operatingSystem => "Android OS (stand-in)";
        public static int systemMemorySize => 4096;
        public static int graphicsMemorySize => 1024;
        public static int processorCount => Environment.ProcessorCount;
        public static bool supportsVibration => true;
    }
    public class Handheld
    {
        /// <summary>Stand-in only: number of Vibrate calls.</summary>
        public static int vibrateCount { get; private set; }
        public static void Vibrate() { vibrateCount++; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene : IEquatable<Scene>
    {
        readonly int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }
        public int handle => m_Handle;
        public string name => SceneManager.NameOf(handle);
        public string path => "Assets/Scenes/" + name + ".unity";
        public int buildIndex => SceneManager.IndexOf(name);
        public bool isLoaded => IsValid();
        public bool IsValid() => handle != 0 && SceneManager.IsLoaded(handle);
        public int rootCount => GetRootGameObjects().Length;
        public GameObject[] GetRootGameObjects()
        {
            int h = handle;
            return Engine.allObjects.ToArray().Where(g => !Object.IsNull(g) && g.transform.parent == null && !g.isAsset && !g.building && g.sceneHandle == h).ToArray();
        }
        public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;
        public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;
        public bool Equals(Scene o) => handle == o.handle;
        public override bool Equals(object o) => o is Scene s && s.handle == handle;
        public override int GetHashCode() => handle;
        public override string ToString() => name;
    }

    /// <summary>Scenes are host callbacks: RegisterScene(name, build) (host API). LoadScene takes effect at the end of
    /// the current frame (immediately when called by the host outside Engine.Step).</summary>
    public class SceneManager
    {
        internal const int DontDestroyHandle = -1;
        static readonly List<(string name, Action build)> registered = new List<(string, Action)>();
        static readonly Dictionary<int, string> loaded = new Dictionary<int, string>();
        static int nextHandle = 1;
        internal static int ActiveHandle = 1;
        static string pendingName;
        static AsyncOperation pendingOp;

        public static event UnityEngine.Events.UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityEngine.Events.UnityAction<Scene> sceneUnloaded;
        public static event UnityEngine.Events.UnityAction<Scene, Scene> activeSceneChanged;

        static SceneManager() { ResetState(); }
        internal static void ResetState()
        {
            registered.Clear(); loaded.Clear();
            nextHandle = 1; ActiveHandle = nextHandle++;
            loaded[ActiveHandle] = "Untitled";
            loaded[DontDestroyHandle] = "DontDestroyOnLoad";
            pendingName = null; pendingOp = null;
        }
        internal static string NameOf(int h) => loaded.TryGetValue(h, out var n) ? n : "";
        internal static bool IsLoaded(int h) => loaded.ContainsKey(h);
        internal static int IndexOf(string name) => registered.FindIndex(r => r.name == name);

        /// <summary>Host API: a scene is a callback that builds its objects.</summary>
        public static void RegisterScene(string name, Action build)
        {
            int i = IndexOf(name);
            if (i >= 0) registered[i] = (name, build); else registered.Add((name, build));
        }

        public static int sceneCount => 1;
        public static int sceneCountInBuildSettings => registered.Count;
        public static Scene GetActiveScene() => new Scene(ActiveHandle);
        public static bool SetActiveScene(Scene scene) => scene.IsValid();
        public static Scene GetSceneAt(int index) => GetActiveScene();
        public static Scene GetSceneByName(string name) => NameOf(ActiveHandle) == name ? GetActiveScene() : default;
        public static Scene GetSceneByBuildIndex(int i) => i >= 0 && i < registered.Count ? GetSceneByName(registered[i].name) : default;

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);
        public static void LoadScene(int sceneBuildIndex) => LoadScene(registered[sceneBuildIndex].name);
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => LoadScene(registered[sceneBuildIndex].name, mode);
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (IndexOf(sceneName) < 0) { Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been registered (SceneManager.RegisterScene)."); return; }
            pendingName = sceneName;
            if (!Engine.InFrame) RunPendingLoad();
        }
        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(registered[sceneBuildIndex].name);
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation();
            if (IndexOf(sceneName) < 0) { Debug.LogError($"Scene '{sceneName}' is not registered."); return op; }
            pendingName = sceneName; pendingOp = op;   // done at the end of the frame, even from the host
            return op;
        }
        public static void MoveGameObjectToScene(GameObject go, Scene scene)
        {
            if (Object.IsNull(go) || !scene.IsValid()) return;
            if (go.transform.parent != null) { Debug.LogError("Gameobject is not a root in a scene"); return; }
            go.sceneHandle = scene.handle;
        }
        public static AsyncOperation UnloadSceneAsync(string sceneName) { var op = new AsyncOperation(); op.Complete(); return op; }
        public static AsyncOperation UnloadSceneAsync(Scene scene) { var op = new AsyncOperation(); op.Complete(); return op; }

        internal static void RunPendingLoad()
        {
            if (pendingName == null) return;
            string name = pendingName; var op = pendingOp;
            pendingName = null; pendingOp = null;
            var build = registered[IndexOf(name)].build;

            // unload: destroy every live root that is not DontDestroyOnLoad
            var old = GetActiveScene();
            foreach (var g in Engine.allObjects.ToArray())
                if (!Object.IsNull(g) && g.transform.parent == null && !g.isAsset && !g.building && g.sceneHandle != DontDestroyHandle)
                    Engine.DestroyNow(g);
            loaded.Remove(old.handle);
            try { sceneUnloaded?.Invoke(old); } catch (Exception e) { Engine.Report(e); }

            ActiveHandle = nextHandle++;
            loaded[ActiveHandle] = name;
            Time.levelLoadTime = Time.timeD;
            Engine.BeginDefer();
            try { build?.Invoke(); }
            catch (Exception e) { Engine.Report(e); }
            finally { Engine.EndDefer(); }
            var sc = GetActiveScene();
            try { activeSceneChanged?.Invoke(old, sc); sceneLoaded?.Invoke(sc, LoadSceneMode.Single); } catch (Exception e) { Engine.Report(e); }
            op?.Complete();
        }
    }
}
