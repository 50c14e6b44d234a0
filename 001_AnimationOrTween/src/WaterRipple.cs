using UnityEngine;

/// <summary>
/// Image effect of the ortho camera: while enabled, the picture is drawn through the shader with
/// the water-drop bump texture, the ripple growing from the time of the last Reset.
/// </summary>
public class WaterRipple : MonoBehaviour
{
    public Shader shader;
    public Texture2D BumpTexture;
    private Material m_Material;
    private float m_fTime;

    public void Reset()
    {
        m_fTime = 0.0f;
    }

    public void SetEnableWaterRipple(bool bEnable)
    {
        enabled = bEnable;
    }

    void Update()
    {
        m_fTime += Time.deltaTime;
    }

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (m_Material == null)
        {
            m_Material = new Material(shader);
        }
        m_Material.SetTexture("_BumpMap", BumpTexture);
        m_Material.SetFloat("_RippleTime", m_fTime);
        Graphics.Blit(source, destination, m_Material);
    }
}
