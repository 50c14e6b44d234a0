/*
 * Runs the BRAKING fishing state. Enter caches the InGameProc views that Execute uses, so Enter
 * must run first. Each frame Execute reels the fish in unless it is paused for a beginner. Once
 * the lesson is over, it fails the fight when over-tension outlasts InGameData.fLineBreakTime.
 */
using UnityEngine;

public sealed class BrakingState : FSMState<FishingState>
{
	private ViewInGame_MainCtrl m_InGamePanel;

	private InGameProc m_InGameProc;

	private ViewInGame_TensionCtrl m_InGameTension;

	public override void Enter(FishingState fishingState)
	{
		FishingManager.eFishingState = FISHING_STATE.BRAKING;
		this.m_InGameProc = Singleton<InGameProc>.Instance;
		FightingUtil.SetEquipVsTargetFish();
		this.m_InGamePanel = Singleton<InGameProc>.Instance.m_uiInGamePanel;
		this.m_InGameTension = Singleton<InGameProc>.Instance.m_InGameTension;
		this.m_InGameProc.StopAmbientSound();
		this.m_InGameProc.PlayFightingSound();
		// The ability cache is rebuilt from the current equipment before EquipUtil.SetEquipInfo is
		// called.
		EquipInfo.ResetAbility();
		EquipUtil.SetEquipInfo();
	}

	public override void Execute(FishingState fishingState)
	{
		FightingInfo.m_fHookingTime += Time.deltaTime;
		if (!this.m_InGameProc.m_FishObject.IsPauseForBeginner)
		{
			float reelRotAngle = this.m_InGamePanel.GetReelRotAngle();
			if (reelRotAngle > -1f && reelRotAngle > 0f)
			{
				// Run-away distance shrinks by this frame's power as a share of current HP:
				// run-away 100, power 10, deltaTime 0.02 and HP 50 give 100 × (0.2 / 50) = 0.4.
				float num = _TargetFishInfo.m_fRunAwayDist * (_EquipInfo.m_fPower * Time.deltaTime / _TargetFishInfo.m_fCurrHP);
				_TargetFishInfo.m_fRunAwayCurrDist -= num;
				FightingUtil.UpdateHealth(reelRotAngle);
			}
			FightingUtil.UpdateTension(reelRotAngle);
			this.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
		}
		if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd)
		{
			if (_EquipInfo.m_fOverTensionTime > InGameData.fLineBreakTime)
			{
				// On map BattleFront_11 in default mode, the first break goes to a notice state
				// and sets UserInfo.m_bBreakLineNoti, so later breaks go straight to RESULT_FAIL.
				if (string.Compare(MapInfo.currentMap.m_strID, "BattleFront_11", true) == 0 && !this.m_InGameProc.m_FishObject.IsPauseForBeginner && !UserInfo.m_bBreakLineNoti && InGameInfo.IsDefaultMode)
				{
					this.m_InGameProc.ChangeFishingState(FISHING_STATE.RESULT_NOTIFY_BREAKING);
					UserInfo.m_bBreakLineNoti = true;
				}
				else
				{
					Singleton<LineBreakingState>.Instance.SetReason(DataEyeSDK.LevelFail_OverTension);
					this.m_InGameProc.ChangeFishingState(FISHING_STATE.RESULT_FAIL);
				}
			}
			else
			{
				this.CheckOverTensionMessage();
			}
		}
	}

	private void CheckOverTensionMessage()
	{
		if (FightingInfo.m_bEscapeLineBreak)
		{
			FightingInfo.m_iOverTensionCnt++;
			FightingInfo.m_bEscapeLineBreak = false;
			this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.OVERTENSION);
		}
	}

	public override void Exit(FishingState fishingState)
	{
	}
}
