// Stand-in for the Unity engine: only the members that the game's scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

#pragma warning disable 660, 661
namespace UnityEngine
{
    public class Object
    {
        bool destroyed;

        public virtual string name { get; set; }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : (object)a == b;
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// Unity puts off destruction to the end of the frame; here OnDestroy runs, and the object
        /// and its components compare equal to null at once.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) { gameObject.SendMessage("OnDestroy"); gameObject.components.ForEach(c => c.destroyed = true); }
            obj.destroyed = true;
        }

        // The stand-in never unloads a scene.
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();

        public GameObject(string name) { this.name = name; }

        // Sends Awake at once, as the engine does.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Send(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A method name that no component defines is skipped silently here, while Unity's
        /// SendMessage by default logs an error when nothing receives it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (var component in components.ToArray()) Send(component, methodName);
        }

        static void Send(Component component, string methodName)
        {
            if (component != null)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform
    {
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class GUIStyle { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
        public override string ToString() => $"({x:F2}, {y:F2})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // The example's frames advance these.
    public static class Time
    {
        public static float time, deltaTime = 1 / 60f, timeScale = 1;
    }

    public static class Mathf
    {
        public static bool Approximately(float a, float b) => Math.Abs(a - b) < 1e-6f * Math.Max(1, Math.Max(Math.Abs(a), Math.Abs(b)));
        /// <summary>
        /// A negative t can give a value below 0 here, because % keeps its sign; Unity wraps t
        /// first and stays within 0 to length.
        /// </summary>
        public static float PingPong(float t, float length) => length - Math.Abs(t % (2 * length) - length);
    }
}
