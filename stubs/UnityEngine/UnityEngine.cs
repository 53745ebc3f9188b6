// A plain stand-in for the Unity engine, which does not run on these machines: only the types and
// members that the scripts in src/ call, and the little of Unity's player loop that they rely on
// (Engine). Physics and rendering are not simulated; a host reports contacts with SendMessage.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// What Unity's player loop does for the scripts: the scene, Start and Update, keys and Invoke.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), previous = new HashSet<KeyCode>();
        internal static double time;
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        internal static readonly List<(double due, MonoBehaviour target, string method)> invokes = new List<(double, MonoBehaviour, string)>();

        public static IReadOnlyList<GameObject> scene => objects;

        // Runs one frame: Start once on each new script, Update on each script, then the Invoke
        // calls that have come due.
        public static void Frame(float deltaTime, params KeyCode[] keys)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            previous = held;
            held = new HashSet<KeyCode>(keys);
            var scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var s in scripts.Where(s => s.enabled && started.Add(s)))
                Call(s, "Start", null);
            foreach (var s in scripts.Where(s => s.enabled && objects.Contains(s.gameObject)))
                Call(s, "Update", null);
            foreach (var i in invokes.Where(i => i.due <= time).ToList())
            {
                invokes.Remove(i);
                if (objects.Contains(i.target.gameObject))
                    Call(i.target, i.method, null);
            }
        }

        // Empties the scene and forgets the keys, the time and the pending Invoke calls.
        public static void Clear()
        {
            objects.Clear();
            started.Clear();
            invokes.Clear();
            held.Clear();
            previous.Clear();
            time = 0;
            SceneManagement.SceneManager.requestedScene = null;
        }

        // Calls a script's method by name, private ones too, with the value if it takes one.
        internal static void Call(MonoBehaviour target, string method, object value)
        {
            var m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(f => f.Name == method);
            m?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public class Object
    {
        public static GameObject Instantiate(GameObject original)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = original.tag };
            copy.components.Clear();
            // Each component is copied field by field, so fields that point at other objects still
            // point at the original's. Unity remaps references inside the copied object and also
            // clones child objects.
            foreach (var c in original.components)
                copy.Attach((Component)c.MemberwiseClone());
            return copy;
        }

        public static void Destroy(Object obj)
        {
            // The object leaves the scene at once, whereas Unity waits until the end of the frame.
            // A component passed here is ignored, whereas Unity would remove it from its object.
            Engine.objects.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            Attach(new Transform());
            if (inScene)
                Engine.objects.Add(this);
        }

        public string name { get; set; }
        public string tag { get; set; } = "Untagged";
        public Transform transform => (Transform)components[0];

        public static GameObject Find(string name)
        {
            return Engine.objects.Find(o => o.name == name);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)Attach(new T());
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A message that no script takes is dropped silently; Unity by default logs an error for
        /// it.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var s in components.OfType<MonoBehaviour>().ToList())
                Engine.Call(s, methodName, value);
        }

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string name => gameObject.name;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message)
        {
            System.Console.Error.WriteLine(message);
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((Engine.time + time, this, methodName));
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 localEulerAngles { get; set; }
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        /// <summary>
        /// The parent is only stored: position stays a world value that ignores it, whereas Unity
        /// moves a child with its parent.
        /// </summary>
        public Transform parent { get; set; }

        public Quaternion rotation
        {
            get { return Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); }
            set { localEulerAngles = value.eulerAngles; }
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += translation;
        }
    }

    public enum Space { World }

    public enum KeyCode { A, D, Space }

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
        public static Vector3 right => new Vector3(1, 0, 0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public Vector3 eulerAngles;

        // Angles are kept in 0..360, as Unity gives them back.
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3((x % 360 + 360) % 360, (y % 360 + 360) % 360, (z % 360 + 360) % 360) };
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

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * System.Math.Clamp(t, 0f, 1f);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Input
    {
        public static bool GetKey(KeyCode key) => Engine.held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => Engine.held.Contains(key) && !Engine.previous.Contains(key);
    }

    public static class Resources
    {
        // Prefabs are engine assets: a blank placeholder named after the path's last part, not in
        // the scene.
        public static Object Load(string path)
        {
            return new GameObject(path.Substring(path.LastIndexOf('/') + 1), false);
        }
    }

    public class Sprite : Object { }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public Sprite sprite { get; set; }
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }

    public class Rigidbody2D : Component
    {
        // Physics is not simulated: the forces applied add up here for a host to read.
        public Vector3 totalForce { get; private set; }

        /// <summary>
        /// The sum is never cleared, whereas Unity resets totalForce after each physics step.
        /// </summary>
        public void AddForce(Vector3 force)
        {
            totalForce += force;
        }
    }

    public class AudioSource : Behaviour
    {
        public int playCount { get; private set; }

        public void Play()
        {
            playCount++;
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The name of the last scene asked for; loading is the engine's.
        public static string requestedScene { get; internal set; }

        public static void LoadSceneAsync(string sceneName)
        {
            requestedScene = sceneName;
        }
    }
}
