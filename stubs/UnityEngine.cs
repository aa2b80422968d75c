// Stand-in for the Unity engine, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public enum KeyCode { Space, Escape, Return, A, D, W }

public record struct Vector2(float x, float y)
{
    public static Vector2 zero => default;
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 forward => new(0, 0, 1);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
}

// A rotation about z alone, in degrees.
public record struct Quaternion(float angle)
{
    /// <summary>
    /// The axis is ignored here; Unity's AngleAxis rotates about any axis.
    /// </summary>
    public static Quaternion AngleAxis(float angle, Vector3 axis) => new(angle);

    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        var (sin, cos) = MathF.SinCos(q.angle / Mathf.Rad2Deg);
        return new(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
    }
}

public static class Mathf
{
    public const float Rad2Deg = 180 / MathF.PI;

    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
}

public static class Time
{
    public static float time, deltaTime, timeScale = 1;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class WaitForSeconds(float seconds)
{
    public float seconds = seconds;
}

public static class Input
{
    public static bool GetKeyDown(KeyCode key) => Engine._down.Contains(key);
}

public class Object
{
    internal bool _gone;

    public static GameObject Instantiate(GameObject original, Vector3? position = null, Quaternion? rotation = null)
    {
        // The copy starts active and without children, whereas Unity keeps the original's active
        // state and copies its children.
        var copy = new GameObject(original.name, original._components.Skip(1).Select(c => (Component)c.MemberwiseClone()).ToArray());
        (copy.layer, copy.tag) = (original.layer, original.tag);
        copy.transform.position = position ?? original.transform.position;
        copy.transform.rotation = rotation ?? original.transform.rotation;
        return copy;
    }

    /// <summary>
    /// Only GameObjects can be destroyed here; Unity's Destroy also removes single components.
    /// </summary>
    public static void Destroy(Object obj, float t = 0) => Engine._destroys.Add(((GameObject)obj, Time.time + t));

    // (host)
    public static T[] FindObjectsOfType<T>() => Engine._objects.Where(o => o.activeSelf).SelectMany(o => o._components).OfType<T>().ToArray();

    public static implicit operator bool(Object obj) => obj is not null && !obj._gone;
}

public class GameObject : Object
{
    public string name, tag;
    public int layer;
    public bool activeSelf = true;
    internal bool _started;
    internal List<Component> _components;

    // (host) takes components with their fields set
    public GameObject(string name, params Component[] components)
    {
        this.name = name;
        _components = components.Prepend(new Transform()).ToList();
        _components.ForEach(c => c.gameObject = this);
        Engine._objects.Add(this);
    }

    public Transform transform => GetComponent<Transform>();

    /// <summary>
    /// Only sets the flag; Unity also sends OnEnable or OnDisable.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T GetComponent<T>() => _components.OfType<T>().FirstOrDefault();

    // (host) calls scripts' methods, private ones too, by name
    public void SendMessage(string name, object value = null)
    {
        foreach (var script in _components.OfType<MonoBehaviour>())
        {
            // Names match regardless of case and a missing method is skipped silently; Unity
            // matches case and by default logs an error when there is no receiver.
            var method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.IgnoreCase);
            if (this && method != null)
                method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public bool CompareTag(string tag) => gameObject.tag == tag;
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
}

// Children follow their parent; positions and rotations are set on roots.
public class Transform : Component
{
    public Vector3 localPosition; // (host)
    private float _angle;
    private Transform _parent;

    public Vector3 position
    {
        get => _parent ? _parent.position + _parent.rotation * localPosition : localPosition;
        // Writes the local offset even under a parent; Unity converts a world position to local
        // space.
        set => localPosition = value;
    }

    public Quaternion rotation
    {
        get => new(_parent ? _parent.rotation.angle + _angle : _angle);
        set => _angle = value.angle;
    }

    public Vector3 up => rotation * new Vector3(0, 1, 0);

    /// <summary>
    /// Only the z angle is applied; Unity rotates by all three Euler angles.
    /// </summary>
    public void Rotate(Vector3 eulers) => _angle += eulers.z;

    /// <summary>
    /// Keeps the local offset, so the world position jumps; Unity's SetParent keeps the world
    /// position by default.
    /// </summary>
    public void SetParent(Transform parent) => _parent = parent;

    public IEnumerator GetEnumerator() => Engine._objects.Select(o => o.transform).Where(t => t._parent == this).GetEnumerator();
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public bool isKinematic;
}

public class Collider2D : Component
{
    public float radius = 0.5f; // (host) colliders are circles
}

public class AudioSource : Component
{
    /// <summary>
    /// Plays nothing here; Unity plays the assigned clip.
    /// </summary>
    public void Play()
    {
    }
}

public static class Shader
{
    public static int PropertyToID(string name) => name.GetHashCode();
}

public static class RenderSettings
{
    public static Material skybox;
}

public class Material : Object
{
    private Dictionary<int, float> _floats = new();

    public void SetFloat(int id, float value) => _floats[id] = value;

    public float GetFloat(int id) => _floats.GetValueOrDefault(id); // (host)
}

// (host) the frame loop
public static class Engine
{
    internal static List<GameObject> _objects = new();
    internal static List<(GameObject, float)> _destroys = new();
    internal static HashSet<KeyCode> _held = new(), _down = new();
    private static List<(MonoBehaviour, IEnumerator, float)> _routines = new();
    private static HashSet<(Collider2D, Collider2D)> _touching = new();

    // A key goes down in the frame it is first held.
    public static void Frame(float deltaTime, params KeyCode[] held)
    {
        (_down, _held) = (held.Except(_held).ToHashSet(), held.ToHashSet());
        Time.time += Time.deltaTime = deltaTime * Time.timeScale;
        var active = _objects.Where(o => o.activeSelf).ToArray();
        foreach (var target in active.Where(o => !o._started))
        {
            target._started = true;
            target.SendMessage("Awake");
            target.SendMessage("Start");
        }
        foreach (var target in active)
            target.SendMessage("Update");
        foreach (var routine in _routines.ToArray().Where(r => Time.time >= r.Item3))
        {
            _routines.Remove(routine);
            Resume(routine.Item1, routine.Item2);
        }
        foreach (var body in Object.FindObjectsOfType<Rigidbody2D>())
            body.transform.position += (Vector3)body.velocity * Time.deltaTime;
        var colliders = Object.FindObjectsOfType<Collider2D>();
        foreach (var (a, b) in colliders.SelectMany(a => colliders.Where(b => b != a).Select(b => (a, b))))
        {
            if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius)
                _touching.Remove((a, b));
            else if (_touching.Add((a, b)))
                a.gameObject.SendMessage("OnTriggerEnter2D", b);
        }
        foreach (var destroy in _destroys.ToArray().Where(d => Time.time >= d.Item2))
        {
            _destroys.Remove(destroy);
            Remove(destroy.Item1);
        }
    }

    internal static void Remove(GameObject target)
    {
        if (target._started)
            target.SendMessage("OnDisable");
        target._components.ForEach(c => c._gone = true);
        target._gone = true;
        _objects.Remove(target);
    }

    internal static void Resume(MonoBehaviour owner, IEnumerator routine)
    {
        if (owner && routine.MoveNext())
            _routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }
}
