// Stand-in for the Unity engine, which can't be had here: only the members that the game's scripts
// call, doing the engine's part plainly. Engine.Step runs one frame; the host and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object FindObjectOfType(Type type) {
            return Engine.scene.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
        }
    }

    public class GameObject : Object
    {
        public readonly List<Component> components = new List<Component>();

        // Made in the loaded scene, with its Transform.
        public GameObject(string name) {
            this.name = name;
            AddComponent(typeof(Transform));
            Engine.scene.Add(this);
        }
        public Component AddComponent(Type type) {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }
        public T GetComponent<T>() where T : Component {
            return components.OfType<T>().FirstOrDefault();
        }
        public Transform transform { get { return GetComponent<Transform>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        // Null for a name that isn't in the scene.
        public static GameObject Find(string name) {
            return Engine.scene.Find(o => o.name == name);
        }
        public void SendMessage(string methodName) {
            foreach (var script in components.OfType<MonoBehaviour>().ToList()) {
                Engine.Call(script, methodName);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
        public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class Transform : Component { public Vector3 position; }
    public class Rigidbody : Component { public float angularDrag = 0.05f; }
    public class GUITexture : Behaviour { public Texture2D texture; }
    public class GUIText : Behaviour { public string text = ""; public int fontSize; }
    public class AudioSource : Behaviour { public float volume = 1; }
    public class Texture2D : Object { }
    public struct Vector3 { public float x, y, z; }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // The engine's log, kept apart from what the host prints.
        public static void print(object message) {
            Console.Error.WriteLine(message);
        }
        public void StartCoroutine(IEnumerator routine) {
            Engine.Resume(routine);
        }
    }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch { public TouchPhase phase; }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public static class Application
    {
        public static int loadedLevel;
        // Set by Quit for the host to read.
        public static bool quit;
        internal static int? levelToLoad;

        public static void LoadLevel(int index) { levelToLoad = index; }
        public static void Quit() { quit = true; }
    }

    // Kept in a file so that they outlive a run; path is the setting.
    public static class PlayerPrefs
    {
        public static string path = "playerprefs.txt";

        static Dictionary<string, int> Load() {
            return File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
        }
        public static bool HasKey(string key) { return Load().ContainsKey(key); }
        public static int GetInt(string key) { return Load().TryGetValue(key, out int value) ? value : 0; }
        public static void SetInt(string key, int value) {
            var prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Screen { public static int width = 800; }
    public static class Time { public static float deltaTime = 0.02f; }
    public static class AudioListener { public static float volume = 1; }
    public static class Mathf { public static int RoundToInt(float f) { return (int)Math.Round(f); } }

    // The engine's frame loop, and the scene that it runs.
    public static class Engine
    {
        public static readonly List<GameObject> scene = new List<GameObject>();
        static GameObject over;
        static int frame;
        static List<(IEnumerator routine, float wait, int frame)> routines = new List<(IEnumerator, float, int)>();

        // One touch over target, from the next frame on.
        public static void Touch(GameObject target, TouchPhase phase) {
            over = target;
            Input.touches = new[] { new Touch { phase = phase } };
        }

        // Runs one frame; true when it loaded a level.
        public static bool Step() {
            frame++;
            var scripts = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started)) {
                script.started = true;
                if (Call(script, "Start") is IEnumerator routine) {
                    Resume(routine);
                }
            }
            foreach (var script in scripts) {
                Call(script, "FixedUpdate");
            }
            if (over != null && Input.touchCount > 0) {
                foreach (var script in over.components.OfType<MonoBehaviour>().ToList()) {
                    Call(script, "OnMouseOver");
                    if (Input.touches[0].phase == TouchPhase.Began) {
                        Call(script, "OnMouseDown");
                    }
                }
            }
            foreach (var script in scripts) {
                Call(script, "Update");
            }
            var waiting = routines;
            routines = new List<(IEnumerator, float, int)>();
            foreach (var (routine, wait, from) in waiting) {
                // One started this frame waits from the next.
                float left = from == frame ? wait : wait - Time.deltaTime;
                if (from == frame || left > 0.001f) {
                    routines.Add((routine, left, from));
                }
                else {
                    Resume(routine);
                }
            }
            // A new touch goes on as Stationary; an ended one is lifted.
            if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began) {
                Input.touches[0].phase = TouchPhase.Stationary;
            }
            else if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended) {
                Input.touches = new Touch[0];
            }
            if (Application.levelToLoad is int level) {
                Application.levelToLoad = null;
                Application.loadedLevel = level;
                scene.Clear();
                routines.Clear();
                over = null;
                return true;
            }
            return false;
        }

        // Runs a coroutine to its next yield: a WaitForSeconds holds it that long, anything else a frame.
        internal static void Resume(IEnumerator routine) {
            if (routine.MoveNext()) {
                routines.Add((routine, (routine.Current as WaitForSeconds)?.seconds ?? 0, frame));
            }
        }

        // A message by name, public or private; a missing one is skipped, and a script's error is
        // logged and the frame goes on, as in the engine.
        internal static object Call(MonoBehaviour script, string message) {
            var method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try {
                return method?.Invoke(script, null);
            }
            catch (TargetInvocationException e) {
                Console.Error.WriteLine(e.InnerException);
                return null;
            }
        }
    }
}
