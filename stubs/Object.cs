// Stand-in for the Unity engine (not Unity's code): objects, components, the scene and its frame loop,
// plain, so that the viewer's scripts run on .NET. Engine holds the host's hooks, which are not Unity API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;
        static readonly List<(Object obj, float due)> pending = new List<(Object, float)>();

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => base.Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj, float t = 0)
        {
            if (obj != null) pending.Add((obj, Time.time + t));
        }

        internal static void DestroyDue(bool all = false)
        {
            foreach (var p in pending.Where(p => all || p.due <= Time.time).ToList())
            {
                pending.Remove(p);
                p.obj.DestroyNow();
            }
        }

        internal virtual void DestroyNow() => destroyed = true;

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here; a component passed in throws
            // InvalidCastException, unlike Unity, which copies the component's object and returns
            // the copied component.
            GameObject copy = ((GameObject)original).Copy();
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? AddComponent<RectTransform>() : AddComponent<Transform>();
            foreach (Type type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                Attach((Component)Activator.CreateInstance(type));
            all.Add(this);
        }

        Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// In this stub Awake waits for the next Engine.RunFrame, unlike Unity, which calls Awake
        /// on an active object before AddComponent or Instantiate returns.
        /// </summary>
        public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());
        public void SetActive(bool value) => active = value;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>()
        {
            IEnumerable<T> found = components.OfType<T>();
            foreach (Transform child in transform.children.Where(c => c.gameObject.activeSelf))
                found = found.Concat(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        /// <summary>
        /// Matches the whole name only, unlike Unity, which reads a name containing slashes as a
        /// path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// An undefined tag gives null in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);

        // Copies the object, its children and its components' fields; listeners added at run time stay behind.
        internal GameObject Copy()
        {
            GameObject copy = (GameObject)MemberwiseClone();
            copy.components = new List<Component>();
            foreach (Component component in components)
                copy.Attach(component.Clone());
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.parentTransform = null;
            copy.transform.children = new List<Transform>();
            all.Add(copy);
            foreach (Transform child in transform.children)
            {
                Transform childCopy = child.gameObject.Copy().transform;
                childCopy.parentTransform = copy.transform;
                copy.transform.children.Add(childCopy);
            }
            return copy;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            base.DestroyNow();
            foreach (Transform child in transform.children.ToList())
                child.gameObject.DestroyNow();
            transform.parent?.children.Remove(transform);
            components.ForEach(c => c.destroyed = true);
            all.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        internal virtual Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        bool awoken, started;

        // Runs the routine to its end at once.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext()) { }
        }

        internal override Component Clone()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Clone();
            copy.awoken = copy.started = false;
            return copy;
        }

        void Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
            ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

        internal static void RunFrame()
        {
            List<MonoBehaviour> live = GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in live.Where(b => !b.awoken))
            {
                b.awoken = true;
                b.Call("Awake");
            }
            foreach (MonoBehaviour b in live.Where(b => b.enabled && !b.started))
            {
                b.started = true;
                b.Call("Start");
            }
            foreach (string method in new[] { "Update", "LateUpdate" })
                foreach (MonoBehaviour b in live.Where(b => b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy))
                    b.Call(method);
        }
    }

    /// <summary>Host hooks of the stand-in, not Unity API: the engine's own part between the scripts' calls.</summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        public static void RunFrame()
        {
            MonoBehaviour.RunFrame();
            Object.DestroyDue();
            Time.time += FrameTime;
            Input.Clear();
        }

        public static void NewScene()
        {
            foreach (GameObject g in GameObject.all.ToList())
                Object.Destroy(g);
            Object.DestroyDue(true);
            Time.time = 0;
            Input.Clear();
        }
    }
}
