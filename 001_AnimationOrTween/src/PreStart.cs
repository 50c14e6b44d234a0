/*
 * Boots the game from a persistent root object and drives a chain of callbacks through the loading
 * screen into the main scene. Awake stores the singleton, adds the platform components, sizes the
 * UI and toggles the login child. Start checks a remote switch, then unpacks resources and hands
 * off to OnLoadDefData. That step parses game data, loads fonts or localization, then sounds, and
 * hides the loading view. LoadData runs once from that hide callback to restore player, quest and
 * tutorial state before _ElseLoad opens the main scene. Save points are quit, pause and destroy,
 * each calling SaveData.
 */
using UnityEngine;
using System.Collections;

using cn.bmob.api;
using cn.bmob.io;
using cn.bmob.response;

public class PreStart : MonoBehaviour {

    public static int m_nTest = 0;

    // Singleton Instance
    public bool m_bAddEvent = false;
    private static PreStart _instance;

    private static int m_iScreenWidth;
    private static int m_iScrrenHeight;
    private static float m_fScrrenWidth;
    private static float m_fScrrenHeight;

    private static int m_activeHeight;

    public Transform UIRoot;
    public Camera UICamera;

    public static float fScreenWidth { get { return m_fScrrenWidth; } }
    public static float fScrrenHeight { get { return m_fScrrenHeight; } }
    public static int ScreenWidth { get { return m_iScreenWidth; } }
    public static int ScreenHeight { get { return m_iScrrenHeight; } }
    public static int activeHeight { get { return m_activeHeight; } }

    public static PreStart Instance
    {
        get
        {
            return _instance;
        }
    }

    public bool m_bUILoadDone = false;

    public int m_nResDownLevel = 6;


    void Awake()
    {
		_instance = this;
        m_bUILoadDone = false;
		
		IOSPackageMessage.Init();
		gameObject.AddComponent<DataEyeSDK>();
		gameObject.AddComponent<PluginsManager>();
		Singleton<MsgManager>.Instance.Init();
		

        UIRoot uiRoot = UIRoot.GetComponent<UIRoot>();

		// Goes through PreStart.Instance, so it relies on _instance having been set at the top of
		// Awake.
		BmobUnity bu = PreStart.Instance.gameObject.AddComponent<BmobUnity>();
		bu.initialize(IOSPackageMessage.GetAppKeyStr(), IOSPackageMessage.GetRestKeyStr());		

        if (uiRoot != null)
        {
            // Width is scaled by the same factor as height, so the ratio of virtual width to
            // height matches the screen's. For example, activeHeight 720 with a screen height of
            // 1080 gives 0.6667, and a 1920 width becomes 1280; both are then rounded up for the
            // integer properties.
            int nScreenWith = Screen.width;

            //根据高度计算
            m_activeHeight = uiRoot.activeHeight;
            m_fScrrenHeight = uiRoot.activeHeight;

            float fProportion = m_fScrrenHeight / NGUITools.screenSize.y;

            m_fScrrenWidth = nScreenWith * fProportion;

            m_iScrrenHeight = Mathf.CeilToInt(m_fScrrenHeight);
            m_iScreenWidth = Mathf.CeilToInt(m_fScrrenWidth);

            GameObject view_loadingGo = _TCommonFunc.FindChildInObject(gameObject, "UI_BeginLoading");
            UI_BeginLoading view_loading = view_loadingGo.GetComponent<UI_BeginLoading>();

            view_loading.InitSize();
        }

        // Keeps this object, and the singleton and components added to it, alive across scene
        // changes.
        DontDestroyOnLoad(gameObject);

        {
            string strChannel = BuildManager.GetChannel();
            if (strChannel == PaySDKType.Tencent.ToString())
            {
                _TCommonFunc.FindChildInObject(gameObject, "ViewTiny_Login").SetActive(true);
            }
            else
            {
                _TCommonFunc.FindChildInObject(gameObject, "ViewTiny_Login").SetActive(false);
            }
        }
    }

    public bool m_bIsShowReqCode = true;      //开启渠道必须使用兑换码，就将这个值设置成false，关闭则设成true

    IEnumerator Start()
    {
		// A single frame passes after adding the component before HTTPOperation.Instance is used.
		Instance.gameObject.AddComponent<HTTPOperation>();
        yield return null;
        
        string STRURL = "http://cloud.bmob.cn/" + IOSPackageMessage.GetWebCloudStr() + "/XueGao_IsShowReqCode?";
        // Only the exact reply "1" turns the code prompt on; any other string sets
        // m_bIsShowReqCode to false.
        HTTPOperation.Instance.GetMsg(STRURL, delegate(string strRet)
        {
            if (strRet == "1")
            {
                m_bIsShowReqCode = true;
            }
            else
            {
                m_bIsShowReqCode = false;
            }
        });

        UI_BeginLoading.Instance.SetState(LoadState.Begin);

		string ohaha = PhantomOfService.Instance.name ;
		ohaha = UIParticleCtrl.Instance.name ;
		
        Singleton<DynamicResManager>.Instance.Init(gameObject);

        //解资源操作
        UI_BeginLoading.Instance.SetState(LoadState.ExtractPacketFile);
        // The progress callback gets 0 to 100 and the bar takes 0 to 1, so 50 shows as 0.5. The
        // completion callback continues the load chain.
        Singleton<DynamicResManager>.Instance.InitResDown(true, delegate(int nPercent)
        {
            UI_BeginLoading.Instance.SetLoadingPercent(nPercent / 100.0f);
        }, delegate()
        {
            OnLoadDefData();
        });

    }
    void OnLoadDefData()
    {
        UI_BeginLoading.Instance.SetState(LoadState.OnLoadData);
        Singleton<DynamicResManager>.Instance.ReadSingleFile(FileType.FishPatches, "data", delegate(WWW www)
        {
            // All three must be non-null for loading to go on to OnDownLoadData and the option
            // data.
            if (www != null && www.assetBundle != null && www.assetBundle.mainAsset != null)
            {
                string strText = www.assetBundle.mainAsset.ToString();
                OnDownLoadData(strText);
                OptionInfo.LoadOptionData(true);
            }
        });
    }

    // The device's back key goes to the newest popup shown, else to the scene shown.
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            UISceneManager.Instance.OnEscape();
    }

    void OnApplicationQuit()
    {
        SaveData();
    }

    void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            SaveData();
        }
    }

    void OnDestroy()
    {
        _instance = null;
        
        //退出程序时保存下
        SaveData();

        // Unload资源
        AssetBundleManager.UnloadAssetBundlesExceptAlwaysPriority();   
    }

    void SaveData()
    {
        UserInfo.SaveNow();
        OptionInfo.SaveOptionData();
    }

    void OnDownLoadData(string strText)
    {
        GameData.Load(strText);

        UI_BeginLoading.Instance.SetState(LoadState.OnLoadFont);

        // A true result means fonts came from Resources. Otherwise the localization data is
        // fetched and applied first, so _OnDownLoadData always runs after text is ready.
        _LocalizationData.LoadFontFromResources(delegate (bool bRet){
            if (bRet){
                _OnDownLoadData();
            }
            else{
                 LocalizationData.OnDownLoadData(delegate (string strText1){
                    // load localdata over
                    _LocalizationData.OnDownLoadData(strText1);
                    _OnDownLoadData();
                 });
            }
        });

    }

    void _OnDownLoadData()
    {
        LocalizationFish.ChangeLocalization(OptionInfo.eLanguage);

        UI_BeginLoading.Instance.SetState(LoadState.OnLoadScene);
        UI_BeginLoading.Instance.SetState(LoadState.OnLoadSound);
        SoundManager.Instance.LoadSound();

        // 添加
        UI_BeginLoading.Instance.Hide(delegate()
        {
            // m_bLoad makes LoadData run at most once, even if the hide callback fires again.
            if (!m_bLoad)
            {
                m_bLoad = true;
                LoadData();
            }
        });
    }
	
	/// <summary>
	/// Fires the two-day event once, only for the GooglePlay SDK type while bFirstTime is false.
	/// Whole hours are days × 24 plus the hour part, so 1 day 3 hours gives 27 and fires, then
	/// bFirstTime is set so later calls skip it.
	/// </summary>
	public		void	Check2DaysEvent()
	{
		if( PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType() && UserInfo.bFirstTime == false )
		{
			System.TimeSpan span = System.DateTime.Now - UserInfo.FirstTime;
			int	iHour	= span.Days * 24 + span.Hours ;
			if( iHour >= 24 )
			{
				Singleton<SinglePay>.Instance.CallOtherFunc( "Adjust2DayEvent", null, null );
				UserInfo.bFirstTime	= true;
			}
		}
	}

    bool m_bLoad = false;
    void LoadData()
    {
        PreTest preTest = gameObject.AddComponent<PreTest>();
        UserInfo.Instance.Load();
        UserInfo.m_AquaData.LoadLocalDevice();

        QuestInfo.Instance.Load();
        AchievementInfo.AddAchievementFromLocal();
        FishBookInfo.Instance.Init();

        //检查版本
        Singleton<UpdateVerManager>.Instance.Init();
        Singleton<UpdateVerManager>.Instance.Check();

		Check2DaysEvent();

        UserInfo.eCurrLesson_InGame = UserInfo.Instance.GetLessonInGame();

        if (DebugSwitch.LessonLog)
        {
            Debug.Log("Lesson State:" + UserInfo.eCurrLesson_InGame);
        }

        // An unfinished tutorial is restarted from casting. If the player had reached reeling or
        // later, the Rod_20 item is deleted, the rod is unequipped (-1) and gold is zeroed.
        if (UserInfo.LessonEnd == false)
        {
            Debug.LogError("教程并未结束");

            if (UserInfo.eCurrLesson_InGame >= UserInfo.LessonInGame.LessonInGameReeling)
            {
                var item = UserInfo.Instance.FindItem("Rod_20");
                if (item != null)
                {
                    UserInfo.Instance.DeleteItem(item.m_nItemUID);
                    UserInfo.Instance.Equip(-1);
                }

                UserInfo.Data.m_iGold = 0;
            }

            UserInfo.eCurrLesson_InGame = UserInfo.LessonInGame.LessonCasting;
            UserInfo.eCurrLesson_InGameCasting = UserInfo.LessonInGameCasting.Summary;
            UserInfo.eCurrLesson_InGameReeling = UserInfo.LessonInGameReeling.Summary;
            UserInfo.eCurrLesson_InGameEquip = UserInfo.LessonInGameEquip.EnterShop;
            UserInfo.eCurrLesson_InGameDragging = UserInfo.LessonInGameDraggin.Start;
            UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.Start;
            UserInfo.eCurrLesson_InGameStun = UserInfo.LessonInGameStun.ComboSummary;

            // Clears the first-enter flag for LessonInGame values 0 through 7 inclusive, eight in
            // all, so each lesson shows again.
            for (int i = 0; i <= 7; ++i)
            {
                UserInfo.Instance.RemoveFirstEnter(((UserInfo.LessonInGame)i).ToString());
            }

        }

        StartCoroutine(_ElseLoad());
    }

    IEnumerator _ElseLoad()
    {
        // The loading view is hidden one frame before the main scene is requested, once the sounds
        // are in, so the main scene starts with its music.
        View_Loading.Instance.mGo.SetActive(false);
        // Waits frame by frame until CheckSoundLoaded returns true.
        yield return new WaitUntil(SoundManager.Instance.CheckSoundLoaded);
        UISceneManager.Instance.ChangeScene(SCENEType.UI_Main);

    }

    public LessonCtrl LoadLessonCtrl()
    {
        // Assigning transform.parent keeps the world pose, so local position and scale are reset
        // to put the lesson view at the UI root's origin at unit scale.
        GameObject obj = Instantiate(Resources.Load("UI/Common/LessonCtrl")) as GameObject;
        obj.transform.parent = UIRoot;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;

        return obj.GetComponent<LessonCtrl>();
    }

    /// <summary>
    /// Lets static code run a coroutine on the singleton; it needs Awake to have run and this
    /// object not yet destroyed, since OnDestroy clears _instance.
    /// </summary>
    public static void GoCoroutine(IEnumerator method)
    {
        _instance.StartCoroutine(method);
    }
}
