// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour, RequireComponent): a plain replacement, not Unity, with only what the scripts in
// src/ use. Objects have no parents, so local and world values are the same.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        /// <summary>
        /// Unity's Instantiate on a component copies its whole GameObject and returns the matching
        /// component; here only GameObject overrides Clone, so a component passed in is copied
        /// alone, keeps the same gameObject and is not added to its component list.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.Clone();
        }

        internal virtual Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>
        /// Unity destroys the object after the current frame's update loop; this releases at once,
        /// and a GameObject, which keeps the empty Release, stays registered and active.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.Release();
        }

        public static void DestroyImmediate(Object obj)
        {
            obj.Release();
        }

        // Frees what the object holds; textures drop their pixels.
        internal virtual void Release()
        {
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }

    public sealed class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            transform = AddComponent<Transform>();
            EngineLoop.Register(this);
        }

        public string tag { get; set; }

        public Transform transform { get; private set; }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active; }
        }

        // Activation runs each behaviour's Awake the first time, then OnEnable; deactivation runs
        // OnDisable and ends the object's coroutines.
        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            active = value;
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (behaviour == null)
                {
                    continue;
                }
                if (value)
                {
                    behaviour.Enable();
                }
                else
                {
                    behaviour.StopAllCoroutines();
                    behaviour.SendEngineMessage("OnDisable");
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (GetComponent(required.RequiredType) == null)
                {
                    AddComponent(required.RequiredType);
                }
            }
            Component component = (Component)Activator.CreateInstance(type);
            Attach(component);
            return component;
        }

        void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                EngineLoop.Register(behaviour);
                if (active)
                {
                    behaviour.Enable();
                }
            }
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        Component GetComponent(Type type)
        {
            return components.Find(component => type.IsInstanceOfType(component));
        }

        // Calls the method of that name, whatever its access, on every component that has one
        // taking the value.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, EngineLoop.AnyInstance, null, new[] { value.GetType() }, null);
                if (method != null)
                {
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, new[] { value }, null);
                }
            }
        }

        // Active objects that carry the tag.
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return EngineLoop.FindGameObjects(gameObject => gameObject.active && gameObject.tag == tag);
        }

        // A copy with every component and its field values; its Awake and OnEnable run if it is
        // active.
        internal override Object Clone()
        {
            // Component copies are memberwise, so fields pointing at the original's objects keep
            // pointing there, while Unity remaps such references to the clone's own objects.
            GameObject copy = new GameObject(name + "(Clone)");
            copy.tag = tag;
            copy.active = false;
            copy.transform.position = transform.position;
            copy.transform.rotation = transform.rotation;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components)
            {
                if (component != transform)
                {
                    copy.Attach(component.Copy());
                }
            }
            copy.SetActive(active);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        internal virtual Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        public Transform()
        {
            rotation = new Quaternion(0, 0, 0, 1);
            localScale = new Vector3(1, 1, 1);
        }

        public Vector3 position { get; set; }

        public Vector3 localPosition
        {
            get { return position; }
            set { position = value; }
        }

        public Quaternion rotation { get; set; }

        public Vector3 localScale { get; set; }
    }

    public class MonoBehaviour : Component
    {
        bool awoken;
        internal bool started;

        // Awake the first time, then OnEnable.
        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                SendEngineMessage("Awake");
            }
            SendEngineMessage("OnEnable");
        }

        // Engine messages are found by name, whatever their access.
        internal void SendEngineMessage(string message)
        {
            MethodInfo method = GetType().GetMethod(message, EngineLoop.AnyInstance, null, Type.EmptyTypes, null);
            if (method != null)
            {
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
        }

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = false;
            copy.started = false;
            return copy;
        }

        // Runs the instance method of that name up to its first yield.
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, EngineLoop.AnyInstance, null, Type.EmptyTypes, null);
            if (method == null || method.ReturnType != typeof(IEnumerator))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return;
            }
            StartCoroutine((IEnumerator)method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            EngineLoop.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            EngineLoop.StopCoroutines(this);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public readonly Type RequiredType;

        public RequireComponent(Type requiredComponent)
        {
            RequiredType = requiredComponent;
        }
    }
}
