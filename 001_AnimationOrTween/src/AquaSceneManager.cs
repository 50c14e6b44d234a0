using UnityEngine;

/// <summary>
/// The tank scene's root. Published while the scene is up; once every object has woken it loads
/// the fish of the tank in AquaCurData into the scene's render camera. Leaving the tank releases
/// the fish and the scene.
/// </summary>
public class AquaSceneManager : MonoBehaviour
{
    public static AquaSceneManager Instance;

    public AquaRenderCamera m_AquaRenderCamera;
    public iQuariumProc m_InAquaProc;

    void Awake()
    {
        Instance = this;
        m_InAquaProc = Singleton<iQuariumProc>.Instance;
    }

    void Start()
    {
        m_InAquaProc.LoadAqua(AquaCurData.m_strCurAquaID, m_AquaRenderCamera);
    }

    /// <summary>Called on leaving the tank, and by the engine when the scene goes; acts once.</summary>
    public void OnDestroy()
    {
        if (Instance != this)
            return;
        Instance = null;
        m_AquaRenderCamera.UnloadFish();
        Destroy(gameObject);
    }
}
