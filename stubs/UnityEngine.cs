// Stand-in for the Unity engine, which is not rebuilt and does not run here: only the members that
// the game's scripts and the example call, doing their work plainly. Engine, at the end, is the
// stand-in's own driver: the example and the tests run frames and feed input through it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

#pragma warning disable CS0660, CS0661 // == is approximate, so Equals and GetHashCode stay exact
    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        /// <summary>Degrees, turned about z first, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            float half = MathF.PI / 360f;
            float cx = MathF.Cos(x * half), sx = MathF.Sin(x * half);
            float cy = MathF.Cos(y * half), sy = MathF.Sin(y * half);
            float cz = MathF.Cos(z * half), sz = MathF.Sin(z * half);
            return new Quaternion(cy * sx * cz + sy * cx * sz, sy * cx * cz - cy * sx * sz,
                                  cy * cx * sz - sy * sx * cz, cy * cx * cz + sy * sx * sz);
        }

        /// <summary>Moves t (clamped to 0..1) of the way from a to b, then normalises.</summary>
        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Clamp(t, 0f, 1f);
            float sign = Dot(a, b) < 0 ? -1 : 1;
            var q = new Quaternion(a.x + (sign * b.x - a.x) * t, a.y + (sign * b.y - a.y) * t,
                                   a.z + (sign * b.z - a.z) * t, a.w + (sign * b.w - a.w) * t);
            float length = MathF.Sqrt(Dot(q, q));
            return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
        }

        static float Dot(Quaternion a, Quaternion b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;

        /// <summary>Equal when both stand for nearly the same rotation.</summary>
        public static bool operator ==(Quaternion a, Quaternion b) => MathF.Abs(Dot(a, b)) > 0.999999f;

        public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);
    }
#pragma warning restore CS0660, CS0661

    public static class Random
    {
        static readonly System.Random dice = new System.Random();

        /// <summary>From min up to, not including, max.</summary>
        public static int Range(int min, int max) => dice.Next(min, max);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime => Engine.deltaTime;
    }

    public static class Screen
    {
        public static int height => Engine.screenHeight;
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.mouse;

        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.pressed;

        public static bool GetMouseButton(int button) => button == 0 && Engine.pressed;
    }

    public static class Application
    {
        /// <summary>Nothing is fetched: the URL is only recorded.</summary>
        public static void OpenURL(string url) => Engine.seen.Add("opened URL " + url);
    }

    public static class Social
    {
        /// <summary>No platform is active until one is activated.</summary>
        public static ISocialPlatform Active { get; set; }

        public static ILocalUser localUser => Active.localUser;
    }

    public class Object
    {
        public string name { get; set; }

        /// <summary>Clones a GameObject prefab's name and scale at the given place.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var prefab = (GameObject)original;
            var clone = new GameObject(prefab.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.localScale = prefab.transform.localScale;
            return clone;
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public Transform transform { get; }

        /// <summary>A MonoBehaviour's Awake runs at once; its Start before its first Update.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour)
                Engine.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    /// <summary>
    /// Position and rotation are kept in world space; setting parent keeps them, as the engine does.
    /// Nothing here moves a parent, so children are not carried along.
    /// </summary>
    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 position { get; set; }

        public Quaternion rotation { get; set; } = Quaternion.identity;

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the routine to its first yield at once; frames resume it.</summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);

        public void StopAllCoroutines() => Engine.routines.RemoveAll(r => r.owner == this);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Camera : Component { }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) =>
            new AudioClip { name = name, length = (float)lengthSamples / frequency };
    }

    public class AudioSource : Component
    {
        public AudioClip clip { get; set; }

        public void Play() => Engine.seen.Add("played " + clip.name);
    }

    /// <summary>
    /// The stand-in's driver, in the host's place: a frame runs pending Starts, every Update, resumes
    /// the coroutines whose wait is over, then advances game time by deltaTime.
    /// </summary>
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int frame;
            public float time;
        }

        public static float deltaTime = 1 / 60f;
        public static int screenHeight = 800;
        /// <summary>What the stand-ins saw: clicks played, URLs opened, scenes loaded, store answers.</summary>
        public static readonly List<string> seen = new List<string>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static bool pressed;
        internal static Vector3 mouse;
        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> starting = new HashSet<MonoBehaviour>();
        static int frameCount;
        static float time;

        /// <summary>Forgets every object, routine and record, and sets the clock back.</summary>
        public static void Reset()
        {
            behaviours.Clear();
            starting.Clear();
            routines.Clear();
            seen.Clear();
            frameCount = 0;
            time = 0;
        }

        /// <summary>Runs one frame; with press, the mouse button goes down there for this frame.</summary>
        public static void Frame(Vector3? press = null)
        {
            pressed = press.HasValue;
            mouse = press ?? mouse;
            foreach (var behaviour in behaviours.ToArray())
                if (starting.Remove(behaviour))
                    Call(behaviour, "Start");
            foreach (var behaviour in behaviours.ToArray())
                if (!starting.Contains(behaviour))
                    Call(behaviour, "Update");
            foreach (var routine in routines.ToArray())
                if (routines.Contains(routine) && frameCount >= routine.frame && time >= routine.time)
                    Step(routine);
            pressed = false;
            frameCount++;
            time += deltaTime;
        }

        /// <summary>Runs frames until no coroutine is left, at most a hundred thousand.</summary>
        public static void Settle()
        {
            for (int i = 0; i < 100000 && routines.Count > 0; i++)
                Frame();
        }

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
            starting.Add(behaviour);
            Call(behaviour, "Awake");
        }

        internal static void Start(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        // A yielded WaitForSeconds waits game time; anything else waits for the next frame.
        static void Step(Routine routine)
        {
            if (!routine.body.MoveNext())
            {
                routines.Remove(routine);
                return;
            }
            routine.frame = frameCount + 1;
            routine.time = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : time;
        }

        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(behaviour, null);
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (var listener in listeners.ToArray())
                listener();
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    /// <summary>Scenes are not written here: loads and unloads are only recorded, in order.</summary>
    public static class SceneManager
    {
        public static void UnloadSceneAsync(string sceneName) => Engine.seen.Add("unloaded " + sceneName);

        public static void LoadScene(string sceneName, LoadSceneMode mode) =>
            Engine.seen.Add("loaded " + sceneName + " (" + mode + ")");
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
    }
}
