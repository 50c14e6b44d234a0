/*
 * Runs a day, sunset and night cycle driven by the wall clock: the seconds into the current hour,
 * shifted by a per-map-page offset, choose one of six phases. Each phase sets the sky blend
 * textures, water mesh, main light colour and intensity, fog, distant house tint and landing
 * lights. Update calls UpdateCycle to map the clock to a phase, then runs the DAY_NIGHT_CYCLE
 * delegate table. Start* states apply a phase once through SetDayNightCycle, and the three
 * transition states blend over m_fChangeTime seconds before ChangeNextState advances. During
 * NightTime a second delegate table plays lightning flashes. InitDayNightCycle or
 * InitCheatDayNightCycle must run first to fill the scene references that every later step reads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//매 초마다 하늘의 색과 지형의 색상이 변한다.
public class DayNightCycle : MonoBehaviour
{
    /// <summary>
    /// Indexes m_iTimeTotal. Each entry is the second, counted from the map's start offset, at
    /// which that phase ends; Max sizes the array.
    /// </summary>
    private enum TIME_TOTAL
    {
        EndDayTime = 0,
        EndDayToSunset,
        EndSunsetTime,
        EndSunsetToNight,
        EndNightTime,
        EndNightToNextDay,
        Max
    }
    /// <summary>
    /// While m_bChangeTime is true, UpdateCycle stops polling the clock so a running transition is
    /// not restarted. m_bCheat disables clock polling entirely, and also stops UpdateInterpolation
    /// from advancing the state.
    /// </summary>
    private bool m_bChangeTime, m_bCheat;
    /// <summary>
    /// Set by InitSkyTexture so the next LoadSkyTexture skips its texture swap once, keeping the
    /// textures that were just chosen directly.
    /// </summary>
    private bool m_bInitSkyTexture;
    public Color m_clrLotus;
    public Color m_clrFog;
    private Color m_colorLightning, m_colorMainLight;  
    
    /// <summary>
    /// Indexed by (int)m_eDNState, so its entries must stay in the same order as the
    /// DAY_NIGHT_CYCLE values they handle.
    /// </summary>
    private UpdateDNCycleFunc[] m_delUpdateDNFunc;
    private UpdateLightningFunc[] m_delUpdateLightningFunc;
    private DAY_NIGHT_CYCLE m_eDNState;
    private LIGHTNING_STATE m_eLightningState;
    /// <summary>
    /// SetDayNightState writes it together with m_eDNState, so it normally holds the state most
    /// recently set rather than an older one.
    /// </summary>
    private DAY_NIGHT_CYCLE m_ePrevDNState;
    /// <summary>
    /// m_fLerpT is the 0..1 blend factor shared by every Interpolate* method. For example, 4 s into
    /// a 10 s transition, m_fAccumTime / m_fChangeTime gives 0.4.
    /// </summary>
    private float m_fAccumTime, m_fChangeTime, m_fLerpT, m_fLightningAccum;
    private float m_fLightningDecay, m_fLightningTime;
    private float m_fRestSec;
    /// <summary>
    /// m_iLitIdx selects the row in the MapEnvData colour and intensity arrays: 0 for day, 1 for
    /// sunset, 2 for night. The blend target is the next row, taken modulo m_iLitTransNum.
    /// </summary>
    private int m_iFarMtrlNum, m_iLitIdx, m_iLitTransNum, m_iMeshNum;
    private InGameProc m_InGameProc;
    /// <summary>
    /// m_iOldMeshIdx remembers which water mesh is on the filter, so a mesh is swapped only when
    /// the index changes; -1 forces the first swap. m_iStartSec is this map's offset into the hour.
    /// </summary>
    private int m_iOldMeshIdx, m_iStartSec;
    private int[] m_iTimeTotal;
    private MeshFilter m_meshfilterWater;
    private Mesh[] m_meshWater;
    public Material[] m_mtrlFarObject;
    private Material m_mtrlSky;
    private SpriteTexObject m_SpriteTexObj;
    private Texture2D m_texCurrSky, m_texNextSky;
    private Transform m_tm1stLandingLight, m_tm2ndLandingLight;
    private Transform m_tmFarObject, m_tmMainLight;

    public bool m_bTest;
    public void ChangeNextState()
    {
        // A Start state and its steady state both lead to the next phase's Start state, so the
        // order is day, sunset, sunset, night, night, next day, and back to day. The default
        // branch writes m_eDNState directly and leaves m_ePrevDNState untouched.
        switch(m_eDNState)
        {
            case DAY_NIGHT_CYCLE.StartDayTime:
            case DAY_NIGHT_CYCLE.DayTime:                
                SetDayNightState(DAY_NIGHT_CYCLE.StartDayToSunset);
                break;

            case DAY_NIGHT_CYCLE.StartDayToSunset:
            case DAY_NIGHT_CYCLE.DayToSunset:                
                SetDayNightState(DAY_NIGHT_CYCLE.StartSunsetTime);
                break;

            case DAY_NIGHT_CYCLE.StartSunsetTime:
            case DAY_NIGHT_CYCLE.SunsetTime:                
                SetDayNightState(DAY_NIGHT_CYCLE.StartSunsetToNight);
                break;

            case DAY_NIGHT_CYCLE.StartSunsetToNight:
            case DAY_NIGHT_CYCLE.SunsetToNight:
                SetDayNightState(DAY_NIGHT_CYCLE.StartNightTime);
                break;

            case DAY_NIGHT_CYCLE.StartNightTime:
            case DAY_NIGHT_CYCLE.NightTime:                
                SetDayNightState(DAY_NIGHT_CYCLE.StartNightToNextDay);
                break;

            case DAY_NIGHT_CYCLE.StartNightToNextDay:
            case DAY_NIGHT_CYCLE.NightToNextDay:
                SetDayNightState(DAY_NIGHT_CYCLE.StartDayTime);
                break;

            default:
                m_eDNState = DAY_NIGHT_CYCLE.StartDayToSunset;
                break;
        }
    }

    /// <summary>
    /// Filled by Awake in arrName order. InitCheatDayNightCycle reads slots 1 and 2 directly.
    /// </summary>
    Texture2D[] arrSky = new Texture2D[5];
    private void Awake()
    {
        string[] arrName = new string[]
            {
                "tex_day_000",
                "tex_day_001",
                "tex_night_000",
                "tex_sunset_000",
                "tex_sunset_001"
            };
        for (int i = 0; i < 5; i++)
        {
            // A missing resource leaves null in that slot, because the as-cast yields null.
            arrSky[i] = Resources.Load("Map/Sky/"+arrName[i]) as Texture2D;
        }
    }
    #region Test Set Singel
    Dictionary<string, Texture2D> _dicSkyCache;
    #endregion
    /// <summary>
    /// Builds a name-to-texture map from the textures Awake loaded. Dictionary.Add throws on a
    /// repeated key, so every texture name in arrSky has to be distinct.
    /// </summary>
    private void CacheSkyTex()
    {
        if (arrSky != null)
        {
            _dicSkyCache = new Dictionary<string, Texture2D>();
            for (int i = 0; i < arrSky.Length; i++)
            {
                _dicSkyCache.Add(arrSky[i].name, arrSky[i]);
            }
        }
    }


    //释放内存
    void OnDestroy()
    {
        if (_dicSkyCache != null)
        {
            _dicSkyCache.Clear();
        }
    }

    
    /// <summary>
    /// Returns the light row chosen by SetDayNightCycle: 0 day, 1 sunset, 2 night.
    /// </summary>
    public int GetDayNightIndex()
    {
        return m_iLitIdx;
    }

    public DAY_NIGHT_CYCLE GetDayNightState()
    {
        return m_eDNState;
    }

    public DAY_NIGHT_CYCLE GetPriDayNightState()
    {
        return m_ePrevDNState;
    }

    public LIGHTNING_STATE GetLightState()
    {
        return m_eLightningState;
    }


    /// <summary>
    /// Chooses a starting phase from the raw minute and second of the hour, without the m_iStartSec
    /// offset that UpdateCycle applies. With the default table, 1205 s falls between 1200 and 1210,
    /// which gives StartDayToSunset.
    /// </summary>
    private void InitCurrDayNightState()
    {
        DateTime today = DateTime.Now;
        int iCurrTime = today.Minute * 60 + today.Second; // Sec
        if(iCurrTime < m_iTimeTotal[0])
        {
            SetDayNightState(DAY_NIGHT_CYCLE.StartDayTime);
        }
        else if(iCurrTime < m_iTimeTotal[1])
        {
            SetDayNightState(DAY_NIGHT_CYCLE.StartDayToSunset);
        }
        else if(iCurrTime < m_iTimeTotal[2])
        {
            SetDayNightState(DAY_NIGHT_CYCLE.StartSunsetTime);
        }
        else if(iCurrTime < m_iTimeTotal[3])
        {
            SetDayNightState(DAY_NIGHT_CYCLE.StartSunsetToNight);
        }
        else if(iCurrTime < m_iTimeTotal[4])
        {
            SetDayNightState(DAY_NIGHT_CYCLE.StartNightTime);
        }
        else
        {
            SetDayNightState(DAY_NIGHT_CYCLE.StartNightToNextDay);
        }
    }

    /// <summary>
    /// Caches the sky material, lights, water filter and sprite object from InGameProc. The sky
    /// cache is filled only on the in-game path, but InitSkyTexture fills it on demand if it is
    /// still null. The Init* calls then reset timing, sky, light count, far houses and water meshes
    /// in that order.
    /// </summary>
    public void InitDayNightCycle(bool bInGame)
    {
        if(bInGame)
        {
            m_InGameProc = Singleton<InGameProc>.Instance;
            m_mtrlSky = m_InGameProc.m_tmSky.GetComponent<Renderer>().material;            
            m_tmMainLight = m_InGameProc.m_tmMainLight;            
            m_SpriteTexObj = m_InGameProc.m_SpriteTexObject;
            m_meshfilterWater = m_InGameProc.m_tmWaterSurface.GetComponent<MeshFilter>();
            m_tmFarObject = m_InGameProc.m_tmFarObject;            
            m_tm1stLandingLight = m_InGameProc.m_tm1stLandingLight;
            m_tm2ndLandingLight = m_InGameProc.m_tm2ndLandingLight;
            
            m_tm1stLandingLight.GetComponent<Light>().intensity = 1.5f;
            m_tm1stLandingLight.GetComponent<Light>().color = new Color(0.7747f, 0.7747f, 0.7747f, 1.0f);
            CacheSkyTex();
        }
        else
        {

        }
        InitSetting();
        InitSky();
        InitLight();
        InitFarObject();
        InitWaterSurface();
    }

    #region TEST
    int m_iCount = 0;
    Texture2D m_tMainTextrue2D;
  
    /// <summary>
    /// For House_1 and House_2 in the scene, takes each renderer's material and requests a texture
    /// that is applied later in a callback. A missing object leaves a null slot, which
    /// InterpolateFarObject and UpdateLightning skip.
    /// </summary>
    void InitFarObject()
    {
        m_iFarMtrlNum = 2;
        m_mtrlFarObject = new Material[m_iFarMtrlNum];
       
        for (int i = 0; i < m_iFarMtrlNum; ++i)
        {
            string strName = string.Format("House_{0}", i + 1);
            GameObject gameObject = GameObject.Find(strName);
            if (gameObject != null)
            {
                m_mtrlFarObject[i] = gameObject.GetComponent<Renderer>().material;
                // iIndex is the trailing digit of the texture name: 1 for the first house, 2 for
                // the second.
                int iIndex = 1;
                if(i > 0)
                {
                    iIndex = 2;
                }
				int idx = WorldMapData.nSelLocIndex;
				if (!UserInfo.LessonEnd)
				{
					idx = 2;
				}
                // The name is built from page+1, location+1 and iIndex. For page 0, location 0 and
                // the second house, it gives "tex_House_001_12". Before the lesson ends, the
                // location is forced to 2, so the middle digit becomes 3.
                string strTexName = string.Format("tex_House_00" + "{0:0}" + "_" + "{1:0}" + "{2:0}", WorldMapData.nSelMapPage + 1, idx + 1, iIndex);

                //June.9.2014 - 动态加载资源
                Singleton<DynamicResManager>.Instance.ReadSingleFile(FileType.House, strTexName, (WWW www) =>
                    {
                        // m_iCount counts the textures applied. When it has already reached
                        // m_iFarMtrlNum, a further callback resets it to 0 instead of applying a
                        // texture.
                        if (m_iCount < m_iFarMtrlNum)
                        {
                            if (www.assetBundle != null)
                            {
                                UnityEngine.Object go = TCommonFunc.GetObjFromBundle(www.assetBundle);
                                if (go != null)
                                {
                                    // Unload(false) frees the bundle but keeps the objects already
                                    // taken from it.
                                    www.assetBundle.Unload(false);
                                }
                                m_tMainTextrue2D = go as Texture2D;
                                // The target material is chosen from the last character of the
                                // texture's name, not from the loop variable. For
                                // "tex_House_001_12", '2' - 1 gives material 1.
                                m_mtrlFarObject[int.Parse(m_tMainTextrue2D.name.Substring(m_tMainTextrue2D.name.Length - 1, 1)) - 1].mainTexture = m_tMainTextrue2D;
                                m_mtrlFarObject[int.Parse(m_tMainTextrue2D.name.Substring(m_tMainTextrue2D.name.Length - 1, 1)) - 1].shader = Shader.Find("Transparent/Diffuse");
                                m_iCount++;
                            }
                        }
                        else
                        {
                            m_iCount = 0;
                        }                        
                    });
            }
            else
            {
                m_mtrlFarObject[i] = null;
            }
        }        
    }

    #endregion

    void InitLight()
    {
        // Three light rows are used: day, sunset and night. Index 2 wraps to 0, so the
        // night-to-day blend heads back to the day values.
        m_iLitTransNum = 3;
    }


    
    public void InitSetting()
    {        
        m_bCheat = false;
        m_bInitSkyTexture = false;        
        m_bChangeTime = false;
        m_fChangeTime = 10.0f;
        m_eDNState = DAY_NIGHT_CYCLE.Max;
        DateTime today = DateTime.Now;
        int iCurrTime = today.Minute * 60 + today.Second;
        // The offset is evaluated left to right: ((page % 5) * 15 % 60) * 60. Page 1 gives 900 s,
        // page 2 gives 1800 s, and page 4 gives 60 % 60 = 0.
        m_iStartSec = WorldMapData.nSelMapPage % 5 * 15 % 60 * 60; //遨游世界地图上，Idx = 0, 15Min, Idx = 1, 30Min, ... 1Hour
        // With the default table, day lasts 1200 s, each transition lasts 10 s, sunset runs from
        // 1210 to 2400 s, and night runs from 2410 to 3590 s. Each transition's length matches
        // m_fChangeTime.
        m_iTimeTotal = new int[(int)TIME_TOTAL.Max] { 1200, 1210, 2400, 2410, 3590, 3600 };
        if (PreTest.m_bDayNightCycle)
        {
            // This shorter table fits the whole cycle into 60 s, to match the seconds-only clock
            // that UpdateCycle uses when the same PreTest flag is set.
            int[] arrTime = new int[(int)TIME_TOTAL.Max] { 20, 30, 40, 50, 55, 60 };
            for (int i = 0; i < arrTime.Length; i++)
            {
                m_iTimeTotal[i] = arrTime[i];
            }
        }        
    }

    void InitSky()
    {


        m_texCurrSky = null;
        m_texNextSky = null;
    }

    /// <summary>
    /// Sets both sky textures for a phase directly. The current and next textures are equal in
    /// steady phases and differ in transitions. Sunset and day names use page % 2, so page 3 gives
    /// "tex_day_001", while night always uses "tex_night_000".
    /// </summary>
    void InitSkyTexture(DAY_NIGHT_CYCLE eCycle)
    {
        string strCurrSky, strNextSky;
        int idx = WorldMapData.nSelMapPage % 2;
        switch (eCycle)
        {
            case DAY_NIGHT_CYCLE.StartDayTime:
            case DAY_NIGHT_CYCLE.DayTime:                
                strCurrSky = string.Format("{0}{1:000}", "tex_day_", idx);
                strNextSky = strCurrSky;
                break;
           
            case DAY_NIGHT_CYCLE.StartDayToSunset:
            case DAY_NIGHT_CYCLE.DayToSunset:                
                strCurrSky = string.Format("{0}{1:000}", "tex_day_", idx);
                strNextSky = string.Format("{0}{1:000}", "tex_sunset_", idx);
                break;

            case DAY_NIGHT_CYCLE.StartSunsetTime:
            case DAY_NIGHT_CYCLE.SunsetTime:                
                strCurrSky = string.Format("{0}{1:000}", "tex_sunset_", idx);
                strNextSky = strCurrSky;
                break;

            case DAY_NIGHT_CYCLE.StartSunsetToNight:
            case DAY_NIGHT_CYCLE.SunsetToNight:                
                strCurrSky = string.Format("{0}{1:000}", "tex_sunset_", idx);
                strNextSky = string.Format("{0}{1:000}", "tex_night_", 0);
                break;

            case DAY_NIGHT_CYCLE.StartNightTime:
            case DAY_NIGHT_CYCLE.NightTime:                
                strCurrSky = string.Format("{0}{1:000}", "tex_night_", 0);
                strNextSky = strCurrSky;
                break;

            case DAY_NIGHT_CYCLE.StartNightToNextDay:
            case DAY_NIGHT_CYCLE.NightToNextDay:                
                strCurrSky = string.Format("{0}{1:000}", "tex_night_", 0);
                strNextSky = string.Format("{0}{1:000}", "tex_day_", idx);
                break;

            default:
                strCurrSky = null;
                strNextSky = null;
                break;
        }

        if (_dicSkyCache == null)
        {
            CacheSkyTex();
        }
        Texture2D tex;
        // The cache is tried first. A texture missing from the cache is loaded from Resources and
        // then added, so later phases reuse it.
        if (_dicSkyCache.TryGetValue(strCurrSky,out tex))
        {
            m_texCurrSky = _dicSkyCache[strCurrSky];
        }
        if (strCurrSky.Equals(strNextSky))
        {
            m_texNextSky = m_texCurrSky;
        }
        else
        {
            if (_dicSkyCache.TryGetValue(strNextSky, out tex))
            {
                m_texNextSky = _dicSkyCache[strNextSky];
            }
        }

        // m_texCurrSky may still hold the previous phase's texture at this point, in which case
        // this fallback load is skipped.
        if (m_texCurrSky == null)
        {
            m_texCurrSky = Resources.Load("Map/Sky/" + strCurrSky) as Texture2D;
            _dicSkyCache.Add(strCurrSky, m_texCurrSky);
        }
        if (m_texNextSky == null)
        {
            if (strCurrSky.Equals(strNextSky))
            {
                m_texNextSky = m_texCurrSky;
            }
            else
            {
                m_texNextSky = Resources.Load("Map/Sky/" + strNextSky) as Texture2D;
                _dicSkyCache.Add(strNextSky, m_texNextSky);
            }
        }
        m_mtrlSky.SetTexture("_MainTex", m_texCurrSky);
        m_mtrlSky.SetTexture("_Texture2", m_texNextSky);               
        // Tells the LoadSkyTexture call inside the next SetDayNightCycle not to shift current to
        // next over these textures.
        m_bInitSkyTexture = true;
    }

    /// <summary>
    /// Loads five wave meshes, msh_wave000 to msh_wave004, takes each mesh from the instance's
    /// child MeshFilter and hides the instance. SetDayNightCycle indexes this array by phase.
    /// </summary>
    void InitWaterSurface()
    {
        m_iMeshNum = 5;
        m_iOldMeshIdx = -1;
        GameObject goMesh = null;
        m_meshWater = new Mesh[m_iMeshNum];
        for (int i = 0; i < m_iMeshNum; ++i)
        {
            goMesh = Instantiate(Resources.Load(string.Format("{0}{1:000}", "Map/WaterSurface/msh_wave", i))) as GameObject;
            if (goMesh != null)
            {
                if (goMesh.GetComponentInChildren<MeshFilter>() == null)
                {
                    Debug.LogError("WaterSurface MeshFilter is null");
                }
                else
                {
                    m_meshWater[i] = goMesh.GetComponentInChildren<MeshFilter>().mesh;
                }
                goMesh.gameObject.SetActive(false);
            }
            else
            {
                m_meshWater[i] = null;
            }
        }
    }

    /// <summary>
    /// Tints the distant house materials with the main light's current colour, so this must run
    /// after InterpolateLightColor. It does nothing until the lesson has ended.
    /// </summary>
    void InterpolateFarObject()
    {
        if(UserInfo.LessonEnd)
        {
            for (int i = 0; i < m_iFarMtrlNum; ++i)
            {
                if (m_mtrlFarObject[i] != null)
                {
                    m_mtrlFarObject[i].SetColor("_Color", m_tmMainLight.GetComponent<Light>().color);
                }
            }
        }
    }

    void InterpolateLightColor()
    {        
        int iIdxNext = (m_iLitIdx + 1) % m_iLitTransNum;       
        // This is a linear blend a + (b - a) * t. For example, at t = 0.5 in DayToSunset, the
        // colour is halfway between row 0 and row 1.
        Color colorLight = MapEnvData.vMainLightColor[m_iLitIdx] + (MapEnvData.vMainLightColor[iIdxNext] - MapEnvData.vMainLightColor[m_iLitIdx]) * m_fLerpT;
        if(!UserInfo.LessonEnd)
        {
            colorLight = Color.white;
        }
        // Kept so that UpdateLightning can fade a flash back to the colour the cycle set.
        m_colorMainLight = colorLight;
        m_tmMainLight.GetComponent<Light>().color = colorLight;
    }

    void InterpolateLightIntensity()
    {
        if (!UserInfo.LessonEnd)
        {
            // Before the lesson ends, the light stays at a fixed intensity instead of following
            // the table.
            m_tmMainLight.GetComponent<Light>().intensity = 1.23f;
        }
        else
        {
            int iIdxNext = (m_iLitIdx + 1) % m_iLitTransNum;            
            float fIntensity = MapEnvData.fMainLightIntensity[m_iLitIdx] + (MapEnvData.fMainLightIntensity[iIdxNext] - MapEnvData.fMainLightIntensity[m_iLitIdx]) * m_fLerpT;          
            m_tmMainLight.GetComponent<Light>().intensity = fIntensity;
        }
    }

    void InterpolateLotusLightClr()
    {
        int iIdxNext = (m_iLitIdx + 1) % m_iLitTransNum;
        // Only stored in the public field. It is never applied to a component here.
        m_clrLotus = MapEnvData.vLotusLightColor[m_iLitIdx] + (MapEnvData.vLotusLightColor[iIdxNext] - MapEnvData.vLotusLightColor[m_iLitIdx]) * m_fLerpT;
    }

    void InterpolateFogClr()
    {
        int iIdxNext = (m_iLitIdx + 1) % m_iLitTransNum;
        m_clrFog = MapEnvData.vFogColor[m_iLitIdx] + (MapEnvData.vFogColor[iIdxNext] - MapEnvData.vFogColor[m_iLitIdx]) * m_fLerpT;
        RenderSettings.fogColor = m_clrFog;
    }

    void InterpolateSky()
    {
        // The sky shader blends _MainTex into _Texture2 by this factor.
        m_mtrlSky.SetFloat("_Blend", m_fLerpT);
	}

    public bool IsNightTime()
    {
        // The sunset-to-night transition and the night-to-day transition both count as night here.
        switch(m_eDNState)
        {
            case DAY_NIGHT_CYCLE.StartDayTime:
            case DAY_NIGHT_CYCLE.DayTime:
            case DAY_NIGHT_CYCLE.StartDayToSunset:
            case DAY_NIGHT_CYCLE.DayToSunset:
            case DAY_NIGHT_CYCLE.StartSunsetTime:
            case DAY_NIGHT_CYCLE.SunsetTime:
                return false;            

            case DAY_NIGHT_CYCLE.StartSunsetToNight:
            case DAY_NIGHT_CYCLE.SunsetToNight:
            case DAY_NIGHT_CYCLE.StartNightTime:
            case DAY_NIGHT_CYCLE.NightTime:           
            case DAY_NIGHT_CYCLE.StartNightToNextDay:
            case DAY_NIGHT_CYCLE.NightToNextDay:
                return true;
        }
        return false;
    }

    /// <summary>
    /// In normal play, it shifts the previous next texture into the current slot and loads the new
    /// next texture from a full Resources path. A null path keeps the same next texture, which
    /// matches a steady phase. The first call after InitSkyTexture only clears the flag.
    /// </summary>
    void LoadSkyTexture(string strNextSky)
    {
        if (m_bInitSkyTexture)
        {
            m_bInitSkyTexture = false;
        }
        else
        {
            m_texCurrSky = m_texNextSky;
            if (strNextSky != null)
            {
                m_texNextSky = Resources.Load(strNextSky) as Texture2D;
            }
            m_mtrlSky.SetTexture("_MainTex", m_texCurrSky);
            m_mtrlSky.SetTexture("_Texture2", m_texNextSky);
        }
    }

    /// <summary>
    /// Applies a phase once at its start. It picks the water mesh, the light row and the next sky
    /// path, then resets m_fLerpT to 0 and pushes every interpolated value. This makes each
    /// transition begin at its source colours, which continue from where the previous phase ended.
    /// </summary>
    public void SetDayNightCycle()
    {
        int iMeshIdx = 0;
        int idx = WorldMapData.nSelMapPage % 2;
        string strNextPath = null;
        switch (m_eDNState)
        {
            case DAY_NIGHT_CYCLE.StartDayTime:
            case DAY_NIGHT_CYCLE.DayTime:                
                iMeshIdx = 0;
                m_iLitIdx = 0;
                strNextPath = null;
                break;

            case DAY_NIGHT_CYCLE.StartDayToSunset:
            case DAY_NIGHT_CYCLE.DayToSunset:                
                iMeshIdx = 1;
                m_iLitIdx = 0;
                strNextPath = string.Format("{0}{1:000}", "Map/Sky/tex_sunset_", idx);
                break;

            case DAY_NIGHT_CYCLE.StartSunsetTime:
            case DAY_NIGHT_CYCLE.SunsetTime:                
                iMeshIdx = 2;
                m_iLitIdx = 1;
                strNextPath = null;
                break;

            case DAY_NIGHT_CYCLE.StartSunsetToNight:
            case DAY_NIGHT_CYCLE.SunsetToNight:                
                iMeshIdx = 3;
                m_iLitIdx = 1;
                strNextPath = string.Format("{0}{1:000}", "Map/Sky/tex_night_", 0);
                break;

            case DAY_NIGHT_CYCLE.StartNightTime:
            case DAY_NIGHT_CYCLE.NightTime:                
                iMeshIdx = 4;
                m_iLitIdx = 2;
                strNextPath = null;
                break;

            case DAY_NIGHT_CYCLE.StartNightToNextDay:
            case DAY_NIGHT_CYCLE.NightToNextDay:                
                // Night-to-day reuses mesh 2 rather than a mesh of its own.
                iMeshIdx = 2;
                m_iLitIdx = 2;
                strNextPath = string.Format("{0}{1:000}", "Map/Sky/tex_day_", idx);
                break;

            default:
                iMeshIdx = 0;
                m_iLitIdx = 0;
                strNextPath = null;
                break;
        }

        bool isChangeMesh = false;
        // m_bTest forces the mesh to be reassigned on every call, even when the index has not
        // changed.
        if (m_bTest)
        {
            isChangeMesh = true;
        }
        else
        {
            if (m_iOldMeshIdx != iMeshIdx)
                isChangeMesh = true;
        }

        if (isChangeMesh)
        {
            if (m_meshWater[iMeshIdx] != null)
            {
                if (m_meshfilterWater != null)
                {
                    m_meshfilterWater.mesh = m_meshWater[iMeshIdx];
                }

                if (m_SpriteTexObj != null)
                {
                    // After a mesh swap, the sprite UVs are remapped against the new mesh.
                    m_SpriteTexObj.RemapSpriteUV();
                }
                m_iOldMeshIdx = iMeshIdx;
            }
        }
        LoadSkyTexture(strNextPath);
        m_fLerpT = 0.0f;
        InterpolateSky();
        InterpolateLightColor();
        InterpolateLightIntensity();
        InterpolateFarObject();
        InterpolateFogClr();
        // UpdateFishLight reads the main light colour, so it has to come after
        // InterpolateLightColor.
        UpdateFishLight();
    }

    public void SetDayNightState(DAY_NIGHT_CYCLE eState)
    {
        m_eDNState = eState;
        m_ePrevDNState = m_eDNState;
    }

    /// <summary>
    /// Prepares one flash. It sets a random wait before the bolt (0.5–7 s outside world tour, up to
    /// 25 s in world tour), a fade rate and a per-map colour. Decay is 1 / duration, so a duration
    /// of 0.5 s gives a rate of 2, and the fade completes in 0.5 s.
    /// </summary>
    private void SetLightningFlash()
    {
        m_fLightningAccum = 0.0f;
        // 挑战赛
        if (UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonEnd)
        {   
            m_fLightningTime = UnityEngine.Random.Range(0.5f, 7.0f);
        }
        else
        {   // 遨游世界
            m_fLightningTime = UnityEngine.Random.Range(0.5f, 25.0f);
        }
        m_fLightningDecay = 1.0f / UnityEngine.Random.Range(0.45f, 0.75f);
        m_colorLightning = Color.white;
        // Pages 0 to 3 each have their own lightning colour. Any other page falls back to entry 0.
        switch (WorldMapData.nSelMapPage)
        {
            case 0:
                m_colorLightning = MapEnvData.vLightningColor[0];
                break;
            case 1:
                m_colorLightning = MapEnvData.vLightningColor[1];
                break;
            case 2:
                m_colorLightning = MapEnvData.vLightningColor[2];
                break;
            case 3:
                m_colorLightning = MapEnvData.vLightningColor[3];
                break;
            default:
                m_colorLightning = MapEnvData.vLightningColor[0];
                break;
        }
    }

    public void SetLightningState(LIGHTNING_STATE eState)
    {
        m_eLightningState = eState;
    }

    void Start()
    {
        // The Start states and the InitState placeholder let Update's ">= StartDayTime" test hold
        // off dispatch until a real phase is set.
        m_eDNState = DAY_NIGHT_CYCLE.InitState;
        m_ePrevDNState = DAY_NIGHT_CYCLE.InitState;
        m_delUpdateDNFunc = new UpdateDNCycleFunc[(int)DAY_NIGHT_CYCLE.Max]
        {
            new UpdateDNCycleFunc(UpdateStartDayTime),
            new UpdateDNCycleFunc(UpdateDayTime),
            new UpdateDNCycleFunc(UpdateStartDayToSunset),
            new UpdateDNCycleFunc(UpdateDayToSunset),
            new UpdateDNCycleFunc(UpdateStartSunsetTime),
            new UpdateDNCycleFunc(UpdateSunsetTime),
            new UpdateDNCycleFunc(UpdateStartSunsetToNight),
            new UpdateDNCycleFunc(UpdateSunsetToNight),
            new UpdateDNCycleFunc(UpdateStartNightTime),
            new UpdateDNCycleFunc(UpdateNightTime),
            new UpdateDNCycleFunc(UpdateStartNightToNextDay),
            new UpdateDNCycleFunc(UpdateNightToNextDay)
        };

        m_eLightningState = LIGHTNING_STATE.InitState;
        // Indexed by (int)m_eLightningState. The chain is idle, bolt wait, pre-flash wait, fade
        // and end, so this order has to match LIGHTNING_STATE.
        m_delUpdateLightningFunc = new UpdateLightningFunc[(int)LIGHTNING_STATE.StateMax]
        {
            new UpdateLightningFunc(UpdateIdle),
            new UpdateLightningFunc(UpdateStartBolt),
            new UpdateLightningFunc(UpdateStartLightning),
            new UpdateLightningFunc(UpdateLightning),
            new UpdateLightningFunc(UpdateEndLightning),
        };        
    }
   
    void Update()
    {
        // UpdateCycle runs before the lookup. After InitSetting leaves m_eDNState at Max, the
        // first clock check always replaces it with a Start state before the table is indexed.
        if (m_eDNState >= DAY_NIGHT_CYCLE.StartDayTime)
        {
            UpdateCycle();            
            m_delUpdateDNFunc[(int)m_eDNState]();            
        }
    }
    
    /// <summary>
    /// Maps the clock to a phase. When the phase changes, it sets that phase's Start state, and
    /// sets m_bChangeTime for the three transition phases so polling pauses until
    /// UpdateInterpolation finishes.
    /// </summary>
    void UpdateCycle()
    {
        if (!m_bCheat)
        {
            if (!m_bChangeTime)
            {
                DateTime today = DateTime.Now;
                int iCurrTime = today.Minute * 60 + today.Second;
                int iCalcTime = iCurrTime - m_iStartSec;
                if (iCalcTime < 0)
                {
                    // Wraps a negative difference around the hour. With a start of 900 s and a
                    // current time of 300 s, the result is 3600 - 900 + 300 = 3000.
                    iCalcTime = 3600 - m_iStartSec + iCurrTime;
                }
                if (PreTest.m_bDayNightCycle)
                {
                    iCalcTime = today.Second - m_iStartSec;
                }
                if (iCalcTime < m_iTimeTotal[(int)TIME_TOTAL.EndDayTime])
                {
                    if (m_eDNState != DAY_NIGHT_CYCLE.DayTime)
                    {
                        // InitSkyTexture runs unless the state last set was the steady phase just
                        // before this one. In that case, the following LoadSkyTexture is expected
                        // to shift the textures forward instead.
                        if (m_ePrevDNState != DAY_NIGHT_CYCLE.NightToNextDay)
                        {
                            InitSkyTexture(DAY_NIGHT_CYCLE.StartDayTime);
                        }
                        m_bChangeTime = false;
                        SetDayNightState(DAY_NIGHT_CYCLE.StartDayTime);
                    }
                }
                else if (iCalcTime < m_iTimeTotal[(int)TIME_TOTAL.EndDayToSunset])
                {
                    if (m_eDNState != DAY_NIGHT_CYCLE.DayToSunset)
                    {
                        if (m_ePrevDNState != DAY_NIGHT_CYCLE.DayTime)
                        {
                            InitSkyTexture(DAY_NIGHT_CYCLE.StartDayToSunset);
                        }
                        m_bChangeTime = true;
                        SetDayNightState(DAY_NIGHT_CYCLE.StartDayToSunset);
                    }
                }
                else if (iCalcTime < m_iTimeTotal[(int)TIME_TOTAL.EndSunsetTime])
                {
                    if (m_eDNState != DAY_NIGHT_CYCLE.SunsetTime)
                    {
                        if (m_ePrevDNState != DAY_NIGHT_CYCLE.DayToSunset)
                        {
                            InitSkyTexture(DAY_NIGHT_CYCLE.StartSunsetTime);
                        }
                        m_bChangeTime = false;
                        SetDayNightState(DAY_NIGHT_CYCLE.StartSunsetTime);
                    }
                }
                else if (iCalcTime < m_iTimeTotal[(int)TIME_TOTAL.EndSunsetToNight])
                {
                    if (m_eDNState != DAY_NIGHT_CYCLE.SunsetToNight)
                    {
                        if (m_ePrevDNState != DAY_NIGHT_CYCLE.SunsetTime)
                        {
                            InitSkyTexture(DAY_NIGHT_CYCLE.StartSunsetToNight);
                        }
                        m_bChangeTime = true;
                        SetDayNightState(DAY_NIGHT_CYCLE.StartSunsetToNight);
                    }
                }
                else if (iCalcTime < m_iTimeTotal[(int)TIME_TOTAL.EndNightTime])
                {
                    if (m_eDNState != DAY_NIGHT_CYCLE.NightTime)
                    {
                        if (m_ePrevDNState != DAY_NIGHT_CYCLE.SunsetToNight)
                        {
                            InitSkyTexture(DAY_NIGHT_CYCLE.StartNightTime);
                        }
                        m_bChangeTime = false;
                        SetDayNightState(DAY_NIGHT_CYCLE.StartNightTime);
                    }
                }
                else
                {
                    if (m_eDNState != DAY_NIGHT_CYCLE.NightToNextDay)
                    {
                        if (m_ePrevDNState != DAY_NIGHT_CYCLE.NightTime)
                        {
                            InitSkyTexture(DAY_NIGHT_CYCLE.StartNightToNextDay);
                        }
                        m_bChangeTime = true;
                        SetDayNightState(DAY_NIGHT_CYCLE.StartNightToNextDay);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Fades a flash. fT grows by deltaTime times the decay rate, and the main light moves from the
    /// lightning colour back to m_colorMainLight. When fT passes 1, the thunder sound plays and the
    /// state moves to LightingEnd. For example, with a rate of 2, fT is 0.5 after 0.25 s.
    /// </summary>
    void UpdateLightning()
    {
        m_fLightningAccum += Time.deltaTime;

        float fT = m_fLightningAccum * m_fLightningDecay;

        if (fT > 1.0f)
        {
            fT = 1.0f;
            m_InGameProc.PlayEffectSound(INGAME_EFFECT_SOUND.LIGHTNING);
            m_eLightningState = LIGHTNING_STATE.LightingEnd;
        }

        // Far houses fade from white back to the cycle's light colour in step with the main light.
        Color clrLight = Color.Lerp(Color.white, m_colorMainLight, fT);
        if(UserInfo.LessonEnd)
        {
            for (int i = 0; i < m_iFarMtrlNum; ++i)
            {
                if (m_mtrlFarObject[i] != null)
                {
                    m_mtrlFarObject[i].SetColor("_Color", clrLight);
                }
            }
        }
        m_tmMainLight.GetComponent<Light>().color = Color.Lerp(m_colorLightning, m_colorMainLight, fT);
    }

    void UpdateEndLightning()
    {
        m_eLightningState = LIGHTNING_STATE.LightIdle;
    }

    /// <summary>
    /// Copies the main light colour to the second landing light, then sets fixed intensities per
    /// phase. Sunset and night phases override that copy with fixed tints. It runs only from
    /// SetDayNightCycle, so the values hold for a whole phase.
    /// </summary>
    public void UpdateFishLight()
    {
        m_tm2ndLandingLight.GetComponent<Light>().color = m_tmMainLight.GetComponent<Light>().color;
        switch (m_eDNState)
        {
            case DAY_NIGHT_CYCLE.StartDayTime:
            case DAY_NIGHT_CYCLE.DayTime:
                m_tm1stLandingLight.GetComponent<Light>().intensity = 2.0f;
                m_tm2ndLandingLight.GetComponent<Light>().intensity = 0.77f;
                break;
            case DAY_NIGHT_CYCLE.StartDayToSunset:
            case DAY_NIGHT_CYCLE.DayToSunset:
                m_tm1stLandingLight.GetComponent<Light>().intensity = 2.0f;
                m_tm2ndLandingLight.GetComponent<Light>().intensity = 0.77f;
                break;
            case DAY_NIGHT_CYCLE.StartSunsetTime:
            case DAY_NIGHT_CYCLE.SunsetTime:
                m_tm1stLandingLight.GetComponent<Light>().intensity = 2.0f;
                m_tm2ndLandingLight.GetComponent<Light>().intensity = 0.77f;
                m_tm2ndLandingLight.GetComponent<Light>().color = new Color(0.82352f, 0.58823f, 0.58823f, 1.0f);
                break;
            case DAY_NIGHT_CYCLE.StartSunsetToNight:
            case DAY_NIGHT_CYCLE.SunsetToNight:
                m_tm1stLandingLight.GetComponent<Light>().intensity = 2.0f;
                m_tm2ndLandingLight.GetComponent<Light>().intensity = 0.77f;
                m_tm2ndLandingLight.GetComponent<Light>().color = new Color(0.72352f, 0.58823f, 0.58823f, 1.0f);
                break;
            case DAY_NIGHT_CYCLE.StartNightTime:
            case DAY_NIGHT_CYCLE.NightTime:
                m_tm1stLandingLight.GetComponent<Light>().intensity = 2.0f;
                m_tm2ndLandingLight.GetComponent<Light>().intensity = 0.95f;
                m_tm2ndLandingLight.GetComponent<Light>().color = new Color(0.58823f, 0.58823f, 0.82352f, 1.0f);
                break;
            case DAY_NIGHT_CYCLE.StartNightToNextDay:
            case DAY_NIGHT_CYCLE.NightToNextDay:
                m_tm1stLandingLight.GetComponent<Light>().intensity = 2.0f;
                m_tm2ndLandingLight.GetComponent<Light>().intensity = 0.95f;
                m_tm2ndLandingLight.GetComponent<Light>().color = new Color(0.58823f, 0.58823f, 0.72352f, 1.0f);
                break;
            default:
                m_tm1stLandingLight.GetComponent<Light>().intensity = 2.0f;
                m_tm2ndLandingLight.GetComponent<Light>().intensity = 0.95f;
                break;
        }
    }

    /// <summary>
    /// Outside world tour, a new flash is queued on the first idle frame each time, so flashes
    /// repeat back to back. In world tour, a flash starts only when the weather object reports one.
    /// </summary>
    void UpdateIdle()
    {
        m_InGameProc = Singleton<InGameProc>.Instance;
        if (UserInfo.eCurrLesson_InGame != UserInfo.LessonInGame.LessonEnd)
        {
            SetLightningFlash();
            m_eLightningState = LIGHTNING_STATE.LightingBolt;
        }
        else
        {
            if (m_InGameProc.m_WeatherObject.IsLightningFlash())
            {
                SetLightningFlash();
                m_eLightningState = LIGHTNING_STATE.LightingBolt;
            }
        }
    }

    /// <summary>
    /// Waits the random delay chosen by SetLightningFlash, then starts the short pre-flash stage
    /// with a reset timer.
    /// </summary>
    void UpdateStartBolt()
    {
        m_fLightningAccum += Time.deltaTime;
        if (m_fLightningAccum > m_fLightningTime)
        {
            m_fLightningAccum = 0.0f;            
            m_eLightningState = LIGHTNING_STATE.StartLightning;
        }
    }

    /// <summary>
    /// Advances a transition. Until m_fChangeTime has passed, it recomputes m_fLerpT and pushes
    /// sky, light, far house and fog values. After that, it clears m_bChangeTime and, if not in
    /// cheat mode, moves to the next phase's Start state. The final frame is not drawn at t = 1,
    /// because the next phase starts from that same point.
    /// </summary>
    void UpdateInterpolation()
    {
        m_fAccumTime += Time.deltaTime;
        if (m_fAccumTime > m_fChangeTime)
        {
            m_bChangeTime = false;
            if (!m_bCheat)
            {
                ChangeNextState();
            }
        }
        else
        {
            // The clamp guards against t going past 1 between the time check and the division.
            m_fLerpT = m_fAccumTime / m_fChangeTime;
            m_fLerpT = Mathf.Clamp(m_fLerpT, 0.0f, 1.0f);
            InterpolateSky();
            InterpolateLightColor();
            InterpolateLightIntensity();
            InterpolateFarObject();
            InterpolateFogClr();
        }
    }

    void UpdateStartDayTime()
    {
        SetDayNightCycle();
        SetDayNightState(DAY_NIGHT_CYCLE.DayTime);
    }

    void UpdateDayTime()
    {

    }

    void UpdateStartDayToSunset()
    {
        // Each transition restarts its timer here, so m_fAccumTime counts from this phase's start.
        m_fAccumTime = 0.0f;
        SetDayNightCycle();
        SetDayNightState(DAY_NIGHT_CYCLE.DayToSunset);
    }

    void UpdateDayToSunset()
    {
        UpdateInterpolation();
    }

    void UpdateStartSunsetTime()
    {
        SetDayNightCycle();
        SetDayNightState(DAY_NIGHT_CYCLE.SunsetTime);
    }

    void UpdateSunsetTime()
    {

    }

    void UpdateStartSunsetToNight()
    {
        m_fAccumTime = 0.0f;
        SetDayNightCycle();
        SetDayNightState(DAY_NIGHT_CYCLE.SunsetToNight);
    }

    void UpdateSunsetToNight()
    {
        UpdateInterpolation();
    }

    void UpdateStartNightTime()
    {
        SetDayNightCycle();
        SetDayNightState(DAY_NIGHT_CYCLE.NightTime);
        // Arms the lightning chain. It runs only while the state is NightTime.
        m_eLightningState = LIGHTNING_STATE.LightIdle;
    }

    void UpdateNightTime()
    {
        // Dispatch is skipped until a state at or above LightIdle has been set.
        if (m_eLightningState >= LIGHTNING_STATE.LightIdle)
        {            
            m_delUpdateLightningFunc[(int)m_eLightningState]();
        }
    }

    void UpdateStartNightToNextDay()
    {
        m_fAccumTime = 0.0f;
        SetDayNightCycle();
        SetDayNightState(DAY_NIGHT_CYCLE.NightToNextDay);
    }

    void UpdateNightToNextDay()
    {
        UpdateInterpolation();
    }

    void UpdateStartLightning()
    {
        m_fLightningAccum += Time.deltaTime;
        // There is a fixed 0.215 s pause between the bolt stage and the visible flash.
        if (m_fLightningAccum > 0.215f)
        {
            m_fLightningAccum = 0.0f;
            m_eLightningState = LIGHTNING_STATE.LightingFlash;
        }
    }

    #region Test
    /// <summary>
    /// Sets up a fixed phase for testing. It takes the same scene references as the in-game path
    /// and uses the cheat timing settings, then applies eCycle. The sky textures are then
    /// overridden with arrSky slots 1 and 2, which Awake loaded from tex_day_001 and tex_night_000.
    /// </summary>
    public void InitCheatDayNightCycle(SCENE_PROC eProc, DAY_NIGHT_CYCLE eCycle)
    {
        switch (eProc)
        {
            case SCENE_PROC.InGame:
                m_InGameProc = Singleton<InGameProc>.Instance;
                m_mtrlSky = m_InGameProc.m_tmSky.GetComponent<Renderer>().material;                
                m_tmMainLight = m_InGameProc.m_tmMainLight;        
                m_SpriteTexObj = m_InGameProc.m_SpriteTexObject;
                m_meshfilterWater = m_InGameProc.m_tmWaterSurface.GetComponent<MeshFilter>();
                m_tmFarObject = m_InGameProc.m_tmFarObject;                
                m_tm1stLandingLight = m_InGameProc.m_tm1stLandingLight;
                m_tm2ndLandingLight = m_InGameProc.m_tm2ndLandingLight;
                
                m_tm1stLandingLight.GetComponent<Light>().intensity = 1.5f;
                m_tm1stLandingLight.GetComponent<Light>().color = new Color(0.7747f, 0.7747f, 0.7747f, 1.0f);
                break;
        }
        
        InitCheatSetting();
        InitSky();
        InitLight();
        InitFarObject();
        InitWaterSurface();
        InitSkyTexture(eCycle);
        SetDayNightState(eCycle);
        m_mtrlSky.SetTexture("_MainTex", arrSky[1]);
        m_mtrlSky.SetTexture("_Texture2", arrSky[2]);
    }

    public void InitCheatSetting()
    {
        m_bCheat = true;
        m_bInitSkyTexture = false;        
        m_fAccumTime = 0.0f;
        m_bChangeTime = false;
        m_fChangeTime = 10.0f;        
        // Every threshold is beyond 3599 s, so even if polling ran, the clock would always map to
        // the first phase. In practice m_bCheat stops polling altogether.
        m_iTimeTotal = new int[(int)TIME_TOTAL.Max] { 100000, 100000, 100000, 100000, 100000, 100000 };
    }

    /// <summary>
    /// Steps the water mesh by blend progress during night to day. Below t = 0.33 nothing changes;
    /// from 0.33 to 0.66 mesh 2 is used; from 0.66 to 1 mesh 1; and at 1 mesh 0. For example, t =
    /// 0.5 selects mesh 2.
    /// </summary>
    void InterpolateNightToDayWaterSurface()
    {
        if (m_fLerpT >= 0.33f)
        {
            int iMeshIdx;
            if (m_fLerpT < 0.66f)
            {
                iMeshIdx = 2;
            }
            else if (m_fLerpT < 1.0f)
            {
                iMeshIdx = 1;
            }
            else
            {
                iMeshIdx = 0;
            }
            if (m_iOldMeshIdx != iMeshIdx)
            {
                if (m_meshWater[iMeshIdx] != null)
                {
                    m_meshfilterWater.mesh = m_meshWater[iMeshIdx];
                    if (m_SpriteTexObj != null)
                    {
                        m_SpriteTexObj.RemapSpriteUV();
                    }
                    m_iOldMeshIdx = iMeshIdx;
                }
            }
        }
    }
    #endregion

}
