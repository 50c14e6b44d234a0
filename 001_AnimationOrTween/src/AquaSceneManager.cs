using UnityEngine;

/// <summary>
/// The tank scene's root. Published while the scene is up, with the tank's water sound; once every
/// object has woken it loads the fish of the tank in AquaCurData into the scene's render camera.
/// Leaving the tank releases the fish and the scene.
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
        SoundObject sound = new GameObject("Sound").AddComponent<SoundObject>();
        sound.transform.parent = transform;
        sound.Init(SCENE_PROC.SCENE_AQUARIUM, bResult => sound.PlayAmbientSound());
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
