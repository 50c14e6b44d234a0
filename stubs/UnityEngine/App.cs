// Stand-in for UnityEngine application services: Application, Debug, Time, Screen, SystemInfo, PlayerPrefs, Resources, TextAsset, attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
    public enum NetworkReachability { ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork }
    public enum LogType { Error, Warning = 2, Log, Exception }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        internal static LogCallback s_log;
        internal static bool quitRequested;
        static string s_persistent = Path.Combine(Path.GetTempPath(), "FishingPersistent");
        /// <summary>
        /// The folder lives under the system temp folder and is created on each read; Unity's is
        /// read-only and chosen by the platform.
        /// </summary>
        public static string persistentDataPath { get { Directory.CreateDirectory(s_persistent); return s_persistent; } set => s_persistent = value; }
        public static string streamingAssetsPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "StreamingAssets");
        public static string dataPath { get; set; } = AppContext.BaseDirectory.TrimEnd('/', '\\');
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>The scene loaded last; the start program builds a loaded scene's objects after the frame that loads it.</summary>
        public static string loadedLevelName { get; internal set; } = "preStart";
        public static void LoadLevel(string name) => Engine.pendingLevel = name;
        /// <summary>A level is asked for and loads at the end of the frame (the same one may be loaded again).</summary>
        public static bool isLoadingLevel => Engine.pendingLevel != null;
        public static void LoadLevel(int index) => Engine.pendingLevel = index.ToString();
        public static void RegisterLogCallback(LogCallback handler) => s_log = handler;
        /// <summary>Ends the application at the end of the frame: scripts get OnApplicationPause(true), OnApplicationQuit, then OnDestroy.</summary>
        public static void Quit() => quitRequested = true;
    }

    public static class Debug
    {
        static void Write(object message, LogType type)
        {
            string text = message?.ToString() ?? "Null";
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            // The callback gets an empty stack trace here; Unity passes the caller's trace.
            Application.s_log?.Invoke(text, "", type);
        }
        public static void Log(object message) => Write(message, LogType.Log);
        public static void LogWarning(object message) => Write(message, LogType.Warning);
        public static void LogError(object message) => Write(message, LogType.Error);
        public static void LogException(Exception exception) => Write(exception, LogType.Exception);
    }

    public static class Time
    {
        public static float deltaTime { get; private set; }
        public static float time { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        internal static void Advance(float dt)
        {
            frameCount++;
            deltaTime = dt;
            time += deltaTime;
            realtimeSinceStartup += dt;
        }
    }

    // Work the stand-in finishes at once.
    public class AsyncOperation
    {
        public float progress => 1f;
    }

    public static class Handheld { public static void Vibrate() { } }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class SystemInfo
    {
        /// <summary>
        /// This is the machine name's SHA-1 as lowercase hex, so it stays the same across runs on
        /// one machine; Unity reads its id from the device.
        /// </summary>
        public static string deviceUniqueIdentifier =>
            Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToLowerInvariant();
    }

    public static class PlayerPrefs
    {
        static string PrefsFile => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
        public static void SetInt(string key, int value)
        {
            // Each SetInt rewrites the file, replacing the key's old line; Unity keeps prefs in
            // memory until PlayerPrefs.Save or quit.
            var lines = File.Exists(PrefsFile) ? File.ReadAllLines(PrefsFile).Where(l => !l.StartsWith(key + "=")).ToList() : new List<string>();
            lines.Add(key + "=" + value);
            File.WriteAllLines(PrefsFile, lines);
        }
    }

    public class TextAsset : Object
    {
        readonly byte[] m_bytes;
        public TextAsset() : this(new byte[0]) { }
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }
        public string text => Encoding.UTF8.GetString(m_bytes).TrimStart('\uFEFF');
        public override string ToString() => text;
    }

    public static class Resources
    {
        internal static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>Prefab files come back as asset GameObjects (or the root's component of an asked type); images as blank
        /// textures; text/bytes files as TextAsset; missing art of an asked type as a blank placeholder; missing prefabs as null.</summary>
        public static Object Load(string path, Type systemTypeInstance = null)
        {
            string dir = Path.Combine(Root, Path.GetDirectoryName(path) ?? "");
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file != null && file.EndsWith(".prefab"))
            {
                GameObject prefab = PrefabFile.Load(file);
                return systemTypeInstance == null || systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(GameObject) ? prefab : prefab.GetComponent(systemTypeInstance);
            }
            if (file != null && file.EndsWith(".png"))
                return new Texture2D(1, 1) { name = Path.GetFileName(path) };
            if (file != null && (systemTypeInstance == null || systemTypeInstance.IsAssignableFrom(typeof(TextAsset))))
                return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) };
            // Unity's Resources.Load gives null for any missing path; here a missing asset of a
            // concrete type other than Object or GameObject comes back as a blank object.
            return Placeholder(systemTypeInstance, Path.GetFileName(path));
        }

        internal static Object Placeholder(Type type, string name)
        {
            if (type == null || type == typeof(Object) || type == typeof(GameObject) || type.IsAbstract) return null;
            if (typeof(Component).IsAssignableFrom(type))
                return GameObject.Asset(name).AddComponent(type);
            var o = (Object)Activator.CreateInstance(type, true);
            o.name = name;
            return o;
        }
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation();
    }

    public sealed class SerializeField : Attribute { }
    public sealed class HideInInspector : Attribute { }
    public sealed class ExecuteInEditMode : Attribute { }
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
