/*
 * Sets up READY_00, the first ready state of a round: resets the fish position, hides the in-game,
 * result and dialog panels, resets the tension indicators and shows the first-stage dialog.
 * Closing that dialog grants any present for the map and then moves to PRE_SLOT. Execute does
 * nothing, so the dialog callback is this state's only exit.
 */
using System;
using UnityEngine;

public sealed class FirstReadyState : FSMState<FishingState>
{
	private bool m_bInputDelay;
	private bool m_bReadyToCast;
	private float m_fFlipTime;
	private InGameProc m_InGameProc;

	public override void Enter(FishingState fishingState)
	{
		FishingManager.eFishingState = FISHING_STATE.READY_00;
		this.m_InGameProc = Singleton<InGameProc>.Instance;
		if (this.m_InGameProc.m_FishObject != null)
		{
			this.m_InGameProc.m_FishObject.SetDefaultFishPos();
		}
		this.m_InGameProc.ActiveInGamePanel(false);
		this.m_InGameProc.ShowUI(MAIN_PANEL_CTRL.RESULT, false);
		this.m_InGameProc.ShowUI(MAIN_PANEL_CTRL.DIALOG, false);
		this.m_InGameProc.ShowUI(MAIN_PANEL_CTRL.RESULT_READY, false);
		this.m_InGameProc.SetTensionWarnState(TENSION_WARNING_STATE.SAFETU);
		this.m_InGameProc.SetTensionPanelState(TENSION_PANEL_STATE.FIGHTING);
		this.m_InGameProc.m_InGameTension.SetStunDamageState(STUN_DAMAGE_STATE.DEFAULT);
		View_DialogCtrl instance = View_DialogCtrl.Instance;
		// Assigning with = replaces any earlier ActHide callback, and the present check runs
		// before the state change.
		instance.ActHide = new System.Action(() => {
			JudgePresent();
			m_InGameProc.ChangeFishingState(FISHING_STATE.PRE_SLOT);
			return;
		} );
		instance.ShowDialog_FirstStage();
	}

	public override void Execute(FishingState fishingState)
	{
	}

	public override void Exit(FishingState fishingState)
	{
	}

	private void JudgePresent()
	{
		string m_strID = MapInfo.currentMap.m_strID;
		PresentData present = BaseGameData.GetPresent_ByMapId(m_strID);
		if (present != null)
		{
			var gift = ShopItemData.Create(present.m_RewardId);

			var limitExperience = ViewTiny_ShopBuy.Instantiate();
			limitExperience.TryShow();
			limitExperience.TitleName = "LimitExperience";
			limitExperience.ContentsText = LocalizationFish.Get("Accesspresented", LocalizationFish.Get(m_strID + "_Name"), ShopInfo.GetGradeColorStr(gift.m_iGrade) + LocalizationFish.Get(gift.m_strItemID) + "[#ffffff]");
			limitExperience.ButtonNormal = "_Confirm";
			limitExperience.Init(1, gift.m_iGrade, gift.m_strIcon);
			limitExperience.ActHide = (a) => {
				limitExperience.Hide();
			};
			// The gift is added to the inventory as soon as the popup is built, before the player
			// answers; the button only decides whether it is equipped.
			FishingItem rodPresent = new FishingItem();
			rodPresent.m_strItemID = gift.m_strItemID;
			rodPresent.m_nItemUID = gift.m_nItemUID;
			// The rod option is rolled randomly for the gift's grade, and the item starts at
			// upgrade 0.
			rodPresent.m_strAttr = BaseGameData.GetRandomRodOption(gift.m_iGrade);
			rodPresent.m_iCount = gift.m_iBuyCount;
			rodPresent.m_iUpgrade = 0;
			UserInfo.Instance.AddItem_Enhance(rodPresent);
			limitExperience.ActJudge = (a) => {
				limitExperience.Hide();
				// Only the Normal button equips the gift and refreshes the equipment through
				// ChangeEquip(false).
				if (a == ViewTiny_ShopBuy.ButtonType.Normal)
				{
					UserInfo.Instance.Equip(rodPresent.m_nItemUID);
					SceneMgr_InGame.Instance.ChangeEquip(false);
				}
			};
		}
	}
}
