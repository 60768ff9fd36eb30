// Stand-in for the Unity engine's objects, components and transforms: only what the game's
// scripts and the example host call. It is not the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
#pragma warning disable 660, 661
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        static bool Alive(Object obj)
        {
            return obj is not null && !obj.destroyed;
        }

        /// <summary>
        /// Destruction here happens at once, children first, and only a GameObject can be passed;
        /// Unity's Object.Destroy takes any object and destroys it after the current frame's
        /// updates.
        /// </summary>
        public static void Destroy(GameObject gameObject)
        {
            foreach (var child in GameObject.all.Where(g => ReferenceEquals(g.transform.parent, gameObject.transform)).ToList())
            {
                Destroy(child);
            }
            GameObject.all.Remove(gameObject);
            gameObject.components.ForEach(c => c.destroyed = true);
            gameObject.destroyed = true;
        }

        public static void DontDestroyOnLoad(GameObject target)
        {
            target.kept = true;
        }

        /// <summary>
        /// The components of that type on the objects active in hierarchy.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// When no component has the method, nothing happens here, whereas Unity's SendMessage by
        /// default logs an error for a message with no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var component in components.ToList())
            {
                PlayerLoop.Send(component, methodName, value);
            }
        }

        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(g => g.activeInHierarchy && g.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return all.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time)
        {
            PlayerLoop.Invoke(this, methodName, time);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    /// <summary>
    /// Turns about z only. A child's position turns and moves with its parent.
    /// </summary>
    public class Transform : Component
    {
        /// <summary>
        /// A plain field here: setting it keeps the local offset, so the world position moves with
        /// the new parent, while Unity's parent setter keeps the world position.
        /// </summary>
        public Transform parent;
        Vector3 local;
        float angle;

        float worldAngle
        {
            get { return angle + (parent is null ? 0 : parent.worldAngle); }
        }

        public Vector3 position
        {
            get { return parent is null ? local : parent.position + Turn(local, parent.worldAngle); }
            set { local = parent is null ? value : Turn(value - parent.position, -parent.worldAngle); }
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            angle += zAngle;
        }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            double r = degrees * Math.PI / 180;
            return new Vector3((float)(v.x * Math.Cos(r) - v.y * Math.Sin(r)), (float)(v.x * Math.Sin(r) + v.y * Math.Cos(r)), v.z);
        }
    }
}
