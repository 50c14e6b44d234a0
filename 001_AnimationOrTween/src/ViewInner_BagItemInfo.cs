/*
 * Shows a detail popup for one item, from the bag or from the shop, and reports button presses
 * back as bag events. Showing the popup through _In or by enabling it runs a coroutine that waits
 * until the view is running. It then calls UpdateUI, which builds or reuses the inner info view
 * and fills it from m_data. UpdateUI then sets which buttons are visible and enabled, along with
 * their positions and quest marks, based on the view type and the item kind. Each button handler
 * sends UIEVENT.OnBagDetailEvent with an event kind and m_data, so m_data must be set before the
 * popup is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using NewFishingDll;

public class ViewInner_BagItemInfo : IView_Tiny
{
	public UISprite	m_bgTop;
	public UISprite	m_bgCenter;
	public UISprite	m_bgBottom;

	/// <summary>
	/// Chooses between bag behaviour (sell, equip, upgrade, repair) and shop behaviour (buy, chest)
	/// throughout UpdateUI; it defaults to Bag.
	/// </summary>
	[HideInInspector] public BagViewType		m_viewType		= BagViewType.Bag;
	[HideInInspector] public BagViewItemType	m_viewItemType	= BagViewItemType.Etc;

	public GameObject			m_goRodOptionParent;
	public UILabel[]			m_lblRodOptionArr;
	public ViewInner_ItemInfo	m_prefabViewInnerInfo;
	/// <summary>
	/// The item being shown; UpdateUI does nothing while it is null.
	/// </summary>
	public ShopItemData			m_data;
	/// <summary>
	/// Created once by GiveInnerInfo and kept here by UpdateUI; OnShowUI and UpdateQuestMark read
	/// it afterwards.
	/// </summary>
	private ViewInner_ItemInfo	m_viewInnerInfo;
	private List<RodOptionValue> m_listRodOption;
	private GameObject		m_objBuyQuestMark;
	private GameObject		m_objEquipQuestMark;
	private GameObject		m_objUpgradeQuestMark;
	string					m_strSubEquipQuestItem;
	string					m_strSubUpgradeQuestItem;

	#region Item Name & Level
	public UILabel					m_lblUnknowOptionDes;
	public UILabel					m_lblItemName;
	public UISprite					m_sprIcon;
	public UISprite					m_sprStarBg;
	public UISprite[]				m_sprStarLevelBgArr;
	#endregion

	#region Button
	public UIButton					m_btnBuyMore;
	public UIButton					m_btnSell;
	public UIButton					m_btnBuyCash;
	public UIButton					m_btnBuyGold;
	public UIButton					m_btnEquipIt;
	public UIButton					m_btnEquipYet;
	public UIButton					m_btnGoChest;
	public UIButton					m_btnResetOption;
	#endregion

	#region Button Sprite
	private const string			m_bagBtnBgSprName = "btnBgGreen";
	private const string			m_shopBtnBgSprName = "btnBgBlue";

	public GameObject				m_goContainerViewInner;
	private List<UISprite>			m_sprBtnBgList;
	private string					m_sprBagBtnBg;
	private string					m_sprShopBtnBg;
	#endregion

	private string	m_strIcon = string.Empty;

	/// <summary>
	/// Created lazily on first access to Instance, by instantiating the "ViewInner_BagItemInfo"
	/// resource through InstantiateIt.
	/// </summary>
	private static ViewInner_BagItemInfo	_instance;
	public static ViewInner_BagItemInfo		Instance {
		get	{ 
			if (_instance == null) {
				_instance = InstantiateIt("ViewInner_BagItemInfo") as ViewInner_BagItemInfo;
			}
			return _instance;
		}
	}

	protected override void Awake() {
		base.Awake();
		m_btnSell.Text.SetText("_Sell");
		m_btnResetOption.Text.SetText("_Shop_ResetOption");
		// Every action button and the option panel start hidden; UpdateUI turns on only the ones
		// that apply to the current item.
		m_goRodOptionParent.SetActive(false);

		// Equip-yet only closes the popup. The repair handler below is not attached here.
		EventDelegate.Add(m_btnBuyMore.onClick,		() => { OnBuyMore();	});
		EventDelegate.Add(m_btnSell.onClick,		() => { OnSell();	});
		EventDelegate.Add(m_btnBuyCash.onClick,		() => { OnBuyCash();	});
		EventDelegate.Add(m_btnBuyGold.onClick,		() => { OnBuyGold();	});
		EventDelegate.Add(m_btnEquipIt.onClick,		() => { OnEquipIt();	});
		EventDelegate.Add(m_btnEquipYet.onClick,	() => { Close();	});
		EventDelegate.Add(m_btnGoChest.onClick,		() => { OnGoChest();	});
		EventDelegate.Add(m_btnResetOption.onClick,	() => { OnResetRodOption();	});

		m_btnBuyMore.gameObject.SetActive(false);
		m_btnSell.gameObject.SetActive(false);
		m_btnBuyCash.gameObject.SetActive(false);
		m_btnBuyGold.gameObject.SetActive(false);
		m_btnEquipIt.gameObject.SetActive(false);
		m_btnEquipYet.gameObject.SetActive(false);
		m_btnGoChest.gameObject.SetActive(false);


		// Unlike the buttons, this list gets no handler or display setup here.
		m_sprBtnBgList = new List<UISprite>();
	}

	/// <summary>
	/// Returns the cached inner view if there is one; otherwise it instantiates the prefab under
	/// m_goContainerViewInner with zero local position and unit scale. It does not store the new
	/// view itself, so UpdateUI must assign the result to m_viewInnerInfo, or each call would
	/// create another copy.
	/// </summary>
	private ViewInner_ItemInfo GiveInnerInfo() {
		if (m_viewInnerInfo != null) {
			return m_viewInnerInfo;
		}
		ViewInner_ItemInfo viewInnerInfoObj = GameObject.Instantiate(m_prefabViewInnerInfo) as ViewInner_ItemInfo;
		viewInnerInfoObj.transform.parent = m_goContainerViewInner.transform;
		viewInnerInfoObj.transform.localPosition = Vector3.zero;
		viewInnerInfoObj.transform.localScale = Vector3.one;
		return viewInnerInfoObj;
	}

	/// <summary>
	/// Plays the show animation, then refreshes the content once the view reports Running; the
	/// coroutine runs through PreStart.
	/// </summary>
	public void _In() {
		In(Pose.Nil);
		PreStart.GoCoroutine(ShowGoodsItem());
	}
	/// <summary>
	/// Refreshes the content whenever the object becomes active, so reopening the popup shows the
	/// current m_data.
	/// </summary>
	private void OnEnable() {
		StartCoroutine(ShowGoodsItem());
	}

	/// <summary>
	/// UpdateUI comes first because it may create the inner view; the inner view's depth is then
	/// set from this panel's depth so it draws in the same layer.
	/// </summary>
	private void OnShowUI() {
		UpdateUI();
		if (m_viewInnerInfo != null) {
			m_viewInnerInfo.AdjustDepth(this.mPanel.depth);
		}
	}

	/// <summary>
	/// Polls once per frame until the base view is Running, so UpdateUI is not run while the show
	/// transition is still starting.
	/// </summary>
	private IEnumerator ShowGoodsItem()
	{
		while (!Running) {
			yield return null;
		}
		OnShowUI();
		yield break;
	}

	public void _Out() {
		Out(Pose.Fast);
	}

	/// <summary>
	/// The star background colour is set twice, and the value from the grade argument is the one
	/// that stays. The number of stars lit equals the grade: with grade 3 and five star sprites,
	/// indices 0 to 2 are on. Etc items and items with an empty ID light no stars. A negative item
	/// UID forces the first star on whatever the grade.
	/// </summary>
	private void SetStarByGrade(int grade) {
		m_sprStarBg.color = ShopInfo.GetGradeColor(m_data.m_iGrade);
		m_sprStarBg.enabled = true;

		m_sprStarBg.color = ShopInfo.GetGradeColor(grade);
		if (m_data.m_viewItemType == BagViewItemType.Etc || m_data.m_strItemID.Equals(string.Empty)) {
			grade = 0;
		}
		for (int i = 0; i < m_sprStarLevelBgArr.Length; i++) {
			m_sprStarLevelBgArr[i].enabled = (grade > i);
		}

		if (m_data.m_nItemUID < 0) {
			m_sprStarLevelBgArr[0].enabled = true;
		}
	}

	/// <summary>
	/// The buy, equip, chest and close handlers hide the popup before notifying. Buy-more, sell and
	/// reset-option leave it open. Buy and sell also lock the screen mask for 0.3 seconds while the
	/// listener handles the event.
	/// </summary>
	private void OnBuyCash() {
		_Out();
		ViewMask.Instance.LockSecondAndWaiting(0.3f);
		EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[]{ UI_Bag.BagDetailEvent.BuyCash, m_data });
	}

	private void OnBuyGold() {
		_Out();
		ViewMask.Instance.LockSecondAndWaiting(0.3f);
		EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[]{ UI_Bag.BagDetailEvent.BuyGold, m_data });
	}

	private void OnBuyMore() {
		ViewMask.Instance.LockSecondAndWaiting(0.3f);
		EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[]{ UI_Bag.BagDetailEvent.BuyMore, m_data });
	}

	public void Close() {
		_Out();
        EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[] { UI_Bag.BagDetailEvent.Close, m_data });
	}

	private void OnEquipIt() {
		_Out();
		EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[]{ UI_Bag.BagDetailEvent.EquipIt, m_data });
	}

	private void OnGoChest() {
		_Out();
		EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[]{ UI_Bag.BagDetailEvent.GoChest, m_data });
	}

	private void OnRepairIt() {
		EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[]{ UI_Bag.BagDetailEvent.RepairIt, m_data });
	}

	private void OnResetRodOption() {
		EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[]{ UI_Bag.BagDetailEvent.ResetRodOption, m_data });
	}

	private void OnSell() {
		ViewMask.Instance.LockSecondAndWaiting(0.3f);
		EventManager.Notify(UIEVENT.OnBagDetailEvent.ToString(), new object[]{ UI_Bag.BagDetailEvent.SellIt, m_data });
	}

	/// <summary>
	/// Destroys any marks from an earlier call first, so that repeated refreshes do not stack
	/// markers. It branches on the static Bag_ShopType.VIEWTYPE, not on m_viewType.
	/// </summary>
	private void UpdateQuestMark() {

		if (m_objBuyQuestMark != null) {
			GameObject.DestroyImmediate(m_objBuyQuestMark);
		}
		if (m_objEquipQuestMark != null) {
			GameObject.DestroyImmediate(m_objEquipQuestMark);
		}
		if (m_objUpgradeQuestMark != null) {
			GameObject.DestroyImmediate(m_objUpgradeQuestMark);
		}

		if (Bag_ShopType.VIEWTYPE == BagViewType.Shop) 
		{
            if (QuestInfo.Instance.CheckQuest_BuyItem(m_data.m_strItemID))
            {
                Transform parent = null;
                Vector3 v = Vector3.zero;
                // In the shop the buy mark goes on the cash button when there is a cash price. It
                // goes on no button when the item level is above the player level. Otherwise it
                // goes on the gold button, 56 units above its centre.
                if (m_data.m_iCashPrice > 0)
                {
                    parent = m_btnBuyCash.transform;
                    v = new Vector3(0, 56, 0);
                }
                else if (m_data.m_iLevel > UserInfo.Data.m_iLevel)
                {
                }
                else
                {
                    parent = m_btnBuyGold.transform;
                    v = new Vector3(0, 56, 0);
                }

                if (parent != null)
                {
                    m_objBuyQuestMark = UnityUtil.LoadQuestMark(parent.transform, v);
                }
            }
		}
		else 
		{
			// In the bag, an item is also marked for equip or upgrade when its ID matches the
			// stored sub-quest item ID, compared case-insensitively.
			bool bEquip = QuestInfo.Instance.CheckQuest_EquipItem(m_data.m_strItemID);
			bool bUpgrade = QuestInfo.Instance.CheckQuest_UpgradeItem(m_data.m_strItemID);

			if (string.Compare(m_strSubEquipQuestItem, m_data.m_strItemID, true) == 0) {
				bEquip = true;
			}

			if (string.Compare(m_strSubUpgradeQuestItem, m_data.m_strItemID, true) == 0) {
				bUpgrade = true;
			}

			if (bEquip) {
				m_objEquipQuestMark = UnityUtil.LoadQuestMark(m_btnEquipIt.transform, new Vector3(0, 56, 0));
			}

			// This branch reads m_viewInnerInfo, so UpdateQuestMark must run after UpdateUI has
			// created the inner view.
			UIButton upgradeBtn = m_viewInnerInfo.m_btnRodUpgrade;
			if (bUpgrade) {
				m_objUpgradeQuestMark = UnityUtil.LoadQuestMark(upgradeBtn.transform, new Vector3(0, 46, 0));
			}
		}
	}

	/// <summary>
	/// 선택 아이템 (x, 낚시대 or 릴) vs 착용중 아이템(x, 낚시대 or 릴, y, 찌 or 밑밥) 어트리뷰트 비교 
	/// </summary>
	private void GetAttribute(bool isRod, bool isReel, bool isLine, bool isLure, ref string attrDis1, ref string attrDis2) {
		
		// For the item kind given, compares the ability totals of the current equipment
		// (GetAbilityInfoMe) with those of the equipment as previewed (GetAbilityInfoShowNow). A
		// gain is written with colorG and a leading "+"; a loss is written with colorR and the
		// number's own minus sign. A difference of zero leaves the ref strings unchanged.
		string colorG = "[68fe3f]";
		string colorR = "[fc1919]";
		EquipAbilityInfo abbBefore	= UI_Bag.Instance.GetAbilityInfoMe();
		EquipAbilityInfo abbAfter	= UI_Bag.Instance.GetAbilityInfoShowNow();

		if (isRod)
		{
			// Example: a rod damage total of 120 before and 150 after gives colorG followed by
			// "+30"; 150 before and 120 after gives colorR followed by "-30".
			int attr = abbAfter.BaseRodDamage - abbBefore.BaseRodDamage;

			if (attr > 0)		attrDis1 = string.Format("{0}+{1:n0}", colorG, attr);
			else if (attr < 0)	attrDis1 = string.Format("{0}{1:n0}", colorR, attr);
		}
		else if (isReel)
		{
			int attr = abbAfter.BaseReelDamage - abbBefore.BaseReelDamage;

			if (attr > 0)		attrDis1 = string.Format("{0}+{1:n0}", colorG, attr);
			else if (attr < 0)	attrDis1 = string.Format("{0}{1:n0}", colorR, attr);
		}
		else if (isLine) {

			float tAttr = abbAfter.BaseLineTension - abbBefore.BaseLineTension;

			// Tension is shown scaled by 100 as a percentage: a difference of 0.05 becomes "+5%".
			if (tAttr > 0)		attrDis1 = string.Format("{0}+{1:0.###}%", colorG, tAttr * 100);
			else if (tAttr < 0)	attrDis1 = string.Format("{0}{1:0.###}%", colorR, tAttr * 100);

			int lAttr = abbAfter.BaseLineLength - abbBefore.BaseLineLength;
			// The length difference is formatted by LocalizationFish; only the colour and the "+"
			// prefix are added here.
			string msg = LocalizationFish.GetLengthOfLineDistanceInt(lAttr);

			if (lAttr > 0)		attrDis2 = string.Format("{0}+{1}", colorG, msg);
			else if (lAttr < 0)	attrDis2 = string.Format("{0}{1}", colorR, msg);
		}
		else if (isLure) {

			float fsAttr = abbAfter.BaseFishSize - abbBefore.BaseFishSize;

			// Fish size and rarity differences are shown as they are, with no scaling, to one
			// decimal place: 2.55 becomes "+2.6%".
			if (fsAttr > 0)			attrDis1 = string.Format("{0}+{1:0.#}%", colorG, fsAttr);
			else if (fsAttr < 0)	attrDis1 = string.Format("{0}{1:0.#}%", colorR, fsAttr);

			float frAttr = abbAfter.BaseFishRare - abbBefore.BaseFishRare;

			if (frAttr > 0)			attrDis2 = string.Format("{0}+{1:0.#}%", colorG, frAttr);
			else if (frAttr < 0)	attrDis2 = string.Format("{0}{1:0.#}%", colorR, frAttr);
		}
	}

	/// <summary>
	/// Rebuilds the whole popup from m_data. The order matters. The inner view must exist before
	/// anything reads its labels or buttons. Sell visibility must be known before AdjusetBtns moves
	/// the buttons. UpdateQuestMark must run before the equip label is set, so that an equip mark
	/// can be removed again for an equipped booster.
	/// </summary>
	public void UpdateUI() {
		if (m_data == null) {
			return;
		}
		m_viewInnerInfo = GiveInnerInfo();
		m_viewInnerInfo.SetGoodsItem(-1, m_data.m_iGrade, m_data.m_strItemID);
		m_viewInnerInfo.SetText(m_data.m_strName);
		// The inner view's own close action goes through Close, so the Close bag event is sent
		// there too.
		m_viewInnerInfo.SetCallBack(() => { Close(); });

		bool isRod = BaseGameData.IsRod(m_data.m_strItemID);
		bool isReel = BaseGameData.IsReel(m_data.m_strItemID);
		bool isLure = BaseGameData.IsLure(m_data.m_strItemID);
		bool isLine = BaseGameData.IsLine(m_data.m_strItemID);
		bool bEuip = UserInfo.Instance.IsEquip(m_data.m_nItemUID);
		bool isCash = (m_data.m_iCashPrice > 0);
		bool isGold = (m_data.m_iGoldPrice > 0);
		bool isBooster = BaseGameData.IsBooster(m_data.m_strItemID);
		bool isGacha = m_data.m_bConnectGacha;


		m_viewInnerInfo.Set(m_data, m_viewType); 

		// 상점 구매 아이템과 사용 아이템과 비교
		string sp1 = string.Empty;
		string sp2 = string.Empty;

		if (isRod || isReel || isLine || isLure) {
			GetAttribute(isRod, isReel, isLine, isLure, ref sp1, ref sp2);
			if (isRod || isReel) {
				// Rods and reels show their one difference in slot 2 of the first label row. Lines
				// and lures use slots 2 and 4 of the second row.
				m_viewInnerInfo.m_lblModeArr1[2].text = sp1;
			}
			else if (isLine || isLure) {
				m_viewInnerInfo.m_lblModeArr2[2].text = sp1;
				m_viewInnerInfo.m_lblModeArr2[4].text = sp2;
			}
		}

		GameObject hiddenOptionWords = m_viewInnerInfo.m_lblModeArr1[3].gameObject;

		// The description label is taken from the inner view on each refresh. It shows the
		// option-property text with the grade only for shop rods and reels with a grade above 0.
		m_lblUnknowOptionDes = m_viewInnerInfo.m_lblModeArr1[3];
		if (this.m_viewType == BagViewType.Shop && (isRod || isReel)) {
			if (m_data.m_iGrade > 0) {
				m_lblUnknowOptionDes.text = LocalizationFish.Get("*B1_Option_Property", m_data.m_iGrade);
				hiddenOptionWords.SetActive(true);
			} 
			else {
				m_lblUnknowOptionDes.text = string.Empty;
				hiddenOptionWords.SetActive(false);
			}
		}
		else {
			m_lblUnknowOptionDes.text = string.Empty;
			hiddenOptionWords.SetActive(false);
		}
			
		UIButton btnRodUpgrade = m_viewInnerInfo.m_btnRodUpgrade;
		// Upgrade 버튼 활성화 / 비활성화
		if (m_viewType == BagViewType.Bag && (isRod || isReel)) {
			btnRodUpgrade.Text.SetText("_Shop_Upgrade");
			// Upgrading is checked against the next upgrade level (current m_iUpgrade plus 1). It
			// is also disabled during the in-game equip lesson and for the starter icons below.
			// The button is still shown, just disabled.
			bool isEnableUpgrade = BaseGameData.CanUpgrade(m_data.m_strItemID, m_data.m_iUpgrade+1);

			if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEquip) {
				isEnableUpgrade = false;
			}

			// 스타터 아이템은 업그레이드를 막는다 
			if (m_data.m_strIcon.Equals("Rod_12") || m_data.m_strIcon.Equals("Rod_13")) {
				isEnableUpgrade = false;
			}

			btnRodUpgrade.gameObject.SetActive(true);
			if (isEnableUpgrade) {
				btnRodUpgrade.isEnabled = true;
			}
			else {
				btnRodUpgrade.isEnabled = false;
			}
		} 
		else {
			btnRodUpgrade.gameObject.SetActive(false);
		}

		if (isRod || isReel) {
			m_btnBuyMore.gameObject.SetActive(false);
		}
		else {
			// Rods and reels never show buy-more. Other items show it only in the bag when they
			// have a cash or gold price, with the buy count as its label.
			if (m_viewType == BagViewType.Bag && (isCash || isGold)) {
				m_btnBuyMore.gameObject.SetActive(true); 
				m_btnBuyMore.Text.text = LocalizationFish.Get("*B1_BuyMoreNumber", m_data.m_iBuyCount);
			}
			else {
				m_btnBuyMore.gameObject.SetActive(false);
			}
		}

		// 낚시대 수리버튼 
		UIButton btnRodRepair = m_viewInnerInfo.m_btnRodRepair;
		if (m_viewType == BagViewType.Bag && (isRod || isReel))
		{
			string keyString = m_data.m_bRepairable ? "_Shop_Repair" : "_Shop_RepairDisable";
			btnRodRepair.Text.SetText(keyString);
			btnRodRepair.gameObject.SetActive(true);

			// Repair is enabled only for an item that is repairable, consumable and not at full
			// durability: 80 of 100 enables it, 100 of 100 does not.
			if (m_data.m_bRepairable && m_data.m_bConsumable && m_data.m_iDuration < m_data.m_iMaxDuration) {
				btnRodRepair.isEnabled = true;
			}
			else {
				btnRodRepair.isEnabled = false;
			}
		} 
		else {
			btnRodRepair.gameObject.SetActive(false);
		}



		bool bBtnSellVisible = false;

		// Sell is shown only in the bag, for an item with a sell price above 0 that is not
		// equipped. This flag then decides the button layout.
		if (m_viewType == BagViewType.Shop) {
			m_btnSell.gameObject.SetActive(false);
		}
		else if (m_data.m_iSellGoldPrice <= 0) {
			m_btnSell.gameObject.SetActive(false); 
		}
		// 세팅한 장비는 판매 버튼 숨김 
		else {
			if (bEuip) {
				m_btnSell.gameObject.SetActive(false);
			} else {
				m_btnSell.gameObject.SetActive(true);
				bBtnSellVisible = true;
			}
		}

		AdjusetBtns(bBtnSellVisible);

		UpdateQuestMark();
		m_btnEquipIt.gameObject.SetActive(true);
		// An equipped booster gets a release label. Its equip quest mark, just placed by
		// UpdateQuestMark, is removed.
		if (bEuip && isBooster) {
			m_btnEquipIt.Text.SetText("_Shop_EquipRelease");

			if (m_objEquipQuestMark != null) {
				GameObject.DestroyImmediate(m_objEquipQuestMark);
			}

		} else {
			m_btnEquipIt.Text.SetText("_Shop_Equip");
		}

		if (this.m_viewType == BagViewType.Shop) {
			m_btnEquipIt.gameObject.SetActive(false);
			m_btnEquipYet.gameObject.SetActive(false); 
		} 
		else if (this.m_viewType == BagViewType.Bag) {
			// In the bag an equipped non-booster shows the disabled-style "equipped" button
			// instead of the equip action. An unequipped item shows the equip action only for
			// boosters, rods, reels, lures and lines.
			if (bEuip) {
				m_btnEquipYet.Text.SetText("_Shop_Equiped");
				if (isBooster) {
					m_btnEquipIt.gameObject.SetActive(true);
					m_btnEquipYet.gameObject.SetActive(false); 
				} else {
					m_btnEquipIt.gameObject.SetActive(false);
					m_btnEquipYet.gameObject.SetActive(true); 
				}
			} else {
				if (isBooster || isRod || isReel || isLure || isLine) {
					m_btnEquipIt.gameObject.SetActive(true);
					m_btnEquipYet.gameObject.SetActive(false); 
				} else {
					m_btnEquipIt.gameObject.SetActive(false);
					m_btnEquipYet.gameObject.SetActive(false); 
				}
			}
		} else {
			if (DebugSwitch.bOn) {
				Debug.LogError("unknown equip button state, just hide");
			}
			m_btnEquipIt.gameObject.SetActive(false);
			m_btnEquipYet.gameObject.SetActive(false);
		}

		// 상점에서 / cash 가격이 있으면 
		if (this.m_viewType == BagViewType.Shop && isCash && !isGacha) {
			m_btnBuyCash.Text.text = string.Format("{0:n0}", m_data.m_iCashPrice);

			m_btnBuyCash.gameObject.SetActive(true);
			Vector3 p0 = m_btnBuyCash.transform.localPosition;
			if (!isGold) {
				p0.x = 0;
			}
			else {
				p0.x = -230;
			}
			m_btnBuyCash.transform.localPosition = p0;

            if (m_data.m_iLevel > UserInfo.Data.m_iLevel)
            {
                m_btnBuyCash.gameObject.SetActive(false);
            }
		}
		else {
			m_btnBuyCash.gameObject.SetActive(false);
		}

		if (this.m_viewType == BagViewType.Shop && isGold && !isGacha) {
			m_btnBuyGold.Text.text = string.Format("{0:n0}", m_data.m_iGoldPrice);
			m_btnBuyGold.gameObject.SetActive(true);
			Vector3 p0 = m_btnBuyGold.transform.localPosition;
			if (!isCash) {
				p0.x = 0;
			}
			else {
				p0.x = 230;
			}
			m_btnBuyGold.transform.localPosition = p0;
            if (m_data.m_iLevel > UserInfo.Data.m_iLevel)
            {
                m_btnBuyGold.gameObject.SetActive(false);
            }
		}
		else {
			m_btnBuyGold.gameObject.SetActive(false);
		}

		// 레벨이 부족하면 비활성화하자 ^^
		if (this.m_viewType == BagViewType.Shop && isGacha) {
			m_btnGoChest.gameObject.SetActive(true);

            if (m_data.m_iGachaLevel > UserInfo.Data.m_iLevel)
            {
                m_btnGoChest.transform.GetChild(0).GetComponent<UILabel>().enabled = false;
                m_btnGoChest.isEnabled = false;
            }
            else
            {
                m_btnGoChest.transform.GetChild(0).GetComponent<UILabel>().enabled = true;
                m_btnGoChest.isEnabled = true;
            }

            m_btnGoChest.Text.SetText("_Shop_Chests");
			m_btnBuyCash.gameObject.SetActive(false);
			m_btnBuyGold.gameObject.SetActive(false);
		}
		else {
			m_btnGoChest.gameObject.SetActive(false);
		}

		// Exactly five option labels are cleared. The parsed option count must not go beyond the
		// length of m_lblRodOptionArr, because each parsed option writes to the label with the
		// same index.
		m_listRodOption = GameData.ParsingRodOption(m_data.m_strRodOption);

		for (int i = 0; i < 5; ++i) {
			m_lblRodOptionArr[i].text = string.Empty;
			m_lblRodOptionArr[i].gameObject.SetActive(false);
		}

		bool bShow = false;
		for (int i = 0; i < m_listRodOption.Count; ++i) {
			if (i < m_listRodOption.Count) {
				m_lblRodOptionArr[i].text = GameData.LocalizationRodOptionNameValue(m_listRodOption[i], false);
				m_lblRodOptionArr[i].gameObject.SetActive(true);

				bShow = true;
			}
		}
		// The option panel, and in the bag its reset button, show only when at least one option was parsed.
		m_goRodOptionParent.gameObject.SetActive(bShow);
		m_btnResetOption.gameObject.SetActive(bShow && m_viewType == BagViewType.Bag);
	}

	/// <summary>
	/// Shifts the right-side buttons to x 218.8 when sell is visible, so they sit beside it;
	/// otherwise they are centred at x 0.
	/// </summary>
	void AdjusetBtns(bool bBtnSellVisible) {
		float fAdjustX = 0.0f;
		if (bBtnSellVisible) {
			fAdjustX = 218.8f;
		}

		AdjustXPos(m_btnBuyCash, fAdjustX);
		AdjustXPos(m_btnBuyGold, fAdjustX);
		AdjustXPos(m_btnEquipIt, fAdjustX);
		AdjustXPos(m_btnEquipYet, fAdjustX);
		AdjustXPos(m_btnGoChest, fAdjustX);
		AdjustXPos(m_btnResetOption, fAdjustX);

		return;
	}

	/// <summary>
	/// Replaces only the local x position and keeps y and z. A null button is skipped.
	/// </summary>
	void AdjustXPos(UIButton objBtn, float fX) {
		if (objBtn == null) {
			return;
		}
		GameObject gameBtn = objBtn.gameObject;
		Vector3 v3 = gameBtn.transform.localPosition;

		gameBtn.transform.localPosition = new Vector3(fX, v3.y, v3.z);
	}
}
