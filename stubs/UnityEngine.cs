// A stand-in for Unity: what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum ForceMode { Force, VelocityChange }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

public class Object
{
    // The scene's live objects.
    internal static List<Object> live = new();

    public Object() => live.Add(this);

    public static T FindObjectOfType<T>() where T : Object => live.OfType<T>().FirstOrDefault();
}

public class GameObject : Object
{
    /// <summary>
    /// A new GameObject starts inactive in this stub, while Unity's starts active.
    /// </summary>
    public bool activeSelf;

    public void SetActive(bool value) => activeSelf = value;
}

public class Component : Object
{
    public Transform transform;
    public string tag;

    /// <summary>
    /// This stub calls the method only on this component and silently skips a missing one. Unity
    /// sends it to every component on the GameObject and, by default, logs an error when none
    /// receives it.
    /// </summary>
    public void SendMessage(string name, object value = null)
    {
        var m = GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        m?.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
    }
}

public class Transform : Component
{
    public Vector3 position;
}

public class MonoBehaviour : Component
{
    public bool enabled = true;

    public void Invoke(string methodName, float time) => Engine.invokes.Add((Time.time + time, this, methodName));
}

public class Collider : Component
{
    public Vector3 size;
    public bool isTrigger;

    // Whether a unit cube at p overlaps this box.
    internal bool Overlaps(Vector3 p)
    {
        var c = transform.position;
        return Math.Abs(p.x - c.x) * 2 < size.x + 1 && Math.Abs(p.y - c.y) * 2 < size.y + 1 && Math.Abs(p.z - c.z) * 2 < size.z + 1;
    }
}

public record Collision(Collider collider);

public class Rigidbody : Component
{
    public Vector3 velocity;

    public Vector3 position => transform.position;

    public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
        => velocity += new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.deltaTime : 1);

    internal void Step()
    {
        var was = transform.position;
        velocity.y -= 9.81f * Time.deltaTime;
        transform.position += velocity * Time.deltaTime;
        foreach (var box in live.OfType<Collider>().ToList())
        {
            if (!box.Overlaps(transform.position) || box.isTrigger && box.Overlaps(was))
            {
                continue;
            }
            if (!box.isTrigger && box.transform.position.y < was.y)
            {
                transform.position.y = box.transform.position.y + (box.size.y + 1) / 2;
                velocity.y = 0;
                continue;
            }
            var to = box.isTrigger ? box.transform : transform;
            if (!box.isTrigger)
            {
                transform.position = was;
                velocity = default;
            }
            // Tells the trigger's components, or the body's.
            foreach (var c in live.OfType<Component>().Where(c => c.transform == to).ToList())
            {
                c.SendMessage(box.isTrigger ? "OnTriggerEnter" : "OnCollisionEnter", new Collision(box));
            }
        }
    }
}

public static class Time
{
    /// <summary>
    /// The frame time here is fixed, while Unity's deltaTime varies from frame to frame.
    /// </summary>
    public const float deltaTime = 1f / 60;
    public static float time;
}

public static class Input
{
    internal static string keys;

    /// <summary>
    /// In this stub, a key counts as held if its name appears anywhere in the frame's key string,
    /// while Unity checks only the one named key.
    /// </summary>
    public static bool GetKey(string name) => keys.Contains(name);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static void Quit() => Environment.Exit(0);
}

public static class Engine
{
    internal static List<(float at, MonoBehaviour to, string name)> invokes = new();

    // One frame: Update, physics, then the Invokes that are due.
    public static void Frame(string keys)
    {
        Input.keys = keys;
        Time.time += Time.deltaTime;
        foreach (var m in Object.live.OfType<MonoBehaviour>().ToList().Where(m => m.enabled))
        {
            m.SendMessage("Update");
        }
        foreach (var b in Object.live.OfType<Rigidbody>().ToList())
        {
            b.Step();
        }
        foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
        {
            invokes.Remove(i);
            i.to.SendMessage(i.name);
        }
    }
}
