// Stand-in for the Unity engine (UnityEngine): objects with components and a parent, the frame
// loop (Start, Update, Invoke, coroutines), triggers, PlayerPrefs in memory, and the value types the
// scripts use. Nothing is drawn, heard or simulated: a camera, a sound or a car body is only the
// values that the scripts set and read. Engine holds what the host needs to run it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Imitates the parts of UnityEngine that the scripts use, driven by the host's calls to
    /// Engine.Frame rather than by a player loop: each frame loads a requested scene, runs Start
    /// and then Update on active, enabled scripts, and then runs the Invoke and coroutine calls
    /// that are due. Unlike Unity, Awake, OnEnable, OnDisable and OnDestroy are never sent,
    /// PlayerPrefs live only in memory, and nothing is drawn, heard or simulated.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 back => new Vector3(0, 0, -1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
    }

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

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            float length = MathF.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            float half = angle * MathF.PI / 360f;
            float sine = MathF.Sin(half) / length;
            return new Quaternion(axis.x * sine, axis.y * sine, axis.z * sine, MathF.Cos(half));
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
            return new Vector3(turned.x, turned.y, turned.z);
        }

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F3}, {1:F3}, {2:F3}, {3:F3})", x, y, z, w);
    }

    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        public readonly Transform transform;
        private bool active = true;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Engine.Objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A tag that no object uses gives null in this stub, where Unity throws for a tag not
        /// defined in its tag manager.
        /// </summary>
        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Engine.After(time, () => Engine.Send(this, methodName));
        /// <summary>
        /// A yield of null, or of anything other than WaitForSeconds, resumes after zero seconds,
        /// which can fall later in the same frame; Unity waits for the next frame.
        /// </summary>
        public void StartCoroutine(string methodName) => Engine.Resume(Engine.Send(this, methodName) as IEnumerator);
        public static void print(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }
    public class WheelCollider : Collider { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
        public static bool pause;
    }

    public class Material
    {
        public string name;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Unlike Unity, which ends the player, this only prints and raises quitting, and the
        /// calling script keeps running.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quitting?.Invoke();
        }

        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        private static readonly HashSet<KeyCode> released = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> releasing = new HashSet<KeyCode>();

        public static bool GetKeyUp(KeyCode key) => released.Contains(key);

        /// <summary>The host's hand on the keys: the key is released in the next frame.</summary>
        public static void Release(KeyCode key) => releasing.Add(key);

        internal static void NextFrame()
        {
            released.Clear();
            released.UnionWith(releasing);
            releasing.Clear();
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, object> Values = new SortedDictionary<string, object>();

        public static int GetInt(string key) => Values.TryGetValue(key, out object value) && value is int number ? number : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static float GetFloat(string key) => Values.TryGetValue(key, out object value) && value is float number ? number : 0f;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void DeleteKey(string key) => Values.Remove(key);
        public static void DeleteAll() => Values.Clear();
    }

    /// <summary>
    /// The engine's part: the objects of the loaded scene, frames, delayed calls and triggers.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        private static readonly List<Delayed> delayed = new List<Delayed>();

        private class Delayed
        {
            public float left;
            public Action call;
        }

        /// <summary>
        /// One frame: a pending scene load, Start once on each running script before its first
        /// Update, Update, then the Invokes and coroutines that are due, in scaled time.
        /// </summary>
        public static void Frame(float seconds)
        {
            SceneManager.LoadPending();
            Time.deltaTime = seconds * Time.timeScale;
            Input.NextFrame();
            List<MonoBehaviour> fresh;
            while ((fresh = Running().Where(s => !s.started).ToList()).Count > 0)
            {
                foreach (MonoBehaviour script in fresh.Where(IsRunning))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            foreach (MonoBehaviour script in Running().ToList().Where(IsRunning))
            {
                Send(script, "Update");
            }
            foreach (Delayed entry in delayed.ToList())
            {
                entry.left -= Time.deltaTime;
                if (entry.left <= 0 && delayed.Remove(entry))
                {
                    entry.call();
                }
            }
            SceneManager.LoadPending();
        }

        /// <summary>The object OTHER enters the trigger: while both colliders are enabled and
        /// their objects active, the trigger's scripts get OnTriggerEnter.</summary>
        public static void Trigger(GameObject trigger, GameObject other)
        {
            // Unity needs a Rigidbody on one side and also sends OnTriggerEnter to the entering
            // object's scripts; here no Rigidbody is needed, and only the trigger's scripts are
            // called, with the other object's first collider.
            Collider entered = trigger.GetComponent<Collider>();
            Collider entering = other.GetComponent<Collider>();
            if (entered == null || entering == null || !entered.enabled || !entering.enabled || !trigger.activeInHierarchy || !other.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour script in trigger.GetComponents<MonoBehaviour>())
            {
                Send(script, "OnTriggerEnter", entering);
            }
        }

        /// <summary>Calls a script's method by name, private ones too; what it throws is printed
        /// and the game goes on, as Unity logs it.</summary>
        public static object Send(MonoBehaviour script, string method, params object[] arguments)
        {
            MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return found?.Invoke(script, arguments);
            }
            catch (TargetInvocationException thrown)
            {
                Log(thrown.InnerException, script.GetType().Name + "." + method);
                return null;
            }
        }

        private static void Log(Exception thrown, string where) => Console.WriteLine($"{thrown.GetType().Name}: {thrown.Message} ({where})");

        internal static void After(float seconds, Action call) => delayed.Add(new Delayed { left = seconds, call = call });

        internal static void Resume(IEnumerator routine)
        {
            bool more = false;
            try
            {
                more = routine != null && routine.MoveNext();
            }
            catch (Exception thrown)
            {
                Log(thrown, "coroutine");
            }
            if (more)
            {
                After((routine.Current as WaitForSeconds)?.seconds ?? 0f, () => Resume(routine));
            }
        }

        internal static void Clear()
        {
            Objects.Clear();
            delayed.Clear();
        }

        private static bool IsRunning(MonoBehaviour script) => script.enabled && script.gameObject.activeInHierarchy;
        private static IEnumerable<MonoBehaviour> Running() => Objects.ToList().Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(s => s.enabled);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        private static string active, pending;

        /// <summary>For the host: the scene of this name is built by BUILD.</summary>
        public static void Register(string name, Action build) => scenes[name] = build;

        public static Scene GetActiveScene() => new Scene { name = active };

        public static void LoadScene(string sceneName)
        {
            if (scenes.ContainsKey(sceneName))
            {
                pending = sceneName;
            }
            else
            {
                Console.WriteLine($"Scene '{sceneName}' couldn't be loaded: no scene of that name is registered");
            }
        }

        internal static void LoadPending()
        {
            if (pending != null)
            {
                active = pending;
                pending = null;
                Engine.Clear();
                scenes[active]();
            }
        }
    }
}
