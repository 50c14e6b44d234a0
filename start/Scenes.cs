// The engine's part of the game's scenes: Unity would load them from scene files, which are not written here, so
// this builds the script objects that the code looks up in them (by name, tag or static Instance), and runs frames.
// The start program and the tests use it alike.
using System;
using UnityEngine;

public static class Scenes
{
    /// <summary>The start scene: `preStart` with PreStart and BmobManager, its UI_Root (UIRoot and camera) and the
    /// loading views that PreStart.Awake looks up. Returned inactive; activating it starts the game.</summary>
    public static GameObject PreStart()
    {
        GameObject preStart = new GameObject("preStart");
        preStart.SetActive(false);
        Transform uiRoot = Child(preStart.transform, "UI_Root", typeof(UIRoot));
        PreStart start = preStart.AddComponent<PreStart>();
        preStart.AddComponent<BmobManager>();
        start.UIRoot = uiRoot;
        start.UICamera = Child(uiRoot, "Camera", typeof(Camera), typeof(UICamera)).GetComponent<Camera>();
        Child(uiRoot, "UI_BeginLoading", typeof(UI_BeginLoading));
        Child(uiRoot, "ViewTiny_Login", typeof(ViewTiny_Login));
        Child(uiRoot, "View_Loading", typeof(View_Loading));
        return preStart;
    }

    /// <summary>Runs one frame; a level that the frame loaded gets its objects.</summary>
    public static void Frame(float dt = 1f / 30f)
    {
        string level = Application.loadedLevelName;
        bool loading = Application.isLoadingLevel;
        Engine.RunFrame(dt);
        if (loading || Application.loadedLevelName != level)
            Load(Application.loadedLevelName);
    }

    /// <summary>Runs frames for that much game time.</summary>
    public static void Wait(float seconds)
    {
        for (float t = 0f; t < seconds; t += 1f / 30f)
            Frame();
    }

    /// <summary>A touch on the object, as NGUI's camera delivers one: pressed for a frame, released, clicked.</summary>
    public static void Tap(GameObject go)
    {
        Hold(go, 1f / 30f);
        UICamera.Notify(go, "OnClick", null);
    }

    /// <summary>The object pressed while that much game time passes, then released.</summary>
    public static void Hold(GameObject go, float seconds)
    {
        UICamera.currentTouch.pressed = go;
        UICamera.Notify(go, "OnPress", true);
        Wait(seconds);
        UICamera.currentTouch.pressed = null;
        UICamera.Notify(go, "OnPress", false);
    }

    /// <summary>The device's back key, pressed for a frame.</summary>
    public static void Back()
    {
        Input.keyDown = KeyCode.Escape;
        Frame();
        Input.keyDown = null;
    }

    /// <summary>A touch on the screen that hits no button: it begins for a frame.</summary>
    public static void Touch()
    {
        Input.touches = new[] { new UnityEngine.Touch { phase = TouchPhase.Began } };
        Frame();
        Input.touches = new UnityEngine.Touch[0];
    }

    // Builds the objects of a scene the code loads by name. The tank scene (UnityScene.GoAquarium): its root
    // AquaSceneManager, which leaving the tank destroys, holds the main camera that renders the fish (with the
    // FishParentObj that a fish shown close up goes back to), the SubCamera that shows it close up, the tank's
    // AquaUIManager and the close-up's iQuariumFishInfoCamera. Activated at the end, as a loaded scene wakes.
    static void Load(string level)
    {
        if (level != "iQuariumV2Scene") return;
        GameObject scene = new GameObject("AquaSceneManager");
        scene.SetActive(false);
        Transform camera = Child(scene.transform, "Main Camera", typeof(Camera), typeof(AquaRenderCamera));
        camera.gameObject.tag = "MainCamera";
        Child(camera, "FishParentObj");
        Child(scene.transform, "SubCamera", typeof(Camera));
        Child(scene.transform, "AquaUIManager", typeof(AquaUIManager));
        Child(scene.transform, "iQuariumFishInfoCamera", typeof(iQuariumFishInfoCamera));
        scene.AddComponent<AquaSceneManager>().m_AquaRenderCamera = camera.GetComponent<AquaRenderCamera>();
        scene.SetActive(true);
    }

    static Transform Child(Transform parent, string name, params Type[] components)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        foreach (Type type in components) go.AddComponent(type);
        return go.transform;
    }
}
