// Stands in for the Unity engine: only what the scripts call.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector3;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public class Object
{
    public static void Destroy(Object obj)
    {
        (obj as Component)?.gameObject.components.Remove((Component)obj);
        SceneManager.objects.Remove(obj as GameObject);
    }

    public static GameObject Instantiate(GameObject original)
    {
        // The clone gets a fresh Transform at the origin, unlike Unity, which copies the
        // original's position.
        var clone = new GameObject(original.name + "(Clone)");
        clone.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        clone.components.ForEach(c => c.gameObject = clone);
        return clone;
    }
}

public class GameObject : Object
{
    public string name;
    public bool activeSelf = true;
    public Transform transform = new();
    public List<Component> components = [];

    public GameObject(string name)
    {
        this.name = name;
        SceneManager.objects.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, value == null ? null : [value]);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public string name => gameObject.name;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
}

public class Transform
{
    public Vector3 position;
}

public class Rigidbody : Component
{
    public Vector3 position { get => transform.position; set => transform.position = value; }
    public void MovePosition(Vector3 position) => transform.position = position;
}

// One fixed camera: a screen point is the world point.
public class Camera
{
    public static Camera main = new();
    public Vector3 WorldToScreenPoint(Vector3 position) => position;
    public Vector3 ScreenToWorldPoint(Vector3 position) => position;
}

public class Material
{
    public Vector2 mainTextureOffset;
}

public class Collision
{
    public GameObject gameObject;
}

// Unity's names on System.Numerics' vectors.
public static class VectorNames
{
    extension(Vector3 v)
    {
        public float x => v.X;
        public float y => v.Y;
        public float z => v.Z;
        public static Vector3 forward => Vector3.UnitZ;
    }
}

public static class Time
{
    /// <summary>
    /// deltaTime stays 0.02 whatever timeScale is, unlike Unity, where it is scaled by timeScale.
    /// </summary>
    public static float time, deltaTime = 0.02f, fixedDeltaTime = 0.02f, timeScale = 1;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public enum KeyCode { Escape }

public static class Input
{
    public static KeyCode? keyDown;
    public static Vector3 mousePosition;
    public static bool GetKeyDown(KeyCode key) => key == keyDown;
}

public static class Application
{
    public static bool quit;
    public static void Quit() => quit = true;
}
