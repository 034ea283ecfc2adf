// Plain stand-in for the Unity engine, with one scene.
using System.Reflection;
namespace UnityEngine;

public record struct Vector3(float x, float y, float z);

public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
}

public class Object
{
    internal bool destroyed;
    /// <summary>
    /// Only sets a flag, and does so at once, whereas Unity destroys the object after the current
    /// frame's updates.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;
    public static T FindObjectOfType<T>() => GameObject.Active.OfType<T>().FirstOrDefault();
    public static implicit operator bool(Object obj) => obj is { destroyed: false };
}

public class GameObject : Object
{
    static readonly List<GameObject> all = [];
    readonly List<Component> components = [];
    public string tag;
    public bool activeSelf = true;
    public Transform transform => GetComponent<Transform>() ?? AddComponent<Transform>();
    public GameObject() => all.Add(this);
    internal static IEnumerable<Component> Active => all.Where(g => g.activeInHierarchy).SelectMany(g => g.components);
    public bool activeInHierarchy => activeSelf && !destroyed && transform.parent?.gameObject.activeInHierarchy != false;
    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string value) => tag == value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
    public void SendMessage(string methodName, object value) => components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Call(methodName, value));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
}

public class Transform : Component
{
    readonly List<Transform> children = [];
    public Vector3 position, localPosition;
    public Quaternion localRotation;
    public Transform parent { get; private set; }
    public int childCount => children.Count;
    public Transform GetChild(int index) => children[index];
    /// <summary>
    /// Positions are left as they are, whereas Unity's SetParent keeps the world position by
    /// default.
    /// </summary>
    public void SetParent(Transform value)
    {
        parent?.children.Remove(this);
        (parent = value)?.children.Add(this);
    }
    /// <summary>
    /// Sets only a yaw in the local rotation, from the x and z offsets, whereas Unity turns the
    /// world rotation to face the target, pitch included; from the origin toward (1, 0, 1) this
    /// gives 45 degrees.
    /// </summary>
    public void LookAt(Transform target) => localRotation = Quaternion.Euler(0, MathF.Atan2(target.position.x - position.x, target.position.z - position.z) * 180 / MathF.PI, 0);
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;
    public void Invoke(string methodName, float time) => Time.invokes.Add((Time.time + time, () => Call(methodName)));
    internal void Call(string methodName, params object[] args) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Collider : Component
{
}

public class Rigidbody : Component
{
    public bool isKinematic;
}

public class Animator : Behaviour
{
    readonly Dictionary<string, bool> bools = [];
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.GetValueOrDefault(name);
}

public static class Time
{
    const float deltaTime = 1f / 64;
    public static float time;
    internal static readonly List<(float at, Action call)> invokes = [];

    public static void Step(float seconds)
    {
        for (var end = time + seconds - deltaTime / 2; time < end;)
        {
            time += deltaTime;
            var due = invokes.Where(i => i.at <= time).OrderBy(i => i.at).ToList();
            invokes.RemoveAll(due.Contains);
            due.ForEach(i => i.call());
            foreach (var behaviour in GameObject.Active.OfType<MonoBehaviour>().Where(b => b.enabled))
            {
                if (!behaviour.started)
                    behaviour.Call("Start");
                behaviour.started = true;
                behaviour.Call("Update");
            }
        }
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = [];
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}
