// Stand-in for the Unity engine, the host of the game's scripts, which is not rebuilt here: only the
// members that the scripts call, each doing its work in plain C#, and Engine, the host's own side
// (the scenes of the build, the loaded scene's objects and the frame loop) that the start drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // As in Unity, an unassigned object tests false.
        public static implicit operator bool(Object o) => o != null;
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    // A blank placeholder: a name and a length in seconds.
    public class AnimationClip : Object
    {
        public float length;
    }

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

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        // A new object belongs to the scene being loaded.
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent { get; private set; }
        readonly List<Transform> children = new List<Transform>();

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent)
        {
            parent = newParent;
            newParent.children.Add(this);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(routine);

        public static void print(object message) => Console.WriteLine(message);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Time
    {
        public static float timeScale = 1f;

        // Scaled: no time passes while timeScale is 0.
        public static float deltaTime => Engine.frameSeconds * timeScale;
    }

    // Waits in scaled seconds.
    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        public static readonly SortedDictionary<string, int> stored = new SortedDictionary<string, int>();

        public static int GetInt(string key) => stored.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value) => stored[key] = value;

        public static void DeleteKey(string key) => stored.Remove(key);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        // The load takes place after the current frame.
        public static void LoadLevel(string name) => LoadLevel(Array.FindIndex(Engine.scenes, s => s.name == name));

        public static void LoadLevel(int index) => Engine.pending = index;

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

        public static void Quit() => Engine.quit = true;
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is excluded.
        public static int Range(int min, int max) => random.Next(min, max);
    }

    // Plays one clip at a time; a clip stops once its length has played.
    public class Animation : Behaviour
    {
        public readonly List<AnimationClip> clips = new List<AnimationClip>();
        AnimationClip playing;
        float time;

        // A clip that is playing already goes on without rewinding.
        public void Play(string clip)
        {
            if (!IsPlaying(clip))
            {
                playing = clips.Find(c => c.name == clip);
                time = 0;
            }
        }

        public bool IsPlaying(string clip) => playing != null && playing.name == clip && time < playing.length;

        internal void Advance(float seconds) => time += seconds;
    }

    // The host's side, which the scripts never call.
    public static class Engine
    {
        public const float frameSeconds = 0.1f;
        public static (string name, Action build)[] scenes;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static bool quit;
        internal static int pending = -1;
        static readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            public IEnumerator steps;
            public float wait;
        }

        // Ends the old scene's objects and their coroutines (statics stay) and builds the scene.
        public static void Load(int index)
        {
            pending = -1;
            objects.Clear();
            routines.Clear();
            Application.loadedLevel = index;
            scenes[index].build();
        }

        public static MonoBehaviour[] Scripts() => objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray();

        static MonoBehaviour[] Running() => Scripts().Where(s => s.enabled && s.gameObject.activeInHierarchy).ToArray();

        // Returns whether the frame ended with a scene load.
        public static bool Frame()
        {
            foreach (MonoBehaviour script in Running().Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (MonoBehaviour script in Running().Where(s => s.started))
                Call(script, "Update");
            foreach (Routine routine in routines.ToArray())
            {
                if ((routine.wait -= Time.deltaTime) > 0)
                    continue;
                bool going = false;
                Safely(() => going = Step(routine));
                if (!going)
                    routines.Remove(routine);
            }
            foreach (GameObject g in objects)
                g.GetComponent<Animation>()?.Advance(Time.deltaTime);
            keysDown.Clear();
            if (pending < 0)
                return false;
            Load(pending);
            return true;
        }

        static void Call(MonoBehaviour script, string message)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                Safely(() => method.Invoke(script, null));
        }

        // Runs to the first yield at once, as Unity does.
        internal static void StartCoroutine(IEnumerator steps)
        {
            Routine routine = new Routine { steps = steps };
            if (Step(routine))
                routines.Add(routine);
        }

        static bool Step(Routine routine)
        {
            if (!routine.steps.MoveNext())
                return false;
            routine.wait = routine.steps.Current is WaitForSeconds w ? w.seconds : 0f;
            return true;
        }

        // An exception thrown by a script is logged, as Unity's console does, and the run goes on.
        public static void Safely(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                if (e is TargetInvocationException && e.InnerException != null)
                    e = e.InnerException;
                Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        float fill = 1f;

        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0f, 1f);
        }
    }

    public class Text : Behaviour
    {
        public string text = "";
    }
}

// GameController names these namespaces and calls nothing in them.
namespace UnityEngine.Advertisements
{
    public static class Advertisement { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
