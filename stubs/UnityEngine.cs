// A plain stand-in for the Unity engine, which can't be had here: only what src/ and Initiate call,
// and Engine, a small frame loop that does Unity's part for the start and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { Z, S, Q, D, UpArrow, DownArrow, LeftArrow, RightArrow, LeftShift }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Color
    {
        public float g, a;
        public static Color green => new Color { g = 1f, a = 1f };
    }

    public class GameObject
    {
        public string name, tag = "Untagged";
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            Engine.components.Add(component);
            Engine.Send(component, "Awake");
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public string name => gameObject.name;
        public T GetComponent<T>() where T : Component => Engine.components.OfType<T>().FirstOrDefault(c => c.gameObject == gameObject);
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime is a fixed 0.02 seconds here, while in Unity it is the measured length of the
        /// last frame.
        /// </summary>
        public const float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Input
    {
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        public static bool GetKey(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key) && !before.Contains(key);
    }

    public static class Engine
    {
        internal static List<Component> components = new List<Component>();

        public static void Reset()
        {
            components.Clear();
            Input.down.Clear();
            Input.before.Clear();
        }

        // One frame with these keys down: Start, each physics step (FixedUpdate, the bodies' move), then Update, newest first.
        public static void Frame(IEnumerable<KeyCode> keys, int steps = 1)
        {
            Input.before = Input.down;
            Input.down = new HashSet<KeyCode>(keys);
            var behaviours = components.OfType<MonoBehaviour>().Reverse().ToList();
            foreach (var b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            for (int step = 0; step < steps; step++)
            {
                behaviours.ForEach(b => Send(b, "FixedUpdate"));
                foreach (var rb in components.OfType<Rigidbody2D>())
                {
                    // Bodies move only by their velocity here, with no gravity or collisions,
                    // unlike Unity's 2D physics.
                    rb.transform.position += new Vector3(rb.velocity.x * Time.fixedDeltaTime, rb.velocity.y * Time.fixedDeltaTime);
                }
            }
            behaviours.ForEach(b => Send(b, "Update"));
        }

        internal static void Send(object target, string message)
        {
            target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
        }
    }
}

namespace UnityEngine.UI
{
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string activeScene;
        /// <summary>
        /// Loading only records the name here, while Unity unloads the current scene's objects and
        /// loads the new scene.
        /// </summary>
        public static void LoadScene(string scene) => activeScene = scene;
    }
}
