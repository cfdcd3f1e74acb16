// Stand-in for the game engine's (Unity's) runtime services: Time, Input, Debug, Application,
// PlayerPrefs, JsonUtility, Resources, TextAsset, SceneManager and AsyncOperation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        internal static double s_Time;
        static double s_Unscaled;
        static float s_Scale = 1f;

        public static float timeScale { get { return s_Scale; } set { s_Scale = value; } }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get { return (float)s_Unscaled; } }
        public static int frameCount { get; private set; }

        internal static void BeginFrame()
        {
            frameCount++;
            // Each frame advances by the fixed Engine.FrameTime times timeScale, not by measured
            // time as in Unity.
            deltaTime = Engine.FrameTime * s_Scale;
            s_Time += deltaTime;
            s_Unscaled += Engine.FrameTime;
        }

        internal static void Reset() { s_Time = 0; s_Unscaled = 0; s_Scale = 1f; deltaTime = 0; frameCount = 0; }
    }

    public static class Input
    {
        static readonly Dictionary<string, int> keyFrames = new Dictionary<string, int>();

        /// <summary>What the device's accelerometer reads; set by the host.</summary>
        public static Vector3 acceleration { get; set; } = new Vector3(0, -1, 0);

        /// <summary>Host entry: the key counts as pressed down in the next frame.</summary>
        public static void PressKey(string name) { keyFrames[name] = Time.frameCount + 1; }

        /// <summary>
        /// Only keys passed to PressKey count; unlike Unity, no keyboard is read.
        /// </summary>
        public static bool GetKeyDown(string name) { return keyFrames.TryGetValue(name, out int f) && f == Time.frameCount; }

        internal static void Reset() { keyFrames.Clear(); acceleration = new Vector3(0, -1, 0); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Application
    {
        static string s_Path;

        /// <summary>A folder under the user's local data folder, unless the host or a test sets another.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (s_Path == null) persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BallGame");
                return s_Path;
            }
            set { s_Path = value; Directory.CreateDirectory(value); }
        }

        public static void Quit() { Engine.Quit(); }

        /// <summary>
        /// This only prints the URL, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Ints, floats and strings sit in separate tables, so one key can hold a value of each
        /// type at once; Unity keeps one value per key.
        /// </summary>
        class Store
        {
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
        }

        static Store store;
        static string storePath;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.json"); } }

        static Store Data
        {
            get
            {
                if (store == null || storePath != FilePath)
                {
                    storePath = FilePath;
                    store = File.Exists(storePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(storePath)) : new Store();
                }
                return store;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) { return Data.ints.TryGetValue(key, out var v) ? v : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Data.floats.TryGetValue(key, out var v) ? v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Data.strings.TryGetValue(key, out var v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { Data.ints[key] = value; }
        public static void SetFloat(string key, float value) { Data.floats[key] = value; }
        public static void SetString(string key, string value) { Data.strings[key] = value; }
        public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Data)); }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// With IncludeFields, public properties are written as well as fields, whereas Unity's
        /// JsonUtility writes only serializable fields.
        /// </summary>
        public static string ToJson(object obj) { return JsonSerializer.Serialize(obj, obj.GetType(), options); }

        public static T FromJson<T>(string json)
        {
            if (string.IsNullOrEmpty(json)) return default(T);
            try { return JsonSerializer.Deserialize<T>(json, options); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message, e); }
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/NAME.txt beside the program.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            // Only a TextAsset read from a .txt file is found, and any other type gives null,
            // where Unity loads any asset type.
            if (typeof(T) != typeof(TextAsset) || !File.Exists(file)) return null;
            return (T)(Object)new TextAsset { name = path, text = File.ReadAllText(file) };
        }
    }

    public class AsyncOperation
    {
        internal int buildIndex;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene is built at the end of a later frame; the operation reports progress first.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            var op = new AsyncOperation { buildIndex = sceneBuildIndex };
            Engine.pendingLoad = op;
            return op;
        }
    }
}
