/*
 * Loads a list of item IDs one at a time into fish objects parented under this component, tunes
 * each fish's swimming from its data record, and places it in front of the camera. Init stores the
 * IDs and finds the scene light, and BeginLoadFish starts a chain: LoadCurFish skips non-fish IDs,
 * LoadFish builds a fish in an asynchronous callback, and LoadFishComplete either moves to the
 * next ID or fires the completion delegate. Loaded objects sit in m_listLoadFish, which the show,
 * hide and unload methods index into. While not in game, Update hides the light whenever
 * TinyPanelMgr has queued panels.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// @class AquaRenderCamera
/// @brief 鱼缸界面渲染的摄影机
/// 
/// 1.渲染鱼缸界面
/// 
/// 2.做部分设置，鱼缸本身设置有背景
/// </summary>
public class AquaRenderCamera : MonoBehaviour
{
    /// @brief 灯光
    public GameObject m_objLight;

    /// @brief 泡泡
    public GameObject m_objBubble;

    /// @brief List of 鱼类
    private BCryptList<FishingAquaFish> m_listFish;

    /// @brief 任务模式下的鱼的索引
    private int m_iMissionFishIdx = 0;

    /// @brief 载入过的鱼的数量
    private int m_iLoadCount;        // LoadedCount

    /// @brief  当前载入的鱼的数量
    private int m_nCurLoadCount = 0; // CurLoadCount

    private Cubemap m_Cubemap;
    private GameObject m_objSphere;

    /// <summary>
    /// Returns the live list itself, so callers see later loads and clears and can change it.
    /// </summary>
    public List<GameObject> ListFish
    {
        get { return m_listLoadFish; }
    }

    /// <summary>
    /// The light stays null until Init finds it by name, so Update leaves the light alone before
    /// Init runs.
    /// </summary>
    private void Awake()
    {
        m_objLight = null;
    }

    // Use this for initialization
    void Start()
    {
    }

    private void Update()
    {
        if (UISceneManager.IsInGame)
        {
            return;
        }

        if (m_objLight != null)
        {
            if (TinyPanelMgr.QueueSize > 0)
            {
                m_objLight.SetActive(false);
            }
            else
            {
                m_objLight.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Appends to whatever earlier calls added; nothing here clears m_ListLoadString, so a second
    /// Init makes BeginLoadFish load both sets.
    /// </summary>
    public void Init(List<string> ListLoadString)
    {
        m_objLight = GameObject.Find("Directional light");

        foreach (string Str in ListLoadString)
        {
            m_ListLoadString.Add(Str);
        }
    }

    /// <summary>
    /// Destroys every loaded fish object at once with DestroyImmediate and empties the list; it
    /// creates no new fish.
    /// </summary>
    public void LoadMissionFishies()
    {
        for (int i = 0; i < m_listLoadFish.Count; i++)
        {
            DestroyImmediate(m_listLoadFish[i]);
        }

        m_listLoadFish.Clear();
    }

    public void InitMissionMode(DelegateLoadFishComplete delLoadComplete)
    {
        // Resetting the index makes the first fish placed in line go back to x = -2.
        m_iMissionFishIdx = 0;

        if (m_listLoadFish.Count > 0)
        {
            for (int i = 0; i < m_listLoadFish.Count; i++)
            {
                DestroyImmediate(m_listLoadFish[i]);
            }
        }

        m_listLoadFish.Clear();

        // Stored as the completion callback; this method does not invoke it, and BeginLoadFish
        // replaces it.
        m_delLoadComplete = delLoadComplete;
        LoadMissionFishies();

        m_objBubble.SetActive(true);
    }

    /// <summary>
    /// Also turns the light on; idx must lie within the loaded list or the indexer throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void ShowFish(int idx)
    {
        m_objLight.SetActive(true);
        m_listLoadFish[idx].SetActive(true);
    }

    public void HideFish(int idx)
    {
        m_listLoadFish[idx].SetActive(false);
    }

    public void HideAllFish()
    {
        for (int i = 0; i < m_listLoadFish.Count; i++)
        {
            m_listLoadFish[i].SetActive(false);
        }
    }

    /// <summary>
    /// 根据搂鱼ID获得底图名字
    /// </summary>
    /// <param name="strAquaID"></param>
    /// <returns></returns>
    public static string GetBkName(string strAquaID)
    {
        int nBkID = 0;
        // Reads only the sixth character of the ID: a '3' there gives "AquariumBk_3", a non-digit
        // leaves 0, and an ID shorter than six characters makes Substring throw.
        int.TryParse(strAquaID.Substring(5, 1), out nBkID);
        string strBkName = "AquariumBk_" + nBkID;
        return strBkName;
    }

    /// <summary>
    /// 设置渲染图片
    /// </summary>
    /// <param name="targetTexture"></param>
    public void SetTargetTexture(RenderTexture targetTexture)
    {
        // Looks the camera up by name on every call and does nothing when it is absent.
        GameObject objCamera = GameObject.Find("AquaBackgroundCamera");
        if (objCamera != null)
        {
            objCamera.GetComponent<Camera>().targetTexture = targetTexture;
        }
    }

    public void UnloadFish()
    {
        for (int i = 0; i < m_listLoadFish.Count; i++)
        {
            // Destroy takes effect at the end of the frame, but the list is emptied now, so the
            // objects are no longer reachable through ListFish.
            Destroy(m_listLoadFish[i]);
        }

        m_listLoadFish.Clear();
    }

    private void SetMissionShader(
      AquaFishObject script,
      bool            bGotFish)
    {
        // Only a fish not yet caught gets the mission shader; a caught fish keeps its material.
        if (bGotFish)
        {
            return;
        }

        Shader MissionShader = Resources.Load("Custom/MissionFish") as Shader;
        Material material = _TCommonFunc.GetMaterial(script.gameObject);
        material.shader = MissionShader;

        script.SetMissionFishShader();
    }

    private void SetRandomPlacement(
      Transform transFish,
      float     z,
      bool      bUseDefPos)
    {
        // Converts the screen's top-right corner at depth z to world space, and x and y are then
        // drawn from plus or minus that corner's values.
        Vector3 vp = new Vector3((float)Camera.main.pixelWidth, (float)Camera.main.pixelHeight, z);
        Vector3 v = Camera.main.ScreenToWorldPoint(vp);
        float fDeg = UnityEngine.Random.Range(0.0f, 360.0f);
        transFish.localRotation = Quaternion.AngleAxis(fDeg, Vector3.up);
        float fx = UnityEngine.Random.Range(-v.x, v.x);
        float fy = UnityEngine.Random.Range(-v.y, v.y);

        Vector3 pos = transFish.localPosition;
        if (bUseDefPos == false)
        {
            pos.x = fx;
            pos.y = fy;
            pos.z = z;
        }
        else
        {
            // Fish placed this way stand in a row 2 units apart: the first at x = -2, the second
            // at 0, the third at 2.
            pos.x = -2.0f + m_iMissionFishIdx * 2.0f;
            pos.y = 0.0f;
            pos.z = z;
            m_iMissionFishIdx++;
        }

        transFish.localPosition = pos;
    }

    public delegate void DelegateLoadFishComplete();

    /// <summary>
    /// Starts as an empty delegate so a completion call made before any caller registers one does
    /// nothing.
    /// </summary>
    private DelegateLoadFishComplete m_delLoadComplete = () => { };
    private List<GameObject> m_listLoadFish            = new List<GameObject>();
    private List<string> m_ListLoadString              = new List<string>();

    public void BeginLoadFish(DelegateLoadFishComplete delLoadComplete)
    {
        m_delLoadComplete = delLoadComplete;

        // With no IDs the callback runs at once, synchronously, inside this call.
        if (m_ListLoadString.Count > 0)
        {
            m_iLoadCount    = m_ListLoadString.Count;
            m_nCurLoadCount = 0;
            LoadCurFish();
        }
        else
        {
            if (m_delLoadComplete != null)
            {
                m_delLoadComplete();
            }
        }
    }

    private void LoadFishComplete()
    {
        m_nCurLoadCount++;
        // With 3 IDs, the third completion makes the count 3, which reaches m_iLoadCount, so the
        // callback fires instead of another load.
        if (m_nCurLoadCount >= m_iLoadCount)
        {
            if (m_delLoadComplete != null)
            {
                m_delLoadComplete();
            }
        }
        else
        {
            LoadCurFish();
        }
    }

    /// <summary>
    /// 载入当前鱼
    /// </summary>
    private void LoadCurFish()
    {
        if (BaseGameData.IsFish(m_ListLoadString[m_nCurLoadCount]) == true)
        {
            LoadFish(m_ListLoadString[m_nCurLoadCount], false);
        }
        else
        {
            // Non-fish IDs complete straight away through recursion, so a run of them is walked
            // through synchronously in one call.
            LoadFishComplete();
        }
    }

    /// <summary>
    /// 载入鱼
    /// </summary>
    private bool LoadFish(string strFishID, bool bUseEnvMap)
    {
        AquaFishData aquaData = BaseGameData.GetAquaFish(strFishID);
        if (aquaData == null)
        {
            if (DebugSwitch.bOn)
            {
                Debug.LogWarning("aquaData null : " + strFishID);
            }

            // An unknown ID falls back to the first aquarium record, and the warning is logged
            // only when the debug switch is on.
            aquaData = BaseGameData.ListAquaFish[0];
        }

        {
            CreateFish.Instance.LoadFish(strFishID, (objFish) =>
            {
                if (objFish == null)
                {
                    // A failed load still counts as complete, so the chain goes on to the next ID.
                    LoadFishComplete();
                    return;
                }

                GameObject objFishWrapper = objFish;

                m_listLoadFish.Add(objFishWrapper);

                Transform transFish = objFishWrapper.transform;
                transFish.parent    = transform;

                AquaFishObject script = objFishWrapper.AddComponent<AquaFishObject>();
                script.Init();
                // These writes change the record held by BaseGameData, so the values remain in it
                // after this fish is built; the escape ratio is set equal to the maximum velocity
                // of 5.
                aquaData.m_fDefaultVelocity      = 0.3f;
                aquaData.m_fVelocityMax          = 5.0f;
                aquaData.m_fEscapeVelocityRatio  = aquaData.m_fVelocityMax;

                // Size picks the swim tier: a length of 0.1 gives type 0, minimum velocity 0.8 and
                // animation speed 0.7; 0.5 gives type 1; 1.0 or more gives type 2, 1.3 and 0.5.
                if (aquaData.m_fFishBaseLength < 0.15f)
                {
                    aquaData.m_fVelocityMin     = 0.8f;
                    aquaData.m_eSwimType        = 0;
                    aquaData.m_fAnimationSpeed  = 0.7f;
                }
                else if (aquaData.m_fFishBaseLength < 1.0f)
                {
                    aquaData.m_fVelocityMin     = 1.0f;
                    aquaData.m_eSwimType        = 1;
                    aquaData.m_fAnimationSpeed  = 0.6f;
                }
                else
                {
                    aquaData.m_fVelocityMin     = 1.3f;
                    aquaData.m_eSwimType        = 2;
                    aquaData.m_fAnimationSpeed  = 0.5f;
                }

                script.SwimType      = (FISH_SWIM)(aquaData.m_eSwimType);

                // The same depth of 6 is used for the swim centre and for the placement below.
                float z              = 6.0f;

                script.CenterPos     = new Vector3(0, 0, z);
                script.Range         = 2;
                script.AnimationSpeed = aquaData.m_fAnimationSpeed;
                script.DefaultVelocity = aquaData.m_fDefaultVelocity;
                script.SetVelocityRatio(aquaData.m_fVelocityMin, aquaData.m_fVelocityMax);
                script.SetSpeedDurationTime(aquaData.m_fSpeedDurationTimeMin,
                                            aquaData.m_fSpeedDurationTimeMax);
                script.EscapeVelocityRatio = aquaData.m_fEscapeVelocityRatio;
                script.SetActionRadius(aquaData.m_fRightMin, aquaData.m_fRightMax,
                    aquaData.m_fLeftMin, aquaData.m_fLeftMax);

                script.SetNextRotateTime(aquaData.m_fNextRotateTimeMin, aquaData.m_fNextRotateTimeMax);
                // The component's own placement is then overridden by this class's
                // SetRandomPlacement, which sets rotation and position again.
                script.SetRandomPlacement();

                float Scale = 3.0f;
                transFish.localScale = new Vector3(Scale,
                                                    Scale,
                                                    Scale);

                // 找到模型节点，因为 Node 以 _01 为名,目前只能这样写死了
                Transform transNode = transFish.GetChild(0);
                // Expects the model's first child to carry an Animation that has the clip
                // FishAni.strAni[0]; the clip loops at the record's animation speed.
                transNode.GetComponent<Animation>()[FishAni.strAni[0]].wrapMode = WrapMode.Loop;
                transNode.GetComponent<Animation>()[FishAni.strAni[0]].speed = aquaData.m_fAnimationSpeed;

                // The environment-map path hides the fish, gives it the mission shader and places
                // it in line rather than at random.
                if (bUseEnvMap == true)
                {
                    SetMissionShader(script, false);

                    objFishWrapper.SetActive(false);

                    SetRandomPlacement(transFish, z, true);
                }
                else
                {
                    SetRandomPlacement(transFish, z, false);
                }

                // Completion is signalled only from inside the callback, so each load starts after
                // the one before it has finished.
                LoadFishComplete();
            });
        }

        // Returns before the asynchronous load finishes, so the result says nothing about whether
        // the fish was created.
        return true;
    }
}
