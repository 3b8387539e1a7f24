// Plain stand-in for the Unity engine (not the engine itself): scenes, frames, messages, Invoke, input and
// contacts, plus the driver that the host program and the tests run frames and input through.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameLength = 1 / 30f;
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly List<Tuple<MonoBehaviour, string, double>> invokes = new List<Tuple<MonoBehaviour, string, double>>();
        static double clock;
        internal static int loaded = -1, pending = -1;
        internal static bool mouseDown;
        internal static KeyCode? keyDown;
        static GameObject pressed, released;
        static GameObject[] contact;

        public static void Register(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

        internal static int IndexOf(string name) { return scenes.FindIndex(s => s.Key == name); }

        // A prefab: held outside the scene and never updated; Object.Instantiate copies it into the scene.
        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            objects.Remove(go);
            return go;
        }

        static IEnumerable<MonoBehaviour> Behaviours(IEnumerable<GameObject> of)
        {
            return of.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static void Send(GameObject go, string message, params object[] args)
        {
            foreach (var b in Behaviours(new[] { go })) Send(b, message, args);
        }

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            var m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && m.GetParameters().Length == args.Length) m.Invoke(b, args);
        }

        /// <summary>
        /// OnEnable also goes to disabled behaviours here, unlike Unity.
        /// </summary>
        internal static void Wake(GameObject go)
        {
            Send(go, "Awake");
            Send(go, "OnEnable");
        }

        internal static void Invoke(MonoBehaviour b, string name, float time)
        {
            invokes.Add(Tuple.Create(b, name, clock + (double)time));
        }

        // Nothing can be hit where it is scaled to zero, itself or through a parent.
        public static bool Hidden(GameObject go)
        {
            for (var t = go.transform; t != null; t = t.parent)
                if (t.localScale.x == 0 || t.localScale.y == 0) return true;
            return false;
        }

        // The scene's object of that name, a shown one before a hidden one; null if there is none.
        public static GameObject Find(string name)
        {
            return objects.Find(o => o.name == name && !Hidden(o)) ?? GameObject.Find(name);
        }

        public static void Wait(float seconds)
        {
            for (int n = (int)Math.Round(seconds / FrameLength); n > 0; n--) Frame();
        }

        // A mouse press for one frame, over nothing (null) or over an object; the object gets OnMouseUp in the next frame.
        public static void Press(GameObject over)
        {
            mouseDown = true;
            pressed = over != null && !Hidden(over) ? over : null;
            Frame();
        }

        public static void Key(KeyCode key)
        {
            keyDown = key;
            Frame();
        }

        public static void Touch(GameObject a, GameObject b)
        {
            contact = new[] { a, b };
            Frame();
        }

        public static void Frame()
        {
            Time.deltaTime = FrameLength * Time.timeScale;
            clock += Time.deltaTime;
            // Start runs here for a disabled behaviour too, unlike Unity, which calls it only once
            // the behaviour is enabled.
            for (int i = 0; i < objects.Count; i++)
                foreach (var b in Behaviours(new[] { objects[i] }))
                    if (!b.started) { b.started = true; Send(b, "Start"); }
            if (contact != null && contact.All(o => o.GetComponent<Collider2D>() != null && o.GetComponent<Collider2D>().enabled))
            {
                for (int i = 0; i < 2; i++)
                {
                    Send(contact[i], "OnTriggerEnter2D", contact[1 - i].GetComponent<Collider2D>());
                    Send(contact[i], "OnCollisionEnter2D", new Collision2D());
                }
            }
            contact = null;
            if (released != null) Send(released, "OnMouseUp");
            released = pressed;
            pressed = null;
            if (released != null) Send(released, "OnMouseDown");
            foreach (var b in Behaviours(objects)) if (b.enabled) Send(b, "Update");
            var due = invokes.Where(i => i.Item3 <= clock).OrderBy(i => i.Item3).ToList();
            invokes.RemoveAll(due.Contains);
            foreach (var i in due) Send(i.Item1, i.Item2);
            mouseDown = false;
            keyDown = null;
            if (pending >= 0) Load();
        }

        static void Load()
        {
            // OnDisable also reaches disabled behaviours, and no OnDestroy is sent, unlike Unity's
            // scene unload.
            foreach (var b in Behaviours(objects)) Send(b, "OnDisable");
            objects = new List<GameObject>();
            invokes.Clear();
            released = null;
            loaded = pending;
            pending = -1;
            Console.WriteLine("level " + scenes[loaded].Key);
            scenes[loaded].Value();
            foreach (var go in objects.ToList()) Wake(go);
        }

        // The scene's objects, one a line: name, tag, sprite, text, and what is hidden or disabled.
        public static IEnumerable<string> Listing()
        {
            foreach (var go in objects)
            {
                var line = go.name + (go.tag == "Untagged" ? "" : " tag=" + go.tag);
                var sprite = go.GetComponent<SpriteRenderer>();
                if (sprite != null && sprite.sprite != null) line += " sprite=" + sprite.sprite.name;
                if (go.GetComponent<TextMesh>() != null) line += " text=\"" + go.GetComponent<TextMesh>().text + "\"";
                if (Hidden(go)) line += " hidden";
                foreach (var b in go.components.OfType<Behaviour>().Where(b => !b.enabled)) line += " " + b.GetType().Name + "=off";
                yield return line;
            }
        }
    }

    public static class Application
    {
        public static int loadedLevel { get { return Engine.loaded; } }
        public static void LoadLevel(int index) { Engine.pending = index; }
        /// <summary>
        /// An unregistered name gives -1, so nothing loads and nothing is logged, unlike Unity,
        /// which logs an error.
        /// </summary>
        public static void LoadLevel(string name) { Engine.pending = Engine.IndexOf(name); }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return Engine.keyDown == key; }
        /// <summary>
        /// Only button 0 can read as pressed, unlike Unity, where buttons 1 and 2 report their own
        /// presses.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && Engine.mouseDown; }
    }

    public static class Time
    {
        public static float timeScale = 1;
        /// <summary>
        /// Engine.Frame sets this to a fixed 1/30 s times timeScale, unlike Unity, which measures
        /// each frame's real time.
        /// </summary>
        public static float deltaTime;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        /// <summary>
        /// Values are kept in memory for this process only, unlike Unity, which saves them across
        /// runs.
        /// </summary>
        public static int GetInt(string key) { return ints.TryGetValue(key, out var v) ? v : 0; }
        public static void SetInt(string key, int value) { ints[key] = value; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) { return random.Next(min, max); }
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
