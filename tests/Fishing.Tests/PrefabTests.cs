/*
 * Each .prefab file under the test output's Resources folder is loaded inside one started Game,
 * either through the view loader its folder selects or through Resources.Load and
 * Object.Instantiate. It is then parented under the UI root, activated and run for one frame.
 * Exceptions logged in that frame are kept with the prefab's path, and the single assertion at the
 * end reports every failing prefab together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Fishing.Tests
{
    public class PrefabTests
    {
        // Every shipped prefab loads, a view's through its own loader, and comes in under the UI root, awake and started, with no exception.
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
                    // The path is made relative to Resources with no extension and with forward
                    // slashes, as Resources.Load takes it. For example, "UI\IUI\UI_Bag.prefab"
                    // gives path "UI/IUI/UI_Bag", name "UI_Bag" and folder "UI/IUI/".
                    string path = Path.ChangeExtension(Path.GetRelativePath(root, file), null).Replace('\\', '/');
                    int before = errors.Count;
                    string name = Path.GetFileName(path), folder = path.Substring(0, path.Length - name.Length);
                    // A view's prefab opens through its base's loader; other prefabs are instantiated as their users do.
                    IViewBase view = folder == "UI/IUI/" ? IView_UI.InstantiateIt(name)
                        : folder.StartsWith("UI/ITiny/") ? IView_Tiny.InstantiateIt(path.Substring(9))
                        : folder == "UI/IInner/" ? IViewInner.InstantiateIt(name) : null;
                    GameObject go = view != null ? view.gameObject : UnityEngine.Object.Instantiate(Resources.Load(path)) as GameObject;
                    go.transform.parent = PreStart.Instance.UIRoot;
                    go.SetActive(true);
                    Scenes.Frame();
                    // Only messages added since `before` get this prefab's path, so each error
                    // names the prefab whose frame raised it.
                    for (int i = before; i < errors.Count; i++)
                        errors[i] = path + ": " + errors[i];
                    // A prefab in any folder starting "UI/I" must have matched one of the three
                    // loaders; one that fell through to plain instantiation fails here.
                    Assert.True(view != null || !folder.StartsWith("UI/I"), path);
                    if (view == null)
                        UnityEngine.Object.DestroyImmediate(go);
                }
                // The callback is removed before the Game is disposed, so the quit and the folder
                // removal add nothing to the list.
                Application.RegisterLogCallback(null);
            }
            Assert.Empty(errors);
        }
    }
}
