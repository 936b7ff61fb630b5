// Stand-in for the Unity engine's assets: Resources reads the Resources folder beside the running
// program, as Unity reads the project's Resources folder into the build.
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public readonly byte[] bytes;

        public TextAsset(string text) : this(Encoding.UTF8.GetBytes(text)) { }
        internal TextAsset(byte[] bytes) { this.bytes = bytes; }

        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    public static class Resources
    {
        internal static readonly string s_folder = Path.Combine(AppContext.BaseDirectory, "Resources");

        /// <summary>
        /// Loads Resources/&lt;path&gt;.bytes as a TextAsset; null when the file is absent.
        /// </summary>
        public static Object Load(string path, Type type)
        {
            string file = Path.Combine(s_folder, path + ".bytes");
            return File.Exists(file) ? new TextAsset(File.ReadAllBytes(file)) : null;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// The shader whose `Shader "name"` line stands in a .shader file under Resources, else null.
        /// </summary>
        public static Shader Find(string name)
        {
            string line = string.Format("Shader \"{0}\"", name);
            bool found = Directory.Exists(Resources.s_folder) && Directory.EnumerateFiles(Resources.s_folder, "*.shader", SearchOption.AllDirectories)
                .Any(f => File.ReadLines(f).Any(l => l.Trim().StartsWith(line)));
            return found ? new Shader { name = name } : null;
        }
    }

    public class Material : Object
    {
        public readonly Shader shader;
        public Texture mainTexture;

        public Material(Shader shader) { this.shader = shader; }
    }

    public class Texture : Object
    {
        public readonly int width;
        public readonly int height;

        protected Texture(int width, int height) { this.width = width; this.height = height; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) : base(width, height) { }
    }

    public static class Debug
    {
        public static void LogWarning(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }

    /// <summary>
    /// There is no Android player here: every use throws.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        protected AndroidJavaObject()
        {
            throw new NotSupportedException("There is no Android player here");
        }

        public T GetStatic<T>(string fieldName) { throw new NotSupportedException(); }
        public T Call<T>(string methodName, params object[] args) { throw new NotSupportedException(); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
    }
}
