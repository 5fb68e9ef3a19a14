// Stand-in for the Unity engine: only the members that the game's scripts call.
// It draws nothing: each draw or action prints one line, and that printout is the screen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class GUISkin : Object { }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            if (value != activeSelf)
                Console.WriteLine(name + (value ? " active" : " inactive"));
            activeSelf = value;
        }

        public T AddComponent<T>() where T : MonoBehaviour => (T)AddComponent(typeof(T));

        public MonoBehaviour AddComponent(Type type)
        {
            var component = (MonoBehaviour)Activator.CreateInstance(type);
            foreach (var field in type.GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
                field.SetValue(component, new GUIStyle());
            type.GetMethod("Awake")?.Invoke(component, null);
            return component;
        }
    }

    public class MonoBehaviour : Object
    {
        public void StartCoroutine(IEnumerator routine)
        {
            // Runs the coroutine to its end at once and ignores every yielded value, unlike Unity,
            // which resumes it over later frames and honours waits.
            while (routine.MoveNext()) { }
        }
    }

    public class WaitForSeconds
    {
        /// <summary>
        /// The seconds are discarded here, while in Unity yielding this pauses a coroutine for that
        /// long.
        /// </summary>
        public WaitForSeconds(float seconds) { }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public override string ToString() => $"({x:0}, {y:0}, {width:0}, {height:0})";
    }

    public class GUIStyleState
    {
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState();
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void DrawTexture(Rect position, Texture image) => Console.WriteLine($"texture {image?.name} {position}");

        public static bool Button(Rect position, string text) => Button(position, text, new GUIStyle());

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Console.WriteLine($"button {(text == "" ? style.normal.background?.name : text)} {position}");
            return Input.click is var (x, y) && x >= position.x && x < position.x + position.width
                && y >= position.y && y < position.y + position.height;
        }

        public static void Label(Rect position, string text) => Console.WriteLine($"label {text} {position}");
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static KeyCode? key;
        public static (float x, float y)? click;

        public static bool GetKeyDown(KeyCode key) => Input.key == key;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 480 in this stub, unlike Unity, which reports the actual screen or
        /// window size.
        /// </summary>
        public static int width => 800;
        public static int height => 480;
    }

    public static class PlayerPrefs
    {
        static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, string> prefs;

        static Dictionary<string, string> Prefs => prefs ??= File.Exists(path)
            ? File.ReadAllLines(path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
            : new Dictionary<string, string>();

        public static string GetString(string key) => Prefs.TryGetValue(key, out var value) ? value : "";

        public static void SetString(string key, string value) => Prefs[key] = value;

        public static void Save() => File.WriteAllLines(path, Prefs.Select(pair => pair.Key + "=" + pair.Value));
    }

    public static class Resources
    {
        public static Object Load(string path) => Load(path, typeof(Texture2D));

        /// <summary>
        /// Ignores the requested type and returns a Texture2D named by the path whenever the
        /// matching png exists, where Unity returns the asset of the requested type.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance) =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", "Resources", path + ".png")) ? new Texture2D { name = path } : null;
    }

    public static class Application
    {
        public static bool quitting;

        public static void LoadLevel(int index) => Console.WriteLine("load level " + index);

        public static void OpenURL(string url) => Console.WriteLine("open " + url);

        public static void Quit()
        {
            Console.WriteLine("quit");
            quitting = true;
        }
    }

    public enum AndroidActivityIndicatorStyle { Large }

    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Console.WriteLine("activity indicator " + style);

        public static void StartActivityIndicator() => Console.WriteLine("activity indicator started");
    }
}
