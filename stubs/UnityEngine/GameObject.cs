// Stand-in for the Unity engine: a scene object, its components and its position.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Component
    {
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject
    {
        readonly List<Component> components = new List<Component>();

        public string name;

        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// The transform is kept outside the component list, so GetComponent&lt;Transform&gt;()
        /// gives null in this stub, unlike Unity, where every GameObject carries its Transform as a
        /// component.
        /// </summary>
        public Transform transform { get; } = new Transform();

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Transform
    {
        public Vector3 localPosition;
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
