/*
 * Runs the bottom navigation bar with five buttons: aquarium, quest, chest, bag and shop. Awake
 * records the single instance and gives each button a default action delegate. It then wires each
 * click to run that delegate, if it is set, and to send two analytics events. Those events are
 * tagged by whether the main scene or the map is showing. In() reapplies the stored bar type,
 * which shows or hides the background, and refreshes the quest marks on the chest and shop
 * buttons. Start registers number badges for the aquarium and chest buttons with MarkMgr.
 */
using UnityEngine;
using System;

public class View_BarBottom : IViewInner 
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance returns the live view or builds a new
	/// one.
	/// </summary>
	private static View_BarBottom _instance;
	
	public UIGrid m_grid;
	public Transform m_cacheBtnParent;
	public UISprite m_sprBg;
	public UIButton m_btnQuest;
	public UIButton m_btnAqua;
	public UIButton m_btnChest;
	public UIButton m_btnBag;
	public UIButton m_btnShop;
	
	/// <summary>
	/// Public so other views can swap a button's behaviour. The click handlers check for null, so a
	/// null delegate silences the action but the analytics event is still sent.
	/// </summary>
	public System.Action m_delQuest = null;
	public System.Action m_delAqua = null;
	public System.Action m_delChest = null;
	public System.Action m_delBag = null;
	public System.Action m_delShop = null;
	
	public BottomBarType m_CurrBottomType;
	
	private GameObject m_goBagMark = null;
	private GameObject m_goBoxMark = null;
	private GameObject m_objAquaQuestMark = null;
	
	
	#region 常规实体获取
	
	public View_BarBottom()
	{
	}
	
	public static View_BarBottom Instance
	{
		get
		{
			if (_instance != null)
			{
				return _instance;
			}
			
			// The result comes through an "as" cast, so it is null if the created view is not a
			// View_BarBottom. Later calls reuse _instance once Awake has stored it.
			return IViewInner.InstantiateIt("View_BarBottom") as View_BarBottom;
		}
	}
	
	#endregion
	
	
	#region Unity方法
	
	protected override void Awake()
	{
		base.Awake();
		_instance = this;
		
		m_delQuest = delegate() {
			// The popup mode is set before Show so the quest popup opens in its bar-button layout.
			ViewTiny_Quest.Instance.SetPopupMode(QUEST_MODE.IN_BAR_BUTTON);
			ViewTiny_Quest.Instance.Show();
		};
		m_delAqua = delegate() { UI_ViewPool.Instance.GiveSceneUI(VIEWType.UI_Aquarium.ToString()).In(); };
		// Bag opens on the All tab and shop on the Rod tab.
		m_delBag = delegate() { ShopInfo.Instance.ShowGotoInMy(-9999, BagViewItemType.All); };
		m_delShop = delegate() { ShopInfo.Instance.ShowGotoInShop(-9999, BagViewItemType.Rod); };
		m_delChest = delegate() {
			SoundManager.Instance.PlayUISound(UI_SOUND.CLICK1);
			ViewTiny_TreasureChest popup = ViewTiny_TreasureChest.Instance;
			// Replaces any close callback an earlier caller left on the shared popup with one that
			// does nothing.
			popup.m_actCloseView = delegate() {
			};
			// Opens the chest popup at entry index 0.
			popup.m_iEntryIdxFromBoxBtn = 0;
            popup.In( Pose.Fast);
		};
		
		// Each handler runs its action first and logs afterwards, so the event is sent even when
		// the delegate is null.
		EventDelegate.Add
		(
			m_btnQuest.onClick,
			new EventDelegate.Callback
			(
				delegate() 
                {
					if (m_delQuest != null)
					{
						m_delQuest();
					}
                    OnEvent(DataEyeSDK.Quest);
				}
			)
		);
		EventDelegate.Add
		(
			m_btnAqua.onClick,
			new EventDelegate.Callback
			(
				delegate() 
                {
					if (m_delAqua != null)
					{
						m_delAqua();
					}
                    OnEvent(DataEyeSDK.AquaList);
				}
			)
		);
		EventDelegate.Add
		(
			m_btnChest.onClick, 
			new EventDelegate.Callback
			(
				delegate() 
                {
					if (m_delChest != null)
					{
						m_delChest();
					}
                    OnEvent(DataEyeSDK.InChest);
				}
			)
		);
		EventDelegate.Add
		(
			m_btnBag.onClick,
			new EventDelegate.Callback
			(
				delegate() 
                {
					if (m_delBag != null)
					{
						m_delBag();
					}
                    OnEvent(DataEyeSDK.Bag);
				}
			)
		);
		EventDelegate.Add
		(
			m_btnShop.onClick,
			new EventDelegate.Callback
			(
				delegate()
                {
					if (m_delShop != null)
					{
						m_delShop();
					}
                    OnEvent(DataEyeSDK.Shop);
				}
			)
		);
	}

	protected override void SetCtrlText()
	{
		TCommonFunc.SetText(gameObject, "sprBg/Grid/01Aqua/text",  "_MenuMyAquarium");
		TCommonFunc.SetText(gameObject, "sprBg/Grid/02Quest/text", "_MenuQuest");
		TCommonFunc.SetText(gameObject, "sprBg/Grid/03Chest/text", "_MainView_Gacha");
		TCommonFunc.SetText(gameObject, "sprBg/Grid/04Bag/text",   "_MenuMyBag");
		TCommonFunc.SetText(gameObject, "sprBg/Grid/05Shop/text",  "_MainView_Shop");
	}

    #region 统计函数
    /// <summary>
    /// Sends two events per click. For Quest in the main scene, the first has id
    /// MainBottom+Operation with label Quest. The second has id Quest+Source with label MainBottom.
    /// </summary>
    void OnEvent(string strCur)
    {
          OnBtnEvent(strCur);

          OnUISrcEvent(strCur);
    }

    void OnBtnEvent(string strLabel)
    {
        // 由于之前底部按钮在迁移是投入主界面的时候，编号歪了。现在做统计的时候就要将主界面的编号进行修改。
        string strEventId = DataEyeSDK.MapBottom;
        if (UISceneManager.IsInMain)
        {
            strEventId = DataEyeSDK.MainBottom;
        }

        strEventId = strEventId + DataEyeSDK.Operation;
       DataEyeSDK.Instance.OnEvent(strEventId, strLabel);
    }

    void OnUISrcEvent(string strEventId)
    {
        string strSrc = DataEyeSDK.MapBottom;
        if (UISceneManager.IsInMain)
        {
            strSrc = DataEyeSDK.MainBottom;
        }
        strEventId = strEventId + DataEyeSDK.Source;
        DataEyeSDK.Instance.OnEvent(strEventId, strSrc);
    }
    #endregion

	private void Start()
	{
		// Old UI Icon Mask
		Sign_NumMark();
	}
	
	private void OnDestroy()
	{
		_instance = null;
	}

	#endregion
	
	
	#region 外部方法
	public override void In()
	{
		// Uses whatever m_CurrBottomType callers set before In(), so the type must be assigned
		// before showing the bar.
		ChangeViewMode(m_CurrBottomType);
		// Old UI Icon Mask
		UpdateQuestMark();
		base.In();
	}
	
	#endregion
	
	
	#region 内部方法
	
	private void ChangeViewMode(BottomBarType type)
	{
		m_CurrBottomType = type;
		// Any other bar type leaves the background's active state unchanged.
		switch (m_CurrBottomType)
		{
			case BottomBarType.Main:
				m_sprBg.gameObject.SetActive(true);
				break;
			case BottomBarType.WorldMap:
				m_sprBg.gameObject.SetActive(false);
				break;
			default:
				break;
		}
		
		// Asks the grid to lay out its buttons again, since the background toggle can change what
		// is shown.
		m_grid.repositionNow = true;
	}
	
	#region ShowG/HideG
	private void ShowG(Component t)
	{
		t.gameObject.SetActive(true);
	}
	private void ShowG(params Component[] tt)
	{
		for (int i = 0; i < tt.Length; i ++)
		{
			tt[i].gameObject.SetActive(true);
		}
	}
	private void HideG(Component t)
	{
		t.gameObject.SetActive(false);
	}
	private void HideG(params Component[] tt)
	{
		for (int i = 0; i < tt.Length; i ++)
		{
			tt[i].gameObject.SetActive(false);
		}
	}
	#endregion
	
	#endregion
	
	
	#region Old UI Icon Mask
	/// <summary>
	/// 刷新任务图标红点标志
	/// </summary>
	public void UpdateQuestMark()
	{
		// Both marks are hidden first so each call reflects only the quests running now. Marks are
		// loaded once and then reused.
		if (m_goBagMark != null)
		{
			m_goBagMark.SetActive(false);
		}
		if (m_goBoxMark != null)
		{
			m_goBoxMark.SetActive(false);
		}
		
		bool boxMatch = QuestInfo.Instance.CheckRunningQuest_Category("box");
		bool equipMatch = QuestInfo.Instance.CheckRunningQuest_Category("equipment");
		if (equipMatch)
		{
			if (m_goBagMark == null)
			{
				// An equipment-category quest puts its mark on the shop button, even though it is
				// stored in m_goBagMark.
				m_goBagMark = UnityUtil.LoadQuestMark(m_btnShop.transform, new Vector3(0f,89.2f,0f));
			}
			else
			{
				m_goBagMark.SetActive(true);
			}
		}
		if (boxMatch)
		{
			if (m_goBoxMark == null)
			{
				m_goBoxMark = UnityUtil.LoadQuestMark(m_btnChest.transform, new Vector3(0f,89.2f,0f));
			}
			else
			{
				m_goBoxMark.SetActive(true);
			}
		}
	}
	#endregion

    public void Sign_NumMark()
    {
        // Both badges share this offset from their button and are registered with no mark object
        // and bAlive false.
        Vector3 offSet = new Vector3(80, 55);
        NumMarkAttr AquariumMark = new NumMarkAttr()
        {
            bAlive = false,
            eType = NumMarkType.Aquarium,
            goParent = m_btnAqua.gameObject,
            vBornPos = offSet,
            goMark = null,
        };

        NumMarkAttr TreasureMark = new NumMarkAttr()
        {
            bAlive = false,
            eType = NumMarkType.TreasureChest,
            goParent = m_btnChest.gameObject,
            vBornPos = offSet,
            goMark = null ,
        };

        MarkMgr.Instance.Sign_NumMark(AquariumMark);
        MarkMgr.Instance.Sign_NumMark(TreasureMark);

    }

}
