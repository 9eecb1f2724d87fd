// Plain stand-in for the Unity engine: only what the scripts and the example use.
using System;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public class AudioClip { }

public static class Time
{
    /// <summary>
    /// This stub fixes the value at 0.02, where Unity gives each frame's own time.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public class Object
{
    public float? destroyDelay;

    /// <summary>
    /// This stub only records the delay, where Unity removes the object once the delay passes.
    /// </summary>
    public static void Destroy(Object obj, float t) => obj.destroyDelay = t;
    public static implicit operator bool(Object obj) => obj != null;
}

public class GameObject : Object
{
    public Transform transform = new();
    public object[] components;

    public GameObject(params object[] components)
    {
        this.components = components;
        foreach (var script in components.OfType<MonoBehaviour>())
        {
            script.gameObject = this;
            script.SendMessage("Awake");
        }
    }
}

public class MonoBehaviour : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// This stub reaches only this script's non-public methods and silently skips a missing one,
    /// unlike Unity, which messages every script on the object, public methods included.
    /// </summary>
    public void SendMessage(string name, params object[] args) =>
        GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, args);
}

public class Rigidbody
{
    public Vector3 velocity;
    public bool isKinematic;
}

public class AudioSource
{
    public int shots;

    public void PlayOneShot(AudioClip clip) => shots++;
}

public record Collider(string tag)
{
    public bool CompareTag(string other) => tag == other;
}

public record Collision(Collider collider);

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new();
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

// Euler angles in degrees, turned about z, then x, then y
public record struct Quaternion(Vector3 eulerAngles)
{
    public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));

    public static Quaternion LookRotation(Vector3 f) =>
        new(new Vector3(-MathF.Atan2(f.y, float.Hypot(f.x, f.z)), MathF.Atan2(f.x, f.z), 0) * (180 / MathF.PI));

    // Adds b's turn about z: exact as b turns about z alone in every product here
    public static Quaternion operator *(Quaternion a, Quaternion b) => new(a.eulerAngles + new Vector3(0, 0, b.eulerAngles.z));
}

public class Transform
{
    public Quaternion rotation;
    public Vector3 eulerAngles => rotation.eulerAngles;

    public Vector3 forward
    {
        get
        {
            var (x, y, _) = eulerAngles * (MathF.PI / 180);
            return new(MathF.Cos(x) * MathF.Sin(y), -MathF.Sin(x), MathF.Cos(x) * MathF.Cos(y));
        }
    }
}
