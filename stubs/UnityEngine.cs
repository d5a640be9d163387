// Stand-in for the Unity engine: objects, components and a frame end; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> alive = new List<Object>();
        private static readonly List<Object> destroyed = new List<Object>();

        public string name { get; set; }

        public Object() => alive.Add(this);

        // Takes effect at the end of the frame.
        public static void Destroy(Object obj) => destroyed.Add(obj);

        // The host's end of a frame: destroyed objects leave the scene.
        public static void EndFrame()
        {
            // Only the listed object leaves the scene here, while Unity also destroys a destroyed
            // GameObject's components and children.
            foreach (var obj in destroyed)
            {
                alive.Remove(obj);
                (obj as GameObject)?.transform.SetParent(null);
            }
            destroyed.Clear();
        }
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        // Runs the new component's Awake at once, as the engine does.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            // Awake is looked up on T alone, so a private Awake declared in a base class is not
            // run here, unlike Unity, which calls it.
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();
        private Transform parent;

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }

        public IEnumerator GetEnumerator() => children.GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
    }

    public record struct Vector2(float x, float y);

    public record struct Color(float r, float g, float b, float a);

    public static class Resources
    {
        public static T[] FindObjectsOfTypeAll<T>() where T : Object => Object.alive.OfType<T>().ToArray();
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; }
    }
}
