// Plain stand-in of the Unity engine for this project: objects, components and transforms.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// A destroyed object tests false, as in Unity.
        /// </summary>
        public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

        /// <summary>
        /// The object goes at the end of the frame, with its children.
        /// </summary>
        public static void Destroy(Object obj)
        {
            // Only a GameObject is queued; any other object, a component included, is ignored,
            // where Unity destroys that component alone.
            if (obj is GameObject g) Engine.toDestroy.Add(g);
        }

        public static T FindObjectOfType<T>() where T : Object =>
            Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes; Unity also calls the components' OnEnable or OnDisable.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            // A RectTransform takes the place of the Transform, as in Unity.
            if (component is Transform t && components.Count > 0)
            {
                t.Replace(transform);
                components[0] = t;
            }
            else components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>
        /// An active object by name, or by a path "a/b" of its last parents' names.
        /// </summary>
        public static GameObject Find(string name)
        {
            string[] path = name.Split('/');
            return Engine.objects.FirstOrDefault(g => g.activeInHierarchy && g.IsAt(path));
        }

        bool IsAt(string[] path)
        {
            Transform t = transform;
            for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
                if (t == null || t.name != path[i]) return false;
            return true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        internal bool started;
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    /// <summary>
    /// Positions follow the parent by translation only; rotation is the object's own.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        Transform _parent;
        List<Transform> children = new List<Transform>();
        Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent => _parent;
        public int childCount => children.Count;

        public Vector3 position
        {
            get => _parent == null ? localPosition : _parent.position + localPosition;
            set => localPosition = _parent == null ? value : value - _parent.position;
        }

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform p) => SetParent(p, true);

        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
            if (worldPositionStays) position = world;
        }

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

        internal void Replace(Transform old)
        {
            _parent = old._parent;
            if (_parent != null) _parent.children[_parent.children.IndexOf(old)] = this;
            children = old.children;
            foreach (Transform child in children) child._parent = this;
            localPosition = old.localPosition;
            rotation = old.rotation;
        }
    }

    public sealed class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }

        public Vector2 anchorMin, anchorMax, pivot, sizeDelta;

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            // The size goes straight into sizeDelta, where Unity works it out from the anchors;
            // the two agree only when both anchors on that axis coincide.
            if (axis == Axis.Horizontal) sizeDelta.x = size;
            else sizeDelta.y = size;
        }
    }
}
