// Stand-in for the part of Unity that ProjectoryMarker calls: no renderer, editor or collisions.
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public enum PrimitiveType { Sphere }

public enum ForceMode { Impulse }

public class Object
{
    /// <summary>
    /// Removes the object at once, unlike Unity, which delays destruction until after the current
    /// frame's update.
    /// </summary>
    public static void Destroy(GameObject gameObject) => GameObject.all.Remove(gameObject);
}

public class Component : Object
{
    // Calls a method, private too, as the engine calls Start, Update and FixedUpdate.
    public void SendMessage(string methodName) =>
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
}

public class MonoBehaviour : Component { }

public class Collider : Component
{
    public bool isTrigger;
}

public class MeshRenderer : Component
{
    public Material material;
}

public class Rigidbody : Component
{
    internal Vector3 velocity;

    // The mass is 1, so an impulse adds to the velocity.
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
}

public class Transform
{
    public Vector3 position, localScale;
}

public class GameObject
{
    internal static List<GameObject> all = new();
    internal Scene scene;
    private readonly List<Component> components = new();
    public Transform transform = new();

    public GameObject() => all.Add(this);

    public static GameObject CreatePrimitive(PrimitiveType type)
    {
        var primitive = new GameObject();
        primitive.AddComponent<MeshRenderer>();
        primitive.AddComponent<Collider>();
        return primitive;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T();
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => (T)components.Find(component => component is T);
}

public struct PhysicsScene
{
    internal int handle;

    public bool IsValid() => handle != 0;

    public void Simulate(float step)
    {
        foreach (var gameObject in GameObject.all)
        {
            var body = gameObject.GetComponent<Rigidbody>();
            if (body != null && gameObject.scene.GetPhysicsScene().handle == handle)
            {
                body.velocity += new Vector3(0f, -9.81f, 0f) * step;
                gameObject.transform.position += body.velocity * step;
            }
        }
    }
}

public class Shader
{
    /// <summary>
    /// Returns a shader for any name, while Unity returns null when none is found.
    /// </summary>
    public static Shader Find(string name) => new();
}

public class Material
{
    public Color color;

    public Material(Shader shader) { }
}

public record struct Color(float r, float g, float b, float a)
{
    public static Color red => new(1f, 0f, 0f, 1f);
}

public static class Physics
{
    public static bool autoSimulation = true;
}

public static class Time
{
    public static float fixedDeltaTime = 0.02f;
}

public static class Input
{
    // The mouse button that went down this frame, -1 for none.
    internal static int buttonDown = -1;

    /// <summary>
    /// Stays true until buttonDown is changed, while Unity reports a press only during the frame it
    /// happened.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => button == buttonDown;
}

public static class Debug
{
    // Only Unity's editor pauses.
    public static void Break() { }
}
