// Stand-in for Unity's engine (UnityEngine), which is not rebuilt: its frame loop, time, input, GUI,
// levels and PlayerPrefs, with only the members that src/ calls and what the host in example/ needs to run it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Application
    {
        internal class Invoke
        {
            public MonoBehaviour script;

            public string method;

            public float next;

            public float rate;
        }

        // the host's builder for each level number
        public static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();

        internal static readonly List<Invoke> invokes = new List<Invoke>();

        private static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        private static int pendingLevel = -1;

        private static bool inFrame;

        private static int frames;

        // at the end of the current frame, or at once outside a frame
        public static void LoadLevel(int index)
        {
            pendingLevel = index;
            if (!inFrame)
            {
                Load();
            }
        }

        private static void Load()
        {
            GameObject.scene.Clear();
            invokes.Clear();
            started.Clear();
            int level = pendingLevel;
            pendingLevel = -1;
            levels[level]();
        }

        private static bool Live(MonoBehaviour script)
        {
            return GameObject.scene.Contains(script.gameObject);
        }

        // a render frame; Unity runs no physics step (FixedUpdate) in it when frames come faster than steps
        public static void RunFrame(bool physicsStep = true)
        {
            inFrame = true;
            GUI.drawn.Clear();
            List<MonoBehaviour> scripts = GameObject.scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour script in scripts)
            {
                if (Live(script) && started.Add(script))
                {
                    script.Call("Start");
                }
            }
            foreach (string message in new[] { "FixedUpdate", "Update", "OnGUI" }.Skip(physicsStep ? 0 : 1))
            {
                foreach (MonoBehaviour script in scripts.Where(Live))
                {
                    script.Call(message);
                }
            }
            foreach (Invoke invoke in invokes.ToList())
            {
                if (Live(invoke.script) && invoke.next <= Time.time + 0.0001f)
                {
                    invoke.next += invoke.rate;
                    invoke.script.Call(invoke.method);
                }
            }
            frames++;
            Time.time = frames * Time.deltaTime;
            Input.EndFrame();
            GUI.clicked = null;
            GUI.typed = null;
            Event.current.keyCode = KeyCode.None;
            inFrame = false;
            if (pendingLevel >= 0)
            {
                Load();
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed here; Unity's deltaTime is the measured length of each frame.
        /// </summary>
        public const float deltaTime = 0.02f;

        public static float time { get; internal set; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed here; Unity's Screen gives the real window size.
        /// </summary>
        public const int width = 800;

        public const int height = 600;
    }

    // the host sets the input of each frame; it is cleared after the frame
    public static class Input
    {
        public static float horizontal;

        public static readonly HashSet<string> held = new HashSet<string>();

        public static bool GetKey(string name)
        {
            return held.Contains(name);
        }

        /// <summary>
        /// Returns the host's value at once, without Unity's smoothing of the Horizontal axis; any
        /// other axis gives 0, where Unity reports an undefined axis as an error.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            return axisName == "Horizontal" ? horizontal : 0;
        }

        internal static void EndFrame()
        {
            held.Clear();
            horizontal = 0;
        }
    }

    public enum KeyCode
    {
        None = 0,
        Return = 13,
    }

    public class Event
    {
        public static readonly Event current = new Event();

        public KeyCode keyCode;
    }

    // nothing is laid out: where the GUI draws is not kept
    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    // keeps what is drawn in a frame, in order: a label as its text, a button as [TEXT], a text field as <TEXT>
    public static class GUI
    {
        public static GUISkin skin;

        public static readonly List<string> drawn = new List<string>();

        // set by the host for a frame: the text of the button clicked, the text typed into the text field
        public static string clicked;

        public static string typed;

        public static void Label(Rect position, string text)
        {
            drawn.Add(text);
        }

        public static bool Button(Rect position, string text)
        {
            drawn.Add("[" + text + "]");
            return text == clicked;
        }

        public static string TextField(Rect position, string text, int maxLength)
        {
            if (typed != null)
            {
                text = typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
            }
            drawn.Add("<" + text + ">");
            return text;
        }
    }

    // kept in PlayerPrefs.txt in the working folder, a key=value line each
    public static class PlayerPrefs
    {
        private const string file = "PlayerPrefs.txt";

        private static Dictionary<string, string> prefs;

        private static Dictionary<string, string> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, string>();
                    foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
                    {
                        int split = line.IndexOf('=');
                        prefs[line.Substring(0, split)] = line.Substring(split + 1);
                    }
                }
                return prefs;
            }
        }

        public static bool HasKey(string key)
        {
            return Prefs.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            int value;
            int.TryParse(GetString(key), out value);
            return value;
        }

        public static string GetString(string key)
        {
            string value;
            return Prefs.TryGetValue(key, out value) ? value : "";
        }

        public static void SetInt(string key, int value)
        {
            SetString(key, value.ToString());
        }

        /// <summary>
        /// Writes the file on every change; Unity writes PlayerPrefs only on PlayerPrefs.Save or on
        /// quit.
        /// </summary>
        public static void SetString(string key, string value)
        {
            Prefs[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }

        private static void Save()
        {
            File.WriteAllLines(file, Prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // the maximum left out
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
