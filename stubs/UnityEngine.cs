// Plain stand-in for the Unity engine: what src/ calls, and the player's frame step.
global using Vector2 = UnityEngine.Vector3; // z stays 0 in 2D
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 back => new(0, 0, -1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public struct Quaternion { public Vector3 eulerAngles; } // turns add up, as in 2D
public static class Time { public static float deltaTime, time; }
public enum ForceMode2D { Impulse }
public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
public class Collision2D { public GameObject gameObject; }
public class Material { public Vector2 mainTextureOffset; }
public class Renderer : Component { public Material material = new(); }
public class Sprite { }
public class SpriteRenderer : Renderer { public Sprite sprite; }

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory for this process; Unity keeps them on disk between runs.
    /// </summary>
    static Dictionary<string, int> values = new();
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => values[key] = value;
}

public static class Random { static System.Random random = new(); public static int Range(int min, int max) => random.Next(min, max); }

/// <summary>
/// The button number is ignored, so any tap counts; Unity reports only the given button.
/// </summary>
public static class Input { public static bool tap; public static bool GetMouseButtonDown(int button) => tap; }

public class GameObject
{
    public static List<GameObject> all = new();
    public string name, tag;
    public bool activeSelf = true;
    internal bool kept;
    public Transform transform;
    internal List<Component> components = new();

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); all.Add(this); }
    public static GameObject Find(string name) => all.FirstOrDefault(g => g.activeSelf && g.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SendMessage(string methodName, object value) => components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Send(methodName, value));
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    // Prefabs are kept as inactive objects here; a copy is active.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var g = new GameObject(original.name + "(Clone)") { tag = original.tag };
        g.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        g.components.ForEach(c => c.gameObject = g);
        g.transform = g.GetComponent<Transform>();
        g.transform.position = position;
        g.transform.rotation = rotation;
        return g;
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public void Translate(float x, float y, float z) => position += new Vector3(x, y, z);
    public void Rotate(Vector3 axis, float angle) => rotation.eulerAngles += axis * angle;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force;
}

public class ParticleSystem : Component { public void Play() { } }

public class MonoBehaviour : Component
{
    internal bool started;
    internal List<Action> invokes = new();

    public static void print(object message) => Console.WriteLine(message);
    /// <summary>
    /// The object leaves at once; Unity destroys it only after the current frame's updates.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.all.Remove(obj);
    public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

    public void InvokeRepeating(string methodName, float time, float repeatRate)
    {
        float due = Time.time + time;
        invokes.Add(() => { for (; due <= Time.time; due += repeatRate) Send(methodName); });
    }

    internal void Send(string methodName, object value = null)
    {
        var m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        m?.Invoke(this, m.GetParameters().Length > 0 ? new[] { value } : null);
    }
}

// The frame step, for the scripts on active objects.
public static class Player
{
    static IEnumerable<MonoBehaviour> Live() => GameObject.all.ToArray().SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray()).Where(b => b.gameObject.activeSelf);

    public static void Frame(float deltaTime)
    {
        Time.time += Time.deltaTime = deltaTime;
        foreach (var b in Live()) if (!b.started) { b.started = true; b.Send("Awake"); b.Send("Start"); }
        var started = Live().Where(b => b.started);
        foreach (var b in started) b.Send("Update");
        foreach (var b in started) b.invokes.ToList().ForEach(i => i());
        foreach (var b in started) b.Send("LateUpdate");
        Input.tap = false;
    }
}
