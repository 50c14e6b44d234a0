/*
 * Walks through fish models one at a time for viewing, stepping a counter through fish IDs and
 * showing only the current one. GoOn advances index, small map and big map like an odometer, then
 * LoadFish builds the ID and either reactivates a cached model or loads it through CreateFish and
 * caches it in DicFish. Begin and End reset the counters before stepping, so both show the first
 * fish; only Begin turns on the per-frame placement in Update.
 */
using UnityEngine;
using System.Collections.Generic;

public class TestFishLight : MonoBehaviour
{
    public TestFishLight Instance;
    private GameObject m_objUICMD;
    bool m_bShowUICMD = true;
    private int m_iIndex;

    private int m_iSmallMap = 1;
    private int m_iBigMap = 1;
    private bool m_bStart;
    private float m_fTime;
    private GameObject m_obj;
    private Dictionary<string, GameObject> DicFish = new Dictionary<string, GameObject>();

    void Awake()
    {
        Instance = this;
    }

    public void Begin()
    {
        m_iIndex = 0;
        m_iSmallMap = 1;
        m_iBigMap = 1;
        GoOn();
        m_bStart = true;
    }

    public void End()
    {
        m_iIndex = 0;
        m_iSmallMap = 1;
        m_iBigMap = 1;
        GoOn();
        m_bStart = false;
    }

    private void GoOn()
    {
        // Index runs 1 to 14 and small map 1 to 3, e.g. index 14, small 3, big 1 becomes index 1,
        // small 1, big 2.
        m_iIndex++;
        if (m_iIndex == 15)
        {
            m_iIndex = 1;
            m_iSmallMap++;
            if(m_iSmallMap == 4)
            {
                m_iSmallMap = 1;
                m_iBigMap++;
            }
        }
        LoadFish();
    }

    private void LoadFish()
    {
        string strPrefix = "Fish_";
        // Index is zero-padded to two digits, e.g. big 1, small 2, index 7 gives "Fish_01_02_07".
        string strFishIDPrefix = strPrefix + "0" + m_iBigMap.ToString() + "_0" + m_iSmallMap.ToString() + "_";
        if (m_iIndex < 10)
        {
            strFishIDPrefix += "0";
        }
        string strFishID = strFishIDPrefix + m_iIndex.ToString();

        Debug.LogError(strFishID);
        // A cached model is shown again and every other cached model is hidden, with no reload.
        if (DicFish.ContainsKey(strFishID))
        {
            foreach (var item in DicFish)
            {
                if (item.Key == strFishID)
                {
                    item.Value.SetActive(true);
                }
                else
                {
                    item.Value.SetActive(false);
                }
            }
            return;
        }

        // The model arrives through the callback; it is positioned from the lure, hidden siblings
        // first, then cached under its ID.
        CreateFish.Instance.LoadFish(strFishID, delegate(GameObject obj)
        {
            AdjustModelLayer(obj);
            m_obj = obj;
            FishObject fish = obj.AddComponent<FishObject>();
            Vector3 point = Singleton<InGameProc>.Instance.m_LureObject.GetTransform().position;
            fish.Init(point, obj.transform);
            fish.SetFishState(FISH_STATE.FISH_WAIT);
            obj.transform.localRotation = Quaternion.Euler(-90,3.67f,0.7f);
            obj.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
            foreach (var item in DicFish)
            {
                item.Value.SetActive(false);
            }
            if (obj != null)
            {
                DicFish.Add(strFishID, obj);
            }
            Material material = _TCommonFunc.GetMaterial(obj);
            if(material != null)
            {
                // A queue of 3200 draws after the default transparent queue of 3000.
                material.renderQueue = 3200;
            }
        });
    }

    void Update()
    {
        if (!m_bStart)
        {
            return;
        }
        if(m_obj == null)
        {
            return;
        }
        // Re-applied each frame, so changes made to these values elsewhere last at most until the
        // next Update.
        m_obj.transform.localPosition = new Vector3(-0.1f,3.67f,0.7f);
        m_obj.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
    }

    private void AdjustModelLayer(GameObject objModel)
    {
        int iLayer = LayerMask.NameToLayer("Fish");
        objModel.layer = iLayer;
        // The result includes the root's own transform, so every object in the hierarchy gets the
        // layer.
        Transform[] transChild = objModel.GetComponentsInChildren<Transform>();

        foreach (Transform item in transChild)
        {
            item.gameObject.layer = iLayer;
        }
    }

    private void OnGUI()
    {
        if (GUI.Button(new Rect(500, 200, 100, 100), "GoOn"))
        {
            GoOn();
        }
    }
}
