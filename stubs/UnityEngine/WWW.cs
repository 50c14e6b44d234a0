// Stand-in for UnityEngine.WWW / WWWForm / AssetBundle: reads files and serves http(s) URLs from a local web-root folder; never opens a connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class WWWForm
    {
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
        public Dictionary<string, string> headers { get; } = new Dictionary<string, string>();
        public void AddField(string fieldName, string value) => fields[fieldName] = value;
    }

    public class AssetBundle : Object
    {
        public Object mainAsset { get; internal set; }
        public Object LoadAsset(string name, Type type) => Resources.Placeholder(type, name);
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public class WWW : IDisposable
    {
        /// <summary>Folder that stands for the web: http(s)://host/path is read from webRoot/host/path.</summary>
        public static string webRoot = Path.Combine(AppContext.BaseDirectory, "webroot");
        readonly int m_frame = Time.frameCount;
        readonly byte[] m_bytes;
        public string error { get; }

        public WWW(string url) : this(url, null) { }
        /// <summary>
        /// The form is ignored: a request with a form reads the same file as one without, while
        /// Unity sends a POST.
        /// </summary>
        public WWW(string url, WWWForm form)
        {
            string path;
            if (url.StartsWith("http://") || url.StartsWith("https://"))
            {
                var uri = new Uri(url);
                path = Path.Combine(webRoot, uri.Host, Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/'));
            }
            else path = url.StartsWith("file://") ? url.Substring(7) : url;
            if (File.Exists(path)) m_bytes = File.ReadAllBytes(path);
            else error = url.StartsWith("http") ? "404 Not Found" : "Couldn't open file " + path;
        }
        /// <summary>
        /// The version is ignored and nothing is cached, so each call reads the file anew.
        /// </summary>
        public static WWW LoadFromCacheOrDownload(string url, int version) => new WWW(url);

        // The request completes on the frame after it was made.
        public bool isDone => Time.frameCount > m_frame;
        public float progress => isDone ? 1f : 0f;
        public byte[] bytes => m_bytes ?? new byte[0];
        public string text => Encoding.UTF8.GetString(bytes).TrimStart('\uFEFF');
        public AssetBundle assetBundle => m_bytes == null ? null : new AssetBundle { mainAsset = new TextAsset(m_bytes) };
        public void Dispose() { }
    }
}
