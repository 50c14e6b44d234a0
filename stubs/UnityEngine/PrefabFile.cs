// Stand-in for Unity's prefab assets: reads a `.prefab` file of game/Resources, one object a line, into an asset
// GameObject tree (outside the scene, nothing awake) that Instantiate copies.
//   Root: Comp Comp                      the root's name and its components
//   a/b: Comp Comp.field=value = m_x     an object's path under the root, its components, values only the
//                                         prefab sets, and after " = " the serialized fields that refer to it
// A field belongs to the nearest component on the object or above it that has it; it takes the object, or
// its component of the field's type; `m_arr[2]` fills an element of an array or list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    static class PrefabFile
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Dictionary<string, GameObject> s_loaded = new Dictionary<string, GameObject>();

        internal static GameObject Load(string file)
        {
            if (s_loaded.TryGetValue(file, out GameObject cached)) return cached;
            GameObject root = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] sides = line.Split(" = ", 2);
                int colon = sides[0].IndexOf(':');
                string path = (colon < 0 ? sides[0] : sides[0].Substring(0, colon)).Trim();
                GameObject go = root == null ? root = GameObject.Asset(path) : Child(root.transform, path);
                string[] parts = colon < 0 ? new string[0] : sides[0].Substring(colon + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries);
                foreach (string part in parts.Where(p => !p.Contains('='))) go.AddComponent(TypeNamed(part));
                foreach (string part in parts.Where(p => p.Contains('='))) SetValue(go, part);
                if (sides.Length > 1)
                    foreach (string field in sides[1].Split(' ', StringSplitOptions.RemoveEmptyEntries)) Bind(go, field, file);
            }
            return s_loaded[file] = root;
        }

        static GameObject Child(Transform t, string path)
        {
            foreach (string name in path.Split('/'))
            {
                Transform c = t.Find(name);
                if (c == null)
                {
                    c = GameObject.Asset(name).transform;
                    c.parent = t;
                }
                t = c;
            }
            return t.gameObject;
        }

        /// <summary>
        /// A component name that matches no loaded type throws here and stops the load. Unity
        /// instead loads a prefab whose script is missing, with a warning.
        /// </summary>
        static Type TypeNamed(string name) =>
            AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).FirstOrDefault(t => t != null)
            ?? throw new TypeLoadException("Prefab component not found: " + name);

        // `Comp.member=value`, or `GameObject.active=false` for an object the prefab holds hidden.
        static void SetValue(GameObject go, string part)
        {
            int dot = part.IndexOf('.'), eq = part.IndexOf('=');
            string comp = part.Substring(0, dot), member = part.Substring(dot + 1, eq - dot - 1), text = part.Substring(eq + 1);
            if (comp == "GameObject") { go.SetActiveSilently(bool.Parse(text)); return; }
            Component c = go.GetComponent(TypeNamed(comp));
            FieldInfo f = Field(c.GetType(), member);
            PropertyInfo p = f == null ? c.GetType().GetProperty(member, Members) : null;
            Type type = f?.FieldType ?? p?.PropertyType ?? throw new MissingMemberException(comp, member);
            object value = Parse(type, text);
            if (f != null) f.SetValue(c, value); else p.SetValue(c, value);
        }

        static object Parse(Type type, string text)
        {
            if (type.IsArray)
            {
                string[] items = text.Split(',');
                Array a = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) a.SetValue(Parse(type.GetElementType(), items[i]), i);
                return a;
            }
            if (type.IsEnum) return Enum.Parse(type, text);
            // A value of an Object type becomes a new instance that carries only the given name.
            // Unity differs here: a serialized reference points at the existing asset itself.
            if (typeof(Object).IsAssignableFrom(type))
            {
                var o = (Object)Activator.CreateInstance(type, true);
                o.name = text;
                return o;
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        static FieldInfo Field(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (f != null) return f;
            }
            return null;
        }

        // Points the nearest component field of that name at the object (or its component of the field's type).
        static void Bind(GameObject go, string field, string file)
        {
            int bracket = field.IndexOf('[');
            string name = bracket < 0 ? field : field.Substring(0, bracket);
            for (Transform t = go.transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components)
                {
                    FieldInfo f = Field(c.GetType(), name);
                    if (f == null) continue;
                    Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType.IsGenericType ? f.FieldType.GetGenericArguments()[0] : f.FieldType;
                    object value = type == typeof(GameObject) ? go : go.GetComponent(type);
                    if (value == null) throw new InvalidDataException(file + ": " + go.name + " has no " + type.Name + " for " + field);
                    if (bracket < 0) { f.SetValue(c, value); return; }
                    int index = int.Parse(field.Substring(bracket + 1).TrimEnd(']'));
                    if (f.FieldType.IsArray)
                    {
                        var a = (Array)f.GetValue(c);
                        if (a == null || a.Length <= index)
                        {
                            Array grown = Array.CreateInstance(type, index + 1);
                            a?.CopyTo(grown, 0);
                            f.SetValue(c, a = grown);
                        }
                        a.SetValue(value, index);
                    }
                    else
                    {
                        var list = (IList)f.GetValue(c) ?? (IList)Activator.CreateInstance(f.FieldType);
                        while (list.Count <= index) list.Add(null);
                        list[index] = value;
                        f.SetValue(c, list);
                    }
                    return;
                }
            throw new InvalidDataException(file + ": no component above " + go.name + " has a field " + name);
        }
    }
}
