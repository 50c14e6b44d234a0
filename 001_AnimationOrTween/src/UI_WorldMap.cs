/*
 * Drives the world-map screen: two swipeable pages of three stage sites each, whose flags, icons
 * and labels are restyled from the player's level, map data and ticket purchases every time the
 * view comes in. In() does one-time layout on first entry and then always calls Init, which fills
 * m_MapInfo from game data, picks the starting page and calls RefreshWorldMap to turn that data
 * into a per-stage FLAG_STATE in m_LvFlag. Update animates the flags of the current page only.
 * Clicking a site stores the selection in the static WorldMapData and opens the info popup, whose
 * yes/no result either changes to the fishing scene or leads to a ticket purchase request. Event
 * chests and gift buttons are created, laid out or hidden separately through RefreshEventChest.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WhiteCat;
using NewFishingDll;

public class UI_WorldMap : IView_UI
{
	//------------------------------------------------------------------------
	//variable field
	//------------------------------------------------------------------------
	static UI_WorldMap _instance = null;
	/// <summary>
	/// Child names looked up under each page transform; index j here is the stage index used as the
	/// second subscript of m_LvFlag and m_MapInfo.
	/// </summary>
	static string[] m_strMapLocation = new string[3]{"stage01", "stage02", "stage03"};
	/// <summary>
	/// Per page and stage data; the fourth column is not a stage but the next stage's required
	/// level, used as the upper bound when RefreshWorldMap decides between Normal and Low.
	/// </summary>
	MAP_INFO[,] m_MapInfo = new MAP_INFO[2, 4];
	/// <summary>
	/// Animation and display state for each of the three stage flags on both pages, filled by
	/// InitLvFlag and RefreshWorldMap.
	/// </summary>
	LV_FLAG[,] m_LvFlag = new LV_FLAG[2, 3];
	/// <summary>
	/// Cleared on the first In() so screen-size layout and the page-change callback are set up only
	/// once per instance.
	/// </summary>
	bool m_bFirstIn = true;

	#region public field
	#endregion

	//------------------------------------------------------------------------
	// prototype serializable field
	//------------------------------------------------------------------------
	public bool NotInit;
	public Transform m_tmContainer;

	//scroll View
	public UIPanel m_scrollPanel;
	/// <summary>
	/// InitForSize sizes every cell to the full screen, so page N starts at N screen widths along
	/// the scroll offset.
	/// </summary>
	public UIGrid m_gridByMap; // basicaly, it have to be 2 child
	public UICenterOnChild m_center;
	/// <summary>
	/// InitForSize stores one transform per entry into a two-slot array, so more than two entries
	/// would overflow it.
	/// </summary>
	public List<UISprite> m_mapList; //basically, it have to be 2 map
	
	//button
	public UIButton m_btnSceneBag1;
	public UIButton m_btnSceneBag2;
	/// <summary>
	/// Awake maps entry i to page i / 3 and stage i % 3; for example entry 4 becomes page 1, stage
	/// 1.
	/// </summary>
	public GameObject[] m_stageArr;
	GameObject[] m_stageArr2;
	
	GameObject goEvent1;
	Transform goEvent1Label;

	/// <summary>
	/// Stage lookup dictionary; it is not read or filled by any method in this class.
	/// </summary>
	Dictionary<string, GameObject> m_stageDic;

	//UI_WorldMapInfo
	public ViewTiny_WorldMapInfo m_viewWorldMapInfo;
	public UILabel m_lblMapArea;
	public UILabel m_lblMapName;

	//------------------------------------------------------------------------
	// private field
	//------------------------------------------------------------------------
	//text position
	Transform m_tmThumbNailPos;

	//find sel map page and check cur map page
	Transform[] m_tmSelMapPage;
	/// <summary>
	/// Page shown by the scroll view; it also serves as the first subscript when the popup reads
	/// m_LvFlag, so it must match WorldMapData.nSelMapPage.
	/// </summary>
	int m_iCurrMapPage;
	
	//arrow display state
	bool m_bGuideMode; // only 1-1

	//input state
	bool m_bValidInput;

	// class
	ViewTiny_Buy m_viewLvLimit;
	/// <summary>
	/// Non-null while the previous-map warning is open; DelegateWorldmapJudge returns early instead
	/// of opening a second one, and its hide callback clears it.
	/// </summary>
	ViewTiny_Common m_viewPreOpenMap;
	int m_iSelMapLv;
	string m_strSelMapName;

	//flag state
	enum FLAG_STATE
	{
		None = 0,

		/// <summary>
		/// Set when the player is below the required level and neither a first-enter record nor the
		/// episode ticket exists; the enter button is disabled for it.
		/// </summary>
		Locked, //non access
		/// <summary>
		/// Set when the player's level has already reached the next stage's required level.
		/// </summary>
		Low,	//cur level is high than map required level
		/// <summary>
		/// Set for the stage whose level band [required, next required) contains the player's
		/// level; its flag bobs instead of playing the clip.
		/// </summary>
		Normal, //area limit
		/// <summary>
		/// Player is under the required level but the map has a first-enter record or the episode
		/// ticket was bought.
		/// </summary>
		OpenedByTicket //buy ticket, open non-access map 
	}
	enum MAP_PAGE_STATE
	{
		InvalidState = -1,

		Ready = 0, // 페이지 이동 가능 상태, input available
		// 페이지가 넘어가는지 비교하기 위한 대상 상태
		Drag,
		MoveLeft,
		MoveRight,
		ReturnLeft,
		ReturnRight,
		// 페이지가 넘어가는 도중 상태, input unavailable
		MoveComplete,
	}
	/// <summary>
	/// Chosen in SetAllMapLv: New when the map is marked new for the user, replaced by Complete
	/// when every fish in the map's book has been caught.
	/// </summary>
	enum MAP_ICON_STATE
	{
		None = 0,

		Locked,
		New,
		Complete,

	}
	//map data state
	struct MAP_INFO
	{
		//ablility
		public int m_iRequiredLv;
		public bool m_bOpenedByTicket;
		//ui
		public MAP_ICON_STATE m_eIconState;
	}
	//Flag data struct
	struct LV_FLAG
	{
		//ability
		public bool m_bTicket;
		public FLAG_STATE m_eFlagState;
		//ui
		public int m_iScaleCnt;
		public bool m_bHide;
		public bool m_bAniUp; //position
		public bool m_bScaleUp; //size
		public float m_fPosUpSpeed;
		public float m_fPosDownSpeed;
		public Vector3 m_vOrgPos;
		public Vector3 m_vEndPos;
		//object
		public Transform m_tmFlag;
	}

	/// <summary>
	/// Delegate type with no uses in this class.
	/// </summary>
	delegate void MapPageFunc();

	public UnityEngine.GameObject m_goAnchorEvent;
	public PayType m_eCurTimeLimitType;
	private UIAtlas m_objAtlasEnable;
	private UIAtlas m_objAtlasDisable;

	private UnityEngine.GameObject m_goEvent_yifenChest;
	private UnityEngine.GameObject m_goEvent_TimeChest;
	//------------------------------------------------------------------------
	//Map page state
	//------------------------------------------------------------------------
	Transform[] m_tmWorldMap;
	#region for arrow
	/// <summary>
	/// Guide arrow, created at most once by LoadArrow and then only shown or hidden.
	/// </summary>
	Transform m_tmArrow = null;
	//------------------------------------------------------------------------
	#endregion
	#region Implement IView_UI
	public static UI_WorldMap Instance
	{
		// When no instance exists, InstantiateIt is called and the returned value is whatever this
		// class's Awake stored in _instance.
		get
		{
			if (!_instance)
				IView_UI.InstantiateIt("UI_WorldMap");
			return _instance;
		}
	}

	/// <summary>
	/// Registers the instance, wires every stage site and its icon to the same selection handler,
	/// hooks both gift buttons and builds the event chests.
	/// </summary>
	protected override void Awake()
	{
		print(LocalizationFish.Get("_Shop_UpgradeMax", true));
		base.Awake();
		
		_instance = this;
		
		for (int i = 0; i < m_stageArr.Length; i++)
		{
			// Copied into locals inside the loop so each click handler captures its own page and
			// stage rather than the shared loop counter.
			int mapId = i / 3;
			int stageId = i % 3;
			m_stageArr[i].AddComponent<UIEventListener>().onClick = (GameObject So) =>
			{
				EnsureEnterFishing_Active(true,mapId,stageId);
			};
			
			// The icon child gets its own listener so taps on the icon also select the stage.
			GameObject goSprSiteSprite = _TCommonFunc.FindChildInObject(m_stageArr [i], "sprSiteType");
			
			if (goSprSiteSprite != null)
			{
				goSprSiteSprite.AddComponent<UIEventListener>().onClick = (GameObject So) =>
				{
					EnsureEnterFishing_Active(true,mapId, stageId);
				};
			}
		}
		
		// After the gift popup's judge callback runs, the chest layout is rebuilt so the remaining
		// chests slide into place.
		EventDelegate.Add(m_btnSceneBag1.onClick, new EventDelegate.Callback(() => 
		                                                                     {
			ViewTiny_FirstChest.Instance.ShowGift(PayType.FirstPlayerGift);
			ViewTiny_FirstChest.Instance.ActJudge = () =>
			{
				RefreshEventItem();
			};
		}));
		
		EventDelegate.Add(m_btnSceneBag2.onClick, new EventDelegate.Callback(() => 
		                                                                     {
			ViewTiny_FirstChest.Instance.ShowGift(PayType.FirstLevelPlayerGift);
			ViewTiny_FirstChest.Instance.ActJudge = () =>
			{
				RefreshEventItem();
			};
		}));
		
		RefreshEventChest();
	}

	/// <summary>
	/// Loads and clones the guide arrow prefab; a missing resource is logged but Instantiate is
	/// still called with the null result.
	/// </summary>
	Transform LoadArrow()
	{
		Object objArrow = Resources.Load("UI/Common/Arrow");
		if (objArrow == null)
		{
			Debug.LogError("Arrow load error");
		}
		
		GameObject objInstance = Instantiate(objArrow) as GameObject;
		return objInstance.transform;
	}
    
	/// <summary>
	/// Runs every frame: animates the current page's flags and lets the popup priority manager
	/// advance.
	/// </summary>
	void Update()
	{
		UpdateLvFlag();
		
		PopupPriorityManager.Update();
	}
	#region IView_UI Implement

	/// <summary>
	/// Entering the screen always reinitialises data and the top bar; only the first entry after
	/// creation sizes the pages, hides the info popup and sets the page title.
	/// </summary>
	public override void In(Pose pose = Pose.Normal)
	{
		View_BarTop.Instance.ShowBackOrPauseBtn(true);

		DataEyeSDK.Instance.OnEvent(DataEyeSDK.WorldMapUI);
		Singleton<StatisticsUIProc>.Instance.EnterUI( StatisticUI.UI_WorldMap );
		
		if (m_bFirstIn)
		{
			m_bFirstIn = false;
			InitForSize(); // static data
			m_viewWorldMapInfo.Out (Pose.Fast);
			// Records the world map as the last place left, for code elsewhere that reads this
			// static.
			WhiteCat.MapInfo.m_strLastLeaveMapID = "WorldMapScene";
			m_lblMapArea.SetText("_Area");
			UpdateMapInfo();
		}
		// Init must run after InitForSize on first entry because RefreshWorldMap reads
		// m_tmWorldMap, which InitForSize fills.
		Init();
		InitBar();
		
		base.In(pose);
		// Started after base.In so the page toggling happens once the view is active.
		StartCoroutine(Adjust());
		
		RefreshEventChest();
	}
	/// <summary>
	/// Deactivates and reactivates the grid page selected by the horizontal scrollbar value, one
	/// frame apart.
	/// </summary>
	IEnumerator Adjust()
	{
		UIScrollView objView = m_scrollPanel.gameObject.GetComponent<UIScrollView>();
		// The scrollbar value lies in 0 to 1, so the truncated index is 0 except when the bar is
		// exactly at its end, where it is 1.
		int nIndex = (int)objView.horizontalScrollBar.value;
		yield return null;
		m_gridByMap.GetChildList()[nIndex].gameObject.SetActive(false);
		yield return null;
		m_gridByMap.GetChildList()[nIndex].gameObject.SetActive(true);
	}
	//--------------------------------------------------------------

	//--------------------------------------------------------------
	// scene escape
	//--------------------------------------------------------------
	public override void OnSceneEscape()
	{
		SoundManager.Instance.PlayUISound(UI_SOUND.CANCLE);
		UISceneManager.Instance.ChangeScene(SCENEType.UI_Main);
	}
	#endregion
	//--------------------------------------------------------------

	//-------------------------------------------------------------- 
	// bar
	//--------------------------------------------------------------
	void InitBar()
	{
		// Re-parents the shared top bar into this view's Container, turning its pause button into
		// a Return button that goes back to the main UI scene.
		Transform tmBarTop = this.transform.FindChild("Container");
		
		//base init! but behind!
		tmBarTop.gameObject.SetActive(false);

		// The container is inactive at this point, so the bar is moved and restyled before
		// anything under it becomes visible.
		View_BarTop view_barTop = View_BarTop.Instance;
		view_barTop.SetParent(tmBarTop);

		view_barTop.m_delegatePause = 
			() => UISceneManager.Instance.ChangeScene(SCENEType.UI_Main);

		// Both the current sprite and the button's normal sprite are set so the hover and press
		// states fall back to Return rather than the old image.
		view_barTop.m_btnBackOrPause.Sprite.spriteName = "Return";
		view_barTop.m_btnBackOrPause.normalSprite = "Return";
		view_barTop.m_btnBackOrPause.Sprite.MakePixelPerfect();
		view_barTop.PosIn();
		
		// back으로 버튼
		view_barTop.BtnPauseShowForBack();

		// Reactivated only after PosIn and the back-button setup so the bar appears already in
		// place.
		tmBarTop.gameObject.SetActive(true);
		
		view_barTop.In();
	}
	//--------------------------------------------------------------
	//--------------------------------------------------------------
	#region check mouse click mapLocation, check cur map page
	#region Click
	void EnsureEnterFishing_Active(bool isActive, int mapId, int stageId)
	{
		// 로딩중이라면 무시..... 
		if( m_viewWorldMapInfo.m_bLoading )
			return;
			
		// Clicks are ignored while the info popup is loading a scene. The chosen page and stage go
		// to the static WorldMapData first, because GetMapName and the popup read the selection
		// from there.
		if (isActive)
		{
			WorldMapData.nSelMapPage   = mapId;
			WorldMapData.nSelLocIndex  = stageId;
			
			WhiteCat.MapInfo.m_strMapID = WorldMapData.GetMapName();
			m_iCurrMapPage = mapId; // UIEventListener

			// Pages after the first need dynamically downloaded resources; until that download is
			// finished the player is asked to download instead of seeing the map popup.
			if( m_iCurrMapPage > 0 &&
				!Singleton<DynamicResManager>.Instance.IsFileDownFinish() )
			{
				// 업데이트 할꺼냐고 물어봐~
				ViewTiny_Common view = ViewTiny_Common.InstantiateIt();
				view.m_lblContent .SetText("#Resource_Update01");
				view.m_btnYes1.Text.SetText ("_Confirm");
				view.ActHide = null;
				// Choosing yes starts the download and, when it finishes, returns to the main UI
				// scene; choosing no only closes the prompt.
				view.ActJudge1 = (ViewTiny_Common p, bool bYes) =>
				{
					p.Hide();
					
					if( bYes )
					{
						// 다운로드 시작!!!
						Singleton<DynamicResManager>.Instance.InitResDown(
							false, null,
							()=>
							{
								UISceneManager.Instance.ChangeScene(SCENEType.UI_Main);
							});
					}
				};
				view.Show();
			}
			else
			{
				// Resources are present or the page is the first one, so the stage popup opens.
				SelectedLocation(stageId);
			}
		}
	}
	#endregion
	//------------------------------------------------------------------------
	#region Init
	// camera with the size of the screen.
	void InitForSize ()
	{
		// Makes each map page exactly one screen in size and installs the callback that tracks
		// which page the scroll view settled on.
		int nWidth  = PreStart.ScreenWidth;
		int nHeight = PreStart.ScreenHeight;
		
		m_gridByMap.cellWidth = nWidth;
		m_gridByMap.cellHeight = nHeight;
		m_scrollPanel.baseClipRegion = new Vector4 (0f, 0f, nWidth, nHeight);

		// Fixed at two slots to match the two pages that Init and RefreshWorldMap walk.
		m_tmWorldMap = new Transform[2];
		for (int i=0; i<m_mapList.Count; i++) 
		{
			m_mapList[i].width 	= nWidth;
			m_mapList[i].height	= nHeight;
			m_tmWorldMap[i] = m_mapList[i].transform; 
		}
		
		// Asks the grid to lay its cells out again with the new cell size.
		m_gridByMap.repositionNow = true;
		
		//init
		m_iCurrMapPage = 0;
		
		// Captured by the callback below and kept between calls, so the page sound plays only when
		// centring lands on a different page than last time.
		int lastPage = 0;
		int spanSize = nWidth;// screen_with
		
        m_center.onFinished += () => 
		{
			// Page from scroll offset: with a 1280-pixel screen, a clip offset of 1280 gives page
			// 1 and 640 truncates to page 0.
			m_iCurrMapPage = (int)(m_scrollPanel.clipOffset.x/spanSize);
			UpdateMapInfo ();
			if( lastPage != m_iCurrMapPage )
			{
				SoundManager.Instance.PlayUISound(UI_SOUND.BTN_WORLDMAP_PAGE);
			}
			lastPage = m_iCurrMapPage;
		};
	}
	//------------------------------------------------------------------------
	void UpdateMapInfo()
	{
		// Title key uses the one-based page number, so page 0 gives BattleFront_1_Name.
		string strMapIndex = string.Format("BattleFront_{0:0}_Name", (m_iCurrMapPage)+1);
		m_lblMapName.SetText(strMapIndex);
	}
	#endregion
	//------------------------------------------------------------------------
	void UpdateInput()
	{
	}
	
	//------------------------------------------------------------------------
	// animation
	//------------------------------------------------------------------------
	void UpdateLvFlag()
	{
		// Only the visible page's three flags are animated each frame; flags on the other page
		// keep whatever pose they had.
		int i = m_iCurrMapPage;
		for (int j=0; j<3; j++)
		{
			if (!(m_LvFlag[i, j].m_bHide))
			{
				// Low and ticket-opened flags play the MapSite_Current clip; Normal flags bob;
				// Locked and None flags stay still.
				switch (m_LvFlag[i, j].m_eFlagState)
				{
				case FLAG_STATE.Low:
				case FLAG_STATE.OpenedByTicket:
					PlayAnimation(i, j);
					break;
				case FLAG_STATE.Normal:
					TranslateFlag(i, j , 30, 30);
					break;
				}
			}
		}
	}
	/// <summary>
	/// Plays the clip only when the flag object has an Animation component; otherwise nothing
	/// happens.
	/// </summary>
	void PlayAnimation(int i, int j)
	{
		var anime
			= ((Component) m_LvFlag[i, j].m_tmFlag).gameObject.GetComponent<Animation>();
		if( anime != null )
		{
			anime.Play("MapSite_Current");
		}
	}
	/// <summary>
	/// Moves the flag between its origin and the point 20 units above it, turning at each end.
	/// Called with 30 units per second both ways, so at 60 frames per second it steps 0.5 units a
	/// frame and takes about 0.67 seconds per leg.
	/// </summary>
	void TranslateFlag(int i, int j, float fSpeedUp, float fSpeedDown)
	{
		Vector3 newPos = m_LvFlag[i, j].m_tmFlag.localPosition;
		if (m_LvFlag[i, j].m_bAniUp)
		{
			newPos.y += Time.deltaTime * fSpeedUp; 
		}
		else
		{
			newPos.y -= Time.deltaTime * fSpeedDown;
		}

		// Overshoot is clamped to the end point and the direction flips, so the flag never leaves
		// the 20-unit band.
		if (newPos.y > m_LvFlag[i, j].m_vEndPos.y)
		{
			m_LvFlag[i, j].m_bAniUp = false;
			newPos = m_LvFlag[i, j].m_vEndPos;
		}
		else if (newPos.y < m_LvFlag[i, j].m_vOrgPos.y)
		{
			m_LvFlag[i, j].m_bAniUp = true;
			newPos = m_LvFlag[i, j].m_vOrgPos;
		}

		m_LvFlag[i, j].m_tmFlag.localPosition = newPos; 
	}
	/// <summary>
	/// Pulses the flag's scale between 1.0 and 1.05; only x is tested, and z is reset to 1 at both
	/// ends.
	/// </summary>
	void ScaleFlag(int i, int j, float fSpeed)
	{
		Vector3 newScale = m_LvFlag[i, j].m_tmFlag.localScale;
		if (m_LvFlag[i, j].m_bScaleUp)
		{
			newScale += (Vector3.one) * (Time.deltaTime * fSpeed); 
		}
		else
		{
			newScale -= (Vector3.one) * (Time.deltaTime * fSpeed);
		}
		if (newScale.x > 1.05f)
		{
			m_LvFlag[i, j].m_bScaleUp = false;
			newScale = new Vector3 (1.05f, 1.05f, 1f);
		}
		else if (newScale.x < 1.0f)
		{
			// Each return to normal size counts one finished pulse in m_iScaleCnt.
			m_LvFlag[i, j].m_iScaleCnt += 1;
			m_LvFlag[i, j].m_bScaleUp = true;
			newScale = Vector3.one;
		}

		m_LvFlag[i, j].m_tmFlag.localScale = newScale; 
	}
	#endregion
	//------------------------------------------------------------------------
	#region Init Data
	//------------------------------------------------------------------------
	void Init()
	{
		//init page
		m_iCurrMapPage = 0; 
		//input state
		m_bValidInput = false;
		// Clears the loading flag so a popup left in the loading state by an earlier visit does
		// not block clicks on return.
		m_viewWorldMapInfo.m_bLoading = false;
		//ticket active
		m_bGuideMode = false;
		//WorldMapData -> m_iCurrMapPage(page number)
		//WorldMapData -> nSelLocIndex(index of location in the page)
		//init data
		SetAllMapLv();
		// Must follow SetAllMapLv because choosing the start page compares the player's level
		// against the required levels it loads.
		SetUserMapPage();

		//two is fixed
		for (int i=0; i<2; i++)
		{
			// Both pages are restyled on every entry, not just the visible one.
			RefreshWorldMap(i);
		}

		//music
		SoundManager.Instance.PlayBGM();
	}

	/// <summary>
	/// Turns one page's m_MapInfo into a FLAG_STATE per stage and restyles that stage's lock, icon
	/// atlas, level label and name label. Example with required levels 1, 5, 10 and 15 in the
	/// fourth column and player level 12: stage 0 and stage 1 become Low, stage 2 becomes Normal.
	/// </summary>
	void RefreshWorldMap(int index)
	{
		// Declared outside the loop, so each stage overwrites it in whichever branch its level
		// test takes.
		string strLVFlag = string.Empty;
		
		for (int j=0; j<3; j++)
		{
			Transform tmWorldMap;
			// A stage whose child object is missing is skipped and keeps its previous flag data.
			if (_UnityUtil.GetChild(m_tmWorldMap[index], m_strMapLocation[j], out tmWorldMap))
			{
				InitLvFlag(index, j, tmWorldMap);
				//init
				m_LvFlag[index, j].m_bTicket = false;
				m_LvFlag[index, j].m_eFlagState = FLAG_STATE.None;

				Transform tmSpriteType;
				string strMapData = string.Empty;
				//LVFlag
				if (UserInfo.Data.m_iLevel < m_MapInfo[index, j].m_iRequiredLv)
				{
					// Under-level stages count as open if the map has a first-enter record or the
					// one-episode ticket was bought.
					if (m_MapInfo[index, j].m_bOpenedByTicket || UserInfo.GiftData.GetGiftIsBuy(PayType.Ticket_1Episode))
					{
						m_LvFlag[index, j].m_bTicket = true;
						m_LvFlag[index, j].m_eFlagState = FLAG_STATE.OpenedByTicket;
						strLVFlag = "LvFlagOpened";
					}
					else
					{
						m_LvFlag[index, j].m_bTicket = false;
						m_LvFlag[index, j].m_eFlagState = FLAG_STATE.Locked;
						strLVFlag = "LvFlagLocked";
					}
				}
				else if (UserInfo.Data.m_iLevel >= m_MapInfo[index, j].m_iRequiredLv && UserInfo.Data.m_iLevel < m_MapInfo[index, j + 1].m_iRequiredLv)
				{
					// The upper bound j + 1 reaches the fourth column for the last stage, which
					// SetAllMapLv fills with the next page's first required level.
					m_LvFlag[index, j].m_eFlagState = FLAG_STATE.Normal;
					strLVFlag = "LvFlagNormal";
				}
				else if (UserInfo.Data.m_iLevel >= m_MapInfo[index, j + 1].m_iRequiredLv)
				{
					// Reached once the player's level is at or past the next stage's requirement.
					m_LvFlag[index, j].m_eFlagState = FLAG_STATE.Low;
					strLVFlag = "LvFlagLow";
				}

				Transform tmTemp;
				// The rest of the styling only runs when the page has a child named after the
				// chosen flag state.
				if (_UnityUtil.GetChild(tmWorldMap, strLVFlag, out tmTemp))
				{
					//search lock
					if (_UnityUtil.GetChild(tmWorldMap, "sprLock", out tmTemp))
					{
						tmTemp.gameObject.SetActive(false);
					}
					
					//change mapicon
					if (_UnityUtil.GetChild(tmWorldMap, "sprSiteType", out tmSpriteType))
					{
						//set icon
						//condition
						UISprite sprSiteType = tmSpriteType.GetComponent<UISprite>();
						// Locked stages switch the icon to the gray atlas, New and Complete icons
						// use the colour atlas, and None leaves the atlas unchanged.
						if (m_LvFlag[index, j].m_eFlagState == FLAG_STATE.Locked)
						{
							//when flag locked, it would have gray icon
							EnableSprite(sprSiteType, false);
						}
						else
						{
							//icon type
							if(m_MapInfo[index, j].m_eIconState == MAP_ICON_STATE.New)
							{
								// Guide mode: a new stage that needs level 1 while the player has
								// under 20 experience shows an arrow above it.
								if (m_MapInfo[index, j].m_iRequiredLv == 1 && UserInfo.Data.m_iExp < 20 )
								{
									m_bGuideMode = true;
									if (m_tmArrow == null)
									{
										m_tmArrow = LoadArrow();
										// The arrow shares the flag's parent and sits 210 units
										// above that parent's origin.
										m_tmArrow.parent = m_LvFlag[index, j].m_tmFlag.parent;
										m_tmArrow.localPosition = new Vector3(0f, 210, 0f);
										m_tmArrow.localRotation = Quaternion.identity;
										m_tmArrow.localScale = Vector3.one;
									}
									m_tmArrow.gameObject.SetActive(true);
								}
								EnableSprite(sprSiteType, true);
							}
							else if (m_MapInfo[index, j].m_eIconState == MAP_ICON_STATE.Complete)
							{
								//when flag completed, it would have icon
								EnableSprite(sprSiteType, true);
							}
							else 
							{
							}
						}
					}

					//lv
					if (_UnityUtil.GetChild(tmWorldMap, "lblLv", out tmTemp))
					{
						UILabel lblLv = tmTemp.GetComponent<UILabel>();
						// Shows the stage's required level, for example Lv.5.
						lblLv.text = "Lv." + m_MapInfo[index, j].m_iRequiredLv.ToString();
						//color
						switch(m_LvFlag[index, j].m_eFlagState)
						{
						case FLAG_STATE.None:
							break;
						case FLAG_STATE.Locked:
							// Locked stages get a gray level label; every other state except None
							// uses the per-stage colour from GetColor.
							lblLv.color = new Color32(170, 170, 170, 255);
							break;
						case FLAG_STATE.Low:
							lblLv.color = GetColor(index, j);
							break;
						case FLAG_STATE.Normal:
							lblLv.color = GetColor(index, j);
							break;
						case FLAG_STATE.OpenedByTicket:
							lblLv.color = GetColor(index, j);
							break;
						}
					}
					
					//map Name
					if (_UnityUtil.GetChild(tmWorldMap, "lblName", out tmTemp))
					{
						UILabel lblName = tmTemp.GetComponent<UILabel>();
						// Name key joins the one-based page and stage numbers, so page 1, stage 2
						// gives BattleFront_23_Name.
						string strMapIndex = string.Format("BattleFront_{0:0}{1:0}_Name", index + 1, j + 1);
						lblName.SetText( strMapIndex );

						//color
						switch(m_LvFlag[index, j].m_eFlagState)
						{
						case FLAG_STATE.None:
							break;
						case FLAG_STATE.Locked:
							lblName.color = new Color32(211, 211, 211, 255);
							break;
						case FLAG_STATE.Low:
							lblName.color = new Color32(213, 250, 252, 255);
							break;
						case FLAG_STATE.Normal:
							lblName.color = new Color32(213, 250, 252, 255);
							break;
						case FLAG_STATE.OpenedByTicket:
							lblName.color = new Color32(213, 250, 252, 255);
							break;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Swaps the sprite between the colour and gray atlases; each atlas is loaded once on first use
	/// and kept in a field.
	/// </summary>
	void EnableSprite(UISprite sprSiteType, bool bEnable)
	{
		if(bEnable)
		{
			if (m_objAtlasEnable == null)
			{
				m_objAtlasEnable = Resources.Load("Atlas/Atlas_Main", typeof(UIAtlas)) as UIAtlas;
			}
			sprSiteType.atlas = m_objAtlasEnable;
		}
		else
		{
			if (m_objAtlasDisable == null)
			{
				m_objAtlasDisable = Resources.Load("Atlas/Atlas_MainGray", typeof(UIAtlas)) as UIAtlas;
			}
			sprSiteType.atlas = m_objAtlasDisable;
		}
	}

	/// <summary>
	/// Picks the level-label colour by linear stage number, with two stages per colour band.
	/// </summary>
	Color GetColor(int nIndex, int i)
	{
		Color32 color = new Color32(255, 255, 255, 255);
		
		// Linear index page * 3 + stage: page 1, stage 0 gives 3, which falls in the second band,
		// RGB 0, 222, 255. Indices past 5 keep white.
		int nTemp = nIndex * 3 + i;
		
		if (nTemp == 0 || nTemp == 1) {
			color = new Color32(0, 255, 150, 255);
		} else if (nTemp == 2 || nTemp == 3) {
			color = new Color32(0, 222, 255, 255);
		} else if (nTemp == 4 || nTemp == 5) {
			color = new Color32(255, 186, 0, 255);
		}
		return color;
	}
	/// <summary>
	/// Fills m_MapInfo for both pages from map data, first-enter records, the user's new-map marks
	/// and fish book progress, then sets the fourth column bounds.
	/// </summary>
	void SetAllMapLv()
	{
		for (int i=0; i<2; i++)
		{
			for (int j=0; j<4; j++)
			{
				// Keys are BattleFront_ plus one-based page and stage digits; j = 3 asks for a
				// fourth map, whose values are then overwritten below.
				string strMapIndex = string.Format("BattleFront_{0:0}{1:0}", i+1, j+1);
				MapData map_data = BaseGameData.GetMap(strMapIndex);
				//init
				if ( map_data != null)
				{
					m_MapInfo[i, j].m_iRequiredLv = map_data.m_iRequiresLevel;
				}
				else
				{
					// Zero means any player level meets the requirement.
					m_MapInfo[i, j].m_iRequiredLv = 0;//Invalid
				}
				
				//tickets
				if (UserInfo.GetFirstEnter(strMapIndex) != null)
				{
					m_MapInfo[i, j].m_bOpenedByTicket = true;
				}
				else
				{
					m_MapInfo[i, j].m_bOpenedByTicket = false;
				}
				
				//for icon
				//new
				m_MapInfo[i, j].m_eIconState = MAP_ICON_STATE.None;
				// Starts at None each call, so a map that is no longer new or complete drops its
				// icon state.
				if (UserInfo.Instance.IsNewMap(strMapIndex))
				{
					m_MapInfo[i, j].m_eIconState = MAP_ICON_STATE.New;
				}
				
				//complete
				FishBookDataParam dataparam = FishBookInfo.Instance.GetDataParam (strMapIndex);
				if (dataparam != null)
				{
					// The total comes from the fish book of MapInfo.currentMap's main fish book
					// ID, while the caught count is the one stored for this map index.
					int nFishCountInMap = FishBookInfo.Instance.GetFishBookData (MapInfo.currentMap.m_strMainFishBookID).m_iFishCount;
					int nMeetCountInMap = dataparam.m_iGotFishCount;
					
					// Complete replaces New when the caught count reaches that total.
					if (nMeetCountInMap >= nFishCountInMap)
					{
						m_MapInfo[i, j].m_eIconState = MAP_ICON_STATE.Complete;
					}
				}
			}
		}
		
		
		//if maplv is empty -> copy;
		for (int i=0; i<1; i++)
		{
			// Page 0's fourth column takes page 1's first required level, so page 0's last stage
			// counts as Low once the player reaches page 1.
			m_MapInfo[i, 3].m_iRequiredLv = m_MapInfo[i + 1, 0].m_iRequiredLv;
		}
		// Sentinel upper bound for the final stage, so a player on page 1's last stage is classed
		// Normal, never Low.
		m_MapInfo[1, 3].m_iRequiredLv = 100000;
	}

	//if player level equals user page config,
	//move to situational page
	void SetUserMapPage()
	{
		// first in flag need to initlize mapinfo 
		if( WorldMapData.nSelMapPage < 0 )
		{
			// First entry with no stored selection: scanning in page then stage order, the last
			// stage whose requirement the player meets wins, so the highest reached stage is
			// selected.
			for (int i=0; i<2; i++)
			{
				for (int j=0; j<3; j++)
				{
					// When no stage qualifies, the selection stays negative and the map ID below
					// is built from those negative values.
					if (UserInfo.Data.m_iLevel >= m_MapInfo[i, j].m_iRequiredLv) {
						m_iCurrMapPage = i;
						WorldMapData.nSelMapPage  = i;
						WorldMapData.nSelLocIndex = j;
					}
				}
			}
			// Builds the selected map's ID with one-based digits, for example BattleFront_12 for
			// page 0, stage 1.
			WhiteCat.MapInfo.m_strMapID = string.Format ("BattleFront_{0:0}{1:0}", WorldMapData.nSelMapPage+1, WorldMapData.nSelLocIndex+1);
		}
		else
		{
			// in currnt map
			m_iCurrMapPage = WorldMapData.nSelMapPage;
		}
	}
	//------------------------------------------------------------------------
	void InitLvFlag(int i, int j, Transform tmFlag)
	{
		//ability
		m_LvFlag[i, j].m_eFlagState = FLAG_STATE.None;
		m_LvFlag[i, j].m_bTicket = false;

		//ui
		m_LvFlag[i, j].m_iScaleCnt = 0;
		m_LvFlag[i, j].m_bHide = false;
		m_LvFlag[i, j].m_bAniUp = true; //position
		m_LvFlag[i, j].m_bScaleUp = true; //size
		// Speeds are randomized per flag on every refresh. vEndPos is 20 units above the flag's
		// resting local position.
		m_LvFlag[i, j].m_fPosUpSpeed = Random.Range(1.3f, 1.7f);
		m_LvFlag[i, j].m_fPosDownSpeed = Random.Range(2.3f, 2.7f);

		// When the same transform is re-registered, it is first put back at its stored origin so a
		// flag caught mid-bob is not recorded as a new, higher origin.
		if (m_LvFlag[i, j].m_tmFlag == tmFlag)
			tmFlag.localPosition = m_LvFlag[i, j].m_vOrgPos;
		m_LvFlag[i, j].m_tmFlag = tmFlag;
		m_LvFlag[i, j].m_vOrgPos = tmFlag.localPosition;
		Vector3 vEndPos = m_LvFlag[i, j].m_vOrgPos;
		vEndPos.y += 20;
		m_LvFlag[i, j].m_vEndPos = vEndPos;
	}
	//------------------------------------------------------------------------
	void SelectedLocation(int nIdx)
	{
		// Index 3 would skip the popup; stage clicks pass i % 3, which is 0 to 2.
		if (nIdx != 3)
		{
			WorldMapPopUp();
		}
	}
	//tutorial end button active
	void WorldMapPopUp()
	{
		//2014.5.21 포인트가 드래그 되어 팝업 네스팅이 시됨
		if( TinyPanelMgr.QueueSize > 0 )
		{
			// Any panel already queued blocks the popup, so a drag that crosses a site cannot
			// stack a second popup.
			m_bValidInput = false;
			return;
		}
		
		//----------------------------------------------------
		m_viewWorldMapInfo.m_delegateHide = (ViewTiny_WorldMapInfo a) => { m_bValidInput = false; };
		m_viewWorldMapInfo.m_delegateCommand = DelegateWorldmapJudge;
		m_viewWorldMapInfo.m_lblBossName.text 
			= LocalizationFish.Get(WhiteCat.MapInfo.currentMap.m_strBossFishID);
		
		//---------------------------
		// off arrow
		if(m_bGuideMode && WorldMapData.nSelMapPage == 0 && 
		   WorldMapData.nSelLocIndex == 0 && 
		   m_tmArrow != null)
		{
			// Hides the guide arrow when the guided stage (page 0, stage 0) is the one being
			// opened.
			m_tmArrow.gameObject.SetActive(false);
		}
		//---------------------------
		
		// 타이틀
		string strMapIndex = string.Format ("BattleFront_{0:0}{1:0}_Name", WorldMapData.nSelMapPage + 1, WorldMapData.nSelLocIndex + 1);
		// The same title key is used for the text label and, through its localized value, for the
		// title image key.
		SetTitleText( m_viewWorldMapInfo.gameObject, "LoadOver/lblTitle", strMapIndex );
		string strTitleImageKey = LocalizationFish.Get( strMapIndex, true ).TrimEnd( new char[] {} );

		SetTitleImage( m_viewWorldMapInfo.gameObject, "LoadOver/sprTitle", "_SignTitle_" + strTitleImageKey );
		// The title texture is resized to its texture's native pixel size.
		var sprTitle = m_viewWorldMapInfo.transform.FindChild( "LoadOver/sprTitle").GetComponent<UITexture>();
		sprTitle.width  = sprTitle.mainTexture.width;
		sprTitle.height = sprTitle.mainTexture.height;
		
		m_viewWorldMapInfo.m_lblBtnEnter.SetText("_Enter");
		
		var fishdata = BaseGameData.GetFish(WhiteCat.MapInfo.currentMap.m_strBossFishID);
		
		// Reads flag state with the current page but the stored stage index; both are set together
		// in EnsureEnterFishing_Active. The boss scale is multiplied by 5 before being passed.
		switch (m_LvFlag[m_iCurrMapPage, WorldMapData.nSelLocIndex].m_eFlagState)
		{
			case FLAG_STATE.Locked: //EnterButton diactive
			m_viewWorldMapInfo.Show(
				fishdata, 
				GetBossFishScale()*5, 
				GetBossFishPos(),
				false
				);
			break;
			
			case FLAG_STATE.Low:
			m_viewWorldMapInfo.Show(
				fishdata, 
				GetBossFishScale()*5, 
				GetBossFishPos(),
				true
				);
			break;
		case FLAG_STATE.Normal:
			m_viewWorldMapInfo.Show(
				fishdata, 
				GetBossFishScale()*5, 
				GetBossFishPos(),
				true
			);
			break;
		case FLAG_STATE.OpenedByTicket:
			m_viewWorldMapInfo.Show(
				fishdata, 
				GetBossFishScale()*5, 
				GetBossFishPos(),
				true
				);
			break;
		}
	}
	
	/// <summary>
	/// Updates only the enter button of an open popup after a ticket purchase, using the same state
	/// rules as WorldMapPopUp.
	/// </summary>
	void RenewalWorldMapPopUp()
	{
		if( null == m_viewWorldMapInfo )
			return;
		
		switch (m_LvFlag[m_iCurrMapPage, WorldMapData.nSelLocIndex].m_eFlagState)
		{
			case FLAG_STATE.Locked: //EnterButton diactive
				m_viewWorldMapInfo.EnterBtnEnable(false);
				break;
			
			case FLAG_STATE.Low:
				m_viewWorldMapInfo.EnterBtnEnable(true);
				break;
			
			case FLAG_STATE.Normal:
				m_viewWorldMapInfo.EnterBtnEnable(true);
				break;
			
			case FLAG_STATE.OpenedByTicket:
				m_viewWorldMapInfo.EnterBtnEnable(true);
				break;
		}
	}
	
	//------------------------------------------------------------------------
	#region Scale Postion
	float GetBossFishScale()
	{
		// Per page and stage boss scale table, with 40 for any unlisted pair; page 1, stage 1
		// gives 50, which the popup receives as 250.
		float fScale = 40f;
		//------------------------------------------------------------
		if (WorldMapData.nSelMapPage == 0)
		{
			if (WorldMapData.nSelLocIndex == 0)
			{                               
				fScale = 55f;              
			}                
			else if (WorldMapData.nSelLocIndex == 1)
			{                               
				fScale = 55f;;             
			}                
			else if (WorldMapData.nSelLocIndex == 2)
			{                               
				fScale = 55f;;             
			}
		}
		else if (WorldMapData.nSelMapPage == 1)
		{
			if (WorldMapData.nSelLocIndex == 0)
			{                               
				fScale = 40f;              
			}                
			else if (WorldMapData.nSelLocIndex == 1)
			{                               
				fScale = 50f;              
			}                
			else if (WorldMapData.nSelLocIndex == 2)
			{                               
				fScale = 55f;              
			}
		}
		else if (WorldMapData.nSelMapPage == 2)
		{
			if (WorldMapData.nSelLocIndex == 0)
			{                               
				fScale = 50f;              
			}                
			else if (WorldMapData.nSelLocIndex == 1)
			{                               
				fScale = 40f;              
			}                
			else if (WorldMapData.nSelLocIndex == 2)
			{                               
				fScale = 40f;              
			}
		}
		else if (WorldMapData.nSelMapPage == 3)
		{
			if (WorldMapData.nSelLocIndex == 0)
			{                               
				fScale = 50f;              
			}                
			else if (WorldMapData.nSelLocIndex == 1)
			{                               
				fScale = 43f;              
			}                
			else if (WorldMapData.nSelLocIndex == 2)
			{                               
				fScale = 50f;              
			}
		}				
		else if (WorldMapData.nSelMapPage == 4)
		{
			if (WorldMapData.nSelLocIndex == 0)
			{                               
				fScale = 55f;              
			}                
			else if (WorldMapData.nSelLocIndex == 1)
			{                               
				fScale = 60f;              
			}                
			else if (WorldMapData.nSelLocIndex == 2)
			{                               
				fScale = 48f;              
			}
		}
		//------------------------------------------------------------
		return fScale;
	}	
	/// <summary>
	/// Boss model offset: always z = -20, with x shifted only for page 4's first and third stages.
	/// </summary>
	Vector3 GetBossFishPos()
	{
		if (WorldMapData.nSelMapPage == 4)
		{
			if (WorldMapData.nSelLocIndex == 0)
			{                               
				return new Vector3(-3f, 0f,-20f);              
			}                
			else if (WorldMapData.nSelLocIndex == 2)
			{                               
				return new Vector3(-6.7f, 0f,-20f);       
			}
		}
		return new Vector3(0f, 0f,-20f);
	}	
	#endregion
	//------------------------------------------------------------------------
	// Map Open
	//------------------------------------------------------------------------	
	void DelegateWorldmapJudge(ViewTiny_WorldMapInfo view, bool yes)
	{
		// Yes/no handler for the info popup. No hides it and brings back the guide arrow in guide
		// mode.
		m_bValidInput = false;
		
		if (!yes)
		{
			//when panel is off, it appear again.
			if(m_bGuideMode)
			{
				m_tmArrow.gameObject.SetActive(true);
			}
			
			view.Hide();
			return;
		}
		
		SoundManager.Instance.PlayUISound(UI_SOUND.BTN_YES);
		
		
		// if level is correct, or bought map-ticket or map pre opencheck check level and fee	
		if (UserInfo.Data.m_iLevel >= WhiteCat.MapInfo.currentMap.m_iRequiresLevel
		    || UserInfo.GetFirstEnter(WhiteCat.MapInfo.currentMap.m_strID) != null
			|| UserInfo.GiftData.GetGiftIsBuy(PayType.Ticket_1Episode))
		{
			// Entry is allowed by level, a first-enter record for the map or the bought episode
			// ticket.
			SoundManager.Instance.PlayUISound(UI_SOUND.BATTLE_FRONT);
			
			// The popup goes out as the fishing scene loads; the map coming back ends the loading.
			view.m_bLoading = true;
			// Hidden before the scene change; the boss-caught result is read from the popup after
			// ChangeScene is requested.
			view.Hide();
			UISceneManager.Instance.ChangeScene(SCENEType.UI_InGame);
			WhiteCat.MapInfo.m_bGotCurrentMapBoss = view.IsGotBoss();
		}
		else
		{
			// A map that names a prerequisite map blocks the ticket offer until that map is
			// reached by level or has a first-enter record.
			if (BaseGameData.IsMap(WhiteCat.MapInfo.currentMap.m_strPreOpenMapID))
			{
				MapData data = BaseGameData.GetMap (WhiteCat.MapInfo.currentMap.m_strPreOpenMapID);
				bool isLvClear = 
					UserInfo.Data.m_iLevel >= data.m_iRequiresLevel;
				bool isPaid = 
					UserInfo.GetFirstEnter (data.m_strID) != null;//single buy map
				
				//  이전 맵 구매가 아직 안됬으면 알려달라!!!!하지만 어떻게????
				if( !isLvClear && !isPaid )
				{
					// Returns without another popup while a warning is already on screen.
					if( m_viewPreOpenMap != null )
						return;
					
					string prevMapName = LocalizationFish.Get(data.m_strID+"_Name");
					string msg = LocalizationFish.Get("_BuyMapTicket_Cannot", prevMapName);
					
					// The warning names the prerequisite map; clearing the field on hide allows
					// the next attempt to warn again.
					m_viewPreOpenMap = ViewTiny_Common.InstantiateSimple( msg, true); 
					m_viewPreOpenMap.ActHide = (ViewTiny_Common a) => 
					{ m_viewPreOpenMap = null; };
					return;
				}
			}
			
			//그거아니면 결재해~~
			int limitMapLevel = WhiteCat.MapInfo.currentMap.m_iRequiresLevel;
			// Otherwise a ticket purchase is offered at the map's cash price, with its level
			// requirement shown in the text.
			int mapTicketPrice = WhiteCat.MapInfo.currentMap.m_iReqCash;
			
			// At most one purchase popup exists; ActHide clears the field when it closes.
			if( m_viewLvLimit != null )
				return;
			
			m_viewLvLimit = ViewTiny_Buy.InstantiateIt(false);
			m_viewLvLimit.m_lblTitle.SetText("_BuyMapTicket_Title");
			m_viewLvLimit.m_lblContent.text = LocalizationFish.Get("LevelLimit", limitMapLevel, mapTicketPrice);
			
			m_viewLvLimit.ActHide = () =>
				{
					m_viewLvLimit = null;
				};
			
			// Confirming the purchase sends the buy request below.
			m_viewLvLimit.ActJudge = DelegatePopupLvLimitJudge;
			
			
			// 캐쉬를 확인해
			m_viewLvLimit.Init(
				0,
				mapTicketPrice
			);
			
			m_viewLvLimit.Show();
		}
	}
	#endregion
	//------------------------------------------------------------------------
	void DelegatePopupLvLimitJudge( ViewTiny_Buy popup )
	{
		// Sends a BUY_TICKET request for the current map at its listed cash price; the response
		// arrives in Delegate_ResBuyCashItem.
		FishingReqBuyCashItem req = new FishingReqBuyCashItem ();
		req.m_strItemID = WhiteCat.MapInfo.currentMap.m_strID;
		req.m_iCashPrice = WhiteCat.MapInfo.currentMap.m_iReqCash;
		req.m_strAction = "BUY_TICKET";
		PhantomOfService.Instance.SendRequest (req, Delegate_ResBuyCashItem);
	}
	
	// 대응에는 2가지가 있는데..
	// 캐쉬가 부족하여 대응할? 구매여야하고
	// 이미 구매된 것이오? 팝업오픈을 해야하고...
	void Delegate_ResBuyCashItem( FishingResBuyCashItem res )
	{
		
		// Any failure leaves the purchase popup open and shows a message; result code -2 means too
		// few jewels and offers the jewel charge screen.
		if( res.IsReturnFail == true )
		{
			// not enough cash
			if ( res.IsReturn(-2) )
			{
				ViewTiny_Common viewCommon 
					= ViewTiny_Common.InstantiateIt();
				viewCommon.ActHide = null;
				
				viewCommon.ActJudge1 = (ViewTiny_Common v, bool yes) =>
				{
					v.Hide();
					
					if(yes)
					{
						Singleton<UIBuyManager>.Instance.ShowChargeUI(BuyType.Jewel, null);
					}
				};
				
				viewCommon.ContentText( "_BuyMapTicket_NotEnoughJewel");
				viewCommon.Btn1Text( "_BuyJewel");
				viewCommon.Show();
			}
			else
			{
				// Other failures get a plain message whose judge callback only hides it.
				ViewTiny_Common viewCommon 
					= ViewTiny_Common.InstantiateIt();
				viewCommon.ActHide = null;
				viewCommon.ActJudge1 = (ViewTiny_Common a, bool b) =>
				{viewCommon.Hide();};
				viewCommon.ContentText( "_BuyMapTicket_Fail");
				viewCommon.Show();
			}
			return;
		}
		
		// Order matters: map data is reloaded before the page restyles, and the page before the
		// popup's enter button, because each step reads the one before it.
		SetAllMapLv();
		RefreshWorldMap( m_iCurrMapPage );
		RenewalWorldMapPopUp();
		
		// m_viewLvLimit is dereferenced without a null check, so this path relies on the purchase
		// popup still being open.
		m_viewLvLimit.Hide();
		m_viewLvLimit = null;
		
		SoundManager.Instance.PlayUISound(UI_SOUND.BUY_TICKET);
	}
	#endregion
	//------------------------------------------------------------------------
	//------------------------------------------------------------------------
	void LoadFirstChestBuy()
	{
		// Creates the one-cent chest under the event anchor when the gift should show, or destroys
		// it once it no longer should.
		bool IsGiftNeedShow = UserInfo.GiftData.IsGiftNeedShow(PayType.OneCentGift);
		if(IsGiftNeedShow)
		{
			// A child already named Event_yifenChest means it was created before, so nothing is
			// added again.
			if(m_goAnchorEvent.transform.FindChild("Event_yifenChest") != null){
				return;
			}
			bool OneYuan = Singleton<SinglePay>.Instance.IsOneCent ();
			m_goEvent_yifenChest = Instantiate(Resources.Load("UI/Common/Event_yifenChest")) as GameObject;
			m_goEvent_yifenChest.transform.parent = m_goAnchorEvent.transform;
			m_goEvent_yifenChest.transform.localPosition = new Vector3(0,0,0);
			// The chest and its character are mirrored on x by a -1 scale.
			m_goEvent_yifenChest.transform.localScale = new Vector3(-1, 1, 1);
			m_goEvent_yifenChest.transform.FindChild("sprChar").transform.localScale = new Vector3(-1, 1, 1);
			m_goEvent_yifenChest.name = "Event_yifenChest";
			GameObject label = m_goEvent_yifenChest.transform.FindChild("reParent/tmSprParent").gameObject;
			
			bool alreadyOpen = false;
			// alreadyOpen stops repeated taps from opening the gift twice; it is reset only when
			// the gift popup's judge callback runs.
			label.AddComponent<OnclickEnhance>().onClick = (GameObject go) =>
			{
				if(alreadyOpen)
				{ return; }
				alreadyOpen = true;
				ViewTiny_FirstChest.Instance.ShowGift(PayType.OneCentGift);
				ViewTiny_FirstChest.Instance.ActJudge = () =>
				{
					alreadyOpen = false;
					RefreshEventItem();
				};
			};
		}
		else if(m_goEvent_yifenChest != null)
		{
			// Destroyed after 0.3 seconds but the field is cleared at once, so the layout pass
			// that follows already ignores it.
			Destroy(m_goEvent_yifenChest, 0.3f);
			m_goEvent_yifenChest = null;
			RefreshEventItem();
		}
	}

	/// <summary>
	/// Caches which time-limited gift is current; LoadTimeChestBuy and the chest's click handler
	/// both read the field.
	/// </summary>
	void InitTimeLimitType()
	{
		m_eCurTimeLimitType = UserInfo.GiftData.GetCurTimeLimitType();
	}
	
	void LoadTimeChestBuy()
	{
		InitTimeLimitType();
		// GiftBagCount is treated as no current time-limited gift; any other value builds the time
		// chest.
		if(m_eCurTimeLimitType != PayType.GiftBagCount)
		{
			if(m_goAnchorEvent.transform.FindChild("Event_TimeChest") != null){
				return;
			}
			m_goEvent_TimeChest = Instantiate(Resources.Load("UI/Common/Event_TimeChest")) as GameObject;
			m_goEvent_TimeChest.transform.parent = m_goAnchorEvent.transform;
			m_goEvent_TimeChest.transform.localPosition = new Vector3(0,0,0);
			// Stacked 140 units higher when the one-cent chest already occupies the anchor.
			if(m_goEvent_yifenChest != null)
			{
				m_goEvent_TimeChest.transform.localPosition = new Vector3(0,140,0);
			}
			m_goEvent_TimeChest.transform.localScale = new Vector3(-1, 1, 1);
			m_goEvent_TimeChest.transform.FindChild("sprChar").transform.localScale = new Vector3(-1, 1, 1);
			Transform effect = m_goEvent_TimeChest.transform.FindChild("reParent");
			effect.localScale = new Vector3(-1, 1, 1);
			effect.localPosition = new Vector3(30, 0, 0);
			m_goEvent_TimeChest.name = "Event_TimeChest";
			goEvent1 = m_goEvent_TimeChest.transform.FindChild("reParent/tmSprParent").gameObject;
			goEvent1Label = m_goEvent_TimeChest.transform.FindChild("sprChar").transform;

			bool alreadyOpen = false;
			// Shows the gift for m_eCurTimeLimitType as stored at click time, with the same
			// double-tap guard as the one-cent chest.
			goEvent1.AddComponent<OnclickEnhance>().onClick = (GameObject go) =>
			{
				if(alreadyOpen)
				{ return; }
				alreadyOpen = true;
				ViewTiny_FirstChest.Instance.ShowGift(m_eCurTimeLimitType);
				ViewTiny_FirstChest.Instance.ActJudge = () =>
				{
					alreadyOpen = false;
					RefreshEventItem();
				};
			};
		}
		else if(m_goEvent_TimeChest != null)
		{
			Destroy(m_goEvent_TimeChest, 0.3f);
			m_goEvent_TimeChest = null;
			RefreshEventItem();
		}
	}

	/// <summary>
	/// Lays out the chests: alone, the time chest sits at the anchor origin; with the one-cent
	/// chest, both shift 25 units left and the time chest goes 140 units up.
	/// </summary>
	void RefreshEventItem()
	{
		if(m_goEvent_TimeChest != null)
		{
			m_goEvent_TimeChest.transform.localPosition = new Vector3(0,0,0);
		}
		
		if(m_goEvent_yifenChest != null)
		{
			m_goEvent_yifenChest.transform.localPosition = new Vector3(-25,0,0);
			
			if(m_goEvent_TimeChest != null)
			{
				m_goEvent_TimeChest.transform.localPosition = new Vector3(-25,140,0);
			}
		}
	}

	/// <summary>
	/// Public hooks for hiding either gift button from elsewhere.
	/// </summary>
	public void HideSceneBg1(){
		m_btnSceneBag1.gameObject.SetActive(false);
	}
	public void HideSceneBg2(){
		m_btnSceneBag2.gameObject.SetActive(false);
	}
	/// <summary>
	/// Rebuilds both chests, re-lays them out and chooses which gift button stays visible; buttons
	/// are only ever turned off here.
	/// </summary>
	public void RefreshEventChest()
	{
		LoadFirstChestBuy();
		LoadTimeChestBuy();
		RefreshEventItem();
		
		// Below level 16 only the first gift button can remain; from 16 on only the second.
		if(UserInfo.Data.m_iLevel < 16)
		{
			m_btnSceneBag2.gameObject.SetActive(false);
		}
		else
		{
			m_btnSceneBag1.gameObject.SetActive(false);
		}
		
		// A bought gift hides its button regardless of level.
		if(UserInfo.GiftData.GetGiftIsBuy(PayType.FirstPlayerGift))
		{
			m_btnSceneBag1.gameObject.SetActive(false);
		}
		if(UserInfo.GiftData.GetGiftIsBuy(PayType.FirstLevelPlayerGift))
		{
			m_btnSceneBag2.gameObject.SetActive(false);
		}
	}
	
	
}
