/*
 * Shows the details of one owned equipment item, looked up by its UID, and offers equip-change,
 * buy-more, repair and upgrade actions. Init stores the UID, then Show starts the panel transition
 * and a coroutine that waits until the view is running before UpdateUI rebuilds the inner info
 * view from fresh item data. Buy-more and repair open a ShopBuy dialog whose button callback sends
 * a request, and on success UpdateUI runs again. Update keeps the inner view's depth matched to
 * the panel every frame, and Instance creates a single instance on first access.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class View_InGameEquipInfo : IView_Tiny
{
	/// <summary>
	/// Cleared in OnDestroy, so the next read of Instance instantiates a fresh view.
	/// </summary>
	private static View_InGameEquipInfo _instance;

	[HideInInspector]
	public long m_nItemUID;
	
	/// <summary>
	/// Invoked by OnEquipChange without a null check, so the caller must assign it before the
	/// button can be pressed.
	/// </summary>
	public System.Action m_delegateEquipChange;
	/// <summary>
	/// Invoked on every UpdateUI call without a null check, including the ones after a successful
	/// buy or repair, so it must stay assigned while the view is open.
	/// </summary>
	public PopupDelegateUpdateUI m_delegateUpdateUI;
	public System.Action m_delegateUpgradeGuide;
	/// <summary>
	/// Rebuilt by every UpdateUI call; the buy, repair and button-setup methods all read from it.
	/// </summary>
	private ShopItemData m_data;
	
	private bool m_show;
	private string m_strIcon;
	
	public static View_InGameEquipInfo Instance
	{
		get
		{
			if(_instance == null){
				_instance = IView_Tiny.InstantiateIt("View_InGameEquipInfo") as View_InGameEquipInfo;
			}
			return _instance;
		}
	}

	public const float PanelAnimationTime = 0.3f;

	/// <summary>
	/// Filled by parsing the item's rod option string on every UpdateUI call.
	/// </summary>
	private List<RodOptionValue> m_listRodOption;

	public ViewInner_ItemInfo m_prefabViewInnerInfo;
	public GameObject m_goContainerViewInner;
	/// <summary>
	/// Owned by this view: GiveInnerInfo destroys the previous instance and replaces it on every
	/// UpdateUI call.
	/// </summary>
	public ViewInner_ItemInfo m_viewInnerInfo;
	public UILabel m_lblEquipName;
	public UILabel m_lblUpgradeCount;
	public UISprite m_sprIcon;
	public UISprite[] m_sprStarMark;
	public GameObject m_goRodOptionParent;
	/// <summary>
	/// UpdateUI writes indices 0 to 4 and one index per parsed option, so the array needs at least
	/// five labels and at least as many labels as options.
	/// </summary>
	public UILabel[] m_lblRodOptionArr;
	public UIButton m_btnBuyMore;
	public UIButton m_btnEquipChange;
	public UISprite WhiteLine;

	protected override void Awake()
	{
		base.Awake();
		m_bDestroy = true;

		// Button handlers are wired once in Awake, so later rebuilds of the inner view do not
		// touch them.
		EventDelegate.Add(m_btnEquipChange.onClick, () => {
			OnEquipChange();
		});
		EventDelegate.Add(m_btnBuyMore.onClick, () => {
			OnBuyMore();
		});
	}



	private void OnDestroy()
	{
		_instance = null;
	}

	/// <summary>
	/// Unity calls Reset in the editor to fill the references from fixed child paths; the option
	/// labels are every UILabel found under the Attr node.
	/// </summary>
	protected override void Reset()
	{
		base.Reset();

		Transform tr = transform;
		m_btnBuyMore = GiveValue<UIButton>("btnBuyMore");
		m_lblEquipName = tr.FindChild("bg/bgTop/equipName").GetComponent<UILabel>();
		m_btnEquipChange = tr.FindChild("bg/bgBottom/btnEquipChange").GetComponent<UIButton>();
		m_goRodOptionParent = tr.FindChild("bg/bgCenter/Attr").gameObject;
		m_lblRodOptionArr = tr.FindChild("bg/bgCenter/Attr").GetComponentsInChildren<UILabel>();
	}

	public void Init(long nItemUID)
	{
		m_nItemUID = nItemUID;
	}

	public void Show()
	{
		// In begins the panel transition, and the coroutine defers filling the UI until the
		// transition reports Running.
		In(Pose.Nil);
		StartCoroutine(ShowGoodsItem());
	}

	private IEnumerator ShowGoodsItem()
	{
		// UpdateUI and AdjustDepth need the panel up and its depth final, so this polls once per
		// frame until Running is true.
		while(!Running){
			yield return null;
		}

		UpdateUI();
		m_viewInnerInfo.AdjustDepth(mPanel.depth);

		yield break;
	}

	private IEnumerator ShowAfter()
	{
		yield return null;
	}

	/// <summary>
	/// Destroys any existing inner view first, so only one sits under the container, then resets
	/// its local position and scale so it lines up with the container.
	/// </summary>
	private ViewInner_ItemInfo GiveInnerInfo()
	{
		if(m_viewInnerInfo != null){
			GameObject.Destroy(m_viewInnerInfo.mGo);
			m_viewInnerInfo = null;
		}

		ViewInner_ItemInfo viewInfo = (ViewInner_ItemInfo)GameObject.Instantiate(m_prefabViewInnerInfo);
		viewInfo.transform.parent = m_goContainerViewInner.transform;
		viewInfo.transform.localPosition = Vector3.zero;
		viewInfo.transform.localScale = Vector3.one;
		return viewInfo;
	}

	public void UpdateUI()
	{
		// The shop data is created from the item ID and then updated with the owned item's state,
		// such as duration and upgrade level.
		FishingItem mi = UserInfo.Instance.GetItem(m_nItemUID);
		m_data = ShopItemData.Create(mi.m_strItemID);
		m_data.UpdateMyItem(mi);

		m_delegateUpdateUI();

		m_viewInnerInfo = GiveInnerInfo();
		// Closing from the inner view goes through OnClose, so it plays the exit sound and
		// panel-out path.
		m_viewInnerInfo.SetCallBack(()=>OnClose());

		bool bRod = m_data.m_viewItemType == BagViewItemType.Rod;
		bool bReel = m_data.m_viewItemType == BagViewItemType.Reel;
		bool bLure = m_data.m_viewItemType == BagViewItemType.Lure;
		bool bLine = m_data.m_viewItemType == BagViewItemType.Line;

		bool bHaveCash = m_data.m_iCashPrice != 0;
		bool bHaveGold = m_data.m_iGoldPrice != 0;

		m_btnEquipChange.Text.text = LocalizationFish.Get("*ButtonEquipChange");

		m_viewInnerInfo.SetText(LocalizationFish.Get(m_data.m_strName));
		m_viewInnerInfo.Set(m_data, BagViewType.Bag);

		m_listRodOption = GameData.ParsingRodOption(m_data.m_strRodOption);
		// All five labels are cleared and hidden first, so options left over from a previous item
		// do not stay visible.
		for(int i = 0; i < 5; ++i){
			m_lblRodOptionArr[i].text = string.Empty;
			m_lblRodOptionArr[i].gameObject.SetActive(false);
		}

		bool bActiveOption = false;
		// With two parsed options, labels 0 and 1 are filled and shown, labels 2 to 4 stay hidden,
		// and the parent is shown; with none, the parent is hidden.
		for(int i = 0; i < m_listRodOption.Count; ++i){
			if(i < m_listRodOption.Count){
				m_lblRodOptionArr[i].text = GameData.LocalizationRodOptionNameValue(m_listRodOption[i], false);
				m_lblRodOptionArr[i].gameObject.SetActive(true);
				bActiveOption = true;
			}
		}
		m_goRodOptionParent.gameObject.SetActive(bActiveOption);

		// Buy-more is shown only for lures and lines that are consumable and have a nonzero gold
		// or cash price.
		if(bLure || bLine){
			bool b = bHaveGold || bHaveCash;
			if(b && m_data.m_bConsumable){
				m_btnBuyMore.gameObject.SetActive(true);

				m_btnBuyMore.Text.text = LocalizationFish.Get("*B1_BuyMoreNumber", m_data.m_iBuyCount);
			}else{
				m_btnBuyMore.gameObject.SetActive(false);
			}
		}else{
			m_btnBuyMore.gameObject.SetActive(false);
		}

		SetRepairButton();
		SetUpgradeButton();

		m_viewInnerInfo.SetGoodsItem(m_data.m_iUpgrade, m_data.m_iGrade, m_data.m_strIcon);
	}

	/// <summary>
	/// For rods and reels, repair is enabled only when the item is repairable, consumable and below
	/// max duration. For example, duration 80 of 100 enables it and binds OnRepair; otherwise the
	/// inner view's repair delegate becomes a no-op.
	/// </summary>
	private void SetRepairButton()
	{
		bool bRod = m_data.m_viewItemType == BagViewItemType.Rod;
		bool bReel = m_data.m_viewItemType == BagViewItemType.Reel;
		UIButton btnRepair = m_viewInnerInfo.m_btnRodRepair;

		if(bRod || bReel){
			string strText = m_data.m_bRepairable ? "_Shop_Repair" : "_Shop_RepairDisable";
			btnRepair.Text.SetText(strText);

			if(m_data.m_bRepairable && m_data.m_bConsumable && m_data.m_iDuration < m_data.m_iMaxDuration){
				btnRepair.isEnabled = true;
				btnRepair.gameObject.SetActive(true);

				m_viewInnerInfo.m_delRepair = OnRepair;	// delegate
			}else{
				btnRepair.isEnabled = false;
				m_viewInnerInfo.m_delRepair = ()=>{};	// delegate
			}
		}else{
			btnRepair.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// For rods and reels, the upgrade check asks whether the next level, the current upgrade plus
	/// one, is allowed; the Rod_12 and Rod_13 icons always block it.
	/// </summary>
	private void SetUpgradeButton()
	{
		bool bRod = m_data.m_viewItemType == BagViewItemType.Rod;
		bool bReel = m_data.m_viewItemType == BagViewItemType.Reel;
		UIButton btnUpgrade = m_viewInnerInfo.m_btnRodUpgrade;

		if(bRod || bReel){
			bool bUpgrade = BaseGameData.CanUpgrade(m_data.m_strItemID, m_data.m_iUpgrade + 1);
			btnUpgrade.Text.SetText("_Shop_UpgradeTitle");

			if((m_data.m_strIcon.Equals("Rod_12") || m_data.m_strIcon.Equals("Rod_13"))){
				bUpgrade = false;
			}

			if(bUpgrade && m_data.m_bConsumable){
				btnUpgrade.isEnabled = true;
				btnUpgrade.gameObject.SetActive(true);
			}else{
				btnUpgrade.isEnabled = false;
				m_viewInnerInfo.m_delUpgrade = ()=>{};	// delegate
			}
		}else{
			btnUpgrade.gameObject.SetActive(false);
		}
	}

	private IEnumerator HideAfter()
	{
		yield return null;
	}

	/// <summary>
	/// Holds the view mask for the given seconds and blocks further input for that time.
	/// </summary>
	private void LockTime(float time)
	{
		ViewMask.Instance.LockSecondAndWaiting(time);
	}

	#region	button event
	/// <summary>
	/// Opens a ShopBuy dialog for another pack. Both prices select Between, cash only selects
	/// OnlyCash, and any other case, including gold only, selects OnlyGold.
	/// </summary>
	private void OnBuyMore()
	{
		LockTime(0.5f);

		if(DebugSwitch.bOn){
			Debug.Log("OnBuyMore");
		}

		SoundManager.Instance.PlayUISound(UI_SOUND.CLICK_YES);

		ShopItemData sid = m_data;

		bool bHaveCash  = sid.m_iCashPrice != 0;
		bool bHaveGold  = sid.m_iGoldPrice != 0;
		long nItemUID = sid.m_nItemUID;

		ViewTiny_ShopBuy viewBuy = ViewTiny_ShopBuy.Instantiate();
		viewBuy.TitleName = "_BuyContinue";
		viewBuy.Init(sid.m_iBuyCount, sid.m_iGrade, sid.m_strIcon);
		viewBuy.ContentsText = LocalizationFish.Get("*B1_BuyItemQuesting", sid.m_strName, ShopInfo.GetGradeColorStrOnBright(sid.m_iGrade));
		if(bHaveGold){
			viewBuy.GoldPrice = sid.m_iGoldPrice;
		}
		if(bHaveCash){
			viewBuy.CashPrice = sid.m_iCashPrice;
		}

		ViewTiny_ShopBuy.BtnTypeWithGroup btype = ViewTiny_ShopBuy.BtnTypeWithGroup.OnlyGold;
		if(bHaveCash && bHaveGold){
			btype = ViewTiny_ShopBuy.BtnTypeWithGroup.Between;
		}else if(bHaveCash && !bHaveGold){
			btype = ViewTiny_ShopBuy.BtnTypeWithGroup.OnlyCash;
		}
		viewBuy.BtnGroupType(btype);

		viewBuy.ActHide = (ViewTiny_ShopBuy a) => {
		};
		
		// The dialog stays open while a buy request is pending; SendBuyPacket hides it once a
		// response arrives, except on the two not-enough-currency results.
		viewBuy.ActJudge = (ViewTiny_ShopBuy.ButtonType b) => {
			if(b == ViewTiny_ShopBuy.ButtonType.Close){
				viewBuy.Hide();
			}
			else if(b == ViewTiny_ShopBuy.ButtonType.UseGem){
				// send buy packet
				SendBuyPacket(viewBuy, true);
			}
			else if(b == ViewTiny_ShopBuy.ButtonType.UseGold){
				// send buy packet
				SendBuyPacket(viewBuy, false);
			}
		};
		
		viewBuy.Show();
	}

	private void OnClose()
	{
		LockTime(0.2f);

		SoundManager.Instance.PlayUISound(UI_SOUND.EXIT_BUTTON);

		Out(Pose.Fast);
	}

	/// <summary>
	/// The equip-change callback runs before the panel leaves, while m_data and the UID are still
	/// set.
	/// </summary>
	private void OnEquipChange()
	{
		LockTime(0.2f);

		m_delegateEquipChange();

		SoundManager.Instance.PlayUISound(UI_SOUND.CLICK_YES);

		Out(Pose.Fast);
	}

	public void OnEscape()
	{
		OnClose();
	}

	private void OnRepair()
	{
		LockTime(0.1f);

		if(DebugSwitch.bOn){
			Debug.Log("OnRepair");
		}

		SoundManager.Instance.PlayUISound(UI_SOUND.EQUIPUPDATE);

		ShopItemData sid = m_data;

		ViewTiny_ShopBuy viewBuy = ViewTiny_ShopBuy.Instantiate();
		// A count of -1 is passed because a repair buys no stack of items.
		viewBuy.Init(-1, sid.m_iGrade, sid.m_strIcon);
		viewBuy.TitleName = "_Shop_Repair";
		viewBuy.ContentsText = ShopInfo.GetGradeColorStr(sid.m_iGrade) + sid.m_strName + "\n[C8C8C8]" + LocalizationFish.Get("_RepairDesc", sid.m_iTotalRepairGoldPrice);
		viewBuy.GoldPrice = sid.m_iTotalRepairGoldPrice;
		
		viewBuy.BtnGroupType(ViewTiny_ShopBuy.BtnTypeWithGroup.OnlyGold);
		viewBuy.ActJudge = (ViewTiny_ShopBuy.ButtonType b) => {
			if(b == ViewTiny_ShopBuy.ButtonType.UseGold){
				SendRepair(viewBuy);
			}else{
				viewBuy.Hide();
			}
		};
		
		viewBuy.Show();
    }

	#endregion
	private void Popup_BuyFail()
	{
		ViewTiny_Common viewFail = ViewTiny_Common.InstantiateIt();
		viewFail.m_lblContent.SetText("_BuyFail");
		viewFail.ActHide = null;
		viewFail.ActJudge1 = (ViewTiny_Common a, bool b) => {
			viewFail.Hide();
		};
		viewFail.Show();
	}

	private void Popup_BuyFail_NotEnoughCash()
	{
		ViewTiny_Common.FastType_NotEnoughJewel();
	}

	private void Popup_BuyFail_NotEnoughGold()
	{
		ViewTiny_Common.FastType_NotEnoughGold();
	}

	#region send packet
	/// <summary>
	/// Sends only the chosen currency's price. For example, is_cash false with gold 500 and cash 30
	/// sends gold 500 and cash 0.
	/// </summary>
	private void SendBuyPacket(ViewTiny_ShopBuy popupBuy, bool is_cash)
	{
		ShopItemData data = m_data;
		long nItemUID = data.m_nItemUID;

		bool b_gold = !is_cash;
		
		FishingReqBuyCashItem reqPacket = new FishingReqBuyCashItem();
		reqPacket.m_iCashPrice = b_gold ? 0 : data.m_iCashPrice;
		reqPacket.m_iGoldPrice = b_gold ? data.m_iGoldPrice : 0;
		reqPacket.m_strAction = "BUY_ITEM";
		reqPacket.m_nItemUID = nItemUID;
		reqPacket.m_strItemID = data.m_strItemID;
		reqPacket.m_iItemCount = data.m_iBuyCount;
		PhantomOfService.Instance.SendRequest(reqPacket, (res) => {
			if(res.IsReturnFail){
				// A return of -2 means not enough cash and -3 not enough gold; both leave the buy
				// dialog open behind the warning, while any other failure closes it and shows a
				// generic failure.
				if(res.IsReturn(-2)){
					Popup_BuyFail_NotEnoughCash();
				}else if(res.IsReturn(-3)){
					Popup_BuyFail_NotEnoughGold();
				}else{
					popupBuy.Hide();
					Popup_BuyFail();
				}
			}else{
				SoundManager.Instance.PlayUISound(UI_SOUND.PURCHASE);

				// Adds the pack size from the lure or line table to the have count before the UI
				// is rebuilt.
				if(BaseGameData.IsLure(data.m_strItemID)){
					ItemBaitData bd = BaseGameData.GetItemLure(data.m_strItemID);
					data.m_iHaveCount += bd.m_iCount;
				}else if(BaseGameData.IsLine(data.m_strItemID)){
					ItemLineData bd = BaseGameData.GetItemLine(data.m_strItemID);
					data.m_iHaveCount += bd.m_iCount;
				}

				popupBuy.Hide();

				UpdateUI();

				ViewTiny_Common popupComplete = ViewTiny_Common.InstantiateIt();
				popupComplete.ContentText("_BuyComplete");
				popupComplete.Btn1Text("_Confirm");
				popupComplete.ActHide = null;
				popupComplete.ActJudge1 = (ViewTiny_Common a, bool b) => {
					popupComplete.Hide();
				};
				popupComplete.Show();
			}
		});
	}
	
	private void SendRepair(ViewTiny_ShopBuy popup)
	{
		FishingReqBuyCashItem reqPacket = new FishingReqBuyCashItem();
		reqPacket.m_nItemUID = m_data.m_nItemUID;
		// The item count carries the max duration for a repair request, and the price is the total
		// repair gold cost.
		reqPacket.m_iItemCount = m_data.m_iMaxDuration;
		reqPacket.m_iGoldPrice = m_data.m_iTotalRepairGoldPrice;
		reqPacket.m_strAction = "REPAIR_ROD";
		
		PhantomOfService.Instance.SendRequest(reqPacket, (res) => {
			// Only a -3 (not enough gold) response shows a message; any other failure leaves the
			// repair dialog open with no feedback.
			if(res.IsReturnFail){
				if(res.IsReturn(-3)){
					Popup_BuyFail_NotEnoughGold();
				}else{
				}
			}else{
				SoundManager.Instance.PlayUISound(UI_SOUND.PURCHASING_COMPLETE);

				UpdateUI();
				popup.Hide();
			}
		});
	}
	#endregion

	private void Update()
	{
		// Depth is synced again every frame because the inner view is a separate instance whose
		// depth has to follow the panel's.
		if(Running && m_viewInnerInfo != null){
			m_viewInnerInfo.AdjustDepth(mPanel.depth);
		}
	}
}
