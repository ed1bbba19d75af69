// Stand-in for the Unity engine's object model (UnityEngine): Object, GameObject, Component, Behaviour,
// MonoBehaviour, ScriptableObject and Transform. Messages, Invoke and coroutines are run by Engine (Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Models Unity's objects for the stub engine: destroyed objects compare equal to null, and
    /// changes to activity, enabled state, parenting, components, Invoke and coroutines go to
    /// Engine, which sends the messages.
    /// </summary>
    public class Object
    {
        internal bool isDestroyed;
        [SerializeField] internal string objName = "";

        public virtual string name { get => objName; set => objName = value; }

        static bool IsNull(Object o) => o is null || o.isDestroyed;

        /// <summary>As in Unity, a destroyed object compares equal to null.</summary>
        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => RuntimeHelpers.GetHashCode(this);
        public override string ToString() => name;

        public static T Instantiate<T>(T original) where T : Object => Engine.Instantiate(original, null, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => Engine.Instantiate(original, position, rotation);
        public static void Destroy(Object obj) => Engine.Destroy(obj, 0);
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj, t);
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            // Unity accepts only root objects here and warns for others, while this stub marks the
            // root of the target's hierarchy, so the whole tree survives a load.
            if (go != null) go.transform.root.gameObject.keepOnLoad = true;
        }
        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object
            => Engine.SceneObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.Cast<Object>().Prepend(g)).OfType<T>().Where(o => !o.isDestroyed).ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool prefab, keepOnLoad;
        [SerializeField] bool active = true;
        public Transform transform { get; }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            objName = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Register(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);
        internal bool IsPrefab => transform.root.gameObject.prefab;

        public void SetActive(bool value)
        {
            if (active == value) return;
            var before = Engine.Subtree(this).Select(g => g.activeInHierarchy).ToList();
            active = value;
            Engine.ActiveChanged(this, before);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            Engine.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t && !c.isDestroyed) return t;
            return default;
        }
        public T[] GetComponents<T>() => components.Where(c => !c.isDestroyed).OfType<T>().ToArray();

        /// <summary>
        /// Unity reports an error for an undefined tag, while this stub just compares the strings.
        /// </summary>
        public bool CompareTag(string t) => tag == t;

        public static GameObject FindGameObjectWithTag(string tag)
            => Engine.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag)
            => Engine.SceneObjects().Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
        /// <summary>
        /// Unity's Find also takes a slash-separated hierarchy path, while this matches only an
        /// exact name.
        /// </summary>
        public static GameObject Find(string name)
            => Engine.SceneObjects().FirstOrDefault(g => g.activeInHierarchy && g.name == name);

        /// <summary>Calls the named method on every MonoBehaviour of this object, as animation events do.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no behaviour has is skipped silently, while Unity's SendMessage by
            // default logs an error when there is no receiver.
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
                Engine.CallByName(mb, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject?.transform;
        public override string name { get => gameObject != null ? gameObject.name : objName; set { if (gameObject != null) gameObject.name = value; else objName = value; } }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
        public bool CompareTag(string t) => gameObject.CompareTag(t);
        public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
    }

    public class Behaviour : Component
    {
        [SerializeField] bool enabledState = true;
        public bool enabled
        {
            get => enabledState;
            set { if (enabledState == value) return; enabledState = value; Engine.EnabledChanged(this); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started, live, pending;

        public void Invoke(string methodName, float time) => Engine.QueueInvoke(this, methodName, time);
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Unity's CreateInstance also calls Awake and OnEnable, while here only the constructor
        /// runs.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    public class Transform : Component
    {
        Transform parentT;
        readonly List<Transform> children = new List<Transform>();
        [SerializeField] Vector3 localPos;
        [SerializeField] Quaternion localRot = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get => parentT; set => SetParent(value); }
        public Transform root => parentT is null ? this : parentT.root;
        internal IEnumerable<Transform> Children => children;

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Quaternion localRotation { get => localRot; set => localRot = value; }

        public Vector3 position
        {
            get => parentT is null ? localPos : parentT.TransformPoint(localPos);
            set => localPos = parentT is null ? value : parentT.InverseTransformPoint(value);
        }
        public Quaternion rotation
        {
            get => parentT is null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT is null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }
        public Vector3 lossyScale => parentT is null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);

        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
        }

        /// <summary>Turns the transform by Euler angles in its own space.</summary>
        public void Rotate(float x, float y, float z) => localRot = localRot * Quaternion.Euler(x, y, z);
        /// <summary>Moves along the transform's own axes.</summary>
        public void Translate(Vector3 v) => position = position + rotation * v;

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position; Quaternion rot = rotation;
            var before = Engine.Subtree(gameObject).Select(g => g.activeInHierarchy).ToList();
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays) { position = pos; rotation = rot; }
            Engine.ActiveChanged(gameObject, before);
        }
    }

    public sealed class Coroutine { }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
