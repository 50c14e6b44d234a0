using UnityEngine;

/// <summary>
/// Runs one fishing session: owns the FishingState machine, maps each FISHING_STATE to its state
/// object (or handles the phases that have none), and holds the scene objects and panels the states
/// use. SceneMgr_InGame calls Update once a frame. A session goes READY_00, CASTING (the pointer
/// swings until the reel button is hit), Waiting (the bite), Hooking, BRAKING (until the fish's run
/// is spent), FIGHTING (until the fish is reeled to the rod, then Landing and the success screen)
/// or one of the fail results and the fail screen.
/// </summary>
public class InGameProc
{
	/// <summary>
	/// Metres the hooked fish runs before the fight, and metres a reel turn brings it in.
	/// </summary>
	public const float RUN_AWAY_DIST = 1f;
	public const float REELING_DIST = 2f;
	public const float MIN_BITE_TIME = 1f;
	public const float MAX_BITE_TIME = 3f;

	public FishingState m_FishingState = new FishingState();

	public ViewInGame_MainCtrl m_uiInGamePanel;
	public ViewInGame_TensionCtrl m_InGameTension;
	public ViewInGame_TensionWarning m_InGameTensionWarning;
	public ViewInGame_FishingInfo m_InGameFishingInfo;
	public ViewInGame_MiscUI m_InGameMiscUI;
	public FightingMessage m_FightingMessage;
	public TwinkleObject m_TwinkleObject;
	public ViewTiny_Dialog m_npcDialog;
	public ViewInGame_Success m_uiSuccess;
	public ViewInGame_FailV2 m_uiFail;
	public LessonCtrl m_LessonCtrl;
	public MainCamObject m_MainCamObject;

	public FishObject m_FishObject;
	public GameObject m_objFish;
	public RodObject m_RodObject;
	public LureObject m_LureObject;
	public WeatherObject m_WeatherObject;
	public SoundObject m_SoundObject;
	public DayNightCycle m_DayNightCycle;
	public SpriteTexObject m_SpriteTexObject;
	public Transform m_tmSky;
	public Transform m_tmWaterSurface;
	public Transform m_tmMainLight;
	public Transform m_tmFarObject;
	public Transform m_tm1stLandingLight;
	public Transform m_tm2ndLandingLight;

	private CastingPointerPos m_CastingPointer = new CastingPointerPos();
	private bool m_bPrevReelBtnDn;
	private bool m_bFishReady;
	private float m_fBiteTime;
	private float m_fCastDist;
	private Vector3 m_vShopBtnPos;
	private int m_iPowerZoneHits;

	public FISHING_STATE m_eFishingState
	{
		get
		{
			return FishingManager.eFishingState;
		}
	}

	/// <summary>
	/// Starts a session: the machine starts in InitState, then the first-ready step runs.
	/// </summary>
	public void Init()
	{
		m_FishingState.Init();
		ChangeFishingState(FISHING_STATE.READY_00);
	}

	public void Update()
	{
		m_uiInGamePanel.UpdateReel();
		m_FishingState.Update();
		switch (FishingManager.eFishingState)
		{
		case FISHING_STATE.CASTING:
			m_CastingPointer.Update();
			if (m_uiInGamePanel.m_bReelBtnDn && !m_bPrevReelBtnDn)
			{
				Cast();
			}
			break;
		case FISHING_STATE.Waiting:
			m_fBiteTime -= Time.deltaTime;
			if (m_bFishReady && m_fBiteTime <= 0f)
			{
				ChangeFishingState(FISHING_STATE.Hooking);
			}
			break;
		case FISHING_STATE.BRAKING:
			// The dragging lesson's first page goes when the reel is pressed, which starts the lesson's fight.
			if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonDragging && UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.Start && m_uiInGamePanel.m_bReelBtnDn)
			{
				m_npcDialog.GoNext();
				m_npcDialog.Out();
			}
			else if (_TargetFishInfo.m_fRunAwayCurrDist <= 0f)
			{
				ChangeFishingState(FISHING_STATE.FIGHTING);
			}
			break;
		case FISHING_STATE.FIGHTING:
		case FISHING_STATE.TUT_FIGHTING:
			UpdateLessonSteps();
			if (!FightingInfo.m_bActivePowerZone)
			{
				m_iPowerZoneHits = 0;
			}
			if (m_uiInGamePanel.m_bReelBtnDn && !m_bPrevReelBtnDn)
			{
				Hit();
			}
			// The fish is landed once it is reeled in to the rod's length.
			if (_TargetFishInfo.m_fVirtualDist <= _EquipInfo.m_fDrivingDist)
			{
				Landing();
			}
			break;
		}
		m_bPrevReelBtnDn = m_uiInGamePanel.m_bReelBtnDn;
	}

	/// <summary>
	/// The lesson steps that wait on the player go on when he does what the step asks, showing the next step's
	/// page, or the lesson's look for a step with none. The reeling lesson's go on once the line is reeled up to
	/// the tension the lesson holds it under, then let down to the one it holds it over; then a press of the reel
	/// starts the lesson's fight. Nothing moves the other lessons' on, so they go on by what their names ask: in
	/// the dragging lesson, the reel pressed after the summary and each tension warning, the fish's jerk in its
	/// fight, the reel pressed while it jerks (the drag) and to reel in, the step after each of those two at once;
	/// in the power-zone lesson, the reel pressed after its first page and again, then the fish run out to the
	/// end of the line (its intro), which starts the lesson's fight; in the stun lesson, the reel pressed for the
	/// first combo, the fish stunned by the combos, the stun worn off, the reel pressed for the real fight and to
	/// start it, the fish stunned again (the stun to use) and the reel pressed to reel in.
	/// </summary>
	private void UpdateLessonSteps()
	{
		bool bPressed = m_uiInGamePanel.m_bReelBtnDn;
		bool bJerk = _TargetFishInfo.m_eCycleState == FIGHTING_LOOPSTATE.FIGHTING_JERKING || _TargetFishInfo.m_eCycleState == FIGHTING_LOOPSTATE.FIGHTING_JERKING_NOBACK;
		bool bStunned = m_InGameTension.GetStunDamageState() == STUN_DAMAGE_STATE.DRAGGING;
		switch (UserInfo.eCurrLesson_InGameReeling)
		{
		case UserInfo.LessonInGameReeling.ReelPressOn when _EquipInfo.m_fCurrTensionRatio >= 0.97f:
		case UserInfo.LessonInGameReeling.ReelPressOff when _EquipInfo.m_fCurrTensionRatio <= 0.3f:
			m_npcDialog.GoNext();
			m_npcDialog.Show_Tutorial(DIALOG_MODE.Tut_InGame, 0f);
			break;
		case UserInfo.LessonInGameReeling.Start when bPressed:
			m_npcDialog.GoNext();
			m_LessonCtrl.UpdateTutorialUIState();
			break;
		}
		switch (UserInfo.eCurrLesson_InGameDragging)
		{
		case UserInfo.LessonInGameDraggin.PostSummary when bPressed:
		case UserInfo.LessonInGameDraggin.HighTension when bPressed:
		case UserInfo.LessonInGameDraggin.Fighting when bJerk:
		case UserInfo.LessonInGameDraggin.JerkingOK:
			m_npcDialog.GoNext();
			m_npcDialog.Show_Tutorial(DIALOG_MODE.Tut_InGame, 0f);
			break;
		case UserInfo.LessonInGameDraggin.LowTension when bPressed:
		case UserInfo.LessonInGameDraggin.Jerking when bPressed && bJerk:
		case UserInfo.LessonInGameDraggin.Reeling when bPressed:
		case UserInfo.LessonInGameDraggin.ReelingOK:
			m_npcDialog.GoNext();
			m_LessonCtrl.UpdateTutorialUIState();
			break;
		}
		switch (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonPowerZone ? UserInfo.eCurrLesson_InGamePowerZone : UserInfo.LessonInGamePowerZone.Max)
		{
		case UserInfo.LessonInGamePowerZone.Start when bPressed:
		case UserInfo.LessonInGamePowerZone.PreIntro when bPressed:
		case UserInfo.LessonInGamePowerZone.Intro when _TargetFishInfo.m_fVirtualDist >= _EquipInfo.m_fTotalLineLength - 5f:
			m_npcDialog.GoNext();
			m_LessonCtrl.UpdateTutorialUIState();
			break;
		}
		switch (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonStun ? UserInfo.eCurrLesson_InGameStun : UserInfo.LessonInGameStun.Max)
		{
		case UserInfo.LessonInGameStun.FirstCombo when bPressed:
		case UserInfo.LessonInGameStun.Combo when bStunned:
		case UserInfo.LessonInGameStun.ExCombo when !bStunned:
		case UserInfo.LessonInGameStun.PreRealFighting when bPressed:
		case UserInfo.LessonInGameStun.RealFighting when bStunned:
		case UserInfo.LessonInGameStun.Reeling when bPressed:
			m_npcDialog.GoNext();
			m_LessonCtrl.UpdateTutorialUIState();
			break;
		case UserInfo.LessonInGameStun.Start when bPressed:
			m_npcDialog.GoNext();
			m_npcDialog.Show_Tutorial(DIALOG_MODE.Tut_InGame, 0f);
			break;
		}
	}

	public void ChangeFishingState(FISHING_STATE eState)
	{
		FISHING_STATE ePrev = FishingManager.eFishingState;
		FishingManager.eFishingState = eState;
		switch (eState)
		{
		case FISHING_STATE.Init:
			m_FishingState.ChangeState(Singleton<InitState>.Instance);
			break;
		case FISHING_STATE.READY_00:
			m_FishingState.ChangeState(Singleton<FirstReadyState>.Instance);
			break;
		case FISHING_STATE.PRE_SLOT:
			m_MainCamObject.SetCamState(MAIN_CAM_STATE.Ready);
			ActiveInGamePanel(true);
			if (ePrev != FISHING_STATE.CASTING)
			{
				ChangeFishingState(FISHING_STATE.CASTING);
			}
			break;
		case FISHING_STATE.CASTING:
			SceneMgr_InGame.Instance.ApplyEquipChange();
			m_bFishReady = false;
			m_CastingPointer.Init(m_uiInGamePanel.m_tmCastPointer);
			m_RodObject.SetRodState(ROD_STATE.Ready);
			ActiveInGamePanel(true);
			// A lesson's last page hides the reel button; every cast is made with it.
			m_uiInGamePanel.ShowReelButtonInTutorial(() => { });
			m_FishingState.ChangeState(Singleton<CastingState>.Instance);
			break;
		case FISHING_STATE.Hooking:
			m_FishingState.ChangeState(Singleton<HookingState>.Instance);
			break;
		case FISHING_STATE.BRAKING:
			m_FishingState.ChangeState(Singleton<BrakingState>.Instance);
			break;
		case FISHING_STATE.READY_DRAG:
			// The reeling and dragging lessons show their dialog after the bite; their fight starts when it goes.
			m_FishingState.ChangeState(Singleton<BrakingState>.Instance);
			m_npcDialog.m_delHide = () => { m_npcDialog.m_delHide = null; ChangeFishingState(FISHING_STATE.TUT_FIGHTING); };
			m_npcDialog.Show_Tutorial(DIALOG_MODE.Tut_InGame);
			break;
		case FISHING_STATE.FIGHTING:
			m_RodObject.SetRodState(ROD_STATE.Pulling);
			m_MainCamObject.SetCamState(MAIN_CAM_STATE.FishChase);
			m_FishingState.ChangeState(Singleton<FightingState>.Instance);
			// The power-zone lesson's first page shows as its fight starts.
			if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonPowerZone && UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.Start)
			{
				m_npcDialog.Show_Tutorial(DIALOG_MODE.Tut_InGame);
			}
			break;
		case FISHING_STATE.TUT_FIGHTING:
			m_RodObject.SetRodState(ROD_STATE.Pulling);
			m_MainCamObject.SetCamState(MAIN_CAM_STATE.FishChase);
			m_FishingState.ChangeState(Singleton<TutFightingState>.Instance);
			break;
		case FISHING_STATE.RESULT_FAIL:
		case FISHING_STATE.RESULT_FAIL_LINE_STRENOTH:
			m_FishingState.ChangeState(Singleton<LineBreakingState>.Instance);
			break;
		case FISHING_STATE.RESULT_NOTIFY_BREAKING:
			// The fight waits while the notice is up, then goes on where it was.
			m_FishingState.ChangeState(null);
			_EquipInfo.m_fOverTensionTime = 0f;
			View_DialogCtrl.Instance.ActHide = () => ChangeFishingState(ePrev);
			View_DialogCtrl.Instance.ShowDialog_Custom("_Intro_LineBreak", new NpcDialogUISytle(Dialog_Style.Style4, Dialog_InputType.Nouse_Touch, Dialog_ContentPlace.MaxRight, Dialog_NpcType.TinyClient2, 0.5f));
			break;
		case FISHING_STATE.Reel:
			// A paid retry picks the fight up again with the line eased and the fish inside it.
			_EquipInfo.m_fOverTensionTime = 0f;
			_EquipInfo.m_fCurrTensionGage = _EquipInfo.m_fTensionQuantity * 0.5f;
			_EquipInfo.m_fCurrTensionRatio = 0.5f;
			_TargetFishInfo.m_fVirtualDist = Mathf.Min(_TargetFishInfo.m_fVirtualDist, _EquipInfo.m_fTotalLineLength * 0.5f);
			ActiveInGamePanel(true);
			ChangeFishingState(FISHING_STATE.FIGHTING);
			break;
		case FISHING_STATE.DEPART:
			m_MainCamObject.SetCamState(MAIN_CAM_STATE.Retry);
			ChangeFishingState(FISHING_STATE.CASTING);
			break;
		case FISHING_STATE.StandUp:
			m_FishingState.ChangeState(null);
			UISceneManager.Instance.ChangeScene(SCENEType.UI_WorldMap);
			break;
		case FISHING_STATE.SHUTDOWN:
			// A lesson session ends with its catch; the next visit goes on with the lesson the dialog has reached.
			m_FishingState.ChangeState(null);
			UISceneManager.Instance.ChangeScene(SCENEType.UI_Main);
			break;
		}
	}

	/// <summary>
	/// The pointer's angle at the hit judges the cast; the lure flies the further the better the
	/// cast, and the fish for it is asked for at once. The cast spends the map's casting energy; when
	/// short it is refused and the energy offer shown.
	/// </summary>
	private void Cast()
	{
		if (!Singleton<MsgManager>.Instance.AddEnergy(DataEyeSDK.CastingRod, -MapInfo.currentMap.m_iRequiresCastingEnergy))
		{
			Singleton<UIBuyManager>.Instance.ShowChargeUI(BuyType.Energy, DataEyeSDK.CastingRod);
			return;
		}
		CastingResultData.SetResult(m_CastingPointer.GetCurTimeRotate());
		FishingManager.eFishingState = FISHING_STATE.Waiting;
		if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonCasting)
		{
			UserInfo.eCurrLesson_InGameCasting = UserInfo.LessonInGameCasting.Complete;
			m_npcDialog.Show_Tutorial(DIALOG_MODE.Tut_InGame);
		}
		m_RodObject.SetRodState(ROD_STATE.Casting);
		m_MainCamObject.SetCamState(CastingResultData.bPerfect ? MAIN_CAM_STATE.PerfectCasting : MAIN_CAM_STATE.CastLookUp);
		PlayEffectSound(INGAME_EFFECT_SOUND.RodCasting);

		EquipInfo.ResetAbility();
		EquipUtil.SetEquipInfo();
		float fRatio = CastingResultData.bPerfect ? 0.8f : CastingResultData.bNice ? 0.7f : CastingResultData.bSuccess ? 0.6f : 0.4f;
		m_fCastDist = _EquipInfo.m_fTotalLineLength * fRatio * TestFishingData.m_fCastFactor;
		m_LureObject.GetTransform().localPosition = new Vector3(0f, 0f, m_fCastDist);

		m_fBiteTime = Random.Range(MIN_BITE_TIME, MAX_BITE_TIME);
		Singleton<MsgManager>.Instance.RequestFish(SetTargetFish);
	}

	private void SetTargetFish(FishingResFish res)
	{
		_TargetFishInfo.m_strFishID = res.m_strFishID;
		_TargetFishInfo.m_fFishLength = res.m_fFishLength;
		_TargetFishInfo.m_iFishGrade = res.m_iFishGrade;
		_TargetFishInfo.m_iFishExp = res.m_iRewardExp;
		_TargetFishInfo.m_iFishGold = res.m_iRewardGold;
		_TargetFishInfo.m_iFishPoint = res.m_iRewardPoint;
		_TargetFishInfo.m_bNight = m_DayNightCycle.IsNightTime();
		// The map's boss, a fish longer than the large-fish length and a rare one (four stars and up, as the
		// achievements count it) are marked for the fight's sound and the catch's stamps.
		_TargetFishInfo.m_bBossHit = res.m_strFishID == MapInfo.currentMap.m_strBossFishID;
		_TargetFishInfo.m_bBigHit = res.m_fFishLength > FishDefData.fLargeFishLen;
		_TargetFishInfo.m_bSpecialHit = _TargetFishInfo.currentFish.m_iRareRate >= 4;
		foreach (MapFishData mapFish in MapInfo.currentMap.m_fishes)
		{
			if (mapFish.m_strFishID == res.m_strFishID)
			{
				_TargetFishInfo.SetMapFishData(mapFish, _TargetFishInfo.m_bNight);
			}
		}
		CreateFish.Instance.LoadFish(res.m_strFishID, (GameObject go) =>
		{
			if (m_objFish != null)
			{
				Object.Destroy(m_objFish);
			}
			m_objFish = go;
			m_FishObject = go.AddComponent<FishObject>();
			m_FishObject.Init(m_LureObject.GetTransform().position, go.transform);
			m_FishObject.SetFishState(FISH_STATE.FISH_WAIT);
			m_bFishReady = true;
		});
	}

	/// <summary>
	/// The bite: the fight starts from the cast distance with the fish at full health, pulling with its
	/// stamina; a big fish turns the camera before the chase.
	/// </summary>
	public void Hooking()
	{
		FightingInfo.Reset();
		QuestInfo.Instance.Reset_ValueOfQuestCount();
		_TargetFishInfo.m_fPower = _TargetFishInfo.currentFish.m_fStamina;
		FightingProcData.fDamage = 0f;
		_TargetFishInfo.m_fHP = _TargetFishInfo.currentFish.m_fStamina;
		_TargetFishInfo.m_fCurrHP = _TargetFishInfo.m_fHP;
		_TargetFishInfo.m_fRunAwayDist = RUN_AWAY_DIST;
		_TargetFishInfo.m_fRunAwayCurrDist = RUN_AWAY_DIST;
		_TargetFishInfo.m_fInvRunAwayDist = REELING_DIST;
		_TargetFishInfo.m_fVirtualDist = m_fCastDist;
		_TargetFishInfo.m_fMaxVirtualDist = m_fCastDist;
		_TargetFishInfo.m_fHookingTime = Time.time;
		_TargetFishInfo.m_bJump = false;
		m_FishObject.SetFishState(FISH_STATE.BiteLure);
		m_FishObject.SetFightingCycleState(FIGHTING_LOOPSTATE.FIGHTING_STEADY);
		m_RodObject.SetRodState(ROD_STATE.Hooking);
		m_InGameTension.SetStunDamageState(STUN_DAMAGE_STATE.DEFAULT);
		m_MainCamObject.SetCamState(_TargetFishInfo.m_bBigHit ? MAIN_CAM_STATE.BigFishLookYaw : MAIN_CAM_STATE.FishChase);
		PlayEffectSound(INGAME_EFFECT_SOUND.Hooking);
		// The casting lesson's last page waits for the bite, which ends the lesson; the reeling lesson takes the fish.
		if (UserInfo.eCurrLesson_InGame == UserInfo.LessonInGame.LessonCasting && UserInfo.eCurrLesson_InGameCasting == UserInfo.LessonInGameCasting.Complete)
		{
			m_npcDialog.GoNext();
		}
	}

	/// <summary>
	/// A press of the reel button in the fight hits the fish, with the hit sound. Inside an open power zone
	/// the hits are graded by their count in it: the first GOOD, the second GREAT, the third EXCELLENT and
	/// every later one PERFECT, each filling more of the stun gauge. A press while the fish jerks answers the
	/// jerk: the player drags it back to its steady pull.
	/// </summary>
	private void Hit()
	{
		PlayEffectSound(INGAME_EFFECT_SOUND.NormalHit);
		if (_TargetFishInfo.m_eCycleState == FIGHTING_LOOPSTATE.FIGHTING_JERKING || _TargetFishInfo.m_eCycleState == FIGHTING_LOOPSTATE.FIGHTING_JERKING_NOBACK)
		{
			QuestInfo.UseDraggingCount++;
			AchievementInfo.UpdateAchievementDragging();
			m_FishObject.SetFightingCycleState(FIGHTING_LOOPSTATE.FIGHTING_STEADY);
		}
		FIGHTING_MSG eMessage = FightingInfo.m_bActivePowerZone ? FIGHTING_MSG.POWER_ZONE_GOOD + Mathf.Min(m_iPowerZoneHits++, 3) : FIGHTING_MSG.HITTING;
		if (UserInfo.LessonEnd)
		{
			SendFightingMessage(eMessage);
		}
		else
		{
			SendTutFightingMessage(eMessage);
		}
	}

	private void Landing()
	{
		m_FishingState.ChangeState(null);
		FishingManager.eFishingState = FISHING_STATE.Landing;
		_TargetFishInfo.m_fRunTime = Time.time - _TargetFishInfo.m_fHookingTime;
		m_FishObject.SetFishState(FISH_STATE.Landing);
		m_RodObject.SetRodState(ROD_STATE.Landing);
		m_MainCamObject.SetCamState(MAIN_CAM_STATE.Landing);
		m_SoundObject.StopFightingSound();
		PlayEffectSound(INGAME_EFFECT_SOUND.LandingFish001);
		ActiveInGamePanel(false);
		if (!UserInfo.LessonEnd)
		{
			CompleteLesson();
		}
		ShowUI(MAIN_PANEL_CTRL.RESULT, true);
	}

	/// <summary>
	/// A catch completes the reeling, dragging and stun lessons; the lesson dialog's Complete page
	/// saves the lesson.
	/// </summary>
	private void CompleteLesson()
	{
		switch (UserInfo.eCurrLesson_InGame)
		{
		case UserInfo.LessonInGame.LessonReeling:
			UserInfo.eCurrLesson_InGameReeling = UserInfo.LessonInGameReeling.Complete;
			break;
		case UserInfo.LessonInGame.LessonDragging:
			UserInfo.eCurrLesson_InGameDragging = UserInfo.LessonInGameDraggin.Complete;
			break;
		case UserInfo.LessonInGame.LessonStun:
			UserInfo.eCurrLesson_InGameStun = UserInfo.LessonInGameStun.Complete;
			// Its reward page follows, and ends the lessons.
			m_npcDialog.m_delHide = () => { m_npcDialog.m_delHide = null; m_npcDialog.Show_Tutorial(DIALOG_MODE.Tut_InGame); };
			break;
		default:
			return;
		}
		m_npcDialog.Show_Tutorial(DIALOG_MODE.Tut_InGame);
	}

	/// <summary>
	/// RESULT is the success screen, RESULT_READY the fail screen and DIALOG the NPC dialog.
	/// </summary>
	public void ShowUI(MAIN_PANEL_CTRL eCtrl, bool bShow)
	{
		switch (eCtrl)
		{
		case MAIN_PANEL_CTRL.RESULT:
			if (bShow)
			{
				m_uiSuccess.LoadResult();
			}
			else
			{
				m_uiSuccess.gameObject.SetActive(false);
			}
			break;
		case MAIN_PANEL_CTRL.RESULT_READY:
			if (bShow)
			{
				m_uiFail.GoOn();
			}
			else
			{
				m_uiFail.gameObject.SetActive(false);
			}
			break;
		case MAIN_PANEL_CTRL.DIALOG:
			m_npcDialog.gameObject.SetActive(bShow);
			break;
		}
	}

	public void ActiveInGamePanel(bool bActive)
	{
		m_uiInGamePanel.gameObject.SetActive(bActive);
		m_InGameTension.gameObject.SetActive(bActive);
		m_InGameFishingInfo.gameObject.SetActive(bActive);
	}

	public void ActiveRain(bool bRain)
	{
		m_WeatherObject.SetRain(bRain);
		if (bRain)
		{
			m_SoundObject.PlayTutBGM(INGAME_EFFECT_SOUND.RAIN_BGM);
		}
		else
		{
			m_SoundObject.StopTutBGM(INGAME_EFFECT_SOUND.RAIN_BGM);
		}
	}

	public void InitNpcDialog()
	{
		m_npcDialog.Init();
	}

	public void SendFightingMessage(FIGHTING_MSG eMessage)
	{
		m_FightingMessage.ShowFightingMessage(eMessage);
	}

	public void SendTutFightingMessage(FIGHTING_MSG eMessage)
	{
		m_FightingMessage.ShowTutFightingMessage(eMessage);
	}

	public void SetStunDamage(float fDamage)
	{
		m_InGameTension.AddStunDamage(fDamage, true);
	}

	/// <summary>
	/// In the lessons the gauge fills without stunning; the lesson steps decide what follows.
	/// </summary>
	public void SetTutStunDamage(float fDamage)
	{
		m_InGameTension.AddStunDamage(fDamage, false);
	}

	public void SetTensionWarnState(TENSION_WARNING_STATE eState)
	{
		m_InGameTensionWarning.SetTensionWarningState(eState);
	}

	public void SetTensionPanelState(TENSION_PANEL_STATE eState)
	{
		m_InGameTension.SetPanelState(eState);
	}

	public void SetEquipUIState(EQUIP_UI_STATE eState)
	{
		EventManager.Notify(UIEVENT.SetEquipUIEvent.ToString(), eState);
	}

	public void ActiveFishInfoInTutorial()
	{
		m_InGameFishingInfo.SetTutorialFront(true);
	}

	public void ResetFishInfoInTutorial()
	{
		m_InGameFishingInfo.SetTutorialFront(false);
	}

	/// <summary>
	/// The equip lesson points at the bottom bar's shop button and lifts it over the black screen
	/// until the shop closes.
	/// </summary>
	public void InitShopArrowInTutorial()
	{
		m_LessonCtrl.InitLessonArrow2(0f, new Vector3(0f, 90f, 0f), View_BarBottom.Instance.m_btnShop.transform);
	}

	public void ActiveShopButtonInTutorial()
	{
		Transform tmShop = View_BarBottom.Instance.m_btnShop.transform;
		m_vShopBtnPos = tmShop.localPosition;
		tmShop.localPosition = m_vShopBtnPos + new Vector3(0f, 0f, -10f);
		View_BarBottom.Instance.m_btnShop.isEnabled = true;
	}

	public void ResetShopButtonPosInTutorial()
	{
		View_BarBottom.Instance.m_btnShop.transform.localPosition = m_vShopBtnPos;
	}

	public void PlayEffectSound(INGAME_EFFECT_SOUND eSound)
	{
		m_SoundObject.PlayEffectSound(eSound);
	}

	/// <summary>
	/// Plays only while an in-game scene is up; other scenes have no in-game sounds.
	/// </summary>
	public static void SafePlayEffectSound(INGAME_EFFECT_SOUND eSound)
	{
		if (SceneMgr_InGame.Instance != null)
		{
			Singleton<InGameProc>.Instance.PlayEffectSound(eSound);
		}
	}

	public void PlayAmbientSound()
	{
		m_SoundObject.PlayAmbientSound();
	}

	public void StopAmbientSound()
	{
		m_SoundObject.StopAmbientSound();
	}

	public void PlayFightingSound()
	{
		m_SoundObject.PlayFightingSound();
	}
}
