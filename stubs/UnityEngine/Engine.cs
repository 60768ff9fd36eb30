// Stand-in for the Unity engine's services and its player loop, which the host drives a frame
// at a time. Nothing is drawn; what a person would see or feel is said on standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Kept in a plain text file in the working directory, a "key=value" line each, so that the
    /// values outlive a run.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string path = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                return values ??= File.Exists(path)
                    ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
                    : new Dictionary<string, int>();
            }
        }

        public static int GetInt(string key)
        {
            return Values.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            File.WriteAllLines(path, Values.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            Values.Clear();
            File.Delete(path);
        }
    }

    public enum KeyCode
    {
        None,
        A,
        Escape
    }

    /// <summary>
    /// The host sets a touch or a key for one frame; the player loop clears them after it.
    /// </summary>
    public static class Input
    {
        public static bool touch;
        public static KeyCode key;

        public static bool GetMouseButtonDown(int button)
        {
            return touch;
        }

        public static bool GetKey(KeyCode code)
        {
            return key == code;
        }

        public static bool GetKeyDown(KeyCode code)
        {
            return key == code;
        }
    }

    public static class Application
    {
        public static bool isPlaying = true;

        public static void LoadLevel(int index)
        {
            SceneManager.LoadScene(index);
        }

        public static void LoadLevelAsync(int index)
        {
            SceneManager.LoadScene(index);
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("Open URL (not opened: no network here): " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application quits");
            isPlaying = false;
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Console.WriteLine("Vibrate");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            get { return 1f / 60; }
        }
    }

    /// <summary>
    /// One call of Frame runs one frame of 1/60 s: Awake, then Start, for the new scripts active in
    /// hierarchy, Update for each active one, the Invokes that are due, then a pending scene load.
    /// It tells whether it loaded one.
    /// </summary>
    public static class PlayerLoop
    {
        static int frame;
        static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();

        public static bool Frame()
        {
            StartNew();
            foreach (var script in Scripts().Where(s => s.started && s.gameObject.activeInHierarchy))
            {
                Send(script, "Update");
            }
            frame++;
            // The small margin keeps a due time that is a whole number of frames from missing its frame.
            foreach (var call in invokes.Where(c => c.due <= Now + 1e-6).OrderBy(c => c.due).ToList())
            {
                invokes.Remove(call);
                if (call.target != null)
                {
                    Send(call.target, call.method);
                }
            }
            Input.touch = false;
            Input.key = KeyCode.None;
            return SceneManager.LoadPending();
        }

        static void StartNew()
        {
            foreach (var script in Scripts().Where(s => !s.awoken && s.gameObject.activeInHierarchy))
            {
                script.awoken = true;
                Send(script, "Awake");
            }
            foreach (var script in Scripts().Where(s => s.awoken && !s.started && s.gameObject.activeInHierarchy))
            {
                script.started = true;
                Send(script, "Start");
            }
        }

        static double Now
        {
            get { return frame / 60.0; }
        }

        static List<MonoBehaviour> Scripts()
        {
            return GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
        }

        internal static void Invoke(MonoBehaviour target, string method, float seconds)
        {
            invokes.Add((Now + seconds, target, method));
        }

        /// <summary>
        /// Calls the method by name, private ones too, if the component has it. As in the engine, a
        /// script's exception is logged and the frame goes on.
        /// </summary>
        internal static void Send(Component target, string method, params object[] args)
        {
            try
            {
                target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The host registers what each build index holds, as the build settings list the scenes.
        /// </summary>
        public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static int pending = -1;

        public static int buildIndex { get; private set; } = -1;

        public static void LoadScene(int index)
        {
            pending = index;
        }

        internal static bool LoadPending()
        {
            if (pending < 0)
            {
                return false;
            }
            buildIndex = pending;
            pending = -1;
            foreach (var root in GameObject.all.Where(g => g.transform.parent is null && !g.kept).ToList())
            {
                Object.Destroy(root);
            }
            builders[buildIndex]();
            return true;
        }
    }
}
