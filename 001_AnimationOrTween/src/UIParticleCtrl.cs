/*
 * Effects load by name from Resources under UI/Particle into one lazily made host object; timed
 * ones destroy themselves, and the firework is kept so later calls can replace or stop it.
 */
using UnityEngine;

/// <summary>Plays the UI particle effects (coins, gems, fireworks) from their prefabs under one object that lives across scenes.</summary>
public class UIParticleCtrl : MonoBehaviour
{
    static UIParticleCtrl _instance;
    GameObject m_goFireWork;

    public static UIParticleCtrl Instance
    {
        get
        {
            // The first access builds the host, and DontDestroyOnLoad keeps it and its effects
            // through scene loads.
            if (_instance == null)
            {
                GameObject go = new GameObject("UIParticleCtrl");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<UIParticleCtrl>();
            }
            return _instance;
        }
    }

    static GameObject Play(string strEffect, Vector3 vPos, float fLife)
    {
        Object prefab = Resources.Load("UI/Particle/" + strEffect);
        // A missing prefab spawns nothing and returns null.
        if (!prefab)
            return null;
        GameObject go = Instantiate(prefab) as GameObject;
        go.transform.parent = Instance.transform;
        go.transform.localPosition = vPos;
        // A life of zero or less leaves the effect up until something destroys it.
        if (fLife > 0f)
            Destroy(go, fLife);
        return go;
    }

    public static void PlayGold(int nAdd, Vector3 vPos)
    {
        Play("Gold", vPos, 2f);
    }

    public static void PlayCash(int nAdd, Vector3 vPos)
    {
        Play("Cash", vPos, 2f);
    }

    public static void PlayFireWork(bool bPlay)
    {
        // Any earlier firework is removed first, so false just stops it and true leaves only one.
        if (Instance.m_goFireWork)
            Destroy(Instance.m_goFireWork);
        if (bPlay)
            Instance.m_goFireWork = Play("FireWork", Vector3.zero, 0f);
    }
}
