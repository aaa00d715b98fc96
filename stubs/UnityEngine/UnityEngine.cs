// A stand-in for the Unity engine: only what the game's scripts and the example call.
// No rendering, physics or sound; the example does the engine's part.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform = new Transform();

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the method, private ones too, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components)
            {
                var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static float Distance(Vector3 a, Vector3 b) =>
            (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public static class Input
    {
        // The button that the host says went down in this frame; -1 for none.
        public static int buttonDown = -1;
        public static bool GetMouseButtonDown(int button) => button == buttonDown;
    }

    public class Rigidbody2D : Component
    {
        // The sum of the forces added; nothing moves.
        public Vector2 force;
        public void AddForce(Vector2 f) => force = new Vector2(force.x + f.x, force.y + f.y);
    }

    // A placeholder: there is no sound data.
    public class AudioClip { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public int plays;
        public void Play() => plays++;
    }

    public class Collider2D : Component { }

    public class Collision2D { }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        // max is excluded.
        public static int Range(int min, int max) => random.Next(min, max);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene that the host loads after the current frame; -1 for none.
        public static int requested = -1;
        public static void LoadScene(int sceneBuildIndex) => requested = sceneBuildIndex;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
