// Stand-in for the Unity engine (not Unity's code): objects, game objects, components and
// transforms, with only what the game's scripts and the host call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool IsAlive => !destroyed;

        // A destroyed object compares equal to null, as scripts expect.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || !a.IsAlive, bNull = b is null || !b.IsAlive;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object o) => o != null;

        public override bool Equals(object o) => ReferenceEquals(this, o);

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => name;

        public static Object Instantiate(Object original) => EngineHost.Clone(original, null);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            EngineHost.Clone(original, (position, rotation));

        public static T Instantiate<T>(T original) where T : Object => (T)EngineHost.Clone(original, null);

        public static void Destroy(Object obj) => Destroy(obj, 0f);

        public static void Destroy(Object obj, float t)
        {
            if (!(obj is null)) EngineHost.doomed.Add((obj, Time.time + t));
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab;
        internal bool active = true;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            EngineHost.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        // A prefab and its children are kept outside the scene.
        internal bool InScene => !destroyed && !transform.root.gameObject.prefab;

        public void SetActive(bool value)
        {
            active = value;
            if (value && InScene && activeInHierarchy) EngineHost.Wake(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (var c in components) if (c is T found) return found;
            return null;
        }

        public T[] GetComponents<T>() where T : class => components.OfType<T>().ToArray();

        public T GetComponentInChildren<T>() where T : class
        {
            if (!activeInHierarchy) return null;
            var own = GetComponent<T>();
            if (own != null) return own;
            foreach (var child in transform.children)
            {
                var found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return null;
        }

        public T GetComponentInParent<T>() where T : class =>
            GetComponent<T>() ?? transform.parent?.gameObject.GetComponentInParent<T>();

        public static GameObject Find(string name) => EngineHost.ActiveObjects().Find(g => g.name == name);

        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);

        public static GameObject FindGameObjectWithTag(string tag) => EngineHost.ActiveObjects().Find(g => g.tag == tag);

        public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.ActiveObjects().FindAll(g => g.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal override bool IsAlive => !destroyed && gameObject.IsAlive;

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() where T : class => gameObject.GetComponentInChildren<T>();

        public T GetComponentInParent<T>() where T : class => gameObject.GetComponentInParent<T>();

        // A copy for Instantiate; references into the copied hierarchy are remapped afterwards.
        internal virtual Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.StartCoroutine(this, routine);

        public Coroutine StartCoroutine(string methodName) =>
            StartCoroutine(EngineHost.Call(this, methodName) as IEnumerator);

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            EngineHost.invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });

        internal override Component CopyTo(GameObject owner)
        {
            var c = (MonoBehaviour)base.CopyTo(owner);
            c.awoken = c.started = false;
            return c;
        }
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        Quaternion localRot = Quaternion.identity;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Quaternion localRotation { get => localRot; set => localRot = value.normalized; }

        // Setting the parent keeps the world position and rotation; null detaches.
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var p = position;
                var r = rotation;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = p;
                rotation = r;
            }
        }

        public Transform root => parentTransform == null ? this : parentTransform.root;

        public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentTransform == null ? localRot : parentTransform.rotation * localRot;
            set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        // Scale, then rotation, then position, at each level up to the root.
        public Vector3 TransformPoint(Vector3 p)
        {
            var v = localPosition + localRot * Vector3.Scale(localScale, p);
            return parentTransform == null ? v : parentTransform.TransformPoint(v);
        }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(localRot) * ((parentTransform == null ? p : parentTransform.InverseTransformPoint(p)) - localPosition);
            return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
        }

        public void Translate(Vector3 translation) => Translate(translation, Space.Self);

        public void Translate(Vector3 translation, Space relativeTo) =>
            position += relativeTo == Space.World ? translation : rotation * translation;

        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void Rotate(Vector3 axis, float angle) => localRotation = localRot * Quaternion.AngleAxis(angle, axis);

        internal void Attach(Transform newParent)
        {
            parentTransform = newParent;
            newParent.children.Add(this);
        }

        internal void CopyPlacement(Transform from)
        {
            localPosition = from.localPosition;
            localRot = from.localRot;
            localScale = from.localScale;
        }
    }
}
