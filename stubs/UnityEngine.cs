// Stand-in for the Unity engine: a plain one with only the members that src/, the example and the tests call.
// The engine is not rebuilt. Engine holds the loaded scene's objects and runs its frames for the host (example/).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 zero = new Vector3(0, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        /// <summary>
        /// Keeps the angles as given; Unity's Euler builds a real rotation, and eulerAngles reads
        /// back values in 0 to 360.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }
    }

    public struct Matrix4x4 { }
    public class Material { }
    public class Mesh { }

    public class Component
    {
        public GameObject gameObject;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>
        /// Adds to the stored angles; Unity's Rotate turns by a quaternion in local space.
        /// </summary>
        public void Rotate(float x, float y, float z)
        {
            rotation.eulerAngles = new Vector3(rotation.eulerAngles.x + x, rotation.eulerAngles.y + y, rotation.eulerAngles.z + z);
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class MeshFilter : Component { }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(new Engine.Routine { owner = this, body = routine });
        }

        // Calls a script's method by name, private ones too, as Unity calls Start, Update and messages.
        internal void Call(string method)
        {
            MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (found != null)
            {
                found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }
    }

    public class GameObject
    {
        public string name;
        public List<Component> components = new List<Component>();
        public Transform transform;
        internal bool kept;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        /// <summary>
        /// Only sets the flag; Unity also runs OnEnable or OnDisable on the scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unity calls Awake on a new script here; this stub calls nothing until Start in the next
        /// Frame.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A method no script has is skipped silently; Unity's default SendMessage logs an error
        /// when nothing receives it.
        /// </summary>
        public void SendMessage(string method)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                script.Call(method);
            }
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.active);
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // The player loop and the scene list: the host registers a builder for each scene and runs the frames.
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double due;
            public int frame;
        }

        public static Action[] scenes;
        public static int loadedScene;
        public static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        internal static int pending = -1;
        static int frameCount;
        static double time;

        public static void Load(int scene)
        {
            objects.RemoveAll(o => !o.kept);
            routines.RemoveAll(r => !objects.Contains(r.owner.gameObject));
            loadedScene = scene;
            scenes[scene]();
        }

        public static void Frame(float length)
        {
            frameCount++;
            Time.deltaTime = length * Time.timeScale;
            time += Time.deltaTime;
            List<MonoBehaviour> scripts = objects.Where(o => o.activeSelf).SelectMany(o => o.components)
                .OfType<MonoBehaviour>().Where(s => s.enabled).ToList();
            foreach (MonoBehaviour script in scripts.Where(s => !s.started))
            {
                script.started = true;
                script.Call("Start");
            }
            foreach (MonoBehaviour script in scripts)
            {
                script.Call("Update");
            }
            foreach (Routine routine in routines.Where(r => r.frame < frameCount && r.due <= time).ToList())
            {
                routines.Remove(routine);
                Step(routine);
            }
            if (pending >= 0)
            {
                int scene = pending;
                pending = -1;
                Load(scene);
            }
        }

        // Runs a coroutine up to its next yield and keeps it until the time it waits for has passed.
        internal static void Step(Routine routine)
        {
            if (routine.body.MoveNext())
            {
                WaitForSeconds wait = routine.body.Current as WaitForSeconds;
                routine.due = time + (wait == null ? 0 : wait.seconds);
                routine.frame = frameCount;
                routines.Add(routine);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }

    public static class PlayerPrefs
    {
        const string path = "playerprefs.txt";
        static Dictionary<string, int> values = File.Exists(path)
            ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            // Writes the file on every set; Unity keeps changes in memory until Save or quit.
            values[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }

        public static void DeleteAll()
        {
            values.Clear();
            File.Delete(path);
        }
    }

    public static class Application
    {
        public static void LoadLevel(int index)
        {
            SceneManagement.SceneManager.LoadScene(index);
        }
    }

    public enum ScreenOrientation { LandscapeLeft }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.pending = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A plain field: Unity's Slider clamps value to its range and raises onValueChanged.
    /// </summary>
    public class Slider : Component
    {
        public float value;
    }

    public class Button : Behaviour { }
}
