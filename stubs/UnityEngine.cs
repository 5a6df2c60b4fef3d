// Stands in for the Unity engine: only what the scripts call.
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Vector3Extensions { extension(Vector3) { public static Vector3 up => Vector3.UnitY; } }

public enum ForceMode { Impulse }

public record Collision(GameObject gameObject);

public static class Time { public static float time, deltaTime; }

public static class Input { public static string[] held = []; public static bool GetKey(string name) => held.Contains(name); }

public class GameObject
{
    public static List<GameObject> scene = [];
    public string name;
    public List<MonoBehaviour> components = [new Transform()];
    public Transform transform => (Transform)components[0];
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public GameObject(string name, params MonoBehaviour[] parts)
    {
        this.name = name;
        components.AddRange(parts);
        foreach (var c in components) c.gameObject = this;
    }

    // Unity's messages, called by name.
    public void Send(string method, params object[] args)
    {
        foreach (var c in components)
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args);
    }
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string method;
    public float time = float.MaxValue;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public void Invoke(string methodName, float time) => (method, this.time) = (methodName, Time.time + time);

    /// <summary>
    /// Removes the object from the scene at once, whereas Unity destroys it after the current
    /// Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);

    public static GameObject Instantiate(GameObject original, Vector3 position = default, Quaternion? rotation = null)
    {
        var clone = new GameObject(original.name, original.components.Skip(1).Select(c => (MonoBehaviour)c.MemberwiseClone()).ToArray());
        clone.transform.position = position;
        clone.transform.rotation = rotation ?? Quaternion.Identity;
        // The clone shares the original's child list instead of getting copies, unlike Unity,
        // which clones the whole hierarchy.
        clone.transform.children = original.transform.children;
        GameObject.scene.Add(clone);
        clone.Send("Awake");
        return clone;
    }
}

public class Transform : MonoBehaviour
{
    public Vector3 position, localScale = Vector3.One;
    public Quaternion rotation = Quaternion.Identity;
    public Transform parent;
    public List<Transform> children = [];
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);
    public Transform GetChild(int index) => children[index];
    const float degree = float.Pi / 180;
    public void Rotate(float x, float y, float z) => rotation *= Quaternion.CreateFromYawPitchRoll(y * degree, x * degree, z * degree);
}

public class Rigidbody : MonoBehaviour
{
    public Vector3 velocity;
    /// <summary>
    /// Ignores the mode and mass, adding the force straight to velocity; Unity's Impulse divides by
    /// mass.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;

    // Moves, then meets an object within 2 that has more than a Transform.
    void Update()
    {
        transform.position += velocity * Time.deltaTime;
        if (GameObject.scene.FirstOrDefault(o => o != gameObject && o.components.Count > 1
            && Vector3.Distance(o.transform.position, transform.position) < 2) is { } other)
            gameObject.Send("OnCollisionEnter", new Collision(other));
    }
}
