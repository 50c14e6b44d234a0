using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    public class PrefabTests
    {
        // Every shipped prefab loads and comes in under the UI root, its views awake and started, with no exception.
        [Fact]
        public void EveryShippedPrefabInstantiates()
        {
            string root = Path.Combine(AppContext.BaseDirectory, "Resources");
            List<string> errors = new List<string>();
            using (new Game())
            {
                Application.RegisterLogCallback((text, stack, type) => { if (type == LogType.Exception) errors.Add(text); });
                foreach (string file in Directory.GetFiles(root, "*.prefab", SearchOption.AllDirectories))
                {
                    string path = Path.ChangeExtension(Path.GetRelativePath(root, file), null).Replace('\\', '/');
                    int before = errors.Count;
                    GameObject go = UnityEngine.Object.Instantiate(Resources.Load(path)) as GameObject;
                    go.transform.parent = PreStart.Instance.UIRoot;
                    Scenes.Frame();
                    for (int i = before; i < errors.Count; i++)
                        errors[i] = path + ": " + errors[i];
                    UnityEngine.Object.DestroyImmediate(go);
                }
                Application.RegisterLogCallback(null);
            }
            Assert.Empty(errors);
        }
    }
}
