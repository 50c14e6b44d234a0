using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The shown tank's fish in the scene. They load one after another through the tank's render
/// camera in the tank's order, so the camera's list and the keys here line up; a fish is found or
/// unloaded by its key in the tank, the date it went in (m_strDate).
/// </summary>
public class iQuariumProc
{
    AquaRenderCamera m_RenderCamera;
    readonly List<string> m_listKey = new List<string>();

    public void LoadAqua(string strAquaID, AquaRenderCamera renderCamera)
    {
        m_RenderCamera = renderCamera;
        m_listKey.Clear();
        List<string> listFishID = new List<string>();
        foreach (FishingAquaFish fish in UserInfo.m_AquaData.GetAquaData(strAquaID))
        {
            m_listKey.Add(fish.m_strDate);
            listFishID.Add(fish.m_strFishID);
        }
        renderCamera.Init(listFishID);
        renderCamera.BeginLoadFish(null);
    }

    /// <summary>Null for a fish not loaded (yet).</summary>
    public GameObject GetFishObject(string strFishAquaID)
    {
        int i = m_listKey.IndexOf(strFishAquaID);
        return i < 0 || i >= m_RenderCamera.ListFish.Count ? null : m_RenderCamera.ListFish[i];
    }

    public void UnloadFish(string strFishAquaID)
    {
        GameObject go = GetFishObject(strFishAquaID);
        if (go == null)
            return;
        int i = m_listKey.IndexOf(strFishAquaID);
        m_listKey.RemoveAt(i);
        m_RenderCamera.ListFish.RemoveAt(i);
        Object.Destroy(go);
    }
}
