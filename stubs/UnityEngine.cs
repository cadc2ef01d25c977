// A plain stand-in for the Unity engine and its post-processing package, printing what it would draw or play.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }
    public class Transform { public Vector2 position; }
    public class Collider2D : Component { }
    public struct RaycastHit2D { public Collider2D collider; }
    public class WaitForSeconds(float seconds) { public float seconds = seconds; }
    public class ScriptableObject { public static T CreateInstance<T>() where T : new() => new T(); }
    public class Debug { public static void Log(object message) => Console.WriteLine(message); }
    /// <summary>
    /// Fixed division by 100, unlike Unity, which projects through the camera.
    /// </summary>
    public class Camera { public static Camera main = new(); public Vector2 ScreenToWorldPoint(Vector2 p) => new Vector2(p.x / 100, p.y / 100); }

    public struct Vector2(float x, float y)
    {
        public float x = x, y = y;
        public static Vector2 zero;
        public override string ToString() => $"({x}, {y})";
    }

    public class Object
    {
        public string name;
        /// <summary>
        /// Removes at once and takes only a GameObject; Unity delays destruction to the frame's end
        /// and also destroys components.
        /// </summary>
        public static void Destroy(Object target) { Console.WriteLine("Destroy " + target.name); Engine.objects.Remove((GameObject)target); }
        public static void DontDestroyOnLoad(Object target) => ((Component)target).gameObject.kept = true;
        /// <summary>
        /// Gives an empty object and ignores the parent; Unity clones the original's components
        /// under it.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent) { Console.WriteLine("Instantiate " + original.name); return new GameObject(original.name + "(Clone)"); }
    }

    public class GameObject : Object
    {
        public string tag;
        public int layer;
        public Transform transform = new();
        public bool kept;
        public List<Component> components = new();
        public GameObject(string name) { this.name = name; Engine.objects.Add(this); }
        public T AddComponent<T>() where T : Component, new() { T component = new T { gameObject = this, name = name }; components.Add(component); return component; }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
        public bool started;
        public static void print(object message) => Console.WriteLine(message);
        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
        public void StopCoroutine(IEnumerator routine) => Engine.routines.Remove(routine);
        public void Invoke(string methodName, float time) => StartCoroutine(Invoking(methodName, time));

        IEnumerator Invoking(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Engine.Call(this, methodName);
        }
    }
    public class Animator : Component { public void SetBool(string name, bool value) => Console.WriteLine($"{this.name} {name} = {value}"); }

    public class AudioSource : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; Console.WriteLine("play " + name); }
        public void Stop() { isPlaying = false; Console.WriteLine("stop " + name); }
    }

    public class Input
    {
        public static Vector2 mousePosition;
        public static bool leftButtonDown;
        public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;
    }

    public class Physics2D
    {
        /// <summary>
        /// Ignores direction and distance, taking any non-layer-2 collider within 0.5 units of the
        /// origin; Unity casts along the ray.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) =>
            new RaycastHit2D { collider = Engine.All<Collider2D>().FirstOrDefault(c => c.gameObject.layer != 2 && Engine.Near(c.transform.position, origin, 0.5f)) };
    }

    public class Resources { public static Object[] FindObjectsOfTypeAll(Type type) => Engine.All<Object>().Where(type.IsInstanceOfType).ToArray(); }

    public class Application { public static void Quit() { Console.WriteLine("Quit"); Environment.Exit(0); } }

    public static class Engine
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        public static List<GameObject> objects = new();
        public static Dictionary<IEnumerator, (MonoBehaviour, double)> routines = new();
        static HashSet<(Collider2D, Collider2D)> touching = new();
        static double time;

        public static void Set(Object target, string field, object value) => target.GetType().GetField(field, Members).SetValue(target, value);
        public static void Call(MonoBehaviour behaviour, string method, params object[] arguments) => behaviour.GetType().GetMethod(method, Members)?.Invoke(behaviour, arguments);
        public static IEnumerable<T> All<T>() => objects.SelectMany(o => o.components).OfType<T>();
        public static bool Near(Vector2 a, Vector2 b, float distance) => Math.Abs(a.x - b.x) < distance && Math.Abs(a.y - b.y) < distance;

        public static void Resume(MonoBehaviour owner, IEnumerator steps)
        {
            // A yield other than WaitForSeconds throws here; Unity takes null as one frame.
            if (steps.MoveNext())
                routines[steps] = (owner, time + ((WaitForSeconds)steps.Current).seconds);
            else
                routines.Remove(steps);
        }

        public static void Frame(float seconds)
        {
            List<MonoBehaviour> behaviours = All<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Awake");
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in behaviours.Where(b => objects.Contains(b.gameObject))) Call(b, "Update");
            foreach (var (steps, (owner, resume)) in routines.ToList())
                if (objects.Contains(owner.gameObject) && resume <= time + 0.001)
                    Resume(owner, steps);
            Collider2D[] colliders = All<Collider2D>().ToArray();
            foreach (Collider2D a in colliders)
                foreach (Collider2D b in colliders.Where(b => b != a))
                {
                    // Touching means under 1 unit apart on both axes, with no Rigidbody2D or
                    // trigger flag needed, unlike Unity.
                    bool now = Near(a.transform.position, b.transform.position, 1);
                    if (now ? touching.Add((a, b)) : touching.Remove((a, b)))
                        a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => Call(m, now ? "OnTriggerEnter2D" : "OnTriggerExit2D", b));
                }
            time += seconds;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public int buildIndex; }

    public class SceneManager
    {
        public static List<Action> scenesInBuild = new();
        static int active;
        public static int sceneCountInBuildSettings => scenesInBuild.Count;
        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        public static void LoadScene(int sceneBuildIndex)
        {
            // Loads at once; Unity finishes LoadScene in the next frame.
            Engine.objects.RemoveAll(o => !o.kept);
            Console.WriteLine($"LoadScene {sceneBuildIndex}, kept: {string.Join(", ", Engine.objects.Select(o => o.name))}");
            active = sceneBuildIndex;
            scenesInBuild[sceneBuildIndex]();
        }
    }
}

namespace UnityEngine.Rendering.PostProcessing
{
    public class PostProcessVolume { }
    public class PostProcessManager
    {
        public static PostProcessManager instance = new();
        public PostProcessVolume QuickVolume(int layer, float priority, Vignette settings) => new PostProcessVolume();
    }

    public class Vignette
    {
        public Parameter<bool> enabled = new("enabled");
        public Parameter<float> intensity = new("intensity");
    }

    public class Parameter<T>(string name)
    {
        /// <summary>
        /// Printed, not stored, unlike the package.
        /// </summary>
        public T value { set => Console.WriteLine($"vignette {name} = {value}"); }
        public void Override(T x) => value = x;
    }
}
