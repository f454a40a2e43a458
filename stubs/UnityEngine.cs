// Stand-in for the Unity engine: what src/ and the start call, with no physics, rendering or video.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The clone keeps the original's name, unlike Unity, which appends (Clone).
        GameObject clone = new GameObject(original.name) { tag = original.tag };
        (clone.transform.position, clone.transform.rotation) = (position, rotation);
        foreach (Component component in original.components.Skip(1))
        {
            Component copy = (Component)component.MemberwiseClone();
            copy.gameObject = clone;
            clone.components.Add(copy);
        }
        return clone;
    }

    /// <summary>
    /// Removes the object from the list at once and takes only a GameObject, unlike Unity, which
    /// destroys after the current Update loop and also accepts components.
    /// </summary>
    public static void Destroy(Object obj) => Engine.objects.Remove((GameObject)obj);
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    /// <summary>
    /// Only OnEnable is sent; Unity also sends OnDisable when an object is deactivated.
    /// </summary>
    public void SetActive(bool value)
    {
        bool activating = value && !activeSelf;
        activeSelf = value;
        foreach (Behaviour behaviour in components.OfType<Behaviour>().Where(b => activating && b.enabled).ToList())
        {
            behaviour.Call("OnEnable");
        }
    }

    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Behaviour : Component
{
    bool isEnabled = true;
    internal bool started;

    public bool enabled
    {
        get => isEnabled;
        set
        {
            bool enabling = value && !isEnabled && gameObject.activeSelf;
            isEnabled = value;
            if (enabling)
            {
                Call("OnEnable");
            }
        }
    }

    /// <summary>
    /// Only non-public methods are found, unlike Unity, which calls Start, Update and OnEnable
    /// whatever their access.
    /// </summary>
    internal void Call(string message) => GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class MonoBehaviour : Behaviour
{
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = new Quaternion { w = 1 };

    public Vector3 forward => new Vector3(2 * (rotation.x * rotation.z + rotation.w * rotation.y),
        2 * (rotation.y * rotation.z - rotation.w * rotation.x), 1 - 2 * (rotation.x * rotation.x + rotation.y * rotation.y));
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public float x, y, z, w;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class Collider : Component
{
}

public enum KeyCode
{
    Escape,
    Mouse0
}

public static class Input
{
    internal static KeyCode[] held = { }, heldBefore = { };

    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);
    public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && heldBefore.Contains(key);
}

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public static class Mathf
{
    public static int RoundToInt(float f) => (int)Math.Round(f);
}

public static class Debug
{
    public static void LogError(object message) => Console.Error.WriteLine(message);
}

public class WaitForSeconds
{
    internal float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Engine
{
    public static List<GameObject> objects = new();
    public static string sceneName;
    public static Action<string> sceneLoaded;
    static double time;
    internal static List<(MonoBehaviour owner, IEnumerator routine, double resumeAt)> waiting = new();

    internal static void Resume(MonoBehaviour owner, IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            waiting.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
    }

    public static void Frame(float deltaTime, params KeyCode[] keys)
    {
        time += deltaTime;
        Time.deltaTime = deltaTime;
        (Input.heldBefore, Input.held) = (Input.held, keys);
        foreach (Behaviour behaviour in objects.SelectMany(o => o.components.OfType<Behaviour>()).ToList())
        {
            if (behaviour.enabled && behaviour.gameObject.activeSelf)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call("Update");
            }
        }
        foreach (var entry in waiting.ToList())
        {
            GameObject owner = entry.owner.gameObject;
            // Waiting coroutines on an inactive object resume once it is shown again, unlike
            // Unity, which stops them when the object is deactivated.
            if (entry.resumeAt <= time && owner.activeSelf && objects.Contains(owner))
            {
                waiting.Remove(entry);
                Resume(entry.owner, entry.routine);
            }
        }
    }
}
