// Stand-in for the game engine: the host side that the start (player/) and the tests drive. It keeps
// the scene builders and the running scene, runs frames, feeds input to them and records what
// OnGUI drew. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const float FrameTime = 0.02f;

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        internal static int frames;
        static string pendingScene;
        static string click;
        static int slideNumber;
        static float slideValue;
        static int slidersDrawn;

        /// <summary>The objects of the running scene, inactive ones included.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        public static string Scene { get; private set; }

        public static bool QuitRequested { get; internal set; }

        public static Vector3 MousePosition { get; set; }

        /// <summary>What OnGUI drew in the last frame, one entry a call.</summary>
        public static List<string> Drawn { get; } = new List<string>();

        public static void Register(string scene, Action build) => builders[scene] = build;

        /// <summary>Clears all input and loads the first scene.</summary>
        public static void Start(string scene)
        {
            held.Clear();
            down.Clear();
            up.Clear();
            click = null;
            slideNumber = 0;
            QuitRequested = false;
            MousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
            Load(scene);
        }

        internal static void RequestLoad(string scene)
        {
            if (builders.ContainsKey(scene))
                pendingScene = scene;
            else
                Console.Error.WriteLine($"Scene '{scene}' couldn't be loaded: it has no builder.");
        }

        static void Load(string scene)
        {
            objects.Clear();
            pendingScene = null;
            frames = 0;
            Scene = scene;
            builders[scene]();
        }

        /// <summary>Runs one frame; true when a scene was loaded at its end.</summary>
        public static bool Frame()
        {
            Drawn.Clear();
            slidersDrawn = 0;
            foreach (MonoBehaviour script in Live().Where(s => !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (string message in new[] { "FixedUpdate", "Update", "OnGUI" })
                foreach (MonoBehaviour script in Live().Where(s => s.started))
                    Send(script, message);
            down.Clear();
            up.Clear();
            click = null;
            slideNumber = 0;
            frames++;
            if (pendingScene == null)
                return false;
            Load(pendingScene);
            return true;
        }

        static List<MonoBehaviour> Live() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.Components).OfType<MonoBehaviour>().Where(s => s.enabled).ToList();

        internal static void Send(Component component, string message)
        {
            if (!(component is MonoBehaviour))
                return;
            MethodInfo method = component.GetType().GetMethod(message,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
                return;
            try
            {
                method.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{component.GetType().Name}.{message}: {e.InnerException}");
            }
        }

        /// <summary>The key goes down in the coming frame and stays held until released.</summary>
        public static void Press(KeyCode key)
        {
            held.Add(key);
            down.Add(key);
        }

        /// <summary>The key comes up in the coming frame.</summary>
        public static void Release(KeyCode key)
        {
            held.Remove(key);
            up.Add(key);
        }

        /// <summary>In the coming frame, the first button drawn whose text contains this is clicked.</summary>
        public static void Click(string text) => click = text;

        /// <summary>In the coming frame, the number-th slider drawn (from 1) is moved to value.</summary>
        public static void Slide(int number, float value)
        {
            slideNumber = number;
            slideValue = value;
        }

        internal static void Draw(string kind, string text) => Drawn.Add($"{kind} \"{text.Replace('\n', ' ')}\"");

        internal static bool Button(string text)
        {
            Draw("button", text);
            if (click == null || !text.Replace('\n', ' ').Contains(click))
                return false;
            click = null;
            return true;
        }

        internal static float Slider(float value, float left, float right)
        {
            if (++slidersDrawn == slideNumber)
                value = Mathf.Clamp(slideValue, Math.Min(left, right), Math.Max(left, right));
            Drawn.Add(string.Format(CultureInfo.InvariantCulture, "slider {0} = {1:F2}", slidersDrawn, value));
            return value;
        }
    }
}
