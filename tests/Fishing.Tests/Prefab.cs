using System;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Fishing.Tests
{
    // Builds what the tests' scenes hold, as the prefabs and the start-up would.
    static class Prefab
    {
        internal static string Asset(string name) => File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "StreamingAssets", "FishPatches", name));

        // A fresh temp folder as persistentDataPath, the shipped tables, and the player loaded from there.
        internal static void LoadTablesAndPlayer(string tempName)
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory(tempName).FullName;
            GameData.Load(Asset("data.unity3d"));
            UserInfo.Instance.Load();
        }

        // Forgets the scene a test's views opened, so that none outlives the test.
        internal static void EndScene() => typeof(UISceneManager).GetField("m_bHasScene", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(UISceneManager.Instance, false);

        // The component at path under root, made with its objects when missing.
        internal static T Put<T>(GameObject root, string path) where T : Component
        {
            Transform t = root.transform;
            foreach (string name in path.Split('/'))
            {
                Transform c = t.Find(name);
                if (c == null)
                {
                    c = new GameObject(name).transform;
                    c.parent = t;
                }
                t = c;
            }
            return t.GetComponent<T>() ?? t.gameObject.AddComponent<T>();
        }

        // Fills the view's empty object fields with children named after them, as the prefab holds them.
        internal static T Wire<T>(T view) where T : Component
        {
            foreach (FieldInfo f in view.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                object value = f.GetValue(view);
                if (t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t) || f.IsNotSerialized || f.IsDefined(typeof(HideInInspector)) || value != null && !f.FieldType.IsArray)
                    continue;
                Func<string, object> child = name =>
                {
                    Transform tm = Put<Transform>(view.gameObject, name);
                    return t == typeof(GameObject) ? tm.gameObject : tm.GetComponent(t) ?? tm.gameObject.AddComponent(t);
                };
                if (!f.FieldType.IsArray)
                    f.SetValue(view, child(f.Name));
                else
                {
                    Array a = (Array)value ?? Array.CreateInstance(t, 5);
                    for (int i = 0; i < a.Length; i++)
                        a.SetValue(a.GetValue(i) ?? child(f.Name + i), i);
                    f.SetValue(view, a);
                }
            }
            return view;
        }
    }
}
