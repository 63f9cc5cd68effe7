// A stand-in for the Unity engine, not Unity.
using System.Collections;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    public string name;

    public static T FindObjectOfType<T>() => Host.Active().OfType<T>().FirstOrDefault();
    /// <summary>
    /// Destroying a component leaves it in place here, because Host.Step drops only game objects
    /// from its list; Unity removes the component.
    /// </summary>
    public static void Destroy(Object obj) => Host.destroyed.Add(obj);
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public readonly Transform transform;
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Host.objects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);
    public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeInHierarchy);
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        Host.Send(component, "Awake");
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public bool CompareTag(string tag) => gameObject.tag == tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition;
    public Vector3 localScale = new Vector3(1, 1, 1);

    public Vector3 position
    {
        // This ignores the parent's rotation and scale, unlike Unity, which applies the parent's
        // full transform.
        get => parent == null ? localPosition : parent.position + localPosition;
        set => localPosition = parent == null ? value : value + parent.position * -1;
    }
}

public class MonoBehaviour : Component
{
    internal bool started;

    public void StartCoroutine(string methodName)
    {
        var routine = (IEnumerator)Host.Send(this, methodName);
        if (routine.MoveNext())
            Host.routines.Add(routine);
    }
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
}

public class Collider2D : Component
{
    public Vector2 size;
    public bool isTrigger;
}

public class Animator : Component
{
    public readonly Dictionary<string, object> parameters = new();

    /// <summary>
    /// A name that was never set throws here, while Unity returns false for an unknown parameter.
    /// </summary>
    public bool GetBool(string name) => (bool)parameters[name];
    public void SetBool(string name, bool value) => parameters[name] = value;
    public void SetFloat(string name, float value) => parameters[name] = value;
}

public class Sprite : Object { }

public class SpriteRenderer : Component
{
    public Sprite sprite;
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);

    public static Vector2 up => new Vector2(0, 1);
    public static Vector2 operator *(Vector2 v, float f) => new Vector2(v.x * f, v.y * f);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);

    /// <summary>
    /// t is not clamped here, unlike Unity's Slerp, which clamps it to the range 0 to 1.
    /// </summary>
    public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
    {
        float la = a.magnitude, lb = b.magnitude, angle = MathF.Acos((a.x * b.x + a.y * b.y + a.z * b.z) / la / lb);
        if (!(MathF.Sin(angle) > 1e-5f))
            return a * (1 - t) + b * t;
        return (a * (MathF.Sin((1 - t) * angle) / la) + b * (MathF.Sin(t * angle) / lb)) * ((la + (lb - la) * t) / MathF.Sin(angle));
    }
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public enum KeyCode { None, Space }

public static class Input
{
    public static float horizontal;
    public static KeyCode keyDown;

    /// <summary>
    /// The axis name is ignored and both calls return the same value, while Unity smooths GetAxis
    /// but not GetAxisRaw.
    /// </summary>
    public static float GetAxis(string axisName) => horizontal;
    public static float GetAxisRaw(string axisName) => horizontal;
    public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public static class Time
{
    public static float timeScale = 1;
}

public static class Debug
{
    public static void Log(object message) => Console.Error.WriteLine(message);
}

public class WaitForSeconds(float seconds)
{
    internal float seconds = seconds;
}

public static class Application
{
    public static void Quit() => Host.quit = true;
}

public class SerializeField : Attribute { }

public static class Host
{
    public static readonly List<(string name, Action build)> buildOrder = new();
    public static readonly List<GameObject> objects = new();
    public static bool quit;
    internal static readonly List<Object> destroyed = new();
    internal static readonly List<IEnumerator> routines = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    internal static List<Component> Active() => objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();

    public static void Step()
    {
        float dt = 0.02f * Time.timeScale;
        if (dt > 0)
            Physics(dt);
        foreach (var behaviour in Active().OfType<MonoBehaviour>())
        {
            if (!behaviour.started)
                Send(behaviour, "Start");
            behaviour.started = true;
            Send(behaviour, "Update");
        }
        routines.RemoveAll(routine => !(routine.Current is WaitForSeconds wait && (wait.seconds -= dt) > 0) && !routine.MoveNext());
        objects.RemoveAll(destroyed.Contains);
        destroyed.Clear();
        Input.keyDown = KeyCode.None;
        if (SceneManager.next >= 0)
        {
            (SceneManager.active, SceneManager.next) = (SceneManager.next, -1);
            objects.Clear();
            routines.Clear();
            touching.Clear();
            buildOrder[SceneManager.active].build();
        }
    }

    public static object Send(Component target, string message, params object[] args) =>
        target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);

    static void Physics(float dt)
    {
        var colliders = Active().OfType<Collider2D>().ToList();
        foreach (var body in Active().OfType<Rigidbody2D>())
        {
            var box = body.GetComponent<Collider2D>();
            body.velocity.y -= 9.81f * dt;
            box.transform.position += new Vector3(body.velocity.x, body.velocity.y, 0) * dt;
            foreach (var ground in colliders.Where(c => !c.isTrigger && c != box && body.velocity.y <= 0 && Overlap(box, c)))
            {
                box.transform.position += new Vector3(0, ground.transform.position.y + (ground.size.y + box.size.y) / 2 - box.transform.position.y, 0);
                body.velocity.y = 0;
            }
        }
        // A trigger pair fires here even when neither collider has a Rigidbody2D, which Unity
        // requires.
        var now = (from a in colliders from b in colliders where a != b && (a.isTrigger || b.isTrigger) && Overlap(a, b) select (a, b)).ToHashSet();
        foreach (var (a, b) in touching.Union(now))
            foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>())
                Send(behaviour, !now.Contains((a, b)) ? "OnTriggerExit2D" : touching.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D", b);
        touching = now;
    }

    static bool Overlap(Collider2D a, Collider2D b)
    {
        Vector3 d = a.transform.position + b.transform.position * -1;
        return Math.Abs(d.x) < (a.size.x + b.size.x) / 2 && Math.Abs(d.y) < (a.size.y + b.size.y) / 2;
    }
}
