using UnityEngine;

/// <summary>Switches the scene views: the current one goes out, the asked one comes in.</summary>
public class UISceneManager
{
    public static readonly UISceneManager Instance = new UISceneManager();

    bool m_bHasScene;
    SCENEType m_eCurScene;
    IView_UI m_viewScene;
    public bool m_bRestoreAquaUI;

    public static bool IsInMain { get { return Is(SCENEType.UI_Main); } }
    public static bool IsInWorldMap { get { return Is(SCENEType.UI_WorldMap); } }
    public static bool IsInGame { get { return Is(SCENEType.UI_InGame); } }
    public static bool IsInAqua { get { return Is(SCENEType.View_AquariumTop); } }
    public static bool IsTreasureChest { get { return Is(SCENEType.UI_Chest); } }

    /// <summary>The transform of the scene view shown now.</summary>
    public static Transform IViewScene
    {
        get { return Instance.m_viewScene ? Instance.m_viewScene.transform : null; }
    }

    static bool Is(SCENEType eType)
    {
        return Instance.m_bHasScene && Instance.m_eCurScene == eType;
    }

    /// <summary>The back key: the newest popup shown takes it, else the tank, else the scene view shown.</summary>
    public void OnEscape()
    {
        IView_Tiny tiny = TinyPanelMgr.Top;
        if (tiny)
            tiny.OnTinyEscape();
        else if (IsInAqua && AquaUIManager.Instance)
            AquaUIManager.Instance.OnSceneEscape();
        else if (m_viewScene)
            m_viewScene.OnSceneEscape();
    }

    /// <summary>The main music plays over every scene but the fishing scene and the tank, which have their own sound.</summary>
    public void ChangeScene(SCENEType eType)
    {
        if (eType == SCENEType.UI_InGame || eType == SCENEType.View_AquariumTop)
            SoundManager.Instance.StopBGM();
        else
            SoundManager.Instance.PlayBGM();
        if (m_viewScene)
            m_viewScene.Out(Pose.Fast);
        m_bHasScene = true;
        m_eCurScene = eType;
        m_viewScene = IView_UI.InstantiateIt(eType.ToString());
        if (m_viewScene)
            m_viewScene.In();
        if (m_bRestoreAquaUI)
        {
            m_bRestoreAquaUI = false;
            UI_ViewPool.Instance.GiveSceneUI(VIEWType.UI_Aquarium.ToString()).In();
        }
    }
}
