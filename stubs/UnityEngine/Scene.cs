// Stand-in for Unity's engine (UnityEngine), which is not rebuilt: a plain scene of objects and their
// components, with only the members that src/ calls and what the host in example/ needs to run it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        // copies the original's object, with its components, into the scene at that position; returns the copy's matching component
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = ((Component)original).gameObject;
            GameObject copy = source.Copy(position, rotation);
            return copy.components[source.components.IndexOf((Component)original)];
        }

        /// <summary>
        /// Only a GameObject may be passed here, and a component throws, whereas Unity destroys
        /// just that component; the object also leaves the scene at once with its children left in
        /// it, where Unity waits for the frame's end and takes the children too.
        /// </summary>
        public static void Destroy(Object obj)
        {
            ((GameObject)obj).Remove();
        }
    }

    public class GameObject : Object
    {
        // the live objects of the scene; prefabs are never in it
        public static readonly List<GameObject> scene = new List<GameObject>();

        public string tag;

        public readonly Transform transform;

        internal readonly List<Component> components = new List<Component>();

        public GameObject(string tag, bool inScene = true)
        {
            this.tag = tag;
            transform = AddComponent<Transform>();
            if (inScene)
            {
                scene.Add(this);
            }
        }

        public Renderer renderer
        {
            get { return (Renderer)GetComponent(typeof(Renderer)); }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type)
        {
            return components.FirstOrDefault(type.IsInstanceOfType);
        }

        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return scene.FirstOrDefault(o => o.tag == tag);
        }

        // calls the method of that name on each script of the object, with the value if it takes one
        public void SendMessage(string methodName, object value)
        {
            // A name no script has does nothing here, while Unity by default logs an error.
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                script.Call(methodName, value);
            }
        }

        internal GameObject Copy(Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(tag);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in components.Where(c => c != transform))
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            return copy;
        }

        internal void Remove()
        {
            scene.Remove(this);
            transform.parent = null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Renderer renderer
        {
            get { return gameObject.renderer; }
        }

        public Rigidbody rigidbody
        {
            get { return (Rigidbody)GetComponent(typeof(Rigidbody)); }
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 position;

        public Quaternion rotation;

        internal readonly List<Transform> children = new List<Transform>();

        private Transform parentTransform;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                if (parentTransform != null)
                {
                    parentTransform.children.Remove(this);
                }
                parentTransform = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public void Translate(Vector3 translation)
        {
            // Moves in world space, whereas Unity's one-argument Translate moves in the object's
            // own space.
            position = position + translation;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Application.invokes.Add(new Application.Invoke { script = this, method = methodName, next = Time.time + time, rate = repeatRate });
        }

        // as Unity does, a script's messages are found by name
        internal void Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method != null)
            {
                method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    // physics is not simulated: a rigidbody keeps the sum of the forces given to it
    public class Rigidbody : Component
    {
        public Vector3 force;

        public void AddForce(float x, float y, float z)
        {
            force = force + new Vector3(x, y, z);
        }

        public void AddRelativeForce(float x, float y, float z)
        {
            // Rotation is ignored here, while Unity applies the force in the body's local space.
            AddForce(x, y, z);
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    // a blank placeholder
    public class Material : Object
    {
        public string name;

        public Material(string name)
        {
            this.name = name;
        }
    }

    public class GUISkin : Object
    {
    }

    public class Collision
    {
        public GameObject gameObject;

        public Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    // one fixed orthographic mapping between world units and pixels, centred on the camera
    public class Camera : Component
    {
        private const float pixelsPerUnit = 25;

        public static Camera main
        {
            // With no object tagged MainCamera this throws, whereas Unity gives null.
            get { return (Camera)GameObject.FindGameObjectWithTag("MainCamera").GetComponent(typeof(Camera)); }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 offset = position - transform.position;
            return new Vector3(offset.x * pixelsPerUnit + Screen.width / 2, offset.y * pixelsPerUnit + Screen.height / 2, offset.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 offset = new Vector3((position.x - Screen.width / 2) / pixelsPerUnit, (position.y - Screen.height / 2) / pixelsPerUnit, position.z);
            return transform.position + offset;
        }
    }
}
