// Stand-in for the Unity player loop: keeps the live objects, delivers script messages by reflection,
// runs frames (Start, Update, coroutines, LateUpdate, pending Destroy) on the stand-in clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Frame state lives in static lists of objects, coroutines and pending destroys. Object,
    /// GameObject and MonoBehaviour add to these lists, and RunFrame processes them in a fixed
    /// order. Script messages are looked up by reflection once per type and name, and the result is
    /// cached, including a miss. Instantiate copies a tree through a map from each source object to
    /// its copy, so references inside the tree end up pointing at the copies.
    /// </summary>
    public sealed class WaitForSeconds { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public class WaitUntil { internal readonly Func<bool> predicate; public WaitUntil(Func<bool> predicate) { this.predicate = predicate; } }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object wait;
        internal float due;
        internal int lastFrame = -1;
        internal bool done;

        bool Ready() => wait switch
        {
            WaitForSeconds _ => Time.time >= due,
            WaitUntil w => w.predicate(),
            WWW w => w.isDone,
            Coroutine c => c.done,
            _ => true,
        };

        // Runs the routine up to its next wait; returns true when it has finished.
        internal bool Step()
        {
            lastFrame = Time.frameCount;
            while (stack.Count > 0)
            {
                if (!Ready()) return false;
                wait = null;
                IEnumerator e = stack.Peek();
                if (!e.MoveNext()) { stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                wait = y;
                if (y is WaitForSeconds s) due = Time.time + s.seconds;
                return false;
            }
            return done = true;
        }
    }

    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<(Object obj, float due)> pendingDestroy = new List<(Object, float)>();
        internal static string pendingLevel;
        static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Runs one frame of dt seconds: Start (once), Update, coroutine steps, LateUpdate, pending destroys,
        /// a requested level load or quit. Returns false on the frame the application quits.</summary>
        public static bool RunFrame(float dt = 1f / 30f)
        {
            Time.Advance(dt);
            var live = Behaviours();
            foreach (MonoBehaviour b in live)
                if (!b.started && Alive(b))
                {
                    b.started = true;
                    if (Send(b, "Start") is IEnumerator e) b.StartCoroutine(e);
                }
            foreach (MonoBehaviour b in live) if (b.started && Alive(b)) Send(b, "Update");
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.lastFrame == Time.frameCount || !coroutines.Contains(c)) continue;
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
                if (Run(c)) coroutines.Remove(c);
            }
            foreach (MonoBehaviour b in live) if (b.started && Alive(b)) Send(b, "LateUpdate");
            foreach (var p in pendingDestroy.ToArray())
                if (p.due <= Time.time) { pendingDestroy.Remove(p); DestroyNow(p.obj); }
            // A level load here only records the new name and destroys the root objects that are
            // not kept. No objects of the new scene are created, unlike Unity, which loads the
            // scene's contents.
            if (pendingLevel != null)
            {
                Application.loadedLevelName = pendingLevel;
                pendingLevel = null;
                foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
            }
            if (!Application.quitRequested) return true;
            Application.quitRequested = false;
            SendAll("OnApplicationPause", true);
            SendAll("OnApplicationQuit");
            foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) DestroyNow(go);
            return false;
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        static bool Alive(MonoBehaviour b) => b && b.enabled && b.awoken && b.gameObject.activeInHierarchy;

        static bool Run(Coroutine c)
        {
            try { return c.Step(); }
            catch (Exception ex) { Debug.LogException(ex); return true; }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            if (!Run(c)) coroutines.Add(c);
            return c;
        }

        /// <summary>Calls the script message `name` (any visibility, declared anywhere up to MonoBehaviour); returns its result.</summary>
        internal static object Send(Component target, string name, params object[] args)
        {
            Type type = target.GetType();
            if (!s_methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                         .FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= args.Length);
                s_methods[(type, name)] = m;
            }
            if (m == null) return null;
            try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException); return null; }
        }

        internal static void SendAll(string name, params object[] args)
        {
            foreach (MonoBehaviour b in Behaviours()) if (Alive(b)) Send(b, name, args);
        }

        internal static void Wake(Component c)
        {
            if (c is not Behaviour b) return;
            if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
            if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        // Delivers Awake/OnEnable or OnDisable through a subtree whose active-in-hierarchy state flipped.
        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (nowActive) { Wake(c); continue; }
                if (c is Behaviour b && b.awoken && b.enabled) Send(b, "OnDisable");
                coroutines.RemoveAll(k => k.owner == c);
            }
            foreach (Transform t in go.transform)
                if (t.gameObject.activeSelf) ActivationChanged(t.gameObject, nowActive);
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go)
            {
                foreach (Transform t in go.transform) DestroyNow(t.gameObject);
                foreach (Component c in go.components.ToArray()) if (c is not Transform) DestroyNow(c);
                go.transform.parent?.children.Remove(go.transform);
                go.transform.destroyed = true;
                objects.Remove(go);
            }
            else if (obj is Transform tr) { DestroyNow(tr.gameObject); return; }
            else if (obj is Component comp)
            {
                if (comp is Behaviour b && b.awoken)
                {
                    if (b.enabled && comp.gameObject.activeInHierarchy) Send(b, "OnDisable");
                    Send(b, "OnDestroy");
                }
                coroutines.RemoveAll(k => k.owner == comp);
                comp.gameObject.components.Remove(comp);
            }
            obj.destroyed = true;
        }

        // Instantiate: copies a GameObject tree (with its components' serialized field values, references inside the tree remapped).
        internal static Object Clone(Object original, Transform parent)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null) return original.CloneMembers();
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(srcGo, parent, map);
            copy.name = srcGo.name + "(Clone)";
            foreach (var pair in map.ToArray())
                if (pair.Key is Component src && src is not Transform) CopyFields(src, (Component)pair.Value, map);
            if (copy.activeInHierarchy) ActivationChanged(copy, true);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name) { tag = src.tag, layer = src.layer };
            go.SetActiveSilently(src.activeSelf);
            Transform st = src.transform, t = go.transform;
            if (parent) { parent.children.Add(t); t.SetParentSilently(parent); }
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            map[src] = go; map[st] = t;
            foreach (Component c in src.components)
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_go = go;
                go.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in st) CopyTree(child.gameObject, t, map);
            return go;
        }

        static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
        {
            if (src is Behaviour sb) ((Behaviour)dst).enabled = sb.enabled;
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                CopySerialized(t, src, dst, map);
        }

        // The fields Unity serializes, and so copies: public or [SerializeField], of a type it serializes. The others
        // keep the value the copy's constructor gave them.
        static void CopySerialized(Type t, object src, object dst, Dictionary<Object, Object> map)
        {
            // Any struct passes the Serialized check here, while Unity serializes custom structs
            // only when they are marked [Serializable]. So a copy here can carry struct field
            // values that Unity would leave at their defaults.
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsNotSerialized && !f.IsInitOnly && Serialized(f.FieldType))
                    f.SetValue(dst, Remap(f.GetValue(src), map));
        }

        // Plain values, strings, enums, structs, engine objects, [Serializable] classes, and arrays or lists of those;
        // not delegates, dictionaries or other classes.
        static bool Serialized(Type t) =>
            t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
            || (t.IsArray ? Serialized(t.GetElementType())
                : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? Serialized(t.GetGenericArguments()[0])
                : t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t));

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            switch (v)
            {
                case Object o: return o && map.TryGetValue(o, out Object m) ? m : o;
                case Array a:
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(Remap(arr.GetValue(i), map), i);
                    return arr;
                case IList l when v.GetType().IsGenericType:
                    var list = (IList)Activator.CreateInstance(v.GetType());
                    foreach (object x in l) list.Add(Remap(x, map));
                    return list;
                case object c when c is not string && !c.GetType().IsValueType:
                    object copy = Activator.CreateInstance(c.GetType(), true);
                    for (Type t = c.GetType(); t != null; t = t.BaseType) CopySerialized(t, c, copy, map);
                    return copy;
                default: return v;
            }
        }
    }
}
