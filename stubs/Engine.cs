// Stand-in for the Unity player's frame loop and scene loading (UnityEngine.Engine is not a Unity
// type, SceneManager is): the host builds scenes, steps frames and passes input through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using GooglePlayGames;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
        static readonly List<(GameObject target, float due)> destroys = new List<(GameObject, float)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static string activeScene = "", loadingScene;

        // Makes the named scene's objects; the host registers it.
        public static Action<string> SceneBuilder;

        // An object that stays out of the scene (neither updated nor found): an original for Instantiate.
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static void Tap(float x) =>
            Input.touches.Add(new Touch { position = new Vector2(x, Screen.height / 2), phase = TouchPhase.Began });

        public static void Key(KeyCode code) => Input.key = code;

        public static void UsePrefsFile(string path) => PlayerPrefs.Use(path);

        // One frame; events (the host's contacts and clicks) arrive after FixedUpdate, as physics and
        // input do.
        public static void Frame(Action events = null)
        {
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            Each("Start", b => !b.started && (b.started = true));
            Each("FixedUpdate");
            events?.Invoke();
            Each("Update");
            foreach (var r in routines.Where(r => r.due <= Time.time).ToList())
            {
                routines.Remove(r);
                Step(r.owner, r.routine);
            }
            Each("LateUpdate");
            Each("OnGUI");
            EndOfFrame();
            Input.touches.Clear();
            Input.key = null;
        }

        // What falls due at the end of a frame: timed destroys, then a requested scene load.
        public static void EndOfFrame()
        {
            foreach (var d in destroys.Where(d => d.due <= Time.time).ToList())
            {
                destroys.Remove(d);
                Kill(d.target);
            }
            if (loadingScene == null)
                return;
            activeScene = loadingScene;
            loadingScene = null;
            foreach (GameObject o in objects.ToList())
                Kill(o);
            routines.Clear();
            destroys.Clear();
            SceneBuilder?.Invoke(activeScene);
            foreach (GameObject o in objects.ToList())
                Message(o, "Awake");
        }

        // Clears the scene, time, input, saved preferences and the services' state.
        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            destroys.Clear();
            activeScene = "";
            loadingScene = null;
            Time.timeScale = 1f;
            Time.time = Time.deltaTime = 0f;
            Input.touches.Clear();
            Input.key = null;
            PlayerPrefs.DeleteAll();
            Application.Reset();
            Physics2D.gravity = new Vector2(0, -9.81f);
            Social.Active = null;
            PlayGamesPlatform.Reset();
            Advertisement.initialized = false;
        }

        internal static void Destroy(GameObject target, float delay) => destroys.Add((target, Time.time + delay));

        static void Kill(GameObject o)
        {
            if (!o)
                return;
            if (o.activeSelf)
                Message(o, "OnDisable");
            Message(o, "OnDestroy");
            o.destroyed = true;
            objects.Remove(o);
        }

        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (owner && owner.gameObject.activeSelf && routine.MoveNext())
                routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0f)));
        }

        static void Each(string message, Func<MonoBehaviour, bool> when = null)
        {
            foreach (MonoBehaviour b in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                if (b && b.enabled && b.gameObject.activeSelf && (when == null ? b.started : when(b)))
                    Call(b, message, null);
        }

        // Calls the method on each of the object's behaviours; false when none has it.
        internal static bool Message(GameObject o, string message, object arg = null)
        {
            bool received = false;
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
                received |= Call(b, message, arg);
            return received;
        }

        // Calls the method of that name, public or private, converting the argument to its parameter.
        internal static bool Call(MonoBehaviour target, string name, object arg)
        {
            var key = (target.GetType(), name);
            if (!methods.TryGetValue(key, out MethodInfo method))
                methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            ParameterInfo[] parameters = method.GetParameters();
            object[] args = parameters.Length == 0 ? null : new[] {
                arg == null || parameters[0].ParameterType.IsInstanceOfType(arg) ? arg : Convert.ChangeType(arg, parameters[0].ParameterType) };
            try
            {
                method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        // At the end of the frame every object of the scene is destroyed and the named scene is built.
        public static void LoadScene(string sceneName) => Engine.loadingScene = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
