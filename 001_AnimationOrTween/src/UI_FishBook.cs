/*
 * Builds and runs a two-level fish book popup: a scrolling main list of main books and a sub list
 * of the entries that lie between one main book and the next. Awake stores the singleton, parks
 * and disables the two item templates, wires the close button, and ends with FirstInit, which
 * fills the main list. Choosing a main item runs OnViewToSub. It destroys the old sub items,
 * builds the new range, then swaps the two views by moving them on-screen and off-screen rather
 * than toggling them. Escape and the close button step back from sub to main, or close the popup.
 * Update pulses m_vRewardBtnScale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class UI_FishBook : IView_Tiny
{
    #region PUBLIC

    #region STATIC

	static UI_FishBook _instance;

    /// <summary>
    /// Returns the live popup, or creates one through IView_Tiny.InstantiateIt when none exists;
    /// the new object's Awake is what fills _instance, and OnDestroy clears it.
    /// </summary>
    public static UI_FishBook Instance
    {
        get
        {
            if (_instance == null)
            {
                return IView_Tiny.InstantiateIt("UI_FishBook") as UI_FishBook;
            }
            return _instance;
        }
    }

    #endregion

    /// <summary>
    /// When true, OnEnterFishBook accepts only the main item whose book ID equals
    /// m_strEnabledItemId; set by SetEnableOneMainListWithBlackScreen and cleared by Init or by
    /// entering that item.
    /// </summary>
    bool					m_bBlockMainList;
    /// <summary>
    /// Set by SetEnableNamedHelpWithBlackScreen; cleared by OnMainList and Init.
    /// </summary>
    public bool				m_bBlockSubList;
    /// <summary>
    /// Flips every half second in UpdateAnimation; while true the scale pulse advances, while false
    /// it holds.
    /// </summary>
    bool                     m_bScaleAni;
    /// <summary>
    /// Direction of the pulse, reversed by UpdateBtnRewardAni at the 1.05 and 1.0 bounds.
    /// </summary>
    bool                     m_bScaleUp;

    public UIButton 			m_btnClose;
    public UIButton				m_btnBackToMain;


    /// <summary>
    /// Invoked by OnExit with this popup after it starts closing.
    /// </summary>
    public DelegateHide 	ActHide;
    public delegate void	DelegateHide(UI_FishBook popup);
						   

    /// <summary>
    /// Decides what OnTinyEscape does: Main closes the popup, Sub returns to the main list.
    /// </summary>
    FishBookUIState 		m_eCurrUIState;

    /// <summary>
    /// Seconds since the last half-second phase change of the scale pulse.
    /// </summary>
    public float				m_fElapsedTime;


    //메인 리스트
    public UIScrollBar 			    m_scrollBarMain;
    public UIScrollBar 			    m_scrollBarSub;
    public UIPanel				    m_panelByScrollMain;
    public UIGrid					m_gridByMainList;
    public GameObject				m_prefabViewMainItem;
    List<ViewItem_FishBookMain>		m_listMainFishBook;

    //서브 리스트
    public UIPanel					m_panlByScrollSub;
    public UIGrid					m_gridBySubList;
    public GameObject				m_prefabViewSubItem;
    /// <summary>
    /// Rebuilt for each sub entry; null after ClearSubFishBookList.
    /// </summary>
    List<ViewItem_FishBookSub>		m_listSubFishBook;



    public GameObject				m_goMainBookView;
    public GameObject				m_goSubBookView;

    
    /// <summary>
    /// The open fish info popup, or null; while non-null, OnRequestFishInfo ignores new requests,
    /// and the popup's hide callback resets it.
    /// </summary>
    ViewTiny_FishBookFishInfo	    m_viewInfo;


    string						m_strEnabledItemId;

    public UILabel m_lblFishBookMainTitle;
    public UILabel m_lblSubPrompt;

    /// <summary>
    /// Pulse value kept between 1.0 and 1.05 on x and y.
    /// </summary>
    public Vector3				m_vRewardBtnScale;

    /// <summary>
    /// When set, every Init also starts OnViewToMain.
    /// </summary>
    public bool					m_bStartViewMain;

	/// <summary>
	/// Once set, escape closes the whole popup even from the sub view; Init does not clear it.
	/// </summary>
	private bool m_bEnterFromStage;
    #endregion

    #region PUBLIC_FUN

    /// <summary>
    /// The item templates must be parked and disabled before FirstInit, because FirstInit clones
    /// them while building the main list.
    /// </summary>
    protected override void Awake () 
	{
        base.Awake ();


		_instance = this;


		SetTitleText (gameObject, "bg/lblFishBookMainTitle", "_FishBook_MainTitle");

		//열거나 닫을 때 이벤트 추가. Awake에서만 할 수 있음.
		BingdingEvent (ViewHide, null, null, ViewHide);

			
		//애니메이션으로 이 오브젝트의 위치가 변경되서 Awake에서 세팀하는 위치로 안할 경우 갭 발생
		//위치 초기화
		m_prefabViewMainItem.transform.localPosition = new Vector3(4300.0f,0.0f,0.0f);
        m_prefabViewSubItem.transform.localPosition = new Vector3(4300.0f,0.0f,0.0f);

        m_gridBySubList.transform.localPosition = new Vector3(0.0f, 532.0f, 0.0f);

        //프리팹 오브젝트 끄기
        m_prefabViewMainItem.gameObject.SetActive(false);
		// Disabled templates stay hidden; only the clones made by GetNewMainItem and GetNewSubItem
		// are activated.
		m_prefabViewSubItem.gameObject.SetActive (false);


        // ViewTo places the visible view at exactly Vector3.zero, so a main view at the origin
        // means the main list is showing and the button closes the popup; otherwise it returns to
        // the main list.
        EventDelegate.Add(m_btnClose.onClick, delegate () {

            if (m_goMainBookView.transform.localPosition == Vector3.zero)
            {
                OnExit();
            }
            else
            {
                ViewTo(true);
            }

        });

        

        FirstInit();
    }



    protected override void SetCtrlText()
	{
		TCommonFunc.SetText (gameObject, "bg/lblFishBookMainTitle", "_FishBook_Title");
    }


    public void EnterFromStage()
    {
		m_bEnterFromStage = true;
	}

	/// <summary>
	/// The list must exist before AddMainBookList, which clears and refills it.
	/// </summary>
	void FirstInit()
	{
		m_viewInfo 						= null;
		m_listMainFishBook				= new List<ViewItem_FishBookMain>();

		//메인 리스트 생성
		AddMainBookList();
	}

	
    /// <summary>
    /// Registered in Awake as the hide callback; it only moves both views far above the screen, so
    /// their items and lists survive for the next show.
    /// </summary>
    void ViewHide()
    {
        Vector3 vHidePos = new Vector3(0.0f, 6000.0f, 0.0f);

        //보이지 않는 위치로 이동만 시킴.

        m_goMainBookView.transform.localPosition = vHidePos;
        m_goSubBookView.transform.localPosition = vHidePos;
    }



	void OnDestroy()
	{
        _instance = null;
    }
			

	/// <summary>
	/// Called by both AddMainBookList and Show, so every Show returns the popup to the Main state
	/// with both input blocks cleared.
	/// </summary>
	void Init()
	{
		m_viewInfo 					= null;
        m_bScaleAni                 = false;
        m_bScaleUp                  = true;
        m_vRewardBtnScale           = Vector3.one;

        m_eCurrUIState				= FishBookUIState.Main;
		m_bBlockMainList 			= false;
		m_bBlockSubList 			= false;

        SetDefaultLocalization();

        if (m_bStartViewMain)
        {
            PreStart.GoCoroutine(OnViewToMain());            
        }
    }

    void SetDefaultLocalization()
    {
        m_lblFishBookMainTitle.SetText("_FishBook_MainTitle");
        m_lblSubPrompt.SetText("_FishBook_Desc");
    }



	void Update()
	{
        UpdateAnimation();
    }

    #region BTN_SCALE_ANIMATION

    /// <summary>
    /// Runs the pulse in alternating half-second phases: about 0.5 s of scaling, then 0.5 s holding
    /// the current scale.
    /// </summary>
    void UpdateAnimation()
    {
        m_fElapsedTime += Time.deltaTime;
        if (0.5f < m_fElapsedTime)
        {
            m_fElapsedTime = 0;
            m_bScaleAni = !m_bScaleAni;
        }

        if (m_bScaleAni)
        {
            UpdateBtnRewardAni(0.5f);
        }
    }
    

    /// <summary>
    /// At speed 0.5 and 60 fps each frame adds about 0.0083, so 1.0 reaches 1.05 in about six
    /// frames. The value is then clamped to 1.05 with z 1.0 and starts shrinking; below 1.0 it
    /// snaps to Vector3.one and grows again.
    /// </summary>
    void UpdateBtnRewardAni(float fSpeed)
    {
        if (m_bScaleUp)
        {
            m_vRewardBtnScale += Vector3.one * (Time.deltaTime * fSpeed);
        }
        else
        {
            m_vRewardBtnScale -= Vector3.one * (Time.deltaTime * fSpeed);
        }


        if (1.05f < m_vRewardBtnScale.x)
        {
            m_bScaleUp = false;
            m_vRewardBtnScale = new Vector3(1.05f, 1.05f, 1.0f);
        }
        else if (m_vRewardBtnScale.x < 1.0f)
        {
            m_bScaleUp = true;
            m_vRewardBtnScale = Vector3.one;
        }
    }
    #endregion



    /// <summary>
    /// Refreshes progress counts and completion flags of the existing main items from FishBookInfo
    /// without rebuilding them.
    /// </summary>
    void UpdateMainBookList()
	{
	    foreach (ViewItem_FishBookMain itemBMap in m_listMainFishBook)
	    {
	        //도감 수집 정보 갱신
			itemBMap.SetProgressText(FishBookInfo.Instance.GetDataParam(itemBMap.m_data.m_strFishBookID).m_iGotFishCount);

	        //달성했는지 여부 갱신
			itemBMap.SetNewComplete(FishBookInfo.Instance.IsExistNewComplete(itemBMap.m_data.m_strFishBookID));
	    }

	}

    

    /// <summary>
    /// The shown view goes to the origin and the other goes to x 4560, off to the side. Showing the
    /// main view also refreshes each main item's completion mark.
    /// </summary>
    void ViewTo(bool isMain)
    {

        Vector3 vStartViewPos = Vector3.zero;
        Vector3 vInvisiblePos = new Vector3(4560.0f, 0, 0.0f);


        m_goMainBookView.transform.localPosition = isMain ? vStartViewPos : vInvisiblePos;
        m_goSubBookView.transform.localPosition = isMain ? vInvisiblePos : vStartViewPos;

        if(isMain)
        {
            for( int i=0; i< m_listMainFishBook.Count; i++)
            {
                m_listMainFishBook[i].UpdateUI();
            }
        }
    }

    /// <summary>
    /// Each item gets its list position i as its index, not the table index iMainIdx, and
    /// OnViewToSub later passes that position to GetMainFishBookData. With main indices [0, 5, 12],
    /// the items get indices 0, 1 and 2. A book with pending completions (m_iCompleteCnt &gt; 0) is
    /// flagged new.
    /// </summary>
    void AddMainBookList()
    {
        Init();

		

        if (0 < m_listMainFishBook.Count)
        {
            m_listMainFishBook.Clear();
        }

        ViewItem_FishBookMain newFishBookMainItem = null;

        List<int> iMainIdxList = FishBookInfo.Instance.GetMainBookIdxList();
        FishBookData fishBook = null;
        FishBookDataParam dataParam = null;

        int iCompleteCount = 0;

        int iMainIdx = 0;

        int iFocusIdx = -1;


		for(int i=0; i<iMainIdxList.Count; i++)
        {
            iMainIdx = iMainIdxList[i];

            fishBook = BaseGameData.ListFishBook[iMainIdx];

            newFishBookMainItem = GetNewMainItem();
 			

            newFishBookMainItem.name = "equipment" + i;
            newFishBookMainItem.Init(i, fishBook, (ViewItem_FishBookMain enter) => { OnEnterFishBook(enter); });

            dataParam = FishBookInfo.Instance.GetDataParam(fishBook.m_strFishBookID);

            iCompleteCount = dataParam.m_iGotFishCount;
			newFishBookMainItem.SetProgressText(iCompleteCount);

            // The last book's item is listed as it is; no later main book gets an item.
            if(dataParam.m_iNextIdx >= BaseGameData.ListFishBook.Count)
            {
                //db에 저장된 서브 인덱스가 마지막 인덱스일 때
                m_listMainFishBook.Add(newFishBookMainItem);

                //더 이상 아이템을 표시할 필요 없다.
                break;
            }

            if (0 < dataParam.m_iCompleteCnt)
            {
                newFishBookMainItem.SetNewComplete(true);

                if(iFocusIdx == -1)
                {
                    iFocusIdx = i;
                }
            }
			else
            {
                newFishBookMainItem.SetNewComplete(false);
			}

			m_listMainFishBook.Add(newFishBookMainItem);
        }
            

        // Asks the grid to lay out the newly parented items.
        m_gridByMainList.repositionNow = true;
    }




    /// <summary>
    /// Clones the disabled template, parents the clone under the main grid and activates it.
    /// </summary>
    ViewItem_FishBookMain GetNewMainItem()
    {
        GameObject goNewObject = GameObject.Instantiate(m_prefabViewMainItem) as GameObject;
        
        ViewItem_FishBookMain viewItemFishBookMain = goNewObject.GetComponent<ViewItem_FishBookMain>();

        viewItemFishBookMain.SetParent(m_gridByMainList.transform);
        viewItemFishBookMain.gameObject.SetActive(true);

        return viewItemFishBookMain;
    }
  
    /// <summary>
    /// Lists the table entries from the chosen main book's m_iNextIdx up to, but not including, the
    /// next main book's m_iCurrIdx, or up to the end of the table when there is no next main book.
    /// If book 1 has next index 6 and book 2 has current index 12, entries 6 to 11 are listed. If
    /// the minimum is not below the maximum, the list stays empty.
    /// </summary>
    void AddSubFishBookList(int idx)
    {
        ViewItem_FishBookSub newFishBookSubItem = null;

        //서브 도감 범위 구하기
        FishBookData prevFishBook = FishBookInfo.Instance.GetMainFishBookData(idx);
        FishBookData fishMainBook = FishBookInfo.Instance.GetMainFishBookData(idx + 1);
        FishBookData fishSubBook = null;


        int iMinRange = FishBookInfo.Instance.GetDataParam(prevFishBook.m_strFishBookID).m_iNextIdx;
        int iMaxRange = BaseGameData.ListFishBook.Count;

        if(fishMainBook != null)
        {
            iMaxRange = FishBookInfo.Instance.GetDataParam(fishMainBook.m_strFishBookID).m_iCurrIdx;
        }


        int iNoLastCompeteItem = 0;
        int iNo = 0;

        m_listSubFishBook = new List<ViewItem_FishBookSub>();

        for(int iSubIdx= iMinRange; iSubIdx< iMaxRange; iSubIdx++)
        {
            newFishBookSubItem = GetNewSubItem();

            newFishBookSubItem.name = "equipment" + iSubIdx;

            fishSubBook = BaseGameData.ListFishBook[iSubIdx];
            newFishBookSubItem.Init(prevFishBook.m_strFishBookID, fishSubBook);

			//버튼 리스너 연결
			newFishBookSubItem.m_delRewardComplete = 	(ViewItem_FishBookSub script) => 	{ OnFishBookRewardComplete(script); };
			newFishBookSubItem.m_delRequestFishInfo = 	(ViewItem_FishBookSub what, string strFishId, bool bGotFish) => 	{ OnRequestFishInfo (what, strFishId, bGotFish); };
			newFishBookSubItem.m_delGoMyInven = 		() => 	{ OnMyInven (); };

            if(iNoLastCompeteItem == 0 && newFishBookSubItem.GetFishBookState() == FishBookState.RewardAbailable)
            {
                iNoLastCompeteItem = iNo;
            }
            iNo += 1;


			m_listSubFishBook.Add(newFishBookSubItem);
        }

        m_gridBySubList.repositionNow = true;
    }

    /// <summary>
    /// Same as GetNewMainItem, but for the sub grid.
    /// </summary>
    ViewItem_FishBookSub GetNewSubItem()
    {
        GameObject goNewObject = GameObject.Instantiate(m_prefabViewSubItem) as GameObject;

        ViewItem_FishBookSub viewItemFishBookSub = goNewObject.GetComponent<ViewItem_FishBookSub>();

        viewItemFishBookSub.SetParent(m_gridBySubList.transform);

        viewItemFishBookSub.mGo.SetActive(true);
        return viewItemFishBookSub;
    }


    /// <summary>
    /// Destroys every sub item object and drops the list; does nothing harmful when the list is
    /// already null.
    /// </summary>
    void ClearSubFishBookList()
    {
        if (m_listSubFishBook != null && 0 < m_listSubFishBook.Count)
        {
            for (int i = 0; i < m_listSubFishBook.Count; i++)
            {
                Destroy(m_listSubFishBook[i].mGo);
            }
        }
        m_listSubFishBook = null;
    }



    void EnterSubFishBook(string strMainBookId)
    {
    }


    /// <summary>
    /// Counts how many of the book's three fish IDs appear in the user's records, compared
    /// case-insensitively. Each slot stops at its first match. With IDs A, B, C and records holding
    /// a and C, the result is 2. Two slots holding the same ID are each counted.
    /// </summary>
    int GetColletFishCount(FishBookData data)
    {
        // 완성된 것
        int iCompleteCount = 0;



        string[] arrCond = new string[] { data.m_strFishID1, data.m_strFishID2, data.m_strFishID3 };

        for (int i = 0; i < 3; i++)
        {
            foreach (FishingRecord fishingRecord in UserInfo.Data.m_listRecord)
            {
                if (string.Compare(fishingRecord.m_strFishID, arrCond[i], true) == 0)
                {
                    arrCond[i] = "pass";

                    iCompleteCount += 1;
                    break;
                }
            }
        }


        return iCompleteCount;
    }





    #region LISTENERS

    void OnBlockInput()
    {
        if(DebugSwitch.FishBookLog)
        {
            Debug.Log ("OnBlockInput");
        }
    }

    /// <summary>
    /// With no block active, m_strEnabledItemId is never read, so it may be null. When blocked,
    /// only the enabled book passes, and entering it lifts the block.
    /// </summary>
    void OnEnterFishBook(ViewItem_FishBookMain fishbookMainListItem)
    {
        if(DebugSwitch.FishBookLog)
        {
            Debug.Log ("OnEnterFishBook - map idx : " + fishbookMainListItem.m_iIdx);
        }

        if(!m_bBlockMainList || m_strEnabledItemId.Equals(fishbookMainListItem.m_data.m_strFishBookID))
        {
            //뷰 잠금 해제도 가능
            m_bBlockMainList = false;

            m_eCurrUIState = FishBookUIState.Sub;

            PreStart.GoCoroutine(OnViewToSub(fishbookMainListItem.m_iIdx));
        }

    }

    /// <summary>
    /// Unity destroys objects at the end of the frame, so the yield after clearing keeps the old
    /// children out of the new layout. The views swap only after the new items are built and 0.2 s
    /// has passed.
    /// </summary>
    IEnumerator OnViewToSub(int subIdx)
    {
        if(DebugSwitch.FishBookLog)
        {
            Debug.Log ("图鉴[子]界面切换");
        }

        ClearSubFishBookList();
        m_gridBySubList.repositionNow = true;

        yield return null;

        AddSubFishBookList(subIdx);

        // 잠시 잠금 : 아이템이 리사이징 되는 동안 SD가 느려질 때 스크롤뷰가 무시되는 현상을 잡는다.
        ViewMask.Instance.LockSecondAndWaiting(0.4f);//0.4초
    
        yield return new WaitForSeconds(0.2f);//0.2초 동안 잠궈놓은 다음 전환 (있어도 되고 없어도 된다.)

        ViewTo(false);
    }

    /// <summary>
    /// Refreshes the item data first, then swaps views a frame later.
    /// </summary>
    IEnumerator OnViewToMain()
    {
        if(DebugSwitch.FishBookLog)
        {
            Debug.Log ("图鉴主界面切换");
        }


        UpdateMainBookList();

        ViewMask.Instance.LockSecondAndWaiting(0.2f);

        yield return null;

        ViewTo(true);
    }


	public override void OnTinyEscape()
	{
		if (m_bEnterFromStage) {
			OnExit ();
			return;
		}

		switch (m_eCurrUIState)
		{
		case FishBookUIState.Main:
			OnExit ();
			break;
		case FishBookUIState.Sub:
			OnMainList ();
			break;
		}
	}

    /// <summary>
    /// Ends the timed DataEyeSDK event begun in Show.
    /// </summary>
    void OnExit()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.BACK);

        if (DebugSwitch.FishBookLog)
        {
            Debug.Log("OnExit()");
        }
        Out(Pose.Fast);
        if (ActHide != null)
        {
            ActHide(this);
        }
        DataEyeSDK.Instance.OnEventEnd_Time(DataEyeSDK.FishBook);
    }

    /// <summary>
    /// Forwards the sub item's book ID to FishBookInfo to record its reward as claimed.
    /// </summary>
    void OnFishBookRewardComplete(ViewItem_FishBookSub script)
    {
        FishBookInfo.Instance.UpdateRewardComplete(script.m_data.m_strFishBookID);
    }

    void OnMainList()
    {
        if (m_bBlockSubList)
        {
            //서브 리스트 보는 동안에만 BlockInput 가능함.
            m_bBlockSubList = false;
        }

        SoundManager.Instance.PlayUISound(UI_SOUND.CONFIRM);

        m_eCurrUIState = FishBookUIState.Main;

        if(DebugSwitch.FishBookLog)
        {
            Debug.Log ("OnMapList()");
        }
    
        PreStart.GoCoroutine(OnViewToMain());
    }

    /// <summary>
    /// The view type is set before Show so the shop opens on the bag view.
    /// </summary>
    void OnMyInven()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.CONFIRM);

        Bag_ShopType.VIEWTYPE = BagViewType.Bag;
        ShopInfo.Instance.Show();
    }

    void OnNamedHelp()
    {
    }

    public void SetEnableNamedHelpWithBlackScreen()
    {
        m_bBlockSubList = true;
    }

    public void SetEnableOneMainListWithBlackScreen(string strMainBookId)
    {
        m_strEnabledItemId = strMainBookId;
        m_bBlockMainList = true;
    }

    /// <summary>
    /// A request made while an info popup is already open is ignored. The title shows the fish name
    /// only if it was caught, otherwise "???".
    /// </summary>
    void OnRequestFishInfo(ViewItem_FishBookSub what, string strFishId, bool bGotFish)
    {
        if (m_viewInfo == null)
        {
            m_viewInfo = ViewTiny_FishBookFishInfo.Instance;

            m_viewInfo.m_delegateHide =
                (ViewTiny_FishBookFishInfo thePopup) =>
                {
                    this.m_viewInfo = null;
                };


            m_viewInfo.m_delegateCommand =
                (ViewTiny_FishBookFishInfo thePopup, bool bYes) =>
                {
                    thePopup.Hide();
                };


            string strFishName = LocalizationFish.Get(strFishId);

            if(bGotFish){
                this.SetTitleText(this.m_viewInfo.m_lblTitle.parent.gameObject, this.m_viewInfo.m_lblTitle.name, strFishName);
            }else{
                this.SetTitleText(this.m_viewInfo.m_lblTitle.parent.gameObject, this.m_viewInfo.m_lblTitle.name, "???");
            }
            LocalizationFish.ResizeMultilineLocalizedText(m_viewInfo.m_lblTitle, strFishName);

            FishData fish = BaseGameData.GetFish(strFishId);
            string strModel = fish.m_strModel;
            int star = fish.m_iRareRate;
			string habitat = fish.m_strHabitat;
			m_viewInfo.Show(strFishId, strModel, habitat, bGotFish, 250.0f, star);
        }
    }

    #endregion
    #endregion
    #region INTERFACE

    /// <summary>
    /// Init runs first, so each show starts in the Main state with cleared blocks.
    /// </summary>
    public void Show()
	{
        Init ();
		MarkMgr.Instance.SetAlive_NumMarkFalse (NumMarkType.FishBook);
		DataEyeSDK.Instance.OnEventBegin_Time(DataEyeSDK.FishBook);
        In(Pose.Fast);
	}

	/// <summary>
	/// Gives the header panel a depth of the popup plus 2 and both scroll panels plus 1, so the
	/// header draws above the lists.
	/// </summary>
	public override void In(Pose pose = Pose.Fast)
	{
		base.In(pose);

		int iDepth = mPanel.depth;

		mTm.FindChild("bg/Top").GetComponent<UIPanel>().depth = iDepth + 2;

		m_panelByScrollMain.depth = iDepth + 1;
		m_panlByScrollSub.depth = iDepth + 1;

        PreStart.GoCoroutine(WaitIn());
	}

    /// <summary>
    /// Sets the scroll bar values over separate frames, then resets both scroll views, so each
    /// change is applied before the next step.
    /// </summary>
    IEnumerator WaitIn()
    {
        m_scrollBarMain.value = 0;
        m_panlByScrollSub.GetComponent<UIScrollView>().verticalScrollBar.value = 1;
        yield return null;

        m_panlByScrollSub.GetComponent<UIScrollView>().verticalScrollBar.value = 0;
        yield return null;
        m_panelByScrollMain.GetComponent<UIScrollView>().ResetPosition();
        m_panlByScrollSub.GetComponent<UIScrollView>().ResetPosition();
    }


    /// <summary>
    /// Expects a main item with this book ID, matched case-insensitively; if none exists, Find
    /// returns null and reading m_iIdx throws.
    /// </summary>
    public void ShowSubFishBook(string strMainBookId)
	{
		In(Pose.Fast);

        m_eCurrUIState = FishBookUIState.Sub;

		System.Predicate<ViewItem_FishBookMain> predicate = 
			(ViewItem_FishBookMain view) =>
		{
			return string.Compare(view.m_data.m_strFishBookID, strMainBookId, true) == 0;
		};

		int iMainIdx = m_listMainFishBook.Find(predicate).m_iIdx;


		PreStart.GoCoroutine(OnViewToSub(iMainIdx));
	}


	#endregion

    #region DEFINE

    enum FishBookUIState
    {
        Main,
        Sub,
    }

    #endregion
}
