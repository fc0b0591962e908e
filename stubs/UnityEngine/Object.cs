// Stand-in for the Unity engine (a host program, not rebuilt here): objects, components and the
// hierarchy, with only the members that the game's scripts call. Written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName;
        internal bool destroyed;

        public virtual string name
        {
            get { return objectName; }
            set { objectName = value; }
        }

        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.destroyed;
        }

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(b, null)) return !a;
            if (ReferenceEquals(a, null)) return !b;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            if (original is GameObject go) return (T)(Object)go.Clone(null);
            if (original is Component c) return (T)(Object)c.gameObject.Clone(null).GetComponent(c.GetType());
            // A shallow copy: list and other reference fields stay shared with the original, and
            // the name gets no (Clone) suffix; Unity's Instantiate copies the serialized data and
            // appends that suffix.
            return (T)original.Copy();
        }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>
        /// Takes effect at once; Unity destroys the object at the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go) go.DestroyNow();
            else if (obj is Component c) c.gameObject.RemoveComponent(c);
            else obj.destroyed = true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;
        internal bool awoken;
        internal bool started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (awoken && gameObject.activeInHierarchy) Player.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }

        public bool isActiveAndEnabled
        {
            get { return isEnabled && gameObject.activeInHierarchy; }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Player.Start(this, routine);
        }
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> all = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        private bool live;

        public bool activeSelf { get; private set; }
        public Transform transform { get; private set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            live = true;
            foreach (var type in components) AddComponent(type);
        }

        private GameObject(string name, bool active)
        {
            this.name = name;
            activeSelf = active;
            transform = new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            all.Add(this);
        }

        public static GameObject Find(string name)
        {
            // Matches the exact name only; Unity's Find also takes a slash-separated path.
            return all.Find(go => go.name == name && go.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            // As a scene's serialized data does, a serialized list field never starts null.
            for (var declaring = type; declaring != null; declaring = declaring.BaseType)
                foreach (var f in declaring.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && f.GetValue(component) == null
                        && f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                        f.SetValue(component, Activator.CreateInstance(f.FieldType));
            if (component is Transform t) { ReplaceTransform(t); return t; }
            if (component is UI.Graphic && !(transform is RectTransform)) ReplaceTransform(new RectTransform { gameObject = this });
            components.Add(component);
            if (component is Behaviour b)
            {
                Player.behaviours.Add(b);
                if (live) Player.Activate(b);
            }
            return component;
        }

        private void ReplaceTransform(Transform t)
        {
            var old = transform;
            t.CopyFrom(old);
            components[0] = t;
            transform = t;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components)
                if (c is T found) return found;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            return components.Find(c => type.IsInstanceOfType(c));
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            Sync();
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var c in components.ToArray())
            {
                var method = Player.FindMethod(c.GetType(), methodName, -1);
                // Components without the method are skipped silently, and if none has it nothing
                // is reported; Unity's default RequireReceiver option logs an error then.
                if (method == null) continue;
                Player.Invoke(method, c, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }

        // Brings the messages of every behaviour in line with whether this object (and each child)
        // is now active in the hierarchy.
        internal void Sync()
        {
            bool now = activeInHierarchy;
            if (now != live)
            {
                live = now;
                foreach (var c in components.ToArray())
                {
                    if (!(c is Behaviour b)) continue;
                    if (now) Player.Activate(b);
                    else Player.Deactivate(b);
                }
            }
            foreach (var child in transform.children.ToArray()) child.gameObject.Sync();
        }

        internal void RemoveComponent(Component c)
        {
            if (c is Behaviour b)
            {
                if (live) Player.Deactivate(b);
                if (b.awoken) Player.Send(b, "OnDestroy");
                Player.behaviours.Remove(b);
            }
            components.Remove(c);
            c.destroyed = true;
        }

        internal void DestroyNow()
        {
            foreach (var child in transform.children.ToArray()) child.gameObject.DestroyNow();
            foreach (var c in components.ToArray())
                if (c is Behaviour) RemoveComponent(c);
            transform.SetParent(null);
            all.Remove(this);
            destroyed = true;
            transform.destroyed = true;
        }

        internal GameObject Clone(Transform parent)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name, false);
            if (transform is RectTransform rt)
                copy.ReplaceTransform(new RectTransform { gameObject = copy, anchoredPosition = rt.anchoredPosition, sizeDelta = rt.sizeDelta });
            copy.transform.CopyFrom(transform, false);
            copy.transform.SetParent(parent, false);
            foreach (var c in components)
            {
                if (c is Transform) continue;
                var clone = (Component)c.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
                if (clone is Behaviour b)
                {
                    b.awoken = b.started = false;
                    Player.behaviours.Add(b);
                }
            }
            foreach (var child in transform.children) child.gameObject.Clone(copy.transform);
            copy.activeSelf = activeSelf;
            if (parent == null) copy.Sync();
            return copy;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public Vector3 localEulerAngles { get; set; }

        public Vector3 position
        {
            // Parent offsets are only added; Unity also applies the parents' rotation and scale.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public Vector3 eulerAngles
        {
            // Angles add component by component; Unity composes the rotations.
            get { return parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles; }
            set { localEulerAngles = parent == null ? value : value - parent.eulerAngles; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform Find(string childName)
        {
            // Direct children only, by exact name; Unity's Find also follows a slash-separated
            // path.
            return children.Find(t => t.name == childName);
        }

        public void SetParent(Transform p, bool worldPositionStays = true)
        {
            var worldPosition = position;
            var worldAngles = eulerAngles;
            if (parent != null) parent.children.Remove(this);
            parent = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = worldPosition;
                eulerAngles = worldAngles;
            }
            gameObject.Sync();
        }

        internal void CopyFrom(Transform other, bool withHierarchy = true)
        {
            localPosition = other.localPosition;
            localEulerAngles = other.localEulerAngles;
            if (!withHierarchy) return;
            parent = other.parent;
            if (parent != null) parent.children[parent.children.IndexOf(other)] = this;
            children.AddRange(other.children);
            foreach (var child in children) child.parent = this;
        }
    }

    public class RectTransform : Transform
    {
        /// <summary>
        /// Plain stored values: setting them does not move position, as anchoredPosition does in
        /// Unity.
        /// </summary>
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
    }
}
