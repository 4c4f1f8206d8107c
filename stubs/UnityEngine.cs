// Stand-in for the Unity engine (UnityEngine), which cannot run here and no registry serves: only
// the members that the project's scripts call, and a frame loop of its own (Engine.Frame) that the
// example and the tests call in place of the engine's player loop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything in a scene.
    /// </summary>
    public class Object
    {
        /// <summary>
        /// The first such component on an active object of the loaded scene, or null.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    /// <summary>
    /// An object of the loaded scene, made active. This stand-in has no hierarchy, so an object is
    /// active in the hierarchy exactly when it is active itself.
    /// </summary>
    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            activeSelf = true;
            scene.Add(this);
        }

        public bool activeSelf { get; private set; }
        public bool activeInHierarchy => activeSelf;
        public GameObject gameObject => this;

        /// <summary>
        /// On an active object the new behaviour gets Awake then OnEnable at once; on an inactive
        /// one, when the object is first activated.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf && component is MonoBehaviour behaviour)
            {
                behaviour.Enable();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Activating sends Awake (the first time) and OnEnable to each behaviour; deactivating
        /// sends OnDisable and stops the behaviours' coroutines.
        /// </summary>
        public void SetActive(bool value)
        {
            if (value == activeSelf)
            {
                return;
            }
            activeSelf = value;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                if (value)
                {
                    behaviour.Enable();
                }
                else
                {
                    behaviour.Disable();
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    /// <summary>
    /// A script. The engine's messages (Awake, OnEnable, OnDisable, Start, Update) are its methods
    /// of those names, private ones included, called when the script has them.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        bool awoken;
        internal bool started;

        /// <summary>
        /// Runs the coroutine to its first yield at once; the frame loop resumes it when it is due.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(this, routine);
        }

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            Send("OnEnable");
        }

        internal void Disable()
        {
            Send("OnDisable");
            Engine.StopCoroutines(this);
        }

        internal void Send(string message)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(this, null);
        }
    }

    /// <summary>
    /// Yielded by a coroutine to be resumed after that many seconds of game time.
    /// </summary>
    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// The stand-in's own frame loop, called by the host in place of the engine's player loop.
    /// </summary>
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float resumeAt;
        }

        static readonly List<Routine> routines = new List<Routine>();

        /// <summary>
        /// One frame of deltaTime seconds: Start for every new behaviour on an active object, then
        /// Update on each, then the coroutines that are due, then a scene load asked for meanwhile.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.time += Time.deltaTime;
            var behaviours = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started && b.gameObject.activeSelf))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.started && b.gameObject.activeSelf))
            {
                behaviour.Send("Update");
            }
            foreach (var routine in routines.Where(r => r.resumeAt <= Time.time).ToList())
            {
                if (routines.Contains(routine) && !Step(routine))
                {
                    routines.Remove(routine);
                }
            }
            SceneManagement.SceneManager.LoadPending();
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps };
            if (Step(routine))
            {
                routines.Add(routine);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            routines.RemoveAll(r => r.owner == owner);
        }

        /// <summary>
        /// Runs the coroutine to its next yield; false when it has ended.
        /// </summary>
        static bool Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
            {
                return false;
            }
            routine.resumeAt = Time.time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
            return true;
        }
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
        /// <summary>
        /// Game time in seconds, the sum of the scaled frame times.
        /// </summary>
        public static float time { get; internal set; }
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public static class Debug
    {
        /// <summary>
        /// The engine's log, written to standard error.
        /// </summary>
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// Saved values, kept in memory for the run. A missing key gives 0 or "".
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out var value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            return values.TryGetValue(key, out var value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class PropertyAttribute : System.Attribute
    {
    }

    public sealed class AddComponentMenu : System.Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }

    public sealed class SerializeField : System.Attribute
    {
    }

    public sealed class SpaceAttribute : PropertyAttribute
    {
        public SpaceAttribute(float height)
        {
        }
    }

    public sealed class TooltipAttribute : PropertyAttribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A text label; this stand-in only holds the text.
    /// </summary>
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Builds the objects of the scene named, as the engine would load the scene's file. The
        /// host registers it.
        /// </summary>
        public static System.Action<string> sceneBuilder;
        static string pending;

        /// <summary>
        /// The load happens at the end of the frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }

        /// <summary>
        /// Deactivates every object of the old scene, so their OnDisable runs, drops them, and
        /// has the new scene built.
        /// </summary>
        internal static void LoadPending()
        {
            if (pending == null)
            {
                return;
            }
            string sceneName = pending;
            pending = null;
            foreach (var old in GameObject.scene.ToList())
            {
                old.SetActive(false);
            }
            GameObject.scene.Clear();
            sceneBuilder(sceneName);
        }
    }
}
