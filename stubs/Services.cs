// Stand-in for the Unity engine's services (namespace UnityEngine): time, input, screen,
// application, log, resources, random numbers and saved preferences. The host (Engine.cs) sets
// the input and the network state; preferences live in memory and, where the host names a file,
// in that file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        // A frame is 1/60 s of real time: deltaTime = timeScale / 60.
        public static float deltaTime { get; internal set; }
        internal static float time;
    }

    public enum TouchPhase { Began, Ended }

    public enum KeyCode { None, Escape }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // What the host set for this frame; cleared after it. A touch that begins counts as a key.
    public static class Input
    {
        internal static readonly List<Touch> touches = new List<Touch>();
        internal static KeyCode? key;

        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool anyKeyDown => key != null || touches.Any(t => t.phase == TouchPhase.Began);
        public static bool GetKeyDown(KeyCode code) => key == code;
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        // Set by the host; NotReachable until then.
        public static NetworkReachability internetReachability { get; set; }
        public static event Action quitting;

        public static void Quit()
        {
            foreach (GameObject o in Engine.objects.ToList())
                Engine.Message(o, "OnApplicationQuit");
            quitting?.Invoke();
        }

        internal static void Reset()
        {
            internetReachability = NetworkReachability.NotReachable;
            quitting = null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public static class Resources
    {
        // Reads Resources/<path>.txt beside the program; null when there is none.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed) => generator = new System.Random(seed);

        // The upper bound is excluded.
        public static int Range(int minInclusive, int maxExclusive) => generator.Next(minInclusive, maxExclusive);
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values = new Dictionary<string, object>();
        static string file;

        public static bool HasKey(string key) => values.ContainsKey(key);
        public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);

        public static void DeleteAll()
        {
            values.Clear();
            file = null;
        }

        static void Set(string key, object value)
        {
            values[key] = value;
            if (file != null)
                File.WriteAllText(file, JsonSerializer.Serialize(values));
        }

        // Loads the preferences from the file, if there is one, and writes each change to it.
        internal static void Use(string path)
        {
            file = path;
            values = !File.Exists(path) ? new Dictionary<string, object>() :
                JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)).ToDictionary(
                    p => p.Key, p => p.Value.ValueKind == JsonValueKind.Number ? (object)p.Value.GetInt32() : p.Value.GetString());
        }
    }
}
