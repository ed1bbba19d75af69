// Stand-in for the Unity engine's parts that the game's scripts call (UnityEngine): Time, Application,
// PlayerPrefs (kept in a file under persistentDataPath), JsonUtility, Debug, Cursor, Gizmos, and the
// Animator, audio, particle and renderer components, kept as data so a run can read what they were told.
// Nothing is drawn and no sound is played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime;
        public static float timeScale = 1, fixedDeltaTime = 0.02f;
        public static int frameCount;
        internal static void Reset()
        {
            time = deltaTime = 0;
            timeScale = 1; fixedDeltaTime = 0.02f; frameCount = 0;
        }
    }

    public static class Application
    {
        public static string persistentDataPath = Path.Combine(Path.GetTempPath(), "unity-standin", "default");
        public static void Quit() => Host.QuitRequested = true;
        public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    /// <summary>Values by key, written to a file under persistentDataPath on every change.</summary>
    public static class PlayerPrefs
    {
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        static Dictionary<string, JsonElement> Load()
        {
            if (!File.Exists(FilePath)) return new Dictionary<string, JsonElement>();
            return JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath));
        }
        static void Put(string key, object value)
        {
            var all = Load();
            all[key] = JsonSerializer.SerializeToElement(value);
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(all));
        }
        static bool TryGetNumber(string key, out JsonElement value)
            => Load().TryGetValue(key, out value) && value.ValueKind == JsonValueKind.Number;

        public static void SetInt(string key, int value) => Put(key, value);
        public static void SetFloat(string key, float value) => Put(key, value);
        public static int GetInt(string key, int defaultValue = 0) => TryGetNumber(key, out var v) ? (int)v.GetDouble() : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => TryGetNumber(key, out var v) ? v.GetSingle() : defaultValue;
        public static bool HasKey(string key) => Load().ContainsKey(key);
        public static void Save() { }
    }

    /// <summary>JSON of an object's public and [SerializeField] fields, as Unity's serializer sees them.</summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        static IEnumerable<FieldInfo> Fields(Type t) => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => !f.IsNotSerialized && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null));

        public static string ToJson(object obj)
        {
            var node = new JsonObject();
            foreach (FieldInfo f in Fields(obj.GetType()))
                node[f.Name] = JsonSerializer.SerializeToNode(f.GetValue(obj), f.FieldType, options);
            return node.ToJsonString();
        }

        /// <summary>Fills a new object without calling a constructor, so a class needs none without parameters.</summary>
        public static T FromJson<T>(string json)
        {
            object obj = RuntimeHelpers.GetUninitializedObject(typeof(T));
            var node = JsonNode.Parse(json).AsObject();
            foreach (FieldInfo f in Fields(typeof(T)))
                if (node.TryGetPropertyValue(f.Name, out JsonNode value))
                    f.SetValue(obj, value?.Deserialize(f.FieldType, options));
            return (T)obj;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
    }

    public static class Cursor
    {
        public static CursorLockMode lockState;
        public static bool visible = true;
    }

    /// <summary>Editor drawing helpers: nothing is drawn.</summary>
    public static class Gizmos
    {
        public static Color color;
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }

    public class Animator : Behaviour
    {
        static readonly Dictionary<int, string> hashes = new Dictionary<int, string>();
        [NonSerialized] readonly Dictionary<string, int> triggers = new Dictionary<string, int>();
        [NonSerialized] readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1;
        /// <summary>The state last given to Play (the stand-in's record).</summary>
        public string LastPlayed { get; private set; }

        public static int StringToHash(string name)
        {
            int h = 0;
            foreach (char c in name) h = unchecked(h * 31 + c);
            hashes[h] = name;
            return h;
        }
        static string Name(int hash) => hashes.TryGetValue(hash, out string n) ? n : hash.ToString();

        public void SetTrigger(string name) => triggers[name] = TriggerCount(name) + 1;
        public void SetTrigger(int hash) => SetTrigger(Name(hash));
        /// <summary>How often a trigger was set (the stand-in's record).</summary>
        public int TriggerCount(string name) => triggers.TryGetValue(name, out int n) ? n : 0;

        public void SetBool(string name, bool value) => parameters[name] = value;
        public void SetBool(int hash, bool value) => SetBool(Name(hash), value);
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && v is bool b && b;
        public bool GetBool(int hash) => GetBool(Name(hash));
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) && v is int i ? i : 0;
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => parameters.TryGetValue(name, out object v) && v is float f ? f : 0;
        public void Play(string stateName) => LastPlayed = stateName;
    }

    public struct AnimatorStateInfo { }

    /// <summary>A script on an animator state; the animator calls these while the state plays.</summary>
    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    public class AudioClip : Object { }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }
        /// <summary>How often Play was called, and the last clip given to PlayOneShot (the stand-in's record).</summary>
        public int PlayCount { get; private set; }
        public AudioClip LastOneShot { get; private set; }
        public void Play() { isPlaying = true; PlayCount++; }
        public void Stop() => isPlaying = false;
        public void PlayOneShot(AudioClip oneShot) => LastOneShot = oneShot;
        public void PlayOneShot(AudioClip oneShot, float volumeScale) => LastOneShot = oneShot;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        [SerializeField] float sizeMultiplier = 1;
        [SerializeField] MinMaxGradient lifetimeColor;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        /// <summary>Module views write through to their system, even from a local copy.</summary>
        public MainModule main => new MainModule(this);
        public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule(this);

        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem s) { system = s; }
            public float startSizeMultiplier { get => system.sizeMultiplier; set => system.sizeMultiplier = value; }
        }

        public struct ColorOverLifetimeModule
        {
            readonly ParticleSystem system;
            internal ColorOverLifetimeModule(ParticleSystem s) { system = s; }
            public MinMaxGradient color { get => system.lifetimeColor; set => system.lifetimeColor = value; }
        }

        public struct MinMaxGradient
        {
            public Gradient gradient;
            public static implicit operator MinMaxGradient(Gradient g) => new MinMaxGradient { gradient = g };
        }
    }

    public class Renderer : Behaviour { }

    public class SpriteRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        [NonSerialized] readonly Dictionary<int, Vector3> points = new Dictionary<int, Vector3>();
        public void SetPosition(int index, Vector3 position) => points[index] = position;
        public Vector3 GetPosition(int index) => points.TryGetValue(index, out Vector3 p) ? p : Vector3.zero;
    }

    public class AsyncOperation
    {
        internal int sceneIndex;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }
}
