using UnityEngine;

/// <summary>
/// Plays the water surface texture as a sprite sheet of m_iTileX by m_iTileY frames, row by row
/// from the top, by mapping the mesh's own UVs onto the current frame.
/// </summary>
public class SpriteTexObject : MonoBehaviour
{
    public int m_iTileX = 4;
    public int m_iTileY = 4;
    public float m_fFramesPerSec = 10.0f;
    private Mesh m_Mesh;
    private Vector2[] m_vOrgUV;
    private int m_iFrame;

    /// <summary>
    /// A mesh not seen before (the day-night cycle swaps the water mesh) gives the UVs to map.
    /// </summary>
    public void RemapSpriteUV()
    {
        Mesh mesh = GetComponent<MeshFilter>().mesh;
        if (mesh != m_Mesh)
        {
            m_Mesh = mesh;
            m_vOrgUV = mesh.uv;
        }
        float fW = 1.0f / m_iTileX;
        float fH = 1.0f / m_iTileY;
        float fX = m_iFrame % m_iTileX * fW;
        float fY = 1.0f - (m_iFrame / m_iTileX + 1) * fH;
        Vector2[] uv = new Vector2[m_vOrgUV.Length];
        for (int i = 0; i < uv.Length; ++i)
        {
            uv[i] = new Vector2(fX + m_vOrgUV[i].x * fW, fY + m_vOrgUV[i].y * fH);
        }
        mesh.uv = uv;
    }

    void Update()
    {
        int iFrame = (int)(Time.time * m_fFramesPerSec) % (m_iTileX * m_iTileY);
        if (iFrame != m_iFrame)
        {
            m_iFrame = iFrame;
            RemapSpriteUV();
        }
    }
}
