/*
 * Adds motion-blur and water-ripple components at start, both switched off, and in OnRenderImage
 * combines layers through pass 1 of the main camera's depth-of-field material. The drop-item flag
 * takes precedence over the DOF flag, which takes precedence over the general enable flag. OnStart
 * needs an object tagged "MainCamera" that carries a MainCamObject before the first render.
 */
using UnityEngine;

public class OrthoCamObject : _OrthoCamObject
{
    private MotionBlur     m_MotionBlur;
    private WaterRipple    m_WaterRipple;
    protected MainCamObject m_MainCamObject;

    private void AddPostEffect()
    {
        m_MotionBlur = gameObject.AddComponent<MotionBlur>();
        m_MotionBlur.shader = Resources.Load("Shader/MotionBlur") as Shader;
        m_MotionBlur.enabled = false;

        m_WaterRipple = gameObject.AddComponent<WaterRipple>();
        m_WaterRipple.shader = Resources.Load("Shader/WaterRipple") as Shader;
        m_WaterRipple.SetEnableWaterRipple( false );
    }

    public void EnableMotionBlur(bool bEnable)
    {
        m_MotionBlur.enabled = false;
    }

    /// <summary>
    /// Returns false when the ripple component is missing or already in the requested state, and
    /// returns true only when the state actually changes.
    /// </summary>
    public bool EnableWaterRipple(bool bEnable, string strBumpTexName )
    {
        if( null == m_WaterRipple )
        {          
            return false;
        }

        if( m_WaterRipple.enabled == bEnable )
        {
            return false;
        }

        if( true == bEnable )
        {
            // Turning ripples on resets them and loads the bump texture from a fixed resource
            // path.
            m_WaterRipple.Reset();

            string strPath = "Texture/LandingWaterDrop";
            m_WaterRipple.BumpTexture = Resources.Load( strPath ) as Texture2D;
        }

        m_WaterRipple.SetEnableWaterRipple( bEnable );
        return true;
    }


    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if( m_bRenderForDropItem )
        {
            m_MainCamObject.GetDofMaterial().SetTexture("_2ndLayerTex", m_MainCamObject.GetRenderTexture2nd());
            Graphics.Blit(m_MainCamObject.GetRenderTexture2nd(), destination, m_MainCamObject.GetDofMaterial(), 1);
        }
        else if( PostEffectType.bDOF )
        {
            m_MainCamObject.GetDofMaterial().SetTexture("_2ndLayerTex", m_2ndCamObject.GetRenderTexture() );
            Graphics.Blit(m_MainCamObject.GetRenderTexture2nd(), destination, m_MainCamObject.GetDofMaterial(), 1);
        }
        else if( PostEffectType.bEnable )
        {
            m_MainCamObject.GetDofMaterial().SetTexture("_2ndLayerTex", m_2ndCamObject.GetRenderTexture() );
            Graphics.Blit(m_MainCamObject.GetRenderTexture(), destination, m_MainCamObject.GetDofMaterial(), 1);
        }
    }

    protected override void OnStart()
    {
        // The effects are added before base start-up runs, and the main camera is looked up after
        // it.
        AddPostEffect();
        base.OnStart();

        m_MainCamObject = GameObject.FindWithTag("MainCamera").GetComponent<MainCamObject>();
    }
}
