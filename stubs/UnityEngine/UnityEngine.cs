// Stand-in for the Unity engine (not Unity): scene, frame loop, math and input for the scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public enum KeyCode { W, A, S, D, Q }
public enum CursorLockMode { None, Locked }
public static class Cursor { public static CursorLockMode lockState; }
public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }
public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
    public static void LogError(object message) => Log(message);
}
public static class Time
{
    public static float deltaTime;
    public static int frameCount;
    /// <summary>
    /// Time advances by a fixed deltaTime per frame, 1/60 s after Scene.Clear, unlike Unity, which
    /// measures real frame time.
    /// </summary>
    public static float time => frameCount * deltaTime;
}
public static class Input
{
    public static HashSet<KeyCode> held = new(), last = new();
    public static float mouseX;
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !last.Contains(key);
    public static float GetAxis(string axis) => axis == "Mouse X" ? mouseX : 0;
}
public record struct Vector3(float x, float y, float z)
{
    public static readonly Vector3 forward = new(0, 0, 1), back = new(0, 0, -1), right = new(1, 0, 0), left = new(-1, 0, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) =>
        current + (target - current) * MathF.Min(1, maxDistanceDelta / (target - current).magnitude);
    public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
}
public record struct Quaternion(N.Quaternion q)
{
    const float Degree = MathF.PI / 180;
    public static Quaternion identity => Euler(0, 0, 0);
    public static Quaternion Euler(float x, float y, float z) => new(N.Quaternion.CreateFromYawPitchRoll(y * Degree, x * Degree, z * Degree));
    public static Quaternion LookRotation(Vector3 f) => Euler(-MathF.Asin(f.y / f.magnitude) / Degree, MathF.Atan2(f.x, f.z) / Degree, 0);
    public static Vector3 operator *(Quaternion rotation, Vector3 v)
    {
        var r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), rotation.q);
        return new(r.X, r.Y, r.Z);
    }
}
public class Object
{
    public string name;
    public static void Destroy(GameObject obj, float t = 0) => obj.destroyAt = Time.time + t;
    public static T FindObjectOfType<T>() => Scene.Components<T>().FirstOrDefault();
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy keeps the original's name, unlike Unity, which appends (Clone).
        var copy = (GameObject)original.MemberwiseClone();
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        (copy.transform.position, copy.transform.rotation) = (position, rotation);
        Scene.objects.Add(copy);
        return copy;
    }
}
public class GameObject : Object
{
    public List<Component> components = new();
    internal float destroyAt = float.MaxValue;
    public Transform transform => (Transform)components[0];
    public GameObject(string name, bool inScene = true)
    {
        this.name = name;
        AddComponent<Transform>();
        if (inScene) Scene.objects.Add(this);
    }
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }
}
public class Component : Object { public GameObject gameObject; public Transform transform => gameObject.transform; }
public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.identity;
    public ref Quaternion localRotation => ref rotation;
    public void Translate(Vector3 translation) => position = position + rotation * translation;
}
public class MonoBehaviour : Component
{
    internal string invoke;
    internal float invokeAt = float.MaxValue, invokeRate;
    /// <summary>
    /// Only one invoke per behaviour is kept, and a later call replaces it, unlike Unity, which
    /// runs several side by side.
    /// </summary>
    public void InvokeRepeating(string methodName, float time, float repeatRate) => (invoke, invokeAt, invokeRate) = (methodName, Time.time + time, repeatRate);
}
public class Camera : Component { }
public class Rigidbody : Component { }
public class Collider : Component { public float radius = 10; }
public class AudioClip : Object { }
/// <summary>
/// Only writes the clip's name to the console, unlike Unity, which plays the sound.
/// </summary>
public class AudioSource : Component { public void PlayOneShot(AudioClip clip) => Console.WriteLine(clip.name); }
public static class Scene
{
    public static List<GameObject> objects = new();
    static HashSet<MonoBehaviour> started = new();
    static HashSet<(Collider, Collider)> overlaps = new();
    public static void Clear() => (objects, started, overlaps, Time.frameCount, Time.deltaTime, Cursor.lockState) = (new(), new(), new(), 0, 1 / 60f, CursorLockMode.None);
    public static void Frame()
    {
        var behaviours = Components<MonoBehaviour>();
        foreach (var b in behaviours) if (started.Add(b)) Call(b, "Start");
        foreach (var b in behaviours) Call(b, "Update");
        foreach (var b in behaviours) Call(b, "LateUpdate");
        Time.frameCount++;
        foreach (var b in behaviours.Where(b => b.invokeAt <= Time.time))
        {
            b.invokeAt += b.invokeRate;
            Call(b, b.invoke);
        }
        var colliders = Components<Collider>();
        var now = colliders.SelectMany(a => colliders.Where(b => a != b && (a.transform.position - b.transform.position).magnitude < a.radius + b.radius
            && a.gameObject.components.Concat(b.gameObject.components).Any(c => c is Rigidbody)).Select(b => (a, b))).ToHashSet();
        foreach (var (a, b) in now.Except(overlaps))
            foreach (var m in a.gameObject.components.OfType<MonoBehaviour>()) Call(m, "OnTriggerEnter", b);
        overlaps = now;
        objects.RemoveAll(o => o.destroyAt <= Time.time);
        Input.last = new(Input.held);
    }
    internal static List<T> Components<T>() => objects.SelectMany(o => o.components).OfType<T>().ToList();
    /// <summary>
    /// Only non-public instance methods are found, so a public Start or Update is never called
    /// here, unlike Unity, which calls them either way.
    /// </summary>
    static void Call(MonoBehaviour b, string method, params object[] args) =>
        b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(b, args);
}
