// Stand-in for the Unity engine (UnityEngine): game objects, components and the behaviours' lifecycle,
// scenes, Invoke and coroutines on scaled time. Engine is the host's side: the example or a test
// registers the scenes, loads one, presses keys and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameLength = 1f / 60f;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static object pending;
        static readonly List<(double due, Action run)> timers = new List<(double, Action)>();
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static double now;
        internal static bool building;

        public static bool Quit { get; internal set; }

        public static void Register(int index, string name, Action build)
        {
            scenes[index] = (name, build);
        }

        public static void Press(KeyCode key)
        {
            keys.Add(key);
        }

        // Destroys the scene that is loaded (its Invokes too) and builds the one registered under index;
        // Awake and OnEnable run once the whole scene is built, as in Unity.
        public static void Load(int index)
        {
            pending = null;
            // The old objects are dropped without OnDisable or OnDestroy being called in this
            // stub, unlike Unity, which calls both when a scene is unloaded.
            objects.Clear();
            timers.Clear();
            Application.loadedLevel = index;
            Console.WriteLine("Scene " + index + " \"" + scenes[index].name + "\" loaded");
            building = true;
            scenes[index].build();
            building = false;
            foreach (GameObject root in objects.Where(o => o.transform.parent == null && o.activeSelf).ToList())
            {
                Activated(root, true);
            }
        }

        public static void Frame()
        {
            // Every frame lasts exactly 1/60 s times timeScale in this stub, unlike Unity, where
            // deltaTime follows real time.
            Time.deltaTime = FrameLength * Time.timeScale;
            List<MonoBehaviour> live = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in live.Where(b => !b.started && b.isActiveAndEnabled))
            {
                b.started = true;
                b.Call("Start");
            }
            foreach (MonoBehaviour b in live)
            {
                if (b.started && b.isActiveAndEnabled) b.Call("Update");
            }
            now += Time.deltaTime;
            foreach (var timer in timers.Where(t => t.due <= now + 1e-6).OrderBy(t => t.due).ToList())
            {
                timers.Remove(timer);
                timer.run();
            }
            keys.Clear();
            if (pending != null)
            {
                Load(pending is string name ? scenes.First(s => s.Value.name == name).Key : (int)pending);
            }
        }

        internal static void After(float seconds, Action run)
        {
            timers.Add((now + seconds, run));
        }

        // go has just been shown (on) or hidden in the hierarchy: its behaviours and its shown children's
        // wake and are enabled, or are disabled.
        internal static void Activated(GameObject go, bool on)
        {
            if (building) return;
            foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
            {
                if (on) b.Wake();
                else if (b.enabled) b.Call("OnDisable");
            }
            foreach (Transform child in go.transform.children.ToList())
            {
                if (child.gameObject.activeSelf) Activated(child.gameObject, on);
            }
        }
    }

    public class Object
    {
        public virtual string name { get; set; }

        static IEnumerable<Component> Live => Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components);

        public static T FindObjectOfType<T>() where T : Object => Live.OfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>() where T : Object => Live.OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (was != activeInHierarchy) Engine.Activated(this, value);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour b && activeInHierarchy && !Engine.building) b.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Hidden children and the object itself are searched even when inactive in this stub,
        /// unlike Unity, which skips inactive objects by default.
        /// </summary>
        public T GetComponentInChildren<T>() =>
            components.OfType<T>().Concat(transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).Where(c => c != null)).FirstOrDefault();

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);

        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        bool on = true;

        public bool enabled
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour b && b.awake && gameObject.activeInHierarchy) b.Call(value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled => on && gameObject.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.After(time, () => Call(methodName));
        }

        public void StartCoroutine(string methodName)
        {
            Resume((IEnumerator)Call(methodName));
        }

        void Resume(IEnumerator routine)
        {
            // A coroutine keeps running after its object is hidden in this stub, unlike Unity,
            // which stops an object's coroutines when it is deactivated.
            if (routine.MoveNext()) Engine.After((routine.Current as WaitForSeconds)?.seconds ?? 0f, () => Resume(routine));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Call("Awake");
            }
            if (enabled) Call("OnEnable");
        }

        internal object Call(string method) =>
            GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        // As in Unity, a new parent keeps the world position.
        public Transform parent
        {
            get => up;
            set
            {
                Vector3 keep = position;
                up?.children.Remove(this);
                up = value;
                up?.children.Add(this);
                position = keep;
            }
        }

        public Vector3 position
        {
            // The parent's rotation and scale are ignored in this stub, unlike Unity, which
            // applies them to a child's position; rotation is not inherited either.
            get => up == null ? localPosition : up.position + localPosition;
            set => localPosition = up == null ? value : value - up.position;
        }

        public Vector3 forward => rotation * Vector3.forward;
    }
}
