/*
 * A daily-reset popup that shows the reward item for the player's current level and reports the
 * player's choice through delegates. Awake wires the buttons and finds the GoodsItem child; Start
 * then calls SetReward, which looks up the reward id and count, resolves the item's grade from its
 * category table and fills that child. The refresh button only invokes m_delegateCommand with
 * true, while close and escape play a sound and hide. Show and Hide run the base In/Out
 * transitions and keep IsShow in step.
 */
using System;
using UnityEngine;

public class ViewTiny_DailyReset : IView_Tiny
{	
	private const string prefabName = "ViewTiny_DailyReset";
	
	/// <summary>
	/// Each access calls the base InstantiateIt with the prefab name; whether that call reuses an
	/// existing object is decided there.
	/// </summary>
	public static ViewTiny_DailyReset Instance{
		get{
			return InstantiateIt(prefabName) as ViewTiny_DailyReset;
		}
	}

	//	소속된 게임오브젝트

    public UILabel m_lblTitle;
    public UILabel m_lblContent;

    public UILabel m_lblRewardTitle;
    public UISprite m_sprRewardItemIcon;
    public UISprite m_sprRewardItemGrade;
    public UILabel m_lblRewardItemCount;
    public UILabel m_lblRewardItemName;

	public UIButton m_btnRefresh;
	public UILabel m_lblBtnRefresh;

	public UIButton m_btnClose;

    public delegate void DelegateHide(ViewTiny_DailyReset popup);
    public delegate void DelegateCommand(ViewTiny_DailyReset popup, bool yes);

    /// <summary>
    /// Both delegates start as no-op lambdas, so the popup can fire them before a caller assigns
    /// any handlers.
    /// </summary>
    public DelegateHide m_delegateHide = (popup) => {};
    public DelegateCommand m_delegateCommand = (popup, yes) => { };

	bool m_show = false;

    DateTime m_dateReset = DateTime.Now;

	float m_fTimeLast = 0f;

	string m_strItemId = string.Empty;
	int m_iItemCount = 0;

    ViewInner_GoodsItem m_objItem;

    public bool IsShow
	{ get { return m_show; } }


	protected override void Awake(){
		base.Awake();

		this.m_bDestroy = true;

        EventDelegate.Add(m_btnClose.onClick, delegate() { OnClose(); });
		// The refresh button maps to OnYes rather than to a refresh routine of its own.
		EventDelegate.Add(m_btnRefresh.onClick, delegate() { OnYes(); });

        m_lblRewardTitle.SetText("_Reward",true);

        // 아이템 정보 부분
        m_objItem = _TCommonFunc.FindChildInObject(gameObject, "GoodsItem").GetComponent<ViewInner_GoodsItem>();

    }


    public void SetContent(string value)
    {
        m_lblContent.text = value;
    }

	public override void OnTinyEscape(){
		if( DebugSwitch.bOn )
			Debug.Log("OnEscape");
		
		SoundManager.Instance.PlayUISound (UI_SOUND.BTN_0);

		Hide();
	}
	
	void Start()
	{
        // 보상 설정
        SetReward();
    }

	void OnYes(){
		
		// Reports "yes" and does not hide the popup, so any follow-up is left to the handler.
		m_delegateCommand(this, true);

        SoundManager.Instance.PlayUISound(UI_SOUND.BTN_1);
    }

	void OnNo(){
		SoundManager.Instance.PlayUISound (UI_SOUND.BTN_0);
		if( m_delegateCommand != null )
		{
			m_delegateCommand( this, false );
		}
	}	
	
	void OnClose(){

        SoundManager.Instance.PlayUISound(UI_SOUND.BTN_3);

        Hide ();		
	}



    /// <summary>
    /// 리셋 보상 아이템 가져오기
    /// </summary>
    public string GetRewardItemId(int i_playerLv)
    {
        // Returns an empty string, never null, when the level has no reset data or its data has no
        // item id.
        string str_id = string.Empty;

        DailyQuestResetData dateData = BaseGameData.GetQuestDaily_ResetData(i_playerLv);

        if (dateData == null)
        {
            if (DebugSwitch.bOn)
                Debug.LogError("not found Reset reward Data");
            return str_id;
        }

        if (dateData.m_strItemID != null)
        {
            str_id = dateData.m_strItemID;
        }
        else
        {
            if (DebugSwitch.bOn)
                Debug.LogError("not found Reset reward str_rewardId");
            return str_id;
        }

        return str_id;
    }



    public int GetRewardItemCount(int i_playerLv)
    {
        // Missing reset data for the level gives a count of 0.
        int i_itemCount = 0;

        DailyQuestResetData dateData = BaseGameData.GetQuestDaily_ResetData(i_playerLv);

        if (dateData == null)
        {
            if (DebugSwitch.bOn)
                Debug.LogError("not found Reset reward Data");
            return i_itemCount;
        }

        i_itemCount = dateData.m_iCount;
        return i_itemCount;
    }

    public void SetReward()
    {
        // Both lookups read the current user level, so the reward shown is fixed when this runs;
        // calling it again refreshes the reward after a level change.
        m_strItemId = GetRewardItemId(UserInfo.Data.m_iLevel);
        m_iItemCount = GetRewardItemCount(UserInfo.Data.m_iLevel);

        if (m_strItemId == string.Empty)
            if (DebugSwitch.QuestLog)
                Debug.LogError("Not found item. " + m_strItemId);

        int i_iGrade;

        // Category checks run in the order line, lure, rod, reel; an id that matches none of them
        // is read from the etc table.
        if (BaseGameData.IsLine(m_strItemId) == true)
            i_iGrade = BaseGameData.GetItemLine(m_strItemId).m_iGrade;
        else if (BaseGameData.IsLure(m_strItemId) == true)
            i_iGrade = BaseGameData.GetItemLure(m_strItemId).m_iGrade;
        else if (BaseGameData.IsRod(m_strItemId) == true)
            i_iGrade = BaseGameData.GetItemRod(m_strItemId).m_iGrade;
        else if (BaseGameData.IsReel(m_strItemId) == true)
            i_iGrade = BaseGameData.GetItemReel(m_strItemId).m_iGrade;
        else
            i_iGrade = BaseGameData.GetItemEtc(m_strItemId).m_iGrade;

        m_objItem.InitData(m_iItemCount, i_iGrade, m_strItemId);
    }

    void OnItemInfo()
    {
        if (DebugSwitch.bOn)
            Debug.Log("OnItemInfo()");

        SoundManager.Instance.PlayUISound(UI_SOUND.BTN_0);

        ViewTiny_ItemDetail itemdetail = ViewTiny_ItemDetail.Instance;

        // Opens the item detail popup for the current reward with the stored id and count, in bag
        // view mode.
        itemdetail.Init(m_strItemId, m_iItemCount, 0, string.Empty, BagViewType.Bag);
    }

	
	public void Show()
	{
        In(Pose.Nil);

        // m_show is what IsShow reports; only Show and Hide set it.
        m_show = true;
	} 
	
	public void Hide()
	{
        Out(Pose.Fast);

		m_show = false;
	}
}
