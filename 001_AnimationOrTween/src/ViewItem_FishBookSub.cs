/*
 * Shows one collection entry: up to three fish slots, the reward for the current grade, and a
 * claim button whose look and clickability follow a FishBookState. Init stores the data and calls
 * SetCollectionListUI, which marks caught fish, picks the state and reward, then hands them to
 * SetRewardIcon and SetRewardStateUI. A claim runs OnReward, then RequestFishBookComplete, then on
 * success a stamp coroutine that re-runs SetCollectionListUI with animation on. Fish clicks and
 * reward-info clicks are passed out through delegates that the owner must assign.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Description : 图鉴奖励详细 的子子项.
/// </summary>
public class ViewItem_FishBookSub : IViewItem
{
	public delegate void DelegateGoShop();
	public delegate void DelegateRequestFishInfo(ViewItem_FishBookSub subFishBook, string strFishId, bool bGotFish);
	public delegate void DelegateRewardComplete(ViewItem_FishBookSub subFishBook);

	public string TestIconName = string.Empty;

	public DelegateRequestFishInfo		m_delRequestFishInfo;
	public DelegateRewardComplete		m_delRewardComplete;
	public DelegateGoShop				m_delGoMyInven;

	public FishBookSubInSub[] 			m_arrSubInSub			= null;
	[System.NonSerialized]
	public UISprite						m_imgBGItem				= null;
	public GameObject 					m_goCompleteStamp		= null;
	
	[System.NonSerialized]
	public GameObject					m_goCompleteWhite		= null;	

	public UILabel						m_lblFishBookTitle		= null;
	public UIButton						m_btnRewardInfo			= null;
	public UILabel 						m_lblRewardInfoDes		= null;
	public GameObject					m_goGetReward			= null;
	public UILabel 						m_lblGetRewardDes		= null;
	public UISprite						m_sprRewardBg			= null;
	public UISprite						m_sprCompleteWhite		= null;

	public UILabel						m_lblRewardItemName		= null;
	public UILabel						m_lblRewardItemCount	= null;
	public UISprite						m_sprRewardItemIcon		= null;
	public UISprite						m_sprRewardGrade		= null;

	[System.NonSerialized]
	private GameObject[] m_arrGradeMark = new GameObject[3];
	[System.NonSerialized]
	private int m_iCurrRewardGrade = 0;
	[System.NonSerialized]
	private int m_iNextRewardGrade = 0;
	[System.NonSerialized]
	private int m_iReqRewardGrade = 1;	//完成奖励项的领取请求数据.
	[System.NonSerialized]
	private string m_strRewardId = string.Empty;
	[System.NonSerialized]
	private int m_iRewardCount = 0;
	
	/// <summary>
	/// AddFishIcon sets an entry true for each slot whose fish appears in the user's records; it is
	/// read on click to tell the info popup whether the fish was caught.
	/// </summary>
	[System.NonSerialized]
	public bool[] m_arrGotFish = new bool[3];
	
	[System.NonSerialized]
	public string m_strMainBookId;
	[System.NonSerialized]
	public FishBookData m_data;
	
	[System.NonSerialized]
	FishBookState m_eFishBookState;
	
	[System.NonSerialized]
	private Vector3 m_vGradePos = new Vector3(10, 8, -0.1f);

	[System.NonSerialized]
	private Color Color_Orange = new Color(1f, 0.8627451f, 0f, 1f);

	[System.NonSerialized]
	private Color Color_White = Color.white;

	/// <summary>
	/// True while the stamp coroutine runs; during that time Update leaves the claim button's scale
	/// alone.
	/// </summary>
	[System.NonSerialized]
	public bool m_bAnimationTime			= false;

	[System.NonSerialized]
	private UIAtlas objatlasv4gray;
	[System.NonSerialized]
	private UIAtlas popn2gray;

	public override void Awake()
	{
		base.Awake();

		mGo.SetActive(true);
		
		// Three slots found under subInSub replace any serialized array, so slot i always pairs
		// with fish ID i+1 and m_arrGotFish[i].
		m_arrSubInSub = new FishBookSubInSub[3];

		Transform tmSubInSub = mTm.FindChild("subInSub");

		for(int i = 0; i < m_arrSubInSub.Length; i++)
		{
			m_arrSubInSub[i] = tmSubInSub.FindChild("subItem" + i).gameObject.AddComponent<FishBookSubInSub>();
		}

		// Each slot has its own handler so the matching fish ID and caught flag are passed on.
		m_arrSubInSub[0].m_delClickFish = OnFishInfo1;
		m_arrSubInSub[1].m_delClickFish = OnFishInfo2;
		m_arrSubInSub[2].m_delClickFish = OnFishInfo3;
		
		EventDelegate.Add(m_btnRewardInfo.onClick, delegate{
			OnRewardInfo();
		});

		m_goGetReward.AddComponent<OnclickEnhance>().onClick = delegate(GameObject a) {
			OnReward();
		};
	}
	
	void Start ()
	{
	}

	void Update()
	{
		// Only a claimable row copies the shared scale from UI_FishBook each frame, so all
		// claimable rows move together; the other states reset the button to Vector3.one in
		// SetRewardStateUI.
		if (m_bAnimationTime == false && m_eFishBookState == FishBookState.Have)
		{
			m_goGetReward.transform.localScale = UI_FishBook.Instance.m_vRewardBtnScale;
		}
	}
	
	public void Init(string mainBookId, FishBookData data)
	{		
		m_goCompleteStamp.SetActive(false);
		m_strMainBookId = mainBookId;
		m_data = data;
		m_lblFishBookTitle.SetText(data.m_strFishBookID);
		m_lblRewardInfoDes.SetText("_FishBook_RewardInfo");

		// The first layout is built without animation, so a fully collected but unclaimed book
		// goes straight to Have with the current grade's reward.
		SetCollectionListUI(false);
	}

	public FishBookState GetFishBookState()
	{
		return m_eFishBookState;
	}

	void PlayStampAnimation()
	{
		StartCoroutine(PlayStampAnimationAfter());
	}
	
	IEnumerator PlayStampAnimationAfter()
	{
		// Waits one frame before starting; m_bAnimationTime stops Update from rescaling the
		// button, and the ViewMask lock blocks input until the end.
		yield return null;
		m_bAnimationTime = true;
		ViewMask.Instance.Lock(true);
		Animation aniStamp = m_goCompleteStamp.GetComponent<Animation>();
		m_goCompleteStamp.SetActive(true);
		aniStamp.Play();
		
		yield return new WaitForSeconds(0.14f);	//0.14초 쯤에서 소리가 정확하게 맞음.
		SoundManager.Instance.PlayUISound(UI_SOUND.STAMPING);

		// The stamp stays up for about 0.62 seconds in total (0.14 + 0.48) before it is hidden.
		yield return new WaitForSeconds(0.48f);
		
		m_goCompleteStamp.SetActive(false);

		yield return null;
		// Rebuilt with animation on, so SetRewardStateInfo moves the row on to the next grade's
		// reward.
		SetCollectionListUI(true);
		m_bAnimationTime = false;
		ViewMask.Instance.Lock(false);
	}

	private bool IsExistFishBookList(string strFishId)
	{
		// An ID of "0", compared case-insensitively, marks an empty slot; any other value counts
		// as a fish.
		return string.Compare(strFishId, "0", true) != 0;
	}
	
	private bool AddFishIcon(int i, string strFishId)
	{
		bool bAllGot = false;
		FishingRecord record = null;
		
		string strFishName = LocalizationFish.Get(strFishId);

		// Case-insensitive linear search; the first match marks the slot caught and keeps that
		// record for the grade lookup, while no match leaves record null.
		foreach (FishingRecord record1 in UserInfo.Data.m_listRecord)
		{
			if (string.Compare(record1.m_strFishID, strFishId, true) == 0)
			{
				bAllGot = true;
				m_arrGotFish[i] = true;
				record = record1;
				break;
			}
		}
		
		int iGrade = GameData.GetFishGrade(record);
		SetGrade(iGrade, m_arrSubInSub[i].m_sprGrade);
		
		FishData fish = BaseGameData.GetFish(strFishId);

		// The silhouette sprite is used either way; a white tint shows the fish and a black tint
		// hides it.
		m_arrSubInSub[i].m_sprFishIcon.spriteName = fish.m_strSilhouette;

		if (m_arrGotFish[i])
		{
			m_arrSubInSub[i].m_lblFishName.text = strFishName;
			m_arrSubInSub[i].m_sprFishIcon.color = Color.white;
		}
		else
		{
			m_arrSubInSub[i].m_lblFishName.text = "???";
			m_arrSubInSub[i].m_lblFishName.fontSize = 35;
			m_arrSubInSub[i].m_sprFishIcon.color = Color.black; 
		}
				
		return bAllGot;
	}
		
	void SetCollectionListUI(bool bAnim)
	{
		FishBookDataParam dataParam = FishBookInfo.Instance.GetDataParam(m_data.m_strFishBookID);
		
		int iGotFishGrade = dataParam.m_iGotFishGrade;
		int iRewardGrade = FishBookInfo.Instance.GetRewardGrade(m_data.m_strFishBookID);
		
		bool bRewardComplete = UserInfo.Instance.IsFishbookComplete(m_data.m_strFishBookID, iRewardGrade);
		
		bool bAllGetFish = true;

		string[] fishIds = { m_data.m_strFishID1, m_data.m_strFishID2, m_data.m_strFishID3 };

		for (int i = 0; i < fishIds.Length; i++)
		{
			// Empty slots are hidden and do not count against bAllGetFish, so a book with two fish
			// is complete once both are caught.
			if (IsExistFishBookList(fishIds[i]))
			{
				if (AddFishIcon(i, fishIds[i]) == false)
				{
					bAllGetFish = false;
				}
			}
			else
			{
				m_arrSubInSub[i].mGo.SetActive(false);
			}
		}
		
		m_iCurrRewardGrade = FishBookInfo.Instance.GetRewardGrade(m_data.m_strFishBookID);
		m_iNextRewardGrade = m_iCurrRewardGrade + 1;
		
		// There are three cases. An already finished reward, or an animated refresh after a claim,
		// goes through SetRewardStateInfo. All fish caught on the first layout makes the row
		// claimable at the current grade. Anything else is greyed out with the current grade's
		// reward.
		if (bRewardComplete)
		{		
			SetRewardStateInfo(iGotFishGrade, bRewardComplete);
		}
		else if (bAllGetFish)
		{
			if (bAnim)
			{
				SetRewardStateInfo(iGotFishGrade, bRewardComplete);
			}
			else
			{
				m_eFishBookState = FishBookState.Have;
				
				FishBookInfo.Instance.GetRewardItemInfo(m_data.m_strFishBookID, m_iCurrRewardGrade, out m_strRewardId, out m_iRewardCount);
			}
		}
		else
		{
			m_eFishBookState = FishBookState.NotHaveButAllGetFish;
			
			FishBookInfo.Instance.GetRewardItemInfo(m_data.m_strFishBookID, m_iCurrRewardGrade, out m_strRewardId, out m_iRewardCount);
		}
		
		SetRewardIcon(m_strRewardId, m_iRewardCount, m_iCurrRewardGrade, bAnim);		
		SetRewardStateUI();	 
	}

	void SetRewardStateInfo(int iGotFishGrade, bool bRewardComplete)
	{
		// Example: current grade 3 with caught grade 5 gives Have with the grade-4 reward, and
		// current becomes 4. Current 5 with caught 5 gives NotHaveButAllGetFish with the grade-6
		// reward. Current 7 with caught 7 keeps grade 7 and shows AlreadyHave if the reward is
		// done, otherwise Have.
		if (iGotFishGrade > m_iCurrRewardGrade)
		{
			m_eFishBookState = FishBookState.Have;

			FishBookInfo.Instance.GetRewardItemInfo(m_data.m_strFishBookID, m_iNextRewardGrade, 
				out m_strRewardId, out m_iRewardCount);
			
			m_iCurrRewardGrade = m_iNextRewardGrade;
		}
		else if (iGotFishGrade < 7)	//_SSS
		{
			m_eFishBookState = FishBookState.NotHaveButAllGetFish;
			
			FishBookInfo.Instance.GetRewardItemInfo(m_data.m_strFishBookID, m_iNextRewardGrade, 
				out m_strRewardId, out m_iRewardCount);
			
			m_iCurrRewardGrade = m_iNextRewardGrade;
		}
		else
		{
			if (bRewardComplete)
			{
				m_eFishBookState = FishBookState.AlreadyHave;
			}
			else
			{
				m_eFishBookState = FishBookState.Have;
			}
			
			FishBookInfo.Instance.GetRewardItemInfo(m_data.m_strFishBookID, m_iCurrRewardGrade, 
				out m_strRewardId, out m_iRewardCount);
		}
	}
	
	void SetRewardIcon(string strItemId, int iItemCount, int iItemGrade, bool bAnim)
	{				
		// Stored as the grade sent when the reward is claimed, so it must be set before the claim
		// button is pressed.
		m_iReqRewardGrade = iItemGrade;

		m_sprRewardItemIcon.spriteName = strItemId; 

		TestIconName = m_sprRewardItemIcon.spriteName;

		// TestIconName falls back to the item ID when the sprite name reads back empty.
		if (string.IsNullOrEmpty(TestIconName))
		{
			TestIconName = strItemId;
		}
		
		m_lblRewardItemName.text = LocalizationFish.Get(strItemId);
		m_lblRewardItemCount.text = "X" + iItemCount;

		SetGrade(iItemGrade, m_sprRewardGrade);		

		m_sprRewardGrade.GetComponent<Animation>().Play();
	}
	
	public void SetGrade(int grade, UISprite sprGrade)
	{
		// These defaults apply to any grade outside 1 to 7: grade_none at 58 by 62 and x = 76.
		string strGrade = "grade_none";		
		int width = 58;
		int height = 62;
		float posX = 76;
		
		switch(grade)
		{
		case 1:	strGrade = "grade_D";	break;
		case 2:	strGrade = "grade_C";	break;
		case 3:	strGrade = "grade_B";	break;
		case 4:	strGrade = "grade_A";	break;
		case 5:	strGrade = "grade_S";	break;
		// SS and SSS use wider sprites, and SSS also shifts left to x = 72.
		case 6:	strGrade = "grade_SS";	width = 74; height = 60; break;
		case 7:	strGrade = "grade_SSS";	width = 100; height = 62; posX = 72; break;
		}
		
		sprGrade.transform.localPosition = new Vector3(posX, sprGrade.transform.localPosition.y, sprGrade.transform.localPosition.z);

		sprGrade.spriteName = strGrade;
		sprGrade.height = height;
		sprGrade.width = width;
		sprGrade.MakePixelPerfect();
	}
		
	void SetRewardStateUI()
	{
		switch(m_eFishBookState)
		{
		// Greyed out: gray atlases are loaded from Resources and swapped onto the icon, the white
		// stamp and the grade sprite, and the collider is turned off so the button cannot be
		// pressed.
		case FishBookState.NotHaveButAllGetFish:
			m_sprRewardBg.spriteName = "bgRewardBg03";
			m_lblGetRewardDes.text = string.Empty;
			m_lblRewardItemName.color = Color_White;
			objatlasv4gray = Resources.Load("Atlas/Atlas_ShopV4IconGray", typeof(UIAtlas)) as UIAtlas;
			popn2gray = Resources.Load("Atlas/Atlas_PopN2Gray", typeof(UIAtlas)) as UIAtlas;
			m_sprRewardItemIcon.atlas = objatlasv4gray;
			m_sprCompleteWhite.atlas = objatlasv4gray;
			m_sprRewardGrade.atlas = popn2gray;
			m_goGetReward.GetComponent<Collider>().enabled = false;
			m_goGetReward.transform.localScale = Vector3.one;
			break;

		case FishBookState.Have:
			m_sprRewardBg.spriteName = "bgRewardBg01";
			m_lblGetRewardDes.text = LocalizationFish.Get("_GetReward");
			m_lblGetRewardDes.color = Color.blue;
			m_sprRewardItemIcon.color = Color.white;
			m_lblRewardItemCount.alpha = 1.0f;
            m_goGetReward.GetComponent<Collider>().enabled = true;
			break;
			
		case FishBookState.AlreadyHave:
			m_sprRewardBg.spriteName = "bgRewardBg03";
			m_lblGetRewardDes.text = LocalizationFish.Get("_RewardComplete");
			m_lblGetRewardDes.color = Color.blue;
			m_sprRewardItemIcon.color = Color.white;
			m_lblRewardItemCount.alpha = 0.7f;
			m_goGetReward.GetComponent<Collider>().enabled = false;
			m_goGetReward.transform.localScale = Vector3.one;
			break;
		}
	}
	
	void OnRewardInfo()
	{
		// Every click handler returns early while UI_FishBook blocks the sub list.
		if(UI_FishBook.Instance.m_bBlockSubList)
			return;

		if (DebugSwitch.FishBookLog)
			Debug.Log("图鉴详细奖励读取显示.");
		
		ViewTiny_FishBookTip popTip = ViewTiny_FishBookTip.Instance;
		popTip.Show( m_data, m_iCurrRewardGrade, m_eFishBookState );
	}
	
	void OnReward()
	{
		if(UI_FishBook.Instance.m_bBlockSubList)
			return;

		if (DebugSwitch.FishBookLog)
			Debug.Log("OnReward");

		SoundManager.Instance.PlayUISound(UI_SOUND.GET_FISH_REWARD);

		// The gold achievement is refreshed here with the gold held before the claim, and again in
		// the reply when gold was added.
		if( !BaseGameData.IsCash(m_strRewardId) )
		{
			if(BaseGameData.IsGold(m_strRewardId))
			{
				AchievementInfo.UpdateAchievementGold(UserInfo.Data.m_iGold);
			}
		}

		RequestFishBookComplete();
	}
	
	void RequestFishBookComplete()
	{
		FishingReqFishBookReward req = new FishingReqFishBookReward();
		req.m_strFishbookID = m_data.m_strFishBookID;
		req.m_iRewardGrade = m_iReqRewardGrade;

		PhantomOfService.Instance.SendRequest(req, delegate(FishingResFishBookReward res) {
            // On a failed reply nothing changes, and the row stays claimable.
            if(res.IsReturnFail)
                return;

			// m_delRewardComplete is called without a null check, so the owner must set it before
			// any claim.
			m_delRewardComplete(this);

			PlayStampAnimation();

			MarkMgr.Instance.ReStart();

			if ( res.m_iAddCash <= 0 && res.m_iAddGold > 0)
			{
				AchievementInfo.UpdateAchievementGold(UserInfo.Data.m_iGold);
			}

			if (UISceneManager.IsInGame)
			{
				ViewInner_EquipQuest.Refresh();
			}
		});
	}
	#region
	void OnFishInfo1()
	{
		if(UI_FishBook.Instance.m_bBlockSubList)
			return;

		SoundManager.Instance.PlayUISound(UI_SOUND.CLICK);	
		Popup_FishInfo(m_data.m_strFishID1, m_arrGotFish[0]);
	}
	
	void OnFishInfo2()
	{
		if(UI_FishBook.Instance.m_bBlockSubList)
			return;

		SoundManager.Instance.PlayUISound(UI_SOUND.CLICK);
		Popup_FishInfo(m_data.m_strFishID2,  m_arrGotFish[1]);
	}
	
	void OnFishInfo3()
	{
		if(UI_FishBook.Instance.m_bBlockSubList)
			return;

		SoundManager.Instance.PlayUISound(UI_SOUND.CLICK);
		Popup_FishInfo(m_data.m_strFishID3,  m_arrGotFish[2]);
	}
	#endregion
	
	void Popup_FishInfo(string strFishId, bool bGotFish)
	{
		// Called without a null check; the owner must assign m_delRequestFishInfo before a slot is
		// clicked.
		m_delRequestFishInfo(this, strFishId, bGotFish);
	}
}
