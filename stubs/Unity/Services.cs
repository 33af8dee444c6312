// Stand-in for UnityEngine's static services (Unity's engine, a host not rebuilt here): Debug, Application, Screen,
// Input (touches set by the host), Random (seeded xorshift128), PlayerPrefs (JSON file), Resources (host registry),
// SceneManager (scenes built by host callbacks).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception e) { Console.Error.WriteLine("Exception: " + e); }
        /// <summary>
        /// The body is empty, so this stub draws nothing, unlike Unity, where the ray is drawn as a
        /// line in the editor's Scene view for the given duration.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f, bool depthTest = true) { }
    }

    public class Application
    {
        /// <summary>
        /// This always gives true, unlike Unity, where isPlaying is false while the editor is not
        /// in Play mode.
        /// </summary>
        public static bool isPlaying => true;
        public static int targetFrameRate { get; set; } = -1;
    }

    public class Screen
    {
        /// <summary>
        /// Width and height are settable here and start at a fixed 1080 by 1920 portrait size,
        /// unlike Unity, where they are read-only and report the current window or device
        /// resolution.
        /// </summary>
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    // ---------------- input ----------------
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>Input driven by the host: Input.SetTouch / ClearTouches (host API). The mouse follows the touch.</summary>
    public class Input
    {
        static readonly List<Touch> list = new List<Touch>();
        static Vector3 mouse;
        public static bool simulateMouseWithTouches { get; set; } = true;

        /// <summary>Host API: sets finger 0 (fingerId) to this phase and screen position for the next frame.
        /// After that frame Began/Moved turn into Stationary and Ended/Canceled touches are removed.</summary>
        public static void SetTouch(TouchPhase phase, Vector2 screenPosition) => SetTouch(0, phase, screenPosition);
        public static void SetTouch(int fingerId, TouchPhase phase, Vector2 screenPosition)
        {
            int i = list.FindIndex(t => t.fingerId == fingerId);
            var touch = new Touch { fingerId = fingerId, phase = phase, position = screenPosition };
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
                if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Moved) { t.phase = TouchPhase.Stationary; list[i] = t; }
            }
        }

        public static int touchCount => list.Count;
        public static Touch[] touches => list.ToArray();
        public static Touch GetTouch(int index) => list[index];
        public static Vector3 mousePosition => mouse;
        static bool Mouse0(int button) => button == 0 && simulateMouseWithTouches && list.Count > 0;
        public static bool GetMouseButtonDown(int button) => Mouse0(button) && list[0].phase == TouchPhase.Began;
        public static bool GetMouseButtonUp(int button) => Mouse0(button) && (list[0].phase == TouchPhase.Ended || list[0].phase == TouchPhase.Canceled);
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

        static Data Loaded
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

        static void Remove(string key) { Loaded.ints.Remove(key); Loaded.floats.Remove(key); Loaded.strings.Remove(key); }
        public static void SetInt(string key, int value) { Remove(key); Loaded.ints[key] = value; }
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Loaded.ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetFloat(string key, float value) { Remove(key); Loaded.floats[key] = value; }
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Loaded.floats.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetString(string key, string value) { Remove(key); Loaded.strings[key] = value ?? ""; }
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Loaded.strings.TryGetValue(key, out var v) ? v : defaultValue;
        public static bool HasKey(string key) => Loaded.ints.ContainsKey(key) || Loaded.floats.ContainsKey(key) || Loaded.strings.ContainsKey(key);
        public static void DeleteKey(string key) => Remove(key);
        public static void DeleteAll() { Loaded.ints.Clear(); Loaded.floats.Clear(); Loaded.strings.Clear(); }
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
        public static Object Load(string path, Type type)
        {
            if (!assets.TryGetValue(Norm(path), out var a) || Object.IsNull(a)) return null;
            if (type.IsInstanceOfType(a)) return a;
            if (a is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        readonly int m_Handle;
        internal Scene(int handle) { m_Handle = handle; }
        public int handle => m_Handle;
        public string name => SceneManager.NameOf(handle);
        public bool IsValid() => handle != 0 && SceneManager.IsLoaded(handle);
        public static bool operator ==(Scene a, Scene b) => a.handle == b.handle;
        public static bool operator !=(Scene a, Scene b) => a.handle != b.handle;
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

        static SceneManager() { ResetState(); }
        internal static void ResetState()
        {
            registered.Clear(); loaded.Clear();
            nextHandle = 1; ActiveHandle = nextHandle++;
            loaded[ActiveHandle] = "Untitled";
            loaded[DontDestroyHandle] = "DontDestroyOnLoad";
            pendingName = null;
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

        public static Scene GetActiveScene() => new Scene(ActiveHandle);

        public static void LoadScene(string sceneName)
        {
            if (IndexOf(sceneName) < 0) { Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been registered (SceneManager.RegisterScene)."); return; }
            pendingName = sceneName;
            if (!Engine.InFrame) RunPendingLoad();
        }
        public static void MoveGameObjectToScene(GameObject go, Scene scene)
        {
            if (Object.IsNull(go) || !scene.IsValid()) return;
            if (go.transform.parent != null) { Debug.LogError("Gameobject is not a root in a scene"); return; }
            go.sceneHandle = scene.handle;
        }

        internal static void RunPendingLoad()
        {
            if (pendingName == null) return;
            string name = pendingName;
            pendingName = null;
            var build = registered[IndexOf(name)].build;

            // unload: destroy every live root that is not DontDestroyOnLoad
            var old = GetActiveScene();
            foreach (var g in Engine.allObjects.ToArray())
                if (!Object.IsNull(g) && g.transform.parent == null && !g.isAsset && !g.building && g.sceneHandle != DontDestroyHandle)
                    Engine.DestroyNow(g);
            loaded.Remove(old.handle);

            ActiveHandle = nextHandle++;
            loaded[ActiveHandle] = name;
            Engine.BeginDefer();
            try { build?.Invoke(); }
            catch (Exception e) { Engine.Report(e); }
            finally { Engine.EndDefer(); }
        }
    }
}
