// Stand-in for the Unity engine: scene objects, their components and the messages sent to behaviours.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0);
        }

        // The object leaves the scene at the end of the frame that is t seconds (at 60 frames a second) away.
        public static void Destroy(Object obj, float t)
        {
            if (obj is GameObject gameObject) {
                Engine.dying[gameObject] = Engine.frameCount + (int)Math.Round(t * 60);
            }
        }

        // A new object named like the original plus (Clone), with a new instance of each of its
        // components whose public fields are copied; its behaviours start with the next frame.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.localScale = source.transform.localScale;
            foreach (Component component in source.components) {
                Component copy = clone.AddComponent(component.GetType());
                foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
                    field.SetValue(copy, field.GetValue(component));
                }
            }
            return clone as T;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public enum PrimitiveType
    {
        Sphere
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; } = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        // The first made of the objects with this name that have not left the scene.
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject primitive = new GameObject(type.ToString());
            primitive.AddComponent<SphereCollider>();
            return primitive;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method of that name, public or not, on each of the object's behaviours.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList()) {
                behaviour.Send(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        internal void Send(string methodName, object value)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    // Position, turn about the vertical axis and scale of a scene object.
    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Transform parent;

        float yaw => rotation.eulerAngles.y * Mathf.PI / 180;
        public Vector3 forward => new Vector3(Mathf.Sin(yaw), 0, Mathf.Cos(yaw));
        public Vector3 right => new Vector3(Mathf.Cos(yaw), 0, -Mathf.Sin(yaw));
        public Vector3 up => new Vector3(0, 1, 0);

        public void Rotate(Vector3 eulers)
        {
            rotation.eulerAngles.y = ((rotation.eulerAngles.y + eulers.y) % 360 + 360) % 360;
        }
    }
}
