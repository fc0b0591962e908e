// Stand-in for the Unity engine (a host program, not rebuilt here): math types, logging, the
// application, resources, sound, animation and scenes, with only the members the scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            // Prints to standard output; Unity writes to its console and log file instead.
            Console.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator *(float d, Vector2 v)
        {
            return new Vector2(d * v.x, d * v.y);
        }

        public static bool operator ==(Vector2 a, Vector2 b)
        {
            // Exact comparison; Unity's Vector2 == treats vectors within a small distance of each
            // other as equal.
            return a.x == b.x && a.y == b.y;
        }

        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Vector2 v && this == v;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y);
        }

        public override string ToString()
        {
            return $"({x}, {y})";
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public override string ToString()
        {
            return $"({x}, {y}, {z})";
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color32(Color c)
        {
            return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }

        private static byte ToByte(float f)
        {
            return (byte)Math.Round(Math.Clamp(f, 0f, 1f) * 255f);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName, int order = 0)
        {
        }
    }

    /// <summary>
    /// Only seven languages plus Unknown, numbered from 0 here; Unity's enum lists many more
    /// languages, with other numbers.
    /// </summary>
    public enum SystemLanguage
    {
        Chinese,
        English,
        French,
        German,
        Japanese,
        Korean,
        Spanish,
        Unknown
    }

    public static class Application
    {
        private static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
        {
            { "zh", SystemLanguage.Chinese }, { "en", SystemLanguage.English }, { "fr", SystemLanguage.French },
            { "de", SystemLanguage.German }, { "ja", SystemLanguage.Japanese }, { "ko", SystemLanguage.Korean },
            { "es", SystemLanguage.Spanish }
        };

        /// <summary>The device language, read from the first two letters of LANG.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                var lang = Environment.GetEnvironmentVariable("LANG") ?? string.Empty;
                return lang.Length >= 2 && languages.TryGetValue(lang.Substring(0, 2).ToLowerInvariant(), out var language)
                    ? language : SystemLanguage.Unknown;
            }
        }

        /// <summary>A per-user folder, as the player keeps it on Linux.</summary>
        public static string persistentDataPath
        {
            get
            {
                var config = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify);
                // Built the same way on every system, with fixed company and product folders;
                // Unity uses other paths on Windows and macOS and takes these names from the
                // project.
                return Path.Combine(config, "unity3d", "DefaultCompany", "evlera");
            }
        }
    }

    public class ScriptableObject : Object
    {
    }

    public class Sprite : Object
    {
        internal Vector2 size;
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        private static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// Looks in every Resources folder under Assets/ of the current directory; a .png gives a
        /// Sprite, a sound file an AudioClip, a .json a ScriptableObject; nothing found gives null.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (!Directory.Exists("Assets")) return null;
            // Any other type gets no extensions and so loads as null, where Unity can load any
            // asset type.
            var extensions = typeof(T) == typeof(Sprite) ? new[] { ".png" }
                : typeof(T) == typeof(AudioClip) ? new[] { ".wav", ".ogg", ".mp3" }
                : typeof(ScriptableObject).IsAssignableFrom(typeof(T)) ? new[] { ".json" } : new string[0];
            var file = Directory.EnumerateDirectories("Assets", "Resources", SearchOption.AllDirectories)
                .SelectMany(dir => extensions.Select(ext => Path.Combine(dir, path + ext)))
                .FirstOrDefault(File.Exists);
            if (file == null) return null;
            Object asset;
            if (typeof(T) == typeof(Sprite))
            {
                var header = new byte[24];
                using (var stream = File.OpenRead(file)) stream.ReadExactly(header);
                // Only the width and height in the PNG header are read; no pixels are decoded.
                asset = new Sprite { size = new Vector2(BigEndian(header, 16), BigEndian(header, 20)) };
            }
            else if (typeof(T) == typeof(AudioClip)) asset = new AudioClip();
            else asset = (Object)JsonSerializer.Deserialize(File.ReadAllText(file), typeof(T), json);
            asset.name = Path.GetFileNameWithoutExtension(file);
            return (T)asset;
        }

        private static int BigEndian(byte[] bytes, int at)
        {
            return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
        }
    }

    public class AudioSource : Behaviour
    {
        private bool playing;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;

        public bool isPlaying
        {
            // Nothing is played, so this stays true until Stop; in Unity it turns false once the
            // clip ends.
            get { return playing && clip != null; }
        }

        public void Play()
        {
            playing = true;
        }

        public void Stop()
        {
            playing = false;
        }
    }

    public class Animator : Behaviour
    {
        internal string state;

        public void Play(string stateName)
        {
            // Only records the state name; no animation runs.
            state = stateName;
        }
    }
}

namespace UnityEngine.Scripting
{
    public class PreserveAttribute : Attribute
    {
    }
}

namespace UnityEngine.SceneManagement
{
    using System.Collections.Generic;

    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    /// <summary>Keeps the names of the loaded scenes; a scene counts from its load call on.</summary>
    public static class SceneManager
    {
        private static readonly List<string> loaded = new List<string>();

        public static void LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single) loaded.Clear();
            // Only the name is kept, at once, and nothing is loaded; Unity loads over later frames
            // and returns an AsyncOperation.
            loaded.Add(sceneName);
        }

        public static void UnloadSceneAsync(string sceneName)
        {
            loaded.Remove(sceneName);
        }

        public static Scene GetSceneByName(string name)
        {
            return new Scene { name = loaded.Contains(name) ? name : null };
        }
    }
}
