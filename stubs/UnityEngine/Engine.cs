// Stand-in for the Unity engine, written for this project (not Unity's code): the player loop,
// scene loading, the console screen (renderer stand-in) and typed taps (input stand-in).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>One frame's length in seconds, before Time.timeScale.</summary>
        public const float FRAME_STEP = 0.02f;

        internal static readonly List<Transform> roots = new List<Transform>();
        static readonly HashSet<GameObject> s_kept = new HashSet<GameObject>();
        static readonly Dictionary<string, Action> s_scenes = new Dictionary<string, Action>();
        static readonly Dictionary<string, MethodInfo> s_methods = new Dictionary<string, MethodInfo>();
        static string s_pendingScene;
        internal static int frameCount;
        internal static bool quit;
        internal static TextWriter output = Console.Out;

        /// <summary>Registers a scene: the action builds its objects, as a scene file would.</summary>
        public static void AddScene(string name, Action build)
        {
            s_scenes[name] = build;
        }

        /// <summary>Takes an object built in code out of the scene, as a prefab asset.</summary>
        public static void MakePrefab(GameObject go)
        {
            roots.Remove(go.transform);
            go.live = false;
        }

        /// <summary>Destroys every object, the kept ones too, and resets time.</summary>
        public static void Reset()
        {
            foreach (Transform root in roots.ToArray())
                Destroy(root);
            s_kept.Clear();
            s_pendingScene = null;
            quit = false;
            Time.timeScale = 1;
        }

        internal static void Created(GameObject go)
        {
            roots.Add(go.transform);
        }

        internal static void Keep(GameObject go)
        {
            s_kept.Add(go);
        }

        internal static void RequestLoad(string name)
        {
            s_pendingScene = name;
        }

        internal static void Destroy(Transform root)
        {
            if (root.gameObject.activeInHierarchy)
                Sleep(root.gameObject);
            roots.Remove(root);
            MarkDestroyed(root);
        }

        static void MarkDestroyed(Transform t)
        {
            t.gameObject.destroyed = true;
            foreach (Component c in t.gameObject.components)
                c.destroyed = true;
            foreach (Transform child in t.children)
                MarkDestroyed(child);
        }

        static void Load(string name)
        {
            s_pendingScene = null;
            foreach (Transform root in roots.ToArray())
            {
                if (!s_kept.Contains(root.gameObject))
                    Destroy(root);
            }
            int first = roots.Count;
            s_scenes[name]();
            foreach (Transform root in roots.GetRange(first, roots.Count - first))
                Wake(root.gameObject);
        }

        internal static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (Component c in go.components.ToArray())
            {
                if (!(c is Behaviour b))
                    continue;
                if (!b.awoken)
                {
                    b.awoken = true;
                    Call(b, "Awake");
                }
                if (b.enabled && go.activeInHierarchy)
                    Call(b, "OnEnable");
            }
            foreach (Transform child in go.transform.children.ToArray())
                Wake(child.gameObject);
        }

        internal static void Sleep(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is Behaviour b && b.awoken && b.enabled)
                    Call(b, "OnDisable");
                if (c is MonoBehaviour mb)
                {
                    foreach (Coroutine routine in mb.coroutines)
                        routine.done = true;
                    mb.coroutines.Clear();
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                    Sleep(child.gameObject);
            }
        }

        static void Call(Behaviour b, string method)
        {
            string key = b.GetType().FullName + "." + method;
            if (!s_methods.TryGetValue(key, out MethodInfo info))
            {
                // Only a parameterless method is found, and its return value is dropped. A Start
                // that returns IEnumerator never runs its body here, whereas Unity runs such a
                // Start as a coroutine.
                info = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                s_methods[key] = info;
            }
            if (info != null)
                info.Invoke(b, null);
        }

        /// <summary>Active objects in drawing order: parents before children, later siblings on top.</summary>
        static List<GameObject> ActiveObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (Transform root in roots)
                Collect(root, list);
            return list;
        }

        static void Collect(Transform t, List<GameObject> list)
        {
            if (!t.gameObject.activeInHierarchy)
                return;
            list.Add(t.gameObject);
            foreach (Transform child in t.children)
                Collect(child, list);
        }

        static List<Behaviour> ActiveBehaviours()
        {
            List<Behaviour> list = new List<Behaviour>();
            foreach (GameObject go in ActiveObjects())
            {
                foreach (Component c in go.components)
                {
                    if (c is Behaviour b)
                        list.Add(b);
                }
            }
            return list;
        }

        static bool Running(Behaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// One frame: pending Starts, the input (a tap), Update, coroutines, a requested scene load,
        /// then the Starts of what woke in this frame, so that the screen shows them started.
        /// </summary>
        static void Frame(Action input)
        {
            frameCount++;
            // Every frame counts a fixed FRAME_STEP scaled by Time.timeScale, whereas Unity's
            // Time.deltaTime measures the real time since the last frame; one second of Wait is 50
            // frames.
            Time.deltaTime = FRAME_STEP * Time.timeScale;
            RunStarts();
            if (input != null)
                input();
            foreach (Behaviour b in ActiveBehaviours())
            {
                if (b.started && Running(b))
                    Call(b, "Update");
            }
            foreach (Behaviour b in ActiveBehaviours())
            {
                if (b is MonoBehaviour mb && Running(b))
                {
                    foreach (Coroutine routine in mb.coroutines.ToArray())
                        routine.Tick();
                    mb.coroutines.RemoveAll(routine => routine.done);
                }
            }
            if (s_pendingScene != null)
                Load(s_pendingScene);
            RunStarts();
        }

        static void RunStarts()
        {
            foreach (Behaviour b in ActiveBehaviours())
            {
                if (b.awoken && !b.started && Running(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
        }

        /// <summary>Runs frames for that many seconds of unscaled time.</summary>
        public static void Wait(float seconds)
        {
            int frames = (int)Math.Round(seconds / FRAME_STEP);
            for (int i = 0; i < frames && !quit; i++)
                Frame(null);
        }

        /// <summary>Clicks the active, enabled Button named so that is drawn last, inside a frame.</summary>
        public static void Tap(string name)
        {
            // The button is picked by object name alone, with no pointer position or raycast as
            // Unity's event system uses. The click runs after the frame's pending Starts and
            // before Update.
            Frame(() =>
            {
                Button target = null;
                foreach (GameObject go in ActiveObjects())
                {
                    Button button = go.GetComponent<Button>();
                    if (go.name == name && button != null && button.enabled)
                        target = button;
                }
                if (target == null)
                    output.WriteLine("(nothing to tap named " + name + ")");
                else
                    target.onClick.Invoke();
            });
        }

        /// <summary>
        /// Loads the first scene, then reads one command a line: "tap NAME" or "wait SECONDS",
        /// printing the screen after the first frame and after each command.
        /// </summary>
        public static void Run(string firstScene, TextReader input, TextWriter screen)
        {
            output = screen;
            Load(firstScene);
            Frame(null);
            PrintScreen();
            string line;
            while (!quit && (line = input.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 2 && words[0] == "tap")
                    Tap(words[1]);
                else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                    Wait(seconds);
                else
                {
                    if (words.Length > 0)
                        output.WriteLine("commands: tap NAME | wait SECONDS");
                    continue;
                }
                PrintScreen();
            }
            if (quit)
                output.WriteLine("(the game has quit)");
        }

        /// <summary>
        /// Prints each active object that shows something: a Button as [NAME], a Text's text, a
        /// sprite's name and a colour other than white; children indented under what they sit in.
        /// </summary>
        public static void PrintScreen()
        {
            output.WriteLine("---");
            foreach (Transform root in roots)
                Print(root, 0);
        }

        static void Print(Transform t, int indent)
        {
            GameObject go = t.gameObject;
            if (!go.activeInHierarchy)
                return;
            StringBuilder line = new StringBuilder();
            Button button = go.GetComponent<Button>();
            if (button != null)
                line.Append(" [" + go.name + "]" + (button.enabled ? "" : " (disabled)"));
            Text text = go.GetComponent<Text>();
            if (text != null && text.text != "")
                line.Append(" " + text.text + ColorName(text.color));
            Image image = go.GetComponent<Image>();
            if (image != null)
                line.Append((image.sprite ? " <" + image.sprite.name + ">" : "") + ColorName(image.color));
            SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
            if (sprite != null && sprite.sprite)
                line.Append(" <" + sprite.sprite.name + ">");
            if (line.Length > 0)
                output.WriteLine(new string(' ', indent * 2) + line.ToString().Trim());
            foreach (Transform child in t.children)
                Print(child, line.Length > 0 ? indent + 1 : indent);
        }

        static string ColorName(Color c)
        {
            if (c.r == 1 && c.g == 1 && c.b == 1)
                return "";
            if (c.r == 1 && c.g == 0 && c.b == 0)
                return " (red)";
            if (c.r == c.g && c.g == c.b)
                return " (grey)";
            return string.Format(CultureInfo.InvariantCulture, " (colour {0:0.##},{1:0.##},{2:0.##})", c.r, c.g, c.b);
        }
    }
}
