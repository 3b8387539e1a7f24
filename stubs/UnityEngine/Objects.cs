// Plain stand-in for the Unity engine (not the engine itself): objects, components and behaviours.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, and its children are not; Unity clones any
            // Object together with its hierarchy.
            var prefab = (GameObject)original;
            var copy = new GameObject(prefab.name + "(Clone)") { tag = prefab.tag };
            copy.transform.localScale = prefab.transform.localScale;
            copy.transform.position = position;
            foreach (var c in prefab.components)
            {
                if (c is Transform) continue;
                var clone = (Component)c.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            Engine.Wake(copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) { Engine.Invoke(this, methodName, time); }
        public static void print(object message) { Console.WriteLine(message); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        public GameObject gameObject { get { return this; } }
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var c in components) if (c is T t) return t;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Sends no Awake or OnEnable, unlike Unity's AddComponent; Engine.Wake sends them once
            // a scene or a copy is made.
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public static GameObject Find(string name) { return Engine.objects.Find(o => o.name == name); }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get { return parentTransform; }
            // Setting null throws here, unlike Unity, where it detaches the child.
            set { parentTransform = value; value.children.Add(this); }
        }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Transform GetChild(int index) { return children[index]; }
        public void Translate(Vector3 translation) { localPosition = localPosition + translation; }
    }
}
