// Plain stand-in for the Unity engine: only what the game's scripts and the engine's part use.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public record struct Vector3(float x, float y, float z);

    public class GameObject
    {
        List<Component> components = new();
        public string name;
        public bool activeSelf = true;
        public Transform transform;
        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
        public void SetActive(bool value) => activeSelf = value;
        public T AddComponent<T>() where T : Component, new() { var component = new T { gameObject = this }; components.Add(component); return component; }
        public T GetComponent<T>() where T : Component => components.Find(component => component is T) as T;
        /// <summary>
        /// Unhandled messages are dropped silently here; Unity logs a missing-receiver error by
        /// default.
        /// </summary>
        public void SendMessage(string methodName, params object[] arguments) { foreach (var component in components) component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, arguments); }
    }

    public class Component { public GameObject gameObject; public Transform transform => gameObject.transform; public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>(); }
    public class Transform : Component { public Vector3 position; }
    public class MonoBehaviour : Component { public static void print(object message) => Console.WriteLine(message); }
    public class Collider : Component { public bool isTrigger; }
    public class SphereCollider : Collider { }
    public class Animator : Component { public float speed; }
    /// <summary>
    /// Returns the screen point unchanged, where Unity projects it through the camera.
    /// </summary>
    public class Camera : Component { public static Camera main = new(); public Vector3 ScreenToWorldPoint(Vector3 position) => position; }
    public static class Input { public static Vector3 mousePosition; }
    public static class Time { public static float deltaTime; }
    public static class Random { static System.Random random = new(); public static int Range(int min, int max) => random.Next(min, max); }
    /// <summary>
    /// Only records the name; Unity actually loads the scene.
    /// </summary>
    public static class Application { public static string loadedLevelName; public static void LoadLevel(string name) => loadedLevelName = name; }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
