// A plain stand-in for the game engine: a coroutine runs to its end at once, a step a frame,
// and AddComponent calls the component's Start.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public static implicit operator bool(Object target)
        {
            return target != null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();

        public Transform FindChild(string name)
        {
            return children.Find(child => child.gameObject.name == name);
        }
    }

    public class MonoBehaviour : Component
    {
        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }

        /// <summary>
        /// Empty here, while Unity stops the behaviour's running coroutines.
        /// </summary>
        public void StopAllCoroutines()
        {
        }
    }

    public class GameObject : Object
    {
        public string name;
        public Transform transform;
        private List<Component> components = new List<Component>();

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (parent)
            {
                parent.transform.children.Add(transform);
            }
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            MethodInfo start = typeof(T).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic);
            if (start != null)
            {
                start.Invoke(component, null);
            }
            return component;
        }
    }

    public class SerializeField : Attribute
    {
    }

    public struct Color
    {
        public float a;

        /// <summary>
        /// Keeps only alpha and ignores r, g and b, unlike Unity's Color, which stores all four.
        /// </summary>
        public Color(float r, float g, float b, float a)
        {
            this.a = a;
        }
    }

    public static class Mathf
    {
        public static bool Approximately(float a, float b)
        {
            return Math.Abs(a - b) < 1e-6f;
        }

        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at one sixtieth of a second, whereas Unity's Time.deltaTime is a property that
        /// varies each frame.
        /// </summary>
        public const float deltaTime = 1f / 60f;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }
}
