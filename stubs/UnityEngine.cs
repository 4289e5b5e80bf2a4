// Stand-in for the Unity engine, in 2D: what the game calls, and a frame loop for the host.
global using Vector3 = UnityEngine.Vector2;
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
    public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
    public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
    public float magnitude => float.Hypot(x, y);
    public override string ToString() => $"({x:F2}, {y:F2})";
}

public record struct Vector4(float x, float y, float z, float w);

public record struct Quaternion(float angle)
{
    public static readonly Quaternion identity;
    /// <summary>
    /// Keeps only z, in radians; Unity's Euler keeps all three axes.
    /// </summary>
    public static Quaternion Euler(float x, float y, float z) => new(z * MathF.PI / 180);
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    public static float Round(float f) => MathF.Round(f);
}

public static class Time
{
    /// <summary>
    /// Fixed for every call, where Unity gives the real frame time inside Update.
    /// </summary>
    public const float deltaTime = 0.02f;
    public static int frameCount;
}

public static class Screen
{
    public static int width = 1080, height = 1920;
}

public static class Input
{
    public static Vector3 mousePosition;
    public static bool[] mouseButtons = new bool[3];
    public static bool GetMouseButton(int button) => mouseButtons[button];
}

public static class PlayerPrefs
{
    /// <summary>
    /// Held in memory only, where Unity saves PlayerPrefs to disk.
    /// </summary>
    static Dictionary<string, float> floats = new();
    public static float GetFloat(string key) => floats.GetValueOrDefault(key);
    public static void SetFloat(string key, float value) => floats[key] = value;
    public static void DeleteKey(string key) => floats.Remove(key);
}

public static class Application
{
    public static bool isPlaying = true;
    /// <summary>
    /// Only clears isPlaying, which ends the host loop; Unity closes the player.
    /// </summary>
    public static void Quit() => isPlaying = false;
}

public class Object
{
    // A prefab is built anew, root first.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // Unlike Unity, which clones the original, this calls its prefab to build new objects and
        // shifts each by position.
        GameObject[] made = original.prefab();
        foreach (GameObject g in made) g.transform.position += position;
        made[0].transform.rotation = rotation;
        Engine.Enter(made);
        return made[0];
    }

    public static void Destroy(GameObject obj) => obj.destroyed = true;
    public static T FindObjectOfType<T>() => Engine.All<T>().FirstOrDefault();
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public Func<GameObject[]> prefab;
    internal List<Component> components = new();
    internal bool destroyed, visible;

    public GameObject() => AddComponent<Transform>();
    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 right => new(MathF.Cos(rotation.angle), MathF.Sin(rotation.angle));
    public void Translate(float x, float y, float z) => position += right * x + new Vector3(-right.y, right.x) * y;
}

public class MonoBehaviour : Component
{
    internal bool started;
    public static void print(object message) => Console.WriteLine(message);
    public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.frameCount + (int)MathF.Round(time / Time.deltaTime)));
}

public class Rigidbody2D : Component
{
    public float gravityScale = 1;
    public Vector2 velocity;
    public void MovePosition(Vector2 position) => transform.position = position;
    public void AddForce(Vector2 force) => velocity += force * Time.deltaTime;
}

// A circle; every collider is a trigger.
public class Collider2D : Component
{
    public float radius = 0.5f;
}

public class Camera : Component
{
    public float orthographicSize = 5;
    /// <summary>
    /// Takes the first Camera found, ignoring the MainCamera tag that Unity requires.
    /// </summary>
    public static Camera main => FindObjectOfType<Camera>();
    public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f) * (2 * orthographicSize / Screen.height);
}

public static class Engine
{
    public static List<GameObject> scene = new();
    internal static List<(MonoBehaviour behaviour, string method, int frame)> invokes = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    public static IEnumerable<T> All<T>() => scene.SelectMany(g => g.components).OfType<T>();

    public static void Frame()
    {
        Send(scene, "FixedUpdate");
        foreach (Rigidbody2D rb in All<Rigidbody2D>())
        {
            rb.velocity.y -= 9.81f * rb.gravityScale * Time.deltaTime;
            rb.transform.position += rb.velocity * Time.deltaTime;
        }
        var c = All<Collider2D>().ToList();
        var now = c.SelectMany((a, i) => c.Skip(i + 1).Where(b => (a.transform.position - b.transform.position).magnitude < a.radius + b.radius).Select(b => (a, b))).ToHashSet();
        foreach (var (a, b) in now.Except(touching))
        {
            Send(new[] { a.gameObject }, "OnTriggerEnter2D", b);
            Send(new[] { b.gameObject }, "OnTriggerEnter2D", a);
        }
        touching = now;
        Camera cam = Camera.main;
        foreach (GameObject g in scene.ToList())
        {
            Vector3 d = g.transform.position - cam.transform.position;
            bool inView = Math.Abs(d.x) <= cam.orthographicSize * Screen.width / Screen.height && Math.Abs(d.y) <= cam.orthographicSize;
            // Sent to any object inside the camera rectangle, where Unity needs a Renderer.
            if (inView && !g.visible) Send(new[] { g }, "OnBecameVisible");
            g.visible = inView;
        }
        Send(scene, "Update");
        foreach (var i in invokes.FindAll(i => i.frame <= Time.frameCount))
            if (invokes.Remove(i) && !i.behaviour.gameObject.destroyed) Call(i.behaviour, i.method);
        Time.frameCount++;
        string next = SceneManager.next;
        SceneManager.next = null;
        if (next != null) scene.ForEach(Object.Destroy);
        scene.RemoveAll(g => g.destroyed);
        if (next != null) Enter(SceneManager.scenes[SceneManager.activeScene = next]());
    }

    internal static void Enter(GameObject[] objects)
    {
        scene.AddRange(objects);
        foreach (MonoBehaviour b in objects.SelectMany(g => g.components).OfType<MonoBehaviour>()) Call(b, "Awake");
    }

    static void Send(IEnumerable<GameObject> objects, string method, params object[] args)
    {
        foreach (MonoBehaviour b in objects.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
        {
            if (!b.started) Call(b, "Start");
            b.started = true;
            Call(b, method, args);
        }
    }

    static void Call(MonoBehaviour b, string method, params object[] args) => b.GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(b, args);
}
