// Stand-in for the Unity engine's static services: Time, Input (set by the host), Screen, PlayerPrefs
// (kept in a file), Application, Debug, QualitySettings, AudioListener, Physics, the inspector
// attributes and Handheld's movie player (plays nothing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, time;
        public static float timeScale = 1;
        public static int frameCount;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }
    public enum KeyCode { None, Space, Escape }

    /// <summary>Input as the host sets it for the coming frame.</summary>
    public static class Input
    {
        public static readonly List<Touch> Touches = new List<Touch>();
        public static readonly HashSet<string> KeysDown = new HashSet<string>(), KeysUp = new HashSet<string>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static bool MouseHeld;

        public static int touchCount { get { return Touches.Count; } }
        public static Touch GetTouch(int index) { return Touches[index]; }
        static string Key(KeyCode k) { return k.ToString().ToLowerInvariant(); }
        /// <summary>
        /// A key name that is not defined gives false here, unlike Unity, which throws an
        /// ArgumentException for a key name it does not know.
        /// </summary>
        public static bool GetKeyDown(string k) { return KeysDown.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return KeysDown.Contains(Key(k)); }
        public static bool GetKeyUp(string k) { return KeysUp.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return KeysUp.Contains(Key(k)); }
        /// <summary>
        /// An axis the host has not set reads 0 here, unlike Unity, which throws an
        /// ArgumentException for an axis not set up in its input settings.
        /// </summary>
        public static float GetAxis(string axis) { return Axes.TryGetValue(axis, out float v) ? v : 0; }
        /// <summary>
        /// The button number is ignored, so one held flag answers for every button, whereas Unity
        /// reports the left, right and middle buttons apart.
        /// </summary>
        public static bool GetMouseButton(int button) { return MouseHeld; }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; }
    }

    /// <summary>Saved keys and values in one file in the save folder.</summary>
    public static class PlayerPrefs
    {
        internal static string Folder
        {
            get { string f = Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? Path.Combine(AppContext.BaseDirectory, "save"); Directory.CreateDirectory(f); return f; }
        }
        // Each save file is read once and then kept in memory; every change is written through.
        static readonly Dictionary<string, Dictionary<string, string>> cache = new Dictionary<string, Dictionary<string, string>>();
        internal static void Forget() { cache.Clear(); }
        internal static Dictionary<string, string> Read(string file)
        {
            string p = Path.Combine(Folder, file);
            if (cache.TryGetValue(p, out Dictionary<string, string> kept)) return new Dictionary<string, string>(kept);
            var d = new Dictionary<string, string>();
            if (File.Exists(p))
                foreach (string line in File.ReadAllLines(p))
                {
                    int i = line.IndexOf('=');
                    if (i > 0) d[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1));
                }
            cache[p] = new Dictionary<string, string>(d);
            return d;
        }
        internal static void Write(string file, Dictionary<string, string> d)
        {
            File.WriteAllLines(Path.Combine(Folder, file), d.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));
            cache[Path.Combine(Folder, file)] = new Dictionary<string, string>(d);
        }
        internal static void Set(string file, string key, string value) { var d = Read(file); d[key] = value; Write(file, d); }
        internal static string Get(string file, string key) { return Read(file).TryGetValue(key, out string v) ? v : null; }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int def) { return int.TryParse(Get("playerprefs.txt", key), out int v) ? v : def; }
        public static void SetInt(string key, int value) { Set("playerprefs.txt", key, value.ToString()); }
    }

    public static class Application
    {
        public static bool isPlaying = true;
        public static bool Quitting;
        public static string persistentDataPath { get { return PlayerPrefs.Folder; } }
        /// <summary>
        /// Nothing quits here: the call only sets Quitting and logs a line. Unity shuts the player
        /// down instead, and ignores the call in the editor.
        /// </summary>
        public static void Quit() { Quitting = true; Debug.Log("Application.Quit"); }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }
    }

    public static class Debug
    {
        /// <summary>Where log lines go; the host prints them.</summary>
        public static Action<string> Output = Console.WriteLine;
        public static void Log(object message) { Output(message == null ? "Null" : message.ToString()); }
        public static void LogError(object message) { Output("Error: " + message); }
        /// <summary>One line, as the engine's console shows it: the exception, and the script and message it came from.</summary>
        public static void LogException(Exception e, Object context, string message)
        {
            Output(e.GetType().Name + ": " + e.Message + " (" + context.GetType().Name + "." + message + ")");
        }
    }

    public static class QualitySettings
    {
        public static int pixelLightCount = 4;
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Transform transform { get { return collider?.transform; } }
        public Vector3 point;
        public float distance;
    }

    /// <summary>No physics simulation: a line is blocked by nothing.</summary>
    public static class Physics
    {
        public static bool Linecast(Vector3 start, Vector3 end) { return false; }
        public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit) { hit = default(RaycastHit); return false; }
    }

    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
    public static class Handheld
    {
        public static void PlayFullScreenMovie(string path, Color bg, FullScreenMovieControlMode mode) { Debug.Log("(movie " + path + ")"); }
    }

    public class PropertyAttribute : Attribute { }
    public sealed class TooltipAttribute : PropertyAttribute { public TooltipAttribute(string tooltip) { } }
    /// <summary>
    /// The bounds are dropped, unlike Unity's RangeAttribute, which keeps them in its min and max
    /// fields.
    /// </summary>
    public sealed class RangeAttribute : PropertyAttribute { public RangeAttribute(float min, float max) { } }
    public sealed class HeaderAttribute : PropertyAttribute { public HeaderAttribute(string header) { } }
    public sealed class SpaceAttribute : PropertyAttribute { public SpaceAttribute() { } public SpaceAttribute(float height) { } }
    public sealed class SerializeField : Attribute { }
    public sealed class HideInInspector : Attribute { }
    public sealed class DisallowMultipleComponent : Attribute { }
    public sealed class RequireComponent : Attribute { public RequireComponent(Type t) { } }
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menu) { } }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static void LoadScene(string name) { Engine.pendingScene = name; }
        public static AsyncOperation LoadSceneAsync(string name)
        {
            Engine.pendingScene = name;
            return Engine.pendingOperation = new AsyncOperation();
        }
        public static Scene GetActiveScene() { return new Scene { name = Engine.SceneName, buildIndex = Engine.BuildScenes.IndexOf(Engine.SceneName) }; }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
