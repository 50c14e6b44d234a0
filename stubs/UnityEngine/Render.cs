// Stand-in for UnityEngine rendering, audio, animation, particles, meshes and input: fields that keep what was set; nothing is drawn or played.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Depth = 3, Nothing = 4 }
    [Flags] public enum DepthTextureMode { None = 0 }
    public enum FilterMode { Bilinear = 1 }
    public enum TextureWrapMode { Clamp = 1 }
    public enum RenderTextureFormat { ARGB32 = 0 }
    public enum WrapMode { Loop = 2 }
    public enum SkinQuality { }
    public enum TouchPhase { Began, Moved, Ended = 3 }
    public enum KeyCode { Escape = 27 }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
    }
    public struct Matrix4x4 { public float m00, m01, m02, m03, m10, m11, m12, m13, m20, m21, m22, m23, m30, m31, m32, m33; }
    public struct BoneWeight { public int boneIndex0, boneIndex1, boneIndex2, boneIndex3; public float weight0, weight1, weight2, weight3; }
    public struct Plane { public Vector3 normal; public float distance; }
    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }
    public struct LayerMask
    {
        static readonly List<string> s_layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
        // Names the project's layer setup would hold get the next free user layer (8..31).
        public static int NameToLayer(string layerName)
        {
            int i = s_layers.IndexOf(layerName);
            if (i < 0 && s_layers.Count < 32 && layerName != "") { s_layers.Add(layerName); i = s_layers.Count - 1; }
            return i;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Unity's Shader.Find gives null for an unknown name, but this stub always returns a new
        /// Shader, and isSupported is always true.
        /// </summary>
        public static Shader Find(string name) => new Shader { name = name };
        public bool isSupported => true;
    }
    public class Texture : Object
    {
        public int width, height;
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
        internal Texture2D() { }
        /// <summary>
        /// LoadImage here decodes nothing and leaves width and height as they were, answering true
        /// for any non-empty data, while Unity decodes PNG or JPG data and resizes the texture.
        /// </summary>
        public bool LoadImage(byte[] data) => data != null && data.Length > 0;
    }
    public class Cubemap : Texture { }
    public class RenderTexture : Texture
    {
        public bool isPowerOfTwo, useMipMap;
        /// <summary>
        /// The depth and format arguments are ignored here, and Create always answers true.
        /// </summary>
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) { this.width = width; this.height = height; }
        public bool Create() => true;
    }
    public class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        public Shader shader;
        public int renderQueue;
        public Material(Shader shader) { this.shader = shader; }
        internal Material() { }
        public Color color { get => m_props.TryGetValue("_Color", out object c) ? (Color)c : Color.white; set => m_props["_Color"] = value; }
        public Texture mainTexture { get => m_props.TryGetValue("_MainTex", out object t) ? (Texture)t : null; set => m_props["_MainTex"] = value; }
        public void SetColor(string name, Color value) => m_props[name] = value;
        public void SetFloat(string name, float value) => m_props[name] = value;
        public void SetTexture(string name, Texture value) => m_props[name] = value;
    }
    public static class Graphics
    {
        /// <summary>
        /// Blit does nothing in this stub, so dest keeps its contents, while Unity renders source
        /// through the material into dest.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { }
    }
    public static class RenderSettings { public static Color fogColor; }

    public class Camera : Behaviour
    {
        public Color backgroundColor;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public float depth, fieldOfView = 60f;
        public DepthTextureMode depthTextureMode;
        public RenderTexture targetTexture;
        public int pixelWidth => targetTexture ? targetTexture.width : Screen.width;
        public int pixelHeight => targetTexture ? targetTexture.height : Screen.height;
        // Perspective projection: screen pixels at distance z in front of the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = 2f * p.z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f), w = h * pixelWidth / pixelHeight;
            return transform.position + transform.rotation * new Vector3((p.x / pixelWidth - 0.5f) * w, (p.y / pixelHeight - 0.5f) * h, p.z);
        }
        public Ray ScreenPointToRay(Vector3 p) => new Ray(transform.position, ScreenToWorldPoint(new Vector3(p.x, p.y, 1f)) - transform.position);
        public static Camera main =>
            Engine.objects.Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);
    }
    public class Light : Behaviour { public Color color = Color.white; public float intensity = 1f; }

    public class Renderer : Component
    {
        public Material material = new Material(), sharedMaterial;
    }
    public class SkinnedMeshRenderer : Renderer
    {
        public Transform[] bones = new Transform[0];
        public Transform rootBone;
        public Bounds bounds, localBounds;
        public SkinQuality quality;
        public Mesh sharedMesh;
        public bool updateWhenOffscreen;
    }
    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0], normals = new Vector3[0];
        public Vector4[] tangents = new Vector4[0];
        public Vector2[] uv = new Vector2[0], uv2 = new Vector2[0];
        public int[] triangles = new int[0];
        public BoneWeight[] boneWeights = new BoneWeight[0];
        public Matrix4x4[] bindposes = new Matrix4x4[0];
        public Bounds bounds;
        public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; tangents = new Vector4[0]; uv = new Vector2[0]; uv2 = new Vector2[0]; triangles = new int[0]; }
        /// <summary>
        /// RecalculateNormals leaves normals untouched here, while Unity computes them from the
        /// vertices and triangles.
        /// </summary>
        public void RecalculateNormals() { }
        public void RecalculateBounds()
        {
            if (vertices.Length == 0) { bounds = new Bounds(); return; }
            Vector3 min = vertices[0], max = vertices[0];
            foreach (Vector3 v in vertices)
            {
                min = new Vector3(Math.Min(min.x, v.x), Math.Min(min.y, v.y), Math.Min(min.z, v.z));
                max = new Vector3(Math.Max(max.x, v.x), Math.Max(max.y, v.y), Math.Max(max.z, v.z));
            }
            bounds = new Bounds((min + max) / 2f, max - min);
        }
    }
    public class MeshFilter : Component { public Mesh mesh = new Mesh(); }

    public class Collider : Component { public bool enabled = true; }
    public class BoxCollider : Collider { public Vector3 size = Vector3.one; }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
        public void Play() { }
        public void Stop() { }
    }

    public class AudioClip : Object { }
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop, playOnAwake = true;
        public int priority = 128;
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying stays true after Play until Stop is called, even after a non-looping clip
        /// would have ended, while Unity clears it when playback finishes.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        /// <summary>The clip PlayOneShot played last: what the stand-in's listener heard.</summary>
        public AudioClip lastOneShot { get; private set; }
        public void PlayOneShot(AudioClip clip) => lastOneShot = clip;
    }

    public class AnimationCurve
    {
        readonly List<(float time, float value)> m_keys = new List<(float, float)>();
        /// <summary>
        /// Keys stay in insertion order and the returned index is that position, while Unity keeps
        /// keys sorted by time and returns the sorted index.
        /// </summary>
        public int AddKey(float time, float value) { m_keys.Add((time, value)); return m_keys.Count - 1; }
    }
    public class AnimationClip : Object
    {
        public float length;
        /// <summary>
        /// SetCurve stores nothing here, unlike Unity, which adds the curve to the clip.
        /// </summary>
        public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) { }
    }
    public class AnimationState
    {
        public string name;
        public AnimationClip clip;
        public float speed = 1f;
        public WrapMode wrapMode;
        public float length => clip ? clip.length : 0f;
    }
    public class Animation : Behaviour
    {
        readonly List<AnimationState> m_states = new List<AnimationState>();
        // Its clips by name, kept as Unity serializes them, so that a copy has them too: a prefab's
        // (`Animation.m_Animations=Open,Close`) and those added at run time.
        [SerializeField] AnimationClip[] m_Animations = new AnimationClip[0];
        string m_playing;
        float m_end;
        public AnimationClip clip;
        public bool playAutomatically = true;
        public WrapMode wrapMode;
        void Awake() { foreach (AnimationClip c in m_Animations) if (this[c.name] == null) m_states.Add(new AnimationState { name = c.name, clip = c }); }
        public AnimationState this[string name] => m_states.Find(s => s.name == name);
        // A non-looping clip stops playing once its length has passed on the stand-in clock.
        public bool isPlaying => m_playing != null && (Time.time < m_end || (this[m_playing]?.wrapMode ?? wrapMode) == WrapMode.Loop);
        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            if (clip.name != newName) clip = new AnimationClip { name = newName, length = clip.length };
            m_Animations = m_Animations.Append(clip).ToArray();
            m_states.Add(new AnimationState { name = newName, clip = clip });
        }
        public void RemoveClip(string clipName)
        {
            m_states.RemoveAll(s => s.name == clipName);
            m_Animations = m_Animations.Where(c => c.name != clipName).ToArray();
        }
        public AnimationClip GetClip(string name) => this[name]?.clip;
        public bool Play() => Play(clip ? clip.name : null);
        public bool Play(string animation)
        {
            AnimationState s = animation == null ? null : this[animation];
            AnimationClip c = s != null ? s.clip : clip && clip.name == animation ? clip : null;
            m_playing = c ? animation : null;
            m_end = Time.time + (c ? c.length / (s?.speed ?? 1f) : 0f);
            return m_playing != null;
        }
        /// <summary>
        /// CrossFade switches at once with no blending, while Unity fades the new animation in over
        /// time.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);
        public void Stop(string name) { if (m_playing == name) m_playing = null; }
    }

    public class Ping
    {
        readonly int m_frame = Time.frameCount;
        public Ping(string address) { }
        // No network: the ping ends on the next frame without a reply.
        public bool isDone => Time.frameCount > m_frame;
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }
    public static class Input
    {
        public static Touch[] touches { get; set; } = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        // The key pressed this frame, set by the start program or a test.
        public static KeyCode? keyDown { get; set; }
        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    public sealed class GUILayoutOption { }
    public class GUIStyle { public int fontSize; }
    public class GUISkin { public GUIStyle button = new GUIStyle(); }
    public static class GUI
    {
        public static GUISkin skin { get; } = new GUISkin();
        /// <summary>
        /// Button always answers false, as if never clicked, and draws nothing.
        /// </summary>
        public static bool Button(Rect position, string text) => false;
    }
    public static class GUILayout
    {
        public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
        public static void EndScrollView() { }
        public static void Label(string text, params GUILayoutOption[] options) { }
    }
}
