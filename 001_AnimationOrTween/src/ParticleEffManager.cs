using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps one particle effect per ParticleEffType under this object, made on first use from the
/// prefab ParticleEffect/Prefab/&lt;type&gt;, and shows or hides it.
/// </summary>
public class ParticleEffManager : MonoBehaviour
{
    private Dictionary<ParticleEffType, GameObject> m_dicEffect = new Dictionary<ParticleEffType, GameObject>();

    /// <summary>
    /// Makes the effect if it is missing and turns it on; false when its prefab cannot be loaded.
    /// </summary>
    public bool CreateParticle(ParticleEffType eType)
    {
        GameObject obj;
        if (!m_dicEffect.TryGetValue(eType, out obj))
        {
            Object prefab = Resources.Load("ParticleEffect/Prefab/" + eType);
            if (prefab == null)
            {
                return false;
            }
            obj = Instantiate(prefab) as GameObject;
            obj.transform.parent = transform;
            m_dicEffect.Add(eType, obj);
        }
        obj.SetActive(true);
        return true;
    }

    public void ShowEffect(ParticleEffType eType, Vector3 vPos)
    {
        if (!CreateParticle(eType))
        {
            return;
        }
        GameObject obj = m_dicEffect[eType];
        obj.transform.position = vPos;
        foreach (ParticleSystem particle in obj.GetComponentsInChildren<ParticleSystem>())
        {
            particle.Play();
        }
    }

    public void HideEffect(ParticleEffType eType)
    {
        GameObject obj;
        if (m_dicEffect.TryGetValue(eType, out obj))
        {
            obj.SetActive(false);
        }
    }
}
