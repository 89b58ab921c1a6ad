// Stand-in for the Unity engine: Debug, Application, PlayerPrefs (a file in persistentDataPath),
// Resources, Input fed by the host, and the plain asset and component holders (sprites,
// textures, text assets, audio, animators, renderers, materials).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        static void Write(string message, LogType type)
        {
            Console.Error.WriteLine(type == LogType.Log ? message : type + ": " + message);
            Application.Report(message, type);
        }
        public static void Log(object message) { Write(message?.ToString() ?? "Null", LogType.Log); }
        public static void LogError(object message) { Write(message?.ToString() ?? "Null", LogType.Error); }
        public static void LogException(Exception exception) { Write(exception.ToString(), LogType.Exception); }
    }

    public enum SystemLanguage { English, Spanish, Unknown }

    public static class Application
    {
        /// <summary>
        /// dataPath and persistentDataPath can be set by the host here, while in Unity they are
        /// read-only and come from the player.
        /// </summary>
        public static string dataPath { get; set; } = "Assets";
        public static string persistentDataPath { get; set; } = ".";
        /// <summary>Every address OpenURL was asked to open (no browser here).</summary>
        public static readonly List<string> openedURLs = new List<string>();
        public static event Action<string, string, LogType> logMessageReceived;
        public static event Action quitting;
        internal static void Report(string message, LogType type) { logMessageReceived?.Invoke(message, "", type); }

        public static SystemLanguage systemLanguage
        {
            get
            {
                // Only Spanish or English comes out here, chosen by a LANG or LANGUAGE value that
                // starts with es; Unity reads the device's language and has many more values.
                foreach (string variable in new[] { "LANG", "LANGUAGE" })
                    if ((Environment.GetEnvironmentVariable(variable) ?? "").StartsWith("es")) return SystemLanguage.Spanish;
                return SystemLanguage.English;
            }
        }
        /// <summary>
        /// Only raises quitting and the process goes on running, while a Unity player closes.
        /// </summary>
        public static void Quit() { quitting?.Invoke(); }
        public static void OpenURL(string url) { openedURLs.Add(url); Console.WriteLine("[OpenURL] " + url); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string loadedFrom;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null && loadedFrom == FilePath) return values;
                values = new Dictionary<string, object>();
                loadedFrom = FilePath;
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        string[] p = line.Split('\t');
                        if (p.Length != 3) continue;
                        string key = Uri.UnescapeDataString(p[1]), v = Uri.UnescapeDataString(p[2]);
                        var ci = System.Globalization.CultureInfo.InvariantCulture;
                        values[key] = p[0] == "i" ? int.Parse(v, ci) : p[0] == "f" ? (object)float.Parse(v, ci) : v;
                    }
                return values;
            }
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllLines(FilePath, Values.Select(kv =>
                (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Uri.EscapeDataString(kv.Key) + "\t" +
                Uri.EscapeDataString(Convert.ToString(kv.Value, System.Globalization.CultureInfo.InvariantCulture))));
        }
        /// <summary>
        /// Every Set writes the whole file at once, whereas Unity keeps changes in memory until
        /// Save or a normal quit.
        /// </summary>
        static void Set(string key, object value) { Values[key] = value; Save(); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key, int defaultValue = 0) { return Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { return Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> registered = new Dictionary<string, Object>();
        static readonly Dictionary<string, Object[]> loaded = new Dictionary<string, Object[]>();

        /// <summary>The host hands a prefab out under a path, as Unity's Resources folder would.</summary>
        public static void Register(string path, Object asset) { registered[path] = asset; }
        public static Object Load(string path) { return registered.TryGetValue(path, out Object o) ? o : null; }
        public static T Load<T>(string path) where T : Object { return Load(path) as T; }

        /// <summary>One blank asset for each placeholder file under Assets/Resources/path, in name order.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string key = typeof(T).Name + ":" + path;
            if (!loaded.TryGetValue(key, out Object[] assets))
            {
                string dir = Path.Combine(Application.dataPath, "Resources", path);
                string[] files = Directory.Exists(dir)
                    ? Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta")).OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal).ToArray()
                    : new string[0];
                assets = files.Select(f =>
                {
                    string name = Path.GetFileNameWithoutExtension(f);
                    // Any T other than Sprite or TextAsset gets a Texture2D, which the OfType
                    // filter keeps only when T is Texture2D, Texture or Object, so
                    // LoadAll<AudioClip>, for example, returns an empty array here, unlike Unity.
                    Object a = typeof(T) == typeof(Sprite) ? new Sprite { name = name } : typeof(T) == typeof(TextAsset)
                        ? new TextAsset(File.ReadAllText(f)) { name = name } : (Object)new Texture2D { name = name };
                    return a;
                }).ToArray();
                loaded[key] = assets;
            }
            return assets.OfType<T>().ToArray();
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { None, Escape, Space, Return, Backspace }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly List<Touch> fingers = new List<Touch>();
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        /// <summary>The host puts a finger down at a screen point, or moves one that is down.</summary>
        public static void SetTouch(int fingerId, Vector2 position)
        {
            int i = fingers.FindIndex(t => t.fingerId == fingerId);
            if (i < 0) { fingers.Add(new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Began }); return; }
            Touch t = fingers[i];
            t.deltaPosition = position - t.position;
            if (t.phase != TouchPhase.Began) t.phase = t.deltaPosition.sqrMagnitude > 0 ? TouchPhase.Moved : TouchPhase.Stationary;
            t.position = position;
            fingers[i] = t;
        }
        /// <summary>The host lifts a finger: it shows as Ended for one frame.</summary>
        public static void ReleaseTouch(int fingerId)
        {
            int i = fingers.FindIndex(t => t.fingerId == fingerId);
            if (i < 0) return;
            Touch t = fingers[i]; t.phase = TouchPhase.Ended; fingers[i] = t;
        }
        /// <summary>The host presses a key: GetKeyDown answers true for the next frame.</summary>
        public static void PressKey(KeyCode key) { keysDown.Add(key); }

        internal static void EndFrame()
        {
            fingers.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < fingers.Count; i++)
            {
                Touch t = fingers[i];
                t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; fingers[i] = t;
            }
            keysDown.Clear();
        }

        public static int touchCount { get { return fingers.Count; } }
        public static Touch[] touches { get { return fingers.ToArray(); } }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
    }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class TextAsset : Object
    {
        readonly string _text;
        public TextAsset() : this("") { }
        public TextAsset(string text) { _text = text; }
        public string text { get { return _text; } }
        public override string ToString() { return _text; }
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;
        public Vector2 mainTextureOffset;
        public Vector2 mainTextureScale = new Vector2(1, 1);
        public Material() { }
        public Material(Material source)
        {
            name = source.name; color = source.color; mainTexture = source.mainTexture;
            mainTextureOffset = source.mainTextureOffset; mainTextureScale = source.mainTextureScale;
        }
        /// <summary>
        /// propertyName is ignored, so any name moves mainTextureOffset, whereas Unity sets the
        /// offset of the named texture property.
        /// </summary>
        public void SetTextureOffset(string propertyName, Vector2 offset) { mainTextureOffset = offset; }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial = new Material();
        [NonSerialized] bool instanced;
        /// <summary>As in Unity, the first read gives this renderer its own copy of the shared material.</summary>
        public Material material
        {
            get { if (!instanced) { sharedMaterial = new Material(sharedMaterial); instanced = true; } return sharedMaterial; }
            set { sharedMaterial = value; instanced = true; }
        }
    }
    public class MeshRenderer : Renderer { }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class AudioClip : Object
    {
        /// <summary>
        /// Only the name is kept, and length, channels, frequency and stream are ignored, while
        /// Unity builds a clip of that size.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name };
        }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        /// <summary>Every clip this source was asked to play, in order (no sound is made).</summary>
        [NonSerialized] public List<AudioClip> played = new List<AudioClip>();
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true until Stop, since no clip ever ends here; in Unity it turns false
        /// when a non-looping clip finishes.
        /// </summary>
        public void Play() { if (clip != null) { played.Add(clip); isPlaying = true; } }
        public void PlayOneShot(AudioClip c) { if (c != null) played.Add(c); }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        [NonSerialized] public Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed = 1f;
        /// <summary>The last state Play was asked for.</summary>
        public string playing { get; private set; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public void SetFloat(string name, float value) { parameters[name] = value; }
        public void SetInteger(string name, int value) { parameters[name] = value; }
        /// <summary>
        /// The trigger stays set until ResetTrigger, whereas in Unity a transition that uses it
        /// also clears it.
        /// </summary>
        public void SetTrigger(string name) { parameters[name] = true; }
        public void ResetTrigger(string name) { parameters[name] = false; }
        public float GetFloat(string name) { return parameters.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void Play(string stateName) { playing = stateName; }
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Always answers true and never finishes, whereas Unity's Animation.Play returns false
        /// when there is no clip to play and stops when the clip ends.
        /// </summary>
        public bool Play() { isPlaying = true; return true; }
        public void Stop() { isPlaying = false; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
