// Stands in for the Unity player: the scenes, the frame loop and the messages it sends, time, input, PlayerPrefs, Application and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// The player loop. The host registers a builder per scene; a frame runs Start once for each
    /// new script, FixedUpdate and the physics step every 0.02 s, then Update; a scene load takes
    /// effect at the end of the frame, and static fields stay as they are.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        public const float FixedTime = 0.02f;

        /// <summary>Where log lines and scene loads go; the console unless a test listens.</summary>
        public static Action<string> Print = Console.WriteLine;

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), (MethodInfo, bool)> messages = new Dictionary<(Type, string), (MethodInfo, bool)>();
        static List<GameObject> objects = new List<GameObject>();
        static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static List<Collider2D> colliders = new List<Collider2D>();
        static List<Rigidbody2D> bodies = new List<Rigidbody2D>();
        static List<Animator> animators = new List<Animator>();
        static float fixedClock;
        static string pendingScene;

        public static string sceneName { get; private set; }
        public static IReadOnlyList<GameObject> Objects { get { return objects; } }

        public static void RegisterScene(string name, Action build)
        {
            builders[name] = build;
        }

        /// <summary>Drops the current scene, builds the named one and wakes its scripts.</summary>
        public static void LoadScene(string name)
        {
            if (!builders.ContainsKey(name))
            {
                // An unregistered name throws here, while Unity's SceneManager.LoadScene logs an
                // error and loads nothing.
                throw new ArgumentException("no scene named " + name);
            }
            objects = new List<GameObject>();
            scripts = new List<MonoBehaviour>();
            colliders = new List<Collider2D>();
            bodies = new List<Rigidbody2D>();
            animators = new List<Animator>();
            Physics2D.Forget();
            pendingScene = null;
            sceneName = name;
            Print("Loaded scene " + name);
            builders[name]();
            foreach (MonoBehaviour script in scripts.ToArray())
            {
                Call(script, "Awake");
            }
        }

        internal static void RequestScene(string name)
        {
            pendingScene = name;
        }

        /// <summary>One frame of 1/60 s.</summary>
        public static void Frame()
        {
            Input.BeginFrame();
            foreach (MonoBehaviour script in scripts.ToArray())
            {
                if (script.enabled && !script.started)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            }
            fixedClock += FrameTime;
            while (fixedClock >= FixedTime - 1e-6f)
            {
                fixedClock -= FixedTime;
                Time.deltaTime = FixedTime;
                foreach (MonoBehaviour script in scripts.ToArray())
                {
                    if (script.enabled && script.started)
                    {
                        Call(script, "FixedUpdate");
                    }
                }
                Physics2D.Step(FixedTime);
            }
            // Update always sees exactly 1/60 s, unlike Unity, where deltaTime is the measured
            // time of the last frame.
            Time.deltaTime = FrameTime;
            foreach (MonoBehaviour script in scripts.ToArray())
            {
                if (script.enabled && script.started)
                {
                    Call(script, "Update");
                }
            }
            foreach (Animator animator in animators.ToArray())
            {
                animator.Advance(FrameTime);
            }
            Input.EndFrame();
            if (pendingScene != null)
            {
                LoadScene(pendingScene);
            }
        }

        /// <summary>Runs frames for the given number of seconds.</summary>
        public static void Run(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds / FrameTime); frame++)
            {
                Frame();
            }
        }

        /// <summary>A tap at a screen point in pixels, origin bottom left, felt during the next frame.</summary>
        public static void Tap(float x, float y)
        {
            Input.Queue(new Vector3(x, y, 0), false);
        }

        /// <summary>The Android back key, felt during the next frame.</summary>
        public static void Back()
        {
            Input.Queue(Vector3.zero, true);
        }

        public static GameObject Find(string name)
        {
            return objects.Find(found => found.name == name);
        }

        /// <summary>The screen as text: each object with an enabled sprite, then each text's value.</summary>
        public static string Describe()
        {
            StringBuilder screen = new StringBuilder();
            foreach (GameObject shown in objects)
            {
                SpriteRenderer renderer = shown.GetComponent<SpriteRenderer>();
                if (renderer == null || !renderer.enabled || renderer.sprite == null)
                {
                    continue;
                }
                Animator animator = shown.GetComponent<Animator>();
                Vector3 at = shown.transform.position;
                screen.AppendFormat(CultureInfo.InvariantCulture, "{0}: {1}{2} at ({3:F2}, {4:F2})\n", shown.name, renderer.sprite.name,
                    animator != null && animator.state != "" ? " [" + animator.state + "]" : "", at.x, at.y);
            }
            foreach (GameObject shown in objects)
            {
                UI.Text text = shown.GetComponent<UI.Text>();
                if (text != null)
                {
                    screen.AppendFormat("{0}: \"{1}\"\n", shown.name, text.text);
                }
            }
            return screen.ToString();
        }

        internal static void Register(GameObject created)
        {
            objects.Add(created);
        }

        internal static void Register(Component added)
        {
            if (added is MonoBehaviour script) scripts.Add(script);
            if (added is Collider2D collider) colliders.Add(collider);
            if (added is Rigidbody2D body) bodies.Add(body);
            if (added is Animator animator) animators.Add(animator);
        }

        internal static List<Collider2D> Colliders() { return colliders; }
        internal static List<Rigidbody2D> Bodies() { return bodies; }

        internal static Camera MainCamera()
        {
            foreach (GameObject found in objects)
            {
                Camera camera = found.GetComponent<Camera>();
                if (camera != null && camera.enabled)
                {
                    return camera;
                }
            }
            return null;
        }

        /// <summary>Sends a message to every enabled script on the object that has a method of that name.</summary>
        internal static void Send(GameObject receiver, string message, object argument)
        {
            foreach (MonoBehaviour script in receiver.GetComponents<MonoBehaviour>())
            {
                // Disabled scripts are skipped here, while Unity also delivers SendMessage and
                // physics trigger or collision messages to disabled MonoBehaviours.
                if (script.enabled)
                {
                    Call(script, message, argument);
                }
            }
        }

        static void Call(MonoBehaviour script, string message, params object[] arguments)
        {
            (Type, string) key = (script.GetType(), message);
            if (!messages.TryGetValue(key, out (MethodInfo, bool) found))
            {
                MethodInfo declared = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                found = (declared, declared != null && declared.GetParameters().Length > 0);
                messages[key] = found;
            }
            (MethodInfo method, bool takesArgument) = found;
            if (method != null)
            {
                try
                {
                    method.Invoke(script, takesArgument ? arguments : null);
                }
                catch (TargetInvocationException failure)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure.InnerException).Throw();
                }
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; } = Engine.FrameTime;
    }

    public enum KeyCode
    {
        Escape
    }

    /// <summary>Taps and the back key queued by the host, one a frame.</summary>
    public static class Input
    {
        static readonly Queue<(Vector3, bool)> queued = new Queue<(Vector3, bool)>();
        static bool tapped, back;

        public static Vector3 mousePosition { get; private set; }

        /// <summary>
        /// Only the left button (0) can report a press here, and at most one queued tap or back key
        /// is felt per frame.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && tapped; }
        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && back; }

        internal static void Queue(Vector3 point, bool isBack) { queued.Enqueue((point, isBack)); }

        internal static void BeginFrame()
        {
            if (queued.Count > 0)
            {
                (Vector3 point, bool isBack) = queued.Dequeue();
                back = isBack;
                tapped = !isBack;
                if (tapped)
                {
                    mousePosition = point;
                }
            }
        }

        internal static void EndFrame()
        {
            tapped = false;
            back = false;
        }
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer,
        OSXPlayer
    }

    public static class Application
    {
        /// <summary>
        /// It always reports Android, whatever machine runs the host, unlike Unity, which reports
        /// the running platform.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
        /// <summary>
        /// The value is stored but ignored; frames always advance 1/60 s of game time.
        /// </summary>
        public static int targetFrameRate { get; set; }

        public static void OpenURL(string url)
        {
            // It only prints the address, where Unity opens it in the browser or app that handles
            // it.
            Engine.Print("OpenURL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print(message == null ? "Null" : message.ToString());
        }
    }

    /// <summary>
    /// Whole numbers kept in a plain text file of key=value lines: the file named by the
    /// PLAYERPREFS_FILE environment variable, else playerprefs.txt in the working folder.
    /// </summary>
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key) { return Load().ContainsKey(key); }

        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            return Load().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Load()[key] = value;
            StringBuilder lines = new StringBuilder();
            foreach (KeyValuePair<string, int> pair in values)
            {
                lines.Append(pair.Key).Append('=').Append(pair.Value.ToString(CultureInfo.InvariantCulture)).Append('\n');
            }
            // The whole file is written on every SetInt, whereas Unity keeps changes in memory
            // until PlayerPrefs.Save or the application quits.
            File.WriteAllText(loadedFrom, lines.ToString());
        }

        /// <summary>Reads the file the first time, and again whenever the environment names another one.</summary>
        static Dictionary<string, int> Load()
        {
            string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
            if (string.IsNullOrEmpty(path))
            {
                path = "playerprefs.txt";
            }
            if (path != loadedFrom)
            {
                loadedFrom = path;
                values = new Dictionary<string, int>();
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int split = line.IndexOf('=');
                        if (split > 0 && int.TryParse(line.Substring(split + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value))
                        {
                            values[line.Substring(0, split)] = value;
                        }
                    }
                }
            }
            return values;
        }
    }
}
