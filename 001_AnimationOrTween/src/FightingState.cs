/*
 * Runs the FIGHTING fishing state. Enter announces the fighting UI and caches InGameProc and its
 * panel. Each Execute, unless the fish is paused for a beginner, applies the reel input to combo,
 * tension, fish distance and health, and then checks for failure. A failure ends the fight through
 * ChangeFishingState and skips the message checks. Otherwise, once the lesson is over, it sends
 * over-tension, long-run, reel-combo and groggy messages in that order, with progress kept in the
 * static FightingInfo, _TargetFishInfo and _EquipInfo.
 */
using UnityEngine;

public sealed class FightingState : FSMState<FishingState>
{
	/// <summary>
	/// Fight values are held in BCryptFloat and BCryptInt wrappers and are reached only through the
	/// private properties below, which read and write .val.
	/// </summary>
	private BCryptFloat __fDelayTime = new BCryptFloat(true);

	private BCryptFloat __fGage = new BCryptFloat(true);

	private BCryptFloat __fRestTime = new BCryptFloat(true);

	private BCryptInt __iRotCombo = new BCryptInt(true);

	private ViewTiny_Common m_AdviseEquipPopUp;

	private ViewInGame_MainCtrl m_InGamePanel;

	private InGameProc m_InGameProc;

	private float m_fDelayTime
	{
		get
		{
			return this.__fDelayTime.val;
		}
		set
		{
			this.__fDelayTime.val = value;
		}
	}

	private float m_fGage
	{
		get
		{
			return this.__fGage.val;
		}
		set
		{
			this.__fGage.val = value;
		}
	}

	private float m_fRestTime
	{
		get
		{
			return this.__fRestTime.val;
		}
		set
		{
			this.__fRestTime.val = value;
		}
	}

	private int m_iRotCombo
	{
		get
		{
			return this.__iRotCombo.val;
		}
		set
		{
			this.__iRotCombo.val = value;
		}
	}

	public override void Enter(FishingState fishingState)
	{
		EventManager.Notify(UIEvent_Actor.INGAME_MAIN, new object[]
		{
			UI_STATE_INGAME.Fighting
		});
		FishingManager.eFishingState = FISHING_STATE.FIGHTING;
		_TargetFishInfo.m_bFightingTime = false;
		this.m_InGameProc = Singleton<InGameProc>.Instance;
		this.m_InGamePanel = this.m_InGameProc.m_uiInGamePanel;
	}

	public override void Execute(FishingState fishingState)
	{
		// A beginner pause freezes the whole state: no reeling, no fail checks and no messages.
		if (this.m_InGameProc.m_FishObject.IsPauseForBeginner)
		{
			return;
		}
		this.ProcessReeling();
		if (!this.CheckFightingFail() && UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonEnd)
		{
			this.SendFightingMessage();
		}
	}

	/// <summary>
	/// Checks run in a fixed order and the first hit wins: a tension ratio below 0.03 fails for
	/// line strength, then over-tension longer than InGameData.fLineBreakTime, then the fish's
	/// virtual distance beyond the total line length.
	/// </summary>
	private bool CheckFightingFail()
	{
		if (_EquipInfo.m_fCurrTensionRatio < 0.03f)
		{
			this.m_InGameProc.ChangeFishingState(FISHING_STATE.RESULT_FAIL_LINE_STRENOTH);
			return true;
		}
		if (_EquipInfo.m_fOverTensionTime > InGameData.fLineBreakTime)
		{
			// While the stun state is DRAGGING, a long over-tension does not break the line;
			// instead the timer is reset to 0 and the distance check still runs.
			if (this.m_InGameProc.m_InGameTension.GetStunDamageState() != STUN_DAMAGE_STATE.DRAGGING)
			{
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
				return true;
			}
			_EquipInfo.m_fOverTensionTime = 0f;
		}
		if (_TargetFishInfo.m_fVirtualDist > _EquipInfo.m_fTotalLineLength)
		{
			Singleton<LineBreakingState>.Instance.SetReason(DataEyeSDK.LevelFail_LineBreak);
			this.m_InGameProc.ChangeFishingState(FISHING_STATE.RESULT_FAIL);
			return true;
		}
		return false;
	}

	private void CheckGroggyMessage()
	{
		// Fires once per groggy spell. HP at or below 0.001 with m_bGroggy unset counts it, stops
		// the fish's jumps and sets it to SENSE_FRONT; nothing in this class clears m_bGroggy.
		if (_TargetFishInfo.m_fCurrHP <= 0.001f && !FightingInfo.m_bGroggy)
		{
			FightingInfo.m_iGroggyCnt++;
			FightingInfo.m_bGroggy = true;
			this.m_InGameProc.m_FishObject.StopFishJump();
			this.m_InGameProc.m_FishObject.SetFightingCycleState(FIGHTING_LOOPSTATE.SENSE_FRONT);
			this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.REACH_GROGGY);
		}
	}

	private void CheckLongRunMessage()
	{
		// Escalates one tier at a time by the time elapsed since _TargetFishInfo.m_fHookingTime,
		// because each tier's counter must be set before the next tier's time is tested. A fish
		// hooked long ago still gets LONGRUN first and LONGRUN2 on a later frame, and nothing
		// fires after LONGRUN4.
		if (FightingInfo.m_iLongRun4Cnt <= 0)
		{
			float num = Time.time - _TargetFishInfo.m_fHookingTime;
			if (FightingInfo.m_iLongRun3Cnt > 0)
			{
				if (num > FightingInfo.m_fLongRun4Time)
				{
					FightingInfo.m_iLongRun4Cnt = 1;
					this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.LONGRUN4);
				}
			}
			else if (FightingInfo.m_iLongRun2Cnt > 0)
			{
				if (num > FightingInfo.m_fLongRun3Time)
				{
					FightingInfo.m_iLongRun3Cnt = 1;
					this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.LONGRUN3);
				}
			}
			else if (FightingInfo.m_iLongRunCnt > 0)
			{
				if (num > FightingInfo.m_fLongRun2Time)
				{
					FightingInfo.m_iLongRun2Cnt = 1;
					this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.LONGRUN2);
				}
			}
			else if (FightingInfo.m_iLongRunCnt == 0 && num > FightingInfo.m_fLongRunTime)
			{
				FightingInfo.m_iLongRunCnt = 1;
				this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.LONGRUN);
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

	private void CheckRotationMessage()
	{
		// In these cycle states the combo is neither advanced nor reset, so m_fCurrRot carries
		// over.
		switch (_TargetFishInfo.m_eCycleState)
		{
		case FIGHTING_LOOPSTATE.SENSE_FRONT:
		case FIGHTING_LOOPSTATE.STATE_0:
		case FIGHTING_LOOPSTATE.STATE_ATTACKUP:
			return;
		}
		float reelRotAngle = this.m_InGamePanel.GetReelRotAngle();
		if (reelRotAngle > 0f)
		{
			FightingInfo.m_fCurrRot += reelRotAngle;
			float reelTurns = Mathf.Floor(FightingInfo.m_fCurrRot * MathUtil.m_fInv360);
			// Tiers are nested: a frame awards at most one new tier, and a tier is tested only
			// once the previous tier's flag is set. For example, reaching tier 3's turn count in
			// one frame gives ROT1 now, then ROT2 and ROT3 on the following forward-reeling
			// frames.
			if (reelTurns >= FightingInfo.m_fReelingCombo01)
			{
				if (!FightingInfo.m_bReelingCombo01)
				{
					FightingInfo.m_iReelingCombo01Cnt++;
					FightingInfo.m_bReelingCombo01 = true;
					this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.ROT1);
					QuestInfo.m_arrComboSuccess[0]++;
				}
				else if (reelTurns >= FightingInfo.m_fReelingCombo02)
				{
					if (!FightingInfo.m_bReelingCombo02)
					{
						FightingInfo.m_iReelingCombo02Cnt++;
						FightingInfo.m_bReelingCombo02 = true;
						this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.ROT2);
						QuestInfo.m_arrComboSuccess[1]++;
						AchievementInfo.UpdateAchievementCombo(2);
					}
					else if (reelTurns >= FightingInfo.m_fReelingCombo03)
					{
						if (!FightingInfo.m_bReelingCombo03)
						{
							FightingInfo.m_iReelingCombo03Cnt++;
							FightingInfo.m_bReelingCombo03 = true;
							this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.ROT3);
							QuestInfo.m_arrComboSuccess[2]++;
							AchievementInfo.UpdateAchievementCombo(3);
						}
						else if (reelTurns >= FightingInfo.m_fReelingCombo04)
						{
							if (!FightingInfo.m_bReelingCombo04)
							{
								FightingInfo.m_iReelingCombo04Cnt++;
								FightingInfo.m_bReelingCombo04 = true;
								this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.ROT4);
								QuestInfo.m_arrComboSuccess[3]++;
							}
							else if (reelTurns >= FightingInfo.m_fReelingCombo05 && !FightingInfo.m_bReelingCombo05)
							{
								FightingInfo.m_iReelingCombo05Cnt++;
								FightingInfo.m_bReelingCombo05 = true;
								this.m_InGameProc.SendFightingMessage(FIGHTING_MSG.ROT5);
								QuestInfo.m_arrComboSuccess[4]++;
							}
						}
					}
				}
			}
		}
		else
		{
			// Any frame without forward reel rotation clears the accumulated angle and all five
			// flags, so a combo must be reeled continuously.
			FightingInfo.m_fCurrRot = 0f;
			FightingInfo.m_bReelingCombo01 = false;
			FightingInfo.m_bReelingCombo02 = false;
			FightingInfo.m_bReelingCombo03 = false;
			FightingInfo.m_bReelingCombo04 = false;
			FightingInfo.m_bReelingCombo05 = false;
		}
	}

	public override void Exit(FishingState fishingState)
	{
	}

	private void ProcessReeling()
	{
		float reelRotAngle = this.m_InGamePanel.GetReelRotAngle();
		float reelTotRotAngle = this.m_InGamePanel.GetReelTotRotAngle();
		// The turn count is floored, halved and clamped to at least 1: 5 turns give 2.5, while 0
		// or 1 turn gives 1. This weight is passed on to FightingUtil.UpdateFishDistance.
		float reelTurns = Mathf.Floor(reelTotRotAngle * MathUtil.m_fInv360);
		float halfTurns = reelTurns * 0.5f;
		if (halfTurns < 1f)
		{
			halfTurns = 1f;
		}
		this.m_iRotCombo = (int)reelTurns;
		this.UpdateReeling(reelRotAngle, halfTurns);
		if (reelRotAngle > 0f)
		{
			FightingUtil.UpdateHealth(reelRotAngle);
		}
		this.m_InGameProc.m_InGameTension.SetTension(_EquipInfo.m_fCurrTensionRatio);
	}

	private void SendFightingMessage()
	{
		this.CheckOverTensionMessage();
		this.CheckLongRunMessage();
		this.CheckRotationMessage();
		this.CheckGroggyMessage();
	}

	private void TestFishStateCycleValue()
	{
	}

	private void UpdateCombo()
	{
		// Turns beyond FightingInfo.m_iRotComboBase count as the combo, so 7 turns over a base of
		// 4 give 3. At or below the base, both the combo count and the old count go to 0.
		if (this.m_iRotCombo > FightingInfo.m_iRotComboBase)
		{
			FightingInfo.m_iRotComboCnt = this.m_iRotCombo - FightingInfo.m_iRotComboBase;
			return;
		}
		FightingInfo.m_iRotComboCnt = (FightingInfo.m_iRotComboOldCnt = 0);
	}

	private void UpdateReeling(float fRotAng, float fRotAngWeight)
	{
		this.UpdateCombo();
		FightingUtil.UpdateTension(fRotAng);
		FightingUtil.UpdateFishDistance(fRotAng, fRotAngWeight);
	}
}
