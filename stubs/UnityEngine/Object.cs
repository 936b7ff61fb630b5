// Stand-in for the Unity engine's object model and the host's part in calling Awake and sending
// messages. Nothing renders or ticks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string m_name;
        private bool m_destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        /// <summary>
        /// False for null and for destroyed objects.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj != null && !obj.m_destroyed;
        }

        public static void DestroyImmediate(Object obj)
        {
            obj.Destroy();
        }

        internal virtual void Destroy()
        {
            m_destroyed = true;
        }

        /// <summary>
        /// Every live GameObject and component of type T.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.s_live.SelectMany(g => g.m_components.Cast<Object>().Prepend(g)).OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_live = new List<GameObject>();
        internal readonly List<Component> m_components = new List<Component>();
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            s_live.Add(this);
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// Creates the component and calls its Awake at once, as the engine does.
        /// </summary>
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.m_gameObject = this;
            m_components.Add(component);
            // Only Awake is called here; Unity also calls OnEnable at once on an enabled
            // behaviour.
            Call(component, "Awake");
            return component;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>() where T : Component
        {
            return m_components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the named method, private too, on each component that has one.
        /// </summary>
        public void SendMessage(string methodName)
        {
            // A message that no component answers is dropped silently here, while Unity's
            // SendMessage logs an error by default; only parameterless methods are found.
            foreach (Component component in m_components.ToArray())
            {
                Call(component, methodName);
            }
        }

        private static void Call(Component component, string methodName)
        {
            for (Type type = component.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);

                if (method != null)
                {
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }

        internal override void Destroy()
        {
            // Only this object's own components are destroyed; Unity also destroys the child
            // GameObjects under its transform.
            foreach (Component component in m_components.ToArray())
            {
                component.Destroy();
            }

            base.Destroy();
            s_live.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject.transform; } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }

        public T GetComponent<T>() where T : Component
        {
            return m_gameObject.GetComponent<T>();
        }

        public Component GetComponent(string type)
        {
            return m_gameObject.m_components.FirstOrDefault(c => c.GetType().Name == type);
        }

        internal override void Destroy()
        {
            base.Destroy();
            m_gameObject.m_components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here: setting it calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Collider : Component
    {
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field here: setting it neither reparents nor updates any child list, unlike
        /// Unity's Transform.parent.
        /// </summary>
        public Transform parent;
        public Quaternion localRotation = new Quaternion(0f, 0f, 0f, 1f);
    }
}
