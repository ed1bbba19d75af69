// Stand-in for the Unity engine's player loop (UnityEngine): the host that Unity itself would be. Engine
// keeps the objects and sends Unity's messages in Unity's order; Host holds the calls that the example and
// the tests make in the engine's place (frames, scene building, triggers and collisions, prefabs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Simulates Unity's player loop for tests. Host resets the world, builds scenes with Awake and
    /// OnEnable held until the build returns, makes prefabs, steps frames and raises trigger and
    /// collision messages. Engine keeps the object list, finds message methods by reflection and
    /// runs each frame in this order: Start, fixed steps with Physics2D.Step, Update, due Invoke
    /// calls, coroutines, LateUpdate, due destroys, then any pending scene load. Engine's fields
    /// are static and shared by every call until Host.Reset clears them.
    /// </summary>
    public static class Host
    {
        /// <summary>Scene names by build index.</summary>
        public static List<string> SceneNames = new List<string>();
        /// <summary>What each scene holds: run as a scene load after LoadScene.</summary>
        public static Dictionary<string, Action> SceneBuilders = new Dictionary<string, Action>();
        public static int ActiveScene;
        public static int LoadCount;
        public static bool QuitRequested;
        /// <summary>Called on every reset, so other stand-ins clear their state.</summary>
        internal static event Action Resetting;

        /// <summary>A fresh world (the old objects are gone), saving into a new empty folder unless one is given.</summary>
        public static void Reset(string dataPath = null)
        {
            Engine.Clear();
            Time.Reset();
            SceneNames = new List<string>();
            SceneBuilders = new Dictionary<string, Action>();
            ActiveScene = 0; LoadCount = 0; QuitRequested = false;
            Cursor.lockState = CursorLockMode.None; Cursor.visible = true;
            AudioListener.volume = 1;
            if (dataPath == null)
            {
                dataPath = Path.Combine(Path.GetTempPath(), "unity-standin", Guid.NewGuid().ToString("N"));
            }
            Directory.CreateDirectory(dataPath);
            Application.persistentDataPath = dataPath;
            Resetting?.Invoke();
        }

        /// <summary>Builds as a scene load: Awake and OnEnable come once build returns.</summary>
        public static void Scene(Action build)
        {
            Engine.deferDepth++;
            try { build(); }
            finally { Engine.deferDepth--; }
            if (Engine.deferDepth == 0) Engine.WakeDeferred();
        }

        public static GameObject Prefab(string name)
        {
            var go = new GameObject(name);
            go.prefab = true;
            return go;
        }

        public static void Frame(float step = 0.02f) => Engine.Frame(step);
        public static void Frames(int count, float step = 0.02f) { for (int i = 0; i < count; i++) Engine.Frame(step); }
        public static void Run(float seconds, float step = 0.02f)
        {
            for (float t = 0; t < seconds - 1e-4f; t += step) Engine.Frame(step);
        }

        public static void TriggerEnter(Collider2D a, Collider2D b) => Engine.Contact("OnTriggerEnter2D", a, b, false);
        public static void TriggerStay(Collider2D a, Collider2D b) => Engine.Contact("OnTriggerStay2D", a, b, false);
        public static void TriggerExit(Collider2D a, Collider2D b) => Engine.Contact("OnTriggerExit2D", a, b, false);
        public static void CollisionEnter(Collider2D a, Collider2D b) => Engine.Contact("OnCollisionEnter2D", a, b, true);
        public static void CollisionExit(Collider2D a, Collider2D b) => Engine.Contact("OnCollisionExit2D", a, b, true);

        public static void AnimationEvent(GameObject go, string method) => go.SendMessage(method);
    }

    internal static class Engine
    {
        static List<GameObject> objects = new List<GameObject>();
        static List<MonoBehaviour> deferred = new List<MonoBehaviour>();
        internal static int deferDepth;
        static List<(MonoBehaviour owner, MethodInfo method, float due)> invokes = new List<(MonoBehaviour, MethodInfo, float)>();
        static List<Routine> routines = new List<Routine>();
        static List<(Object obj, float due)> destroys = new List<(Object, float)>();
        static int? pendingLoad;
        internal static AsyncOperation asyncLoad;
        static float fixedAccumulator;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        class Routine
        {
            public MonoBehaviour owner;
            public Stack<IEnumerator> stack = new Stack<IEnumerator>();
            public Coroutine handle = new Coroutine();
            public float waitUntil;
            public int startFrame;
        }

        internal static void Clear()
        {
            foreach (GameObject go in objects)
            {
                go.isDestroyed = true;
                foreach (Component c in go.components) c.isDestroyed = true;
            }
            objects = new List<GameObject>(); deferred = new List<MonoBehaviour>(); deferDepth = 0;
            invokes.Clear(); routines.Clear(); destroys.Clear(); pendingLoad = null; asyncLoad = null;
            fixedAccumulator = 0;
        }

        internal static void Register(GameObject go) => objects.Add(go);
        internal static IEnumerable<GameObject> SceneObjects() => objects.Where(g => !g.isDestroyed && !g.IsPrefab).ToList();
        internal static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform c in go.transform.Children.ToList())
                foreach (GameObject g in Subtree(c.gameObject)) yield return g;
        }

        // ---- messages -------------------------------------------------------------------------

        static MethodInfo Find(Type type, string name, Type arg = null)
        {
            if (methods.TryGetValue((type, name + arg), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name) continue;
                    var ps = m.GetParameters();
                    if (arg == null ? ps.Length == 0 : ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(arg)) { found = m; break; }
                }
                if (found != null) break;
            }
            methods[(type, name + arg)] = found;
            return found;
        }

        static void Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                object result = m.Invoke(mb, args);
                if (result is IEnumerator e) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException ex)
            {
                Debug.LogError($"{ex.InnerException?.GetType().Name} in {mb.GetType().Name}.{m.Name}: {ex.InnerException?.Message}");
            }
        }

        internal static void Message(MonoBehaviour mb, string name)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m != null) Call(mb, m, null);
        }

        /// <summary>SendMessage: a method with no parameter, or with one that takes the value.</summary>
        internal static void CallByName(MonoBehaviour mb, string name, object value)
        {
            if (mb.isDestroyed) return;
            MethodInfo m = value != null ? Find(mb.GetType(), name, value.GetType()) : null;
            m ??= Find(mb.GetType(), name);
            if (m != null) Call(mb, m, m.GetParameters().Length == 1 ? new[] { value } : null);
        }

        /// <summary>Inside the physics step; no Enter or Stay where a collider is off or its object inactive.</summary>
        internal static void Contact(string message, Collider2D a, Collider2D b, bool collision)
        {
            bool Live(Collider2D c) => c != null && c.enabled && c.gameObject.activeInHierarchy;
            if (!message.EndsWith("Exit2D") && !(Live(a) && Live(b))) return;
            void Deliver(Collider2D self, Collider2D other)
            {
                if (self == null || other == null) return;
                object arg = collision ? new Collision2D(other) : (object)other;
                foreach (MonoBehaviour mb in self.gameObject.components.OfType<MonoBehaviour>().ToList())
                {
                    if (mb.isDestroyed) continue;
                    MethodInfo m = Find(mb.GetType(), message, arg.GetType());
                    if (m != null) Call(mb, m, new[] { arg });
                }
            }
            float frameDelta = Time.deltaTime;
            Time.deltaTime = Time.fixedDeltaTime;
            Deliver(a, b);
            Deliver(b, a);
            Time.deltaTime = frameDelta;
        }

        static void Wake(MonoBehaviour mb)
        {
            if (mb.isDestroyed || mb.pending || !mb.gameObject.activeInHierarchy) return;
            if (!mb.awoken) { mb.awoken = true; Message(mb, "Awake"); }
            if (mb.enabled && !mb.live && !mb.isDestroyed && mb.gameObject.activeInHierarchy)
            {
                mb.live = true;
                Message(mb, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (!mb.live) return;
            mb.live = false;
            Message(mb, "OnDisable");
        }

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb) || c.gameObject.IsPrefab) return;
            if (deferDepth > 0) { mb.pending = true; deferred.Add(mb); }
            else Wake(mb);
        }

        internal static void WakeDeferred()
        {
            var list = deferred; deferred = new List<MonoBehaviour>();
            foreach (MonoBehaviour mb in list) mb.pending = false;
            foreach (MonoBehaviour mb in list) if (!mb.gameObject.IsPrefab) Wake(mb);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || !mb.awoken || mb.gameObject == null || !mb.gameObject.activeInHierarchy) return;
            if (b.enabled) Wake(mb); else Sleep(mb);
        }

        internal static void ActiveChanged(GameObject root, List<bool> before)
        {
            if (root.IsPrefab) return;
            var tree = Subtree(root).ToList();
            for (int i = 0; i < tree.Count && i < before.Count; i++)
            {
                GameObject g = tree[i];
                bool now = g.activeInHierarchy;
                if (now == before[i]) continue;
                foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList())
                {
                    if (now) Wake(mb);
                    else { Sleep(mb); routines.RemoveAll(r => r.owner == mb); }
                }
            }
        }

        // ---- Instantiate and Destroy ----------------------------------------------------------

        internal static T Instantiate<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) throw new ArgumentException("Instantiate needs a GameObject or a component");
            var map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(source, null, map);
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            if (deferDepth == 0)
                foreach (GameObject g in Subtree(copy))
                    foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) Wake(mb);
            return (T)map[original];
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(parent == null ? source.name + "(Clone)" : source.name)
            {
                tag = source.tag, layer = source.layer,
            };
            map[source] = go; map[source.transform] = go.transform;
            go.SetActive(source.activeSelf);
            if (parent != null) go.transform.SetParent(parent, false);
            go.transform.localPosition = source.transform.localPosition;
            go.transform.localRotation = source.transform.localRotation;
            go.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components.ToList())
            {
                if (c is Transform || c.isDestroyed) continue;
                var clone = (Component)Activator.CreateInstance(c.GetType());
                clone.gameObject = go;
                go.components.Add(clone);
                map[c] = clone;
                if (clone is MonoBehaviour mb && deferDepth > 0) { mb.pending = true; deferred.Add(mb); }
            }
            foreach (Transform child in source.transform.Children.ToList()) CloneTree(child.gameObject, go.transform, map);
            return go;
        }

        /// <summary>Copies what Unity serializes: public and [SerializeField] fields, not [NonSerialized] ones.</summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || f.IsInitOnly) continue;
                    if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    // Values are copied as references, with Unity objects remapped to their clones
                    // and arrays of Unity objects copied. A List, an array of plain values or a
                    // serializable class ends up shared between original and clone, whereas
                    // Unity's serialization gives the clone its own copy.
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o && o != null && map.TryGetValue(o, out Object mapped)) return mapped;
            if (value is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
            {
                var copy = (Array)arr.Clone();
                for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            return value;
        }

        internal static void Destroy(Object obj, float delay)
        {
            if (obj is null || obj.isDestroyed) return;
            destroys.Add((obj, Time.time + delay));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.isDestroyed) return;
            if (obj is GameObject go)
            {
                var tree = Subtree(go).ToList();
                foreach (GameObject g in tree)
                    foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) Sleep(mb);
                foreach (GameObject g in tree)
                    foreach (Component c in g.components.ToList()) DestroyComponent(c);
                foreach (GameObject g in tree) g.isDestroyed = true;
                if (go.transform.parent != null) go.transform.SetParent(null);
                objects.RemoveAll(o => o.isDestroyed);
            }
            else if (obj is Component c && !(c is Transform))
            {
                if (c is MonoBehaviour mb) Sleep(mb);
                DestroyComponent(c);
                c.gameObject?.components.Remove(c);
            }
            else obj.isDestroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c is MonoBehaviour mb && mb.awoken) Message(mb, "OnDestroy");
            c.isDestroyed = true;
            if (c is MonoBehaviour owner)
            {
                routines.RemoveAll(r => r.owner == owner);
                invokes.RemoveAll(i => i.owner == owner);
            }
        }

        // ---- Invoke and coroutines ------------------------------------------------------------

        internal static void QueueInvoke(MonoBehaviour mb, string name, float delay)
        {
            MethodInfo m = Find(mb.GetType(), name);
            if (m == null) { Debug.LogError($"Trying to Invoke method: {mb.GetType().Name}.{name} couldn't be called."); return; }
            invokes.Add((mb, m, Time.time + delay));
        }

        internal static void CancelInvoke(MonoBehaviour mb, string name) => invokes.RemoveAll(i => i.owner == mb && i.method.Name == name);

        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
        {
            var r = new Routine { owner = mb, startFrame = Time.frameCount };
            r.stack.Push(routine);
            if (Step(r)) routines.Add(r);
            return r.handle;
        }

        /// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
        static bool Step(Routine r)
        {
            while (r.stack.Count > 0)
            {
                IEnumerator top = r.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception ex) { Debug.LogError($"{ex.GetType().Name} in coroutine of {r.owner.GetType().Name}: {ex.Message}"); break; }
                if (!more) { r.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { r.stack.Push(nested); continue; }
                // Only WaitForSeconds and nested enumerators are honoured. Any other yielded value
                // resumes on the next frame, including the Coroutine that StartCoroutine returns,
                // whereas Unity waits for a yielded Coroutine to finish.
                if (y is WaitForSeconds w) r.waitUntil = Time.time + w.seconds;
                return true;
            }
            return false;
        }

        // ---- the frame ------------------------------------------------------------------------

        static IEnumerable<MonoBehaviour> LiveBehaviours()
            => SceneObjects().Where(g => g.activeInHierarchy)
                .SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

        static bool Ready(MonoBehaviour mb) => mb.live && !mb.isDestroyed && mb.enabled && mb.gameObject.activeInHierarchy;

        internal static void Frame(float step)
        {
            Time.frameCount++;
            Time.deltaTime = step * Time.timeScale;
            Time.time += Time.deltaTime;

            foreach (MonoBehaviour mb in LiveBehaviours())
                if (Ready(mb) && !mb.started) { mb.started = true; Message(mb, "Start"); }

            fixedAccumulator += Time.deltaTime;
            float frameDelta = Time.deltaTime;
            // Unlike Unity, which limits catch-up steps through Time.maximumDeltaTime, this loop
            // runs as many fixed steps as the accumulated time allows. For example, a frame step
            // of 0.1 with a fixed step of 0.02 gives five FixedUpdate and physics passes in one
            // frame.
            while (fixedAccumulator >= Time.fixedDeltaTime - 1e-5f)
            {
                fixedAccumulator -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                foreach (MonoBehaviour mb in LiveBehaviours()) if (Ready(mb) && mb.started) Message(mb, "FixedUpdate");
                Physics2D.Step(Time.fixedDeltaTime);
            }
            Time.deltaTime = frameDelta;

            foreach (MonoBehaviour mb in LiveBehaviours()) if (Ready(mb) && mb.started) Message(mb, "Update");

            foreach (var inv in invokes.Where(i => i.due <= Time.time + 1e-5f).ToList())
            {
                invokes.Remove(inv);
                if (!inv.owner.isDestroyed) Call(inv.owner, inv.method, null);
            }

            foreach (Routine r in routines.ToList())
            {
                if (!routines.Contains(r) || r.startFrame == Time.frameCount || r.waitUntil > Time.time + 1e-5f) continue;
                r.waitUntil = 0;
                if (!Step(r)) routines.Remove(r);
            }

            foreach (MonoBehaviour mb in LiveBehaviours()) if (Ready(mb) && mb.started) Message(mb, "LateUpdate");

            foreach (var d in destroys.Where(d => d.due <= Time.time + 1e-5f).ToList())
            {
                destroys.Remove(d);
                DestroyNow(d.obj);
            }

            if (asyncLoad != null)
            {
                // Progress climbs a fixed 0.3 per frame up to 0.9, and the load follows one frame
                // later. From a start of 0 that gives 0.3, 0.6 and 0.9, then the load on the
                // fourth frame. In Unity, progress follows the actual loading work.
                if (asyncLoad.progress < 0.9f) asyncLoad.progress = Math.Min(0.9f, asyncLoad.progress + 0.3f);
                else { pendingLoad = asyncLoad.sceneIndex; }
            }
            if (pendingLoad.HasValue)
            {
                int index = pendingLoad.Value;
                pendingLoad = null;
                LoadNow(index);
            }
        }

        internal static void RequestLoad(int index) => pendingLoad = index;

        static void LoadNow(int index)
        {
            foreach (GameObject go in SceneObjects().Where(g => g.transform.parent == null && !g.keepOnLoad).ToList())
                DestroyNow(go);
            Host.ActiveScene = index;
            Host.LoadCount++;
            if (asyncLoad != null) { asyncLoad.progress = 1; asyncLoad.isDone = true; asyncLoad = null; }
            string name = SceneManager.GetActiveScene().name;
            if (Host.SceneBuilders.TryGetValue(name, out Action build)) Host.Scene(build);
        }

        internal static IEnumerable<T> All<T>() where T : Component
            => SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).Where(c => !c.isDestroyed).ToList();
    }
}
