// Stand-in for the Unity engine: only the members that src/ and Player.cs call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        /// <summary>
        /// Removes a GameObject at once, unlike Unity, which waits for the frame's end; a component
        /// passed here is not removed.
        /// </summary>
        public static void Destroy(Object obj) => GameObject.all.Remove(obj as GameObject);
    }

    public class GameObject : Object
    {
        // The scene's objects, built and run by Player.
        public static List<GameObject> all = new();
        public List<Component> components = new();
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            component.Send("Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// Finds only non-public methods, so a public Start or Update is never called here, unlike
        /// Unity.
        /// </summary>
        public void Send(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
    }

    public class Transform : Component { public Vector3 position, localScale = new Vector3(1, 1, 1); }
    public class MonoBehaviour : Component { }
    public class Camera : Component { public static Camera main; }
    public class Sprite : Object { }
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    public enum KeyCode { Escape }
    public static class Time { public static float deltaTime, timeScale = 1; }
    public static class AudioListener { public static float volume = 1; }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Color
    {
        public float r, g, b, a;
        public static Color Lerp(Color a, Color b, float t) => new Color { r = Mathf.Lerp(a.r, b.r, t), g = Mathf.Lerp(a.g, b.g, t), b = Mathf.Lerp(a.b, b.b, t), a = Mathf.Lerp(a.a, b.a, t) };
        public override string ToString() => $"{r:0.##}/{g:0.##}/{b:0.##}/{a:0.##}";
    }

    public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1); }
    public static class Random { public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle(); }

    public static class Input
    {
        public static KeyCode? key;
        public static bool GetKey(KeyCode key) => Input.key == key;
    }

    public static class Application
    {
        public static event Action quitting;
        /// <summary>
        /// Only raises quitting; in Unity, Quit also shuts the application.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
        // No browser here.
        public static void OpenURL(string url) => Console.WriteLine(url);
    }

    public static class Resources
    {
        /// <summary>
        /// Ignores the type argument; any existing .png gives a Sprite.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance) =>
            File.Exists(AppContext.BaseDirectory + "Resources/" + path + ".png") ? new Sprite { name = Path.GetFileName(path) } : null;
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = new Color { r = 1, g = 1, b = 1, a = 1 };
        public Sprite sprite;
    }

    public class Text : MonoBehaviour { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Loaded by Player at the frame's end.
        public static string pending;
        public static void LoadScene(string sceneName) => pending = sceneName;
    }
}
