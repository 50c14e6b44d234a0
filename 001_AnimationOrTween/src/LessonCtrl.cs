using UnityEngine;
using System.Collections;

/// <summary>
/// Drives the in-game tutorial overlay. UpdateTutorialUIState reads the lesson progress stored in
/// UserInfo and turns it into a TUTORIAL_UI_STATE. Update then runs the handler for that state
/// every frame. Each handler except UpdateIdle does its UI work once and sets the state back to
/// IDLE, so a state behaves like a single pending command. If SetLessonUIState is called twice
/// before the next Update, only the last value runs.
/// </summary>
public class LessonCtrl : MonoBehaviour
{
	/// <summary>
	/// Signature shared by every per-state handler in m_delTutorialUIFunc; handlers take nothing
	/// and return nothing, and they read all their input from UserInfo and m_InGameProc.
	/// </summary>
	public delegate void TutorialUIFunc();
	public UISprite m_sprBlackScreen;

	/// <summary>
	/// The no-op callback only gives the field a value before Start; Init replaces it with a
	/// 0.3-second animation bound to DelegateAniBlack before Update can use it.
	/// </summary>
	TimeAnimation m_aniBlack = new TimeAnimation(1.0f, (float a, TimeAnimation.Ani b) => {});

	/// <summary>
	/// Arrow1 is loaded lazily by InitLessonArrow1 and reused until DestroyArrow1 clears both this
	/// transform and its cached Animation together.
	/// </summary>
	Transform m_tmArrow1;
	Animation m_aniArrow1;

	Transform m_tmArrow2;
	Animation m_aniArrow2;

	/// <summary>
	/// Set only inside the ShowReelButtonInTutorial callbacks of UpdateStart and UpdateHitGage.
	/// Until one of them has fired it stays null, and the later InitLessonArrow1 calls that pass it
	/// then leave the arrow under its current parent.
	/// </summary>
	Transform m_tmInGamePanel_Reel;

	Camera			m_camUI;
	InGameProc		m_InGameProc;

	TUTORIAL_UI_STATE m_eTutorialUIState;
	/// <summary>
	/// Handler table indexed by the integer value of TUTORIAL_UI_STATE, filled once in Start.
	/// </summary>
	LessonCtrl.TutorialUIFunc[] m_delTutorialUIFunc;
	/// <summary>
	/// Upper bound for the black screen's alpha. It stays at the float default of zero, which keeps
	/// the fade invisible, until UpdateShowBlackScreen sets it to 0.8.
	/// </summary>
	float m_fBlackScreenAlpha;
	/// <summary>
	/// Last lesson seen by UpdateTutorialUIState, kept so the lesson is logged only when it
	/// changes.
	/// </summary>
	UserInfo.LessonInGame temp;

	/// <summary>
	/// Callback from the TimeAnimation on each step: v is the animation's progress, ani the phase
	/// it reports.
	/// </summary>
	void DelegateAniBlack ( float v, TimeAnimation.Ani ani )
	{

		// Alpha is progress scaled by the cap, e.g. v = 0.5 with m_fBlackScreenAlpha = 0.8 gives
		// 0.4.
		m_sprBlackScreen.color = new Color (1f,1f,1f, v * m_fBlackScreenAlpha);


		// The sprite object is switched on as a show begins and off only when a hide has finished,
		// so it stays visible during the fade-out.
		if ( ani == TimeAnimation.Ani.SHOW_START )
		{
			m_sprBlackScreen.gameObject.SetActive(true);
		}
		if( ani == TimeAnimation.Ani.HIDE_END )
		{
			m_sprBlackScreen.gameObject.SetActive(false);
		}
	}



	void Awake()
	{
	}
	
	/// <summary>
	/// Init runs first, then the handler table is built; Unity calls Update only after Start, so
	/// the table exists before the first dispatch.
	/// </summary>
	void Start()
	{
		Init ();


		// The array length must exceed every state index stored below. Slots not assigned stay
		// null, so a state must have a handler here before SetLessonUIState selects it, or the
		// Invoke in Update throws.
		m_delTutorialUIFunc = new LessonCtrl.TutorialUIFunc[29];
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.IDLE ] = UpdateIdle;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.RESET ] = UpdateReset;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.START ] = UpdateStart;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.COMPLETE ] = UpdateComplete;
		
		// ¿œπ›ººΩ¿ 
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.HIT_GAGE ] = UpdateHitGage;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.CASTING ] = UpdateCasting;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.REELING ] = UpdateReeling;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.REELING_OK ] = UpdateReelingOK;
		
		// ¿Â∫Ò∑˘ ∑π∫ß ¿ÃªÛ
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.ENTER_SHOP ] = UpdateEnterShop;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.SELECT_ITEM ] = UpdateSelectItem;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.ITEM_DETAIL ] = UpdateItemDetail;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.ITEM_POPUP ] = UpdateItemPopup;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.CLOSE_SHOP ] = UpdateCloseShop;
		
		// ≤Ÿ≥™ˆ¿Ã ¿‘∑¬ ∑π∫ß ¿ÃªÛ
	
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.PAUSE_FIGHTING ] = UpdatePauseFighting;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.FIGHTING ] = UpdateFighting;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.GOAL_GAGE_POINT ] = UpdateGoalGagePoint;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.TENSION_WARNING ] = UpdateTensionWarning;
		
		// πÊ«‚¿¸»Ø ∑π∫ß ¿ÃªÛ
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.DIR_JUMP ] = UpdateDirJump;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.DIR_JUMP_OK ] = UpdateDirJumpOK;
		
		// Stunπˆ æ∆¿Ã≈€ ¿‘∑¬ ∑π∫ß
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.STUN_GAGE ] = UpdateStunGage;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.INPUT_STUN ] = UpdateInputStun;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.STUN_OK ] = UpdateStunOK;
		
		// Boostπˆ ¿‘∑¬ ∑π∫ß
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.BOOST ] = UpdateBoost;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.BOOST_OK ] = UpdateBoostOK;
		
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.SHOW_REEL_BUTTON ] = UpdateShowReelButton;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.HIDE_REEL_BUTTON ] = UpdateHideReelButton;

		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.SAFE_TENSION ] = UpdateSafeTension;
		
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.SHOW_BLACK_SCREEN ] = UpdateShowBlackScreen;
		m_delTutorialUIFunc[ (int)TUTORIAL_UI_STATE.HIDE_BLACK_SCREEN ] = UpdateHideBlackScreen;
	}
	
	void Update()
	{
		// Outside the in-game scene neither the fish-info blink nor the state handlers advance.
		if ( !UISceneManager.IsInGame ) { return; }

		// The LoopAnimation created in PlayFishInfoAnimation has no driver of its own and is
		// ticked here once per frame.
		if ( m_aniTutFishInfo != null )
		{
			m_aniTutFishInfo.Update();
		}

		// Runs the handler for the current state; most handlers end by selecting IDLE, whose
		// handler does nothing.
		m_delTutorialUIFunc [ (int)m_eTutorialUIState].Invoke();
	}
	
	/// <summary>
	/// Called from Start. It sets up the fade, decides whether the tutorial object starts active,
	/// and links this controller to InGameProc.
	/// </summary>
	private void Init()
	{
		// black ani
		m_aniBlack = new TimeAnimation(0.3f, DelegateAniBlack );
		m_aniBlack.HideJust();
		
		// With a lesson still pending, the black screen sprite and this object are enabled; once
		// lessons are over the object is disabled and left idle.
		if ( !UserInfo.LessonEnd )
		{
			Vector2 pos = Vector2.zero;
			
			m_sprBlackScreen.gameObject.SetActive(true);
			this.gameObject.SetActive(true);

			OptionInfo.ChangeDeviceAccel (false);
		}
		else
		{
			this.gameObject.SetActive(false);
			// state update
			SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
		}
		
		// Registering on the InGameProc singleton lets other code reach this controller; the
		// dialog callback in PlayFishInfoAnimation calls SetLessonUIState through this same
		// reference.
		m_InGameProc = Singleton<InGameProc>.Instance;
		m_InGameProc.m_LessonCtrl = this;
	}
	
	
	/// <summary>
	/// Instantiates the shared arrow prefab under IViewScene.parent with zero local position and
	/// unit scale; the InitLessonArrow methods then reparent and place it.
	/// </summary>
	Transform LoadArrow()
	{
		Object arrowResource = Resources.Load("UI/Common/Arrow");
		if(arrowResource == null)
		{
			if( DebugSwitch.LessonLog )
			{
				Debug.LogError("feb_arrow_01 load error");
			}
		}
		
		GameObject arrow = Object.Instantiate( arrowResource ) as GameObject;
		arrow.transform.parent = UISceneManager.IViewScene.parent;
		arrow.transform.localPosition = Vector3.zero;
		arrow.transform.localScale = Vector3.one;
		
		return arrow.transform;
	}
	
	/// <summary>
	/// DestroyImmediate removes the arrow at once, and the fields are nulled so the next
	/// InitLessonArrow1 loads a fresh one; calling it with no arrow does nothing.
	/// </summary>
	void DestroyArrow1()
	{
		if( m_tmArrow1 != null )
		{
			DestroyImmediate( m_tmArrow1.gameObject );
			m_tmArrow1 = null;
			m_aniArrow1 = null;
		}
	}
	
	void DestroyArrow2()
	{
		if( m_tmArrow2 != null )
		{
			DestroyImmediate (m_tmArrow2.gameObject );
			m_tmArrow2 = null;
			m_aniArrow2 = null;
		}
	}
	
	
	
	/// <summary>
	/// Public entry point for lesson progress changes. It re-enables this object if needed, then
	/// hands the current lesson to its sub-step mapper.
	/// </summary>
	public void UpdateTutorialUIState()
	{
		// 항상 튜토리얼 체크
		if( !this.gameObject.activeSelf )
		{
			this.gameObject.SetActive(true);
		}
		
		// The lesson is logged only when it changes, not on every call.
		if( temp != UserInfo.eCurrLesson_InGame )
		{
			temp = UserInfo.eCurrLesson_InGame;
			if( DebugSwitch.LessonLog ){
			Debug.Log("InGame Tut Running." + temp );}
		}
		
		// LessonEnd deliberately maps to nothing, so the current UI state stays as it is.
		switch( temp )
		{
		case UserInfo.LessonInGame.LessonCasting :
			UpdateCastingTutorialUIState();
			break;
			
		case UserInfo.LessonInGame.LessonReeling :
			UpdateReelingTutorialUIState();
			break;
			
		case UserInfo.LessonInGame.LessonEquip :
			UpdateEquipTutorialUIState();
			break;
			
		case UserInfo.LessonInGame.LessonDragging :
			UpdateJerkingTutorialUIState();
			break;
			
		case UserInfo.LessonInGame.LessonPowerZone :
			UpdatePowerZoneTutorialUIState();
			break;
		
		case UserInfo.LessonInGame.LessonStun :
			UpdateStunTutorialUIState();
			break;
			
		case UserInfo.LessonInGame.LessonEnd :
			break;
			
		default :
				if( DebugSwitch.LessonLog ){
			Debug.LogError("Not found state : " + UserInfo.eCurrLesson_InGame );}
			break;
		}
	}
	
	/// <summary>
	/// HitPoint and Casting choose their handlers, Complete keeps the current state, and any other
	/// sub-step clears the overlay through RESET.
	/// </summary>
	void UpdateCastingTutorialUIState()
	{
		if( DebugSwitch.LessonLog ){
		Debug.LogWarning("UpdateCastingTutorial : " + UserInfo.eCurrLesson_InGameCasting);}
		switch( UserInfo.eCurrLesson_InGameCasting )
		{
		case UserInfo.LessonInGameCasting.HitPoint :
			SetLessonUIState(TUTORIAL_UI_STATE.HIT_GAGE);
			break;
			
		case UserInfo.LessonInGameCasting.Casting :
			SetLessonUIState(TUTORIAL_UI_STATE.CASTING);
			break;
			
		case UserInfo.LessonInGameCasting.Complete :
			break;
			
		default :
			SetLessonUIState(TUTORIAL_UI_STATE.RESET );
			break;
		}
	}
	
	/// <summary>
	/// Both reel press sub-steps share REELING; UpdateReeling itself tells them apart to place the
	/// arrow.
	/// </summary>
	void UpdateReelingTutorialUIState()
	{
		switch( UserInfo.eCurrLesson_InGameReeling )
		{
		case UserInfo.LessonInGameReeling.Summary :
			SetLessonUIState(TUTORIAL_UI_STATE.HIDE_REEL_BUTTON);
			break;

		case UserInfo.LessonInGameReeling.ReelPressOn :
		case UserInfo.LessonInGameReeling.ReelPressOff :
			SetLessonUIState(TUTORIAL_UI_STATE.REELING);
			break;
			
		case UserInfo.LessonInGameReeling.Start :
			SetLessonUIState(TUTORIAL_UI_STATE.START);
			break;
			
		case UserInfo.LessonInGameReeling.Fighting :
			SetLessonUIState(TUTORIAL_UI_STATE.FIGHTING);
			break;
			
		case UserInfo.LessonInGameReeling.HighTension :
		case UserInfo.LessonInGameReeling.LowTension :
			SetLessonUIState(TUTORIAL_UI_STATE.TENSION_WARNING);
			break;
			
		case UserInfo.LessonInGameReeling.Complete :
			SetLessonUIState(TUTORIAL_UI_STATE.COMPLETE);
			break;
			
		default :
			SetLessonUIState(TUTORIAL_UI_STATE.RESET );
			break;
		}
	}
	
	/// <summary>
	/// This mapper has no default, so an unmatched equip sub-step leaves the UI state untouched
	/// instead of resetting it. Buy and Equip both show the item popup.
	/// </summary>
	void UpdateEquipTutorialUIState()
	{
		if( DebugSwitch.LessonLog ){
		 Debug.Log("UpdateEquipTutorialUIState : " + UserInfo.eCurrLesson_InGameEquip);}
		
		switch( UserInfo.eCurrLesson_InGameEquip )
		{
		case UserInfo.LessonInGameEquip.EnterShop :
			SetLessonUIState(TUTORIAL_UI_STATE.ENTER_SHOP );
			break;
			
		case UserInfo.LessonInGameEquip.Select :
			SetLessonUIState(TUTORIAL_UI_STATE.SELECT_ITEM );
			break;
			
		case UserInfo.LessonInGameEquip.Detail :
			SetLessonUIState(TUTORIAL_UI_STATE.ITEM_DETAIL );
			break;
			
		case UserInfo.LessonInGameEquip.Buy :
			SetLessonUIState(TUTORIAL_UI_STATE.ITEM_POPUP );
			break;
			
		case UserInfo.LessonInGameEquip.Equip :
			SetLessonUIState(TUTORIAL_UI_STATE.ITEM_POPUP );
			break;
			
		case UserInfo.LessonInGameEquip.Back :
			SetLessonUIState(TUTORIAL_UI_STATE.CLOSE_SHOP );
			break;
		}
	}
	
	/// <summary>
	/// Every dragging sub-step not listed falls back to RESET, which removes arrows and the black
	/// screen.
	/// </summary>
	void UpdateJerkingTutorialUIState()
	{
		if( DebugSwitch.LessonLog ){
		 Debug.LogWarning("UpdateJerkingTutorialUIState : " + UserInfo.eCurrLesson_InGameDragging );}
		
		switch( UserInfo.eCurrLesson_InGameDragging )
		{
		case UserInfo.LessonInGameDraggin.Start :
			SetLessonUIState(TUTORIAL_UI_STATE.START);
			break;
			
		case UserInfo.LessonInGameDraggin.PauseFighting :
			SetLessonUIState(TUTORIAL_UI_STATE.PAUSE_FIGHTING);
			break;
			
		case UserInfo.LessonInGameDraggin.PreSummary :
			SetLessonUIState(TUTORIAL_UI_STATE.HIDE_REEL_BUTTON);
			break;
			
		case UserInfo.LessonInGameDraggin.PostSummary :
			SetLessonUIState(TUTORIAL_UI_STATE.SHOW_REEL_BUTTON);
			break;
			
		case UserInfo.LessonInGameDraggin.HighTension :
		case UserInfo.LessonInGameDraggin.LowTension :
			SetLessonUIState(TUTORIAL_UI_STATE.TENSION_WARNING );
			break;
			
		case UserInfo.LessonInGameDraggin.Jerking :
			SetLessonUIState(TUTORIAL_UI_STATE.DIR_JUMP );
			break;
			
		case UserInfo.LessonInGameDraggin.JerkingOK :
			SetLessonUIState(TUTORIAL_UI_STATE.DIR_JUMP_OK );
			break;
			
		case UserInfo.LessonInGameDraggin.Reeling :
			SetLessonUIState(TUTORIAL_UI_STATE.REELING );
			break;

		case UserInfo.LessonInGameDraggin.ReelingOK :
			SetLessonUIState(TUTORIAL_UI_STATE.REELING_OK );
			break;

		case UserInfo.LessonInGameDraggin.Complete :
			SetLessonUIState(TUTORIAL_UI_STATE.COMPLETE);
			break;
			
		default :
			SetLessonUIState(TUTORIAL_UI_STATE.RESET );
			break;
		}
	}

	void UpdatePowerZoneTutorialUIState()
	{
		switch( UserInfo.eCurrLesson_InGamePowerZone )
		{
		case UserInfo.LessonInGamePowerZone.PreExPowerZone1 :
		case UserInfo.LessonInGamePowerZone.PreExPowerZone2 :
			SetLessonUIState(TUTORIAL_UI_STATE.REELING);
			break;
			
			// 강제로 파이팅 돌림
		case UserInfo.LessonInGamePowerZone.Find :
			SetLessonUIState(TUTORIAL_UI_STATE.FIGHTING);
			break;

			// 포스트 릴링 시작
		case UserInfo.LessonInGamePowerZone.Start :
			SetLessonUIState(TUTORIAL_UI_STATE.START);
			break;

			// The fish info blinks at the next change of the fish's state, which leads on to Summary.
		case UserInfo.LessonInGamePowerZone.PostFind :
			// Installs the fish-info blink callback before resetting the overlay; the blink then
			// starts when the fishing info next invokes that callback.
			PlayFishInfoAnimation();
			SetLessonUIState(TUTORIAL_UI_STATE.RESET );
			break;
			
		default :
			SetLessonUIState(TUTORIAL_UI_STATE.RESET );
			break;
		}
	}

	/// <summary>
	/// Start selects SAFE_TENSION, which pins the tension at half; Use arms the fish-info blink and
	/// then points at the stun input.
	/// </summary>
	void UpdateStunTutorialUIState()
	{
		switch( UserInfo.eCurrLesson_InGameStun )
		{
		case UserInfo.LessonInGameStun.InduceCombo :
		case UserInfo.LessonInGameStun.FirstCombo :
		case UserInfo.LessonInGameStun.PreRealFighting :
		case UserInfo.LessonInGameStun.Reeling :
			SetLessonUIState(TUTORIAL_UI_STATE.REELING);
			break;

		case UserInfo.LessonInGameStun.Combo :
		case UserInfo.LessonInGameStun.RealFighting :
		case UserInfo.LessonInGameStun.ReelingOK :
			SetLessonUIState(TUTORIAL_UI_STATE.RESET);
			break;

		case UserInfo.LessonInGameStun.Start :
			SetLessonUIState(TUTORIAL_UI_STATE.SAFE_TENSION);
			break;

		case UserInfo.LessonInGameStun.Use :
			PlayFishInfoAnimation();
			SetLessonUIState(TUTORIAL_UI_STATE.INPUT_STUN);
			break;

		case UserInfo.LessonInGameStun.Complete :
			SetLessonUIState(TUTORIAL_UI_STATE.COMPLETE);
			break;
			
		default :
			SetLessonUIState(TUTORIAL_UI_STATE.RESET);
			break;
		}
	}

	//////////////////////////////////////////////////////////////////////////
	//
	// 튜토리얼 
	//
	// 1. ui update
	public void SetLessonUIState( TUTORIAL_UI_STATE eState )
	{
		// Only records the state. The handler runs on the next Update, and a later call in the
		// same frame replaces this one.
		m_eTutorialUIState = eState;
	}
	
	// 2. arrow update
	public void InitLessonArrow1( float fRot, Vector3 vStartPos, Transform tmParent )
	{
		// The arrow and its Animation are created once and reused; later calls only move, rotate
		// and restart it.
		if( m_tmArrow1 == null )
		{
			m_tmArrow1 = LoadArrow();
			m_aniArrow1 = m_tmArrow1.gameObject.GetComponentInChildren<Animation>();
		}

		// fRot is a rotation in degrees about Z, e.g. 180 turns the arrow upside down.
		Quaternion qRot = Quaternion.identity;
		qRot.eulerAngles = new Vector3 (0f, 0f, fRot );
		
		// Arrow1 is switched off while it is reparented and then switched back on.
		// InitLessonArrow2 does not toggle its arrow.
		m_tmArrow1.gameObject.SetActive( false );
		
		if( tmParent != null )
		{
			// A null parent keeps the arrow where it already is, initially under the scene parent
			// chosen by LoadArrow.
			m_tmArrow1.parent = tmParent;
		}

		m_tmArrow1.gameObject.SetActive( true );
		
		// Unity keeps world scale when the parent changes, which alters localScale, so the scale
		// is reset after reparenting. Rotation is set in world space, so the parent's rotation is
		// ignored, while vStartPos is local to the parent.
		m_tmArrow1.localScale = Vector3.one;
		m_tmArrow1.rotation = qRot;
		m_tmArrow1.localPosition = vStartPos;
		m_aniArrow1.Play();
	}

	/// <summary>
	/// Overload that keeps Arrow2 under its current parent.
	/// </summary>
	public void InitLessonArrow2( float fRot, Vector3 vStartPos )
	{
		InitLessonArrow2( fRot, vStartPos, null );
	}
	
	public void InitLessonArrow2( float fRot, Vector3 vStartPos, Transform tmParent )
	{
		if( m_tmArrow2 == null )
		{
			m_tmArrow2 = LoadArrow();
			m_aniArrow2 = m_tmArrow2.gameObject.GetComponentInChildren<Animation>();
		}

		Quaternion qRot = Quaternion.identity;
		qRot.eulerAngles = new Vector3 (0f, 0f, fRot );
		
		if( tmParent != null )
		{
			m_tmArrow2.parent = tmParent;
		}

		m_tmArrow2.localScale = Vector3.one;
		m_tmArrow2.rotation = qRot;
		m_tmArrow2.localPosition = vStartPos;
		m_aniArrow2.Play();
	}


	// ui delegate
	void UpdateIdle()
	{
	}
	
	/// <summary>
	/// Clears every tutorial hint: both arrows, the black screen (hidden at once rather than
	/// faded), the reel button position and the reel effect.
	/// </summary>
	void UpdateReset() 
	{
		DestroyArrow1();
		DestroyArrow2();

		m_aniBlack.HideJust();

		m_InGameProc.m_uiInGamePanel.ResetReelButtonPos();
		m_InGameProc.m_uiInGamePanel.ActiveReelEffect( false );
		
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}
	
	/// <summary>
	/// The arrow is attached in the callback because m_tmReelButton is read only once the panel has
	/// shown the button; (0, 140) places it above the button in the button's local space.
	/// </summary>
	void UpdateStart()
	{
		m_InGameProc.m_uiInGamePanel.ResetReelButtonPos();
		m_InGameProc.m_InGameTension.ResetTensionPosInTutorial();

		m_InGameProc.m_uiInGamePanel.ShowReelButtonInTutorial(() =>
		{
			m_tmInGamePanel_Reel = m_InGameProc.m_uiInGamePanel.m_tmReelButton;
			InitLessonArrow1 ( 0f, new Vector3 (0f,140f, 0), m_tmInGamePanel_Reel );
		});

		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}
	
	void UpdateComplete() 
	{
		DestroyArrow1();

		m_InGameProc.m_uiInGamePanel.ActiveReelEffect( false );
		m_InGameProc.m_uiInGamePanel.HideReelButtonInTutorial();

		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}

	/// <summary>
	/// Uses the same arrow placement as UpdateStart but also activates the reel button, and does
	/// not reset the button or tension positions.
	/// </summary>
	void UpdateHitGage()
	{
		m_InGameProc.m_uiInGamePanel.ShowReelButtonInTutorial(() =>
		{
			m_tmInGamePanel_Reel = m_InGameProc.m_uiInGamePanel.m_tmReelButton;
			InitLessonArrow1 ( 0f, new Vector3 (0f,140f, 0), m_tmInGamePanel_Reel );
		});

		m_InGameProc.m_uiInGamePanel.ActiveReelButtonInTutorial();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}
	
	void UpdateCasting() 
	{
		DestroyArrow1();
		m_InGameProc.m_uiInGamePanel.ActiveReelButtonInTutorial();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}
	
	/// <summary>
	/// The empty callback shows the reel button without creating an arrow; any arrow is placed by
	/// the switch below.
	/// </summary>
	void UpdateReeling()
	{
		m_InGameProc.m_uiInGamePanel.ShowReelButtonInTutorial(() =>
		{
		});

		switch( UserInfo.eCurrLesson_InGame )
		{
		case UserInfo.LessonInGame.LessonReeling :
			// In the reeling lesson an arrow appears only when the step is ReelPressOff or the
			// button is not held. For example, with ReelPressOn and the button held, no arrow
			// appears; with ReelPressOn and the button released, the arrow goes to (450, -160) on
			// the tension bar.
			if( UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.ReelPressOff ||
			   !m_InGameProc.m_uiInGamePanel.m_bReelBtnDn )
			{
				if( UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.ReelPressOn )
				{
					InitLessonArrow1 ( 180f, new Vector3 (450f,-160,0), m_InGameProc.m_InGameTension.m_barTension.transform );
				}
				else if( UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.ReelPressOff )
				{
					InitLessonArrow1 ( 180f, new Vector3 (-187f,-60f,0), m_InGameProc.m_InGameTension.m_barTension.transform );
				}
			}
			break;

		case UserInfo.LessonInGame.LessonDragging :
		case UserInfo.LessonInGame.LessonPowerZone :
		case UserInfo.LessonInGame.LessonStun :
			// In these lessons the arrow sits above the cached reel button; if
			// m_tmInGamePanel_Reel is still null it stays under its current parent.
			InitLessonArrow1 ( 0f, new Vector3 (0f,140f, 1f), m_tmInGamePanel_Reel );
			break;
		}

		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}

	void UpdateReelingOK()
	{
		DestroyArrow1();
		m_InGameProc.m_uiInGamePanel.ResetReelButtonPos();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}

	void UpdateEnterShop()
	{
		// Locks input for the whole shop sequence; UpdateCloseShop is the step that releases it.
		InGameData.bInputLock = true;

		m_InGameProc.InitShopArrowInTutorial();
		m_InGameProc.ActiveShopButtonInTutorial();
		m_InGameProc.SetEquipUIState( EQUIP_UI_STATE.MOVE_BAG_INOUT );
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}

	void UpdateSelectItem()
	{
		UI_Bag.Instance.InitTutArrow();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}

	void UpdateItemDetail()
	{
		UI_Bag.Instance.InitTutArrow();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}

	void UpdateItemPopup()
	{
		// The state returns to IDLE right away while the coroutine waits. Unity stops the
		// coroutine if this object is disabled first, in which case the bag arrow is not
		// refreshed.
		StartCoroutine( UpdateItemPopupAfter() );

		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}
	
	IEnumerator UpdateItemPopupAfter()
	{
		// WaitForSeconds uses scaled time, so this two-second delay stretches or stops with
		// Time.timeScale.
		yield return new WaitForSeconds( 2f );
		UI_Bag.Instance.InitTutArrow();
		
	}

	void UpdateCloseShop()
	{
		InGameData.bInputLock = false;

		m_InGameProc.ResetShopButtonPosInTutorial();
		UI_Bag.Instance.InitTutArrow();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}

	/// <summary>
	/// Changes the fishing state only when it differs, so the several handlers that call this do
	/// not restart TutFighting.
	/// </summary>
	void ChangeTutFightingState()
	{
		if( m_InGameProc.m_eFishingState != FISHING_STATE.TutFighting )
		{
			if( DebugSwitch.LessonLog )
			{
				Debug.LogWarning(string.Empty + m_InGameProc.m_eFishingState.ToString() + "-> TutFighting");}
			m_InGameProc.ChangeFishingState( FISHING_STATE.TutFighting );
		}
	}

	void UpdatePauseFighting()
	{
		ChangeTutFightingState();
		m_InGameProc.m_uiInGamePanel.HideReelButtonInTutorial();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}
	
	/// <summary>
	/// Removes the arrow, restores the reel button and tension bar, shows the small tension warning
	/// arrow, and forces the tutorial fighting state.
	/// </summary>
	void UpdateFighting()
	{
		DestroyArrow1();
		m_InGameProc.m_uiInGamePanel.ShowReelButtonInTutorial(() =>
		{});

		m_InGameProc.m_uiInGamePanel.ResetReelButtonPos();
		m_InGameProc.m_InGameTension.ResetTensionPosInTutorial();
		m_InGameProc.m_InGameTensionWarning.SetTensionWarningState( TENSION_WARNING_STATE.SMALL_ARROW );
		ChangeTutFightingState();
		SetLessonUIState( TUTORIAL_UI_STATE.IDLE );
	}
	
	void UpdateGoalGagePoint()
	{
		m_aniBlack.HideJust();
		InitLessonArrow1 ( 0f, new Vector3 (0f,-40,1), m_tmInGamePanel_Reel );

		m_InGameProc.m_uiInGamePanel.ShowReelButtonInTutorial(() =>
		{});

		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}
	
	void UpdateTensionWarning()
	{
		// The flags depend on which lesson is active; for lessons other than reeling and dragging
		// both stay false and no arrow is drawn.
		bool bHigh = false;
		bool bLow = false;

		switch( UserInfo.eCurrLesson_InGame )
		{
		case UserInfo.LessonInGame.LessonReeling :
			if( UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.HighTension )
			{
				bHigh = true;
			}
			else if( UserInfo.eCurrLesson_InGameReeling == UserInfo.LessonInGameReeling.LowTension )
			{
				bLow = true;
			}
			break;

		case UserInfo.LessonInGame.LessonDragging :
			if( UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.HighTension )
			{
				bHigh = true;
			}
			else if( UserInfo.eCurrLesson_InGameDragging == UserInfo.LessonInGameDraggin.LowTension )
			{
				bLow = true;
			}
			break;
		}
		// High tension points at (216, -60) and low at (-200, -60), both on the tension bar, with
		// the arrow turned 180 degrees.
		if( bHigh )
		{
			InitLessonArrow1 ( 180f, new Vector3 (216f,-60,0), m_InGameProc.m_InGameTension.m_barTension.transform );
		}

		if( bLow )
		{
			InitLessonArrow1 ( 180f, new Vector3 (-200f,-60,0), m_InGameProc.m_InGameTension.m_barTension.transform );
		}
		
		ChangeTutFightingState();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE );
	}
	
	void UpdateDirJump()
	{
		m_InGameProc.m_uiInGamePanel.ActiveReelButtonInTutorial();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}

	void UpdateDirJumpOK()
	{
		m_InGameProc.m_uiInGamePanel.ResetReelButtonPos();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}


	/// <summary>
	/// Freezes the fish and the rod while the stun gauge is pointed out; UpdateStunOK resumes both.
	/// </summary>
	void UpdateStunGage()
	{
		InitLessonArrow1 ( 180f, new Vector3 (51f,73,1), m_InGameProc.m_InGameTension.transform );
		m_InGameProc.m_FishObject.Pause();
		m_InGameProc.m_RodObject.Pause();
		m_InGameProc.m_InGameTension.ActiveTensionPosInTutorial();
		m_InGameProc.m_uiInGamePanel.HideReelButtonInTutorial();

		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}
	
	void UpdateInputStun()
	{
		DestroyArrow1();
		m_InGameProc.m_uiInGamePanel.ShowReelButtonInTutorial(() =>
		{
		});
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}
	
	void UpdateStunOK()
	{
		DestroyArrow1();
		// Pairs with the pauses in UpdateStunGage.
		m_InGameProc.m_FishObject.Resume();
		m_InGameProc.m_RodObject.Resume();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}
	
	/// <summary>
	/// Uses the same arrow placement as UpdateGoalGagePoint, (0, -40) relative to the cached reel
	/// button.
	/// </summary>
	void UpdateBoost()
	{
		InitLessonArrow1 ( 0f, new Vector3 (0f,-40,1), m_tmInGamePanel_Reel );
		m_InGameProc.m_uiInGamePanel.ActiveReelButtonInTutorial();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}

	void UpdateBoostOK()
	{
		DestroyArrow1();
		
		// ¿Ã∆Â∆Æ πßµÂ∏¶ π›πÆ¿Ã∑Œ æÀ≥≠¥Ÿ ≈ıªÁ
		m_InGameProc.m_uiInGamePanel.ActiveReelButtonInTutorial();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}
	
	void UpdateShowReelButton()
	{
		m_InGameProc.m_uiInGamePanel.ShowReelButtonInTutorial(() =>
		{
		});
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}

	void UpdateHideReelButton()
	{
		m_InGameProc.m_uiInGamePanel.HideReelButtonInTutorial();
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}

	/// <summary>
	/// Sets the tension to half. The gauge becomes half the tension quantity (a quantity of 200
	/// gives 100), and the bar is driven from the ratio of 0.5.
	/// </summary>
	void UpdateSafeTension()
	{
		// 텐션 값 조절
		_EquipInfo.m_fCurrTensionGage = _EquipInfo.m_fTensionQuantity * 0.5f;
		_EquipInfo.m_fCurrTensionRatio = 0.5f;
		
		// 텐션 바 조절
		m_InGameProc.m_InGameTension.SetTension( _EquipInfo.m_fCurrTensionRatio );

		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}

	void UpdateShowBlackScreen()
	{
		// The cap must be set before Show, because DelegateAniBlack multiplies every fade step by
		// it.
		m_fBlackScreenAlpha = 0.8f;
		m_aniBlack.Show(true);
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}

	void UpdateHideBlackScreen()
	{
		// Fades out from the current cap; the sprite object is disabled only when the hide ends.
		m_aniBlack.Show(false);
		SetLessonUIState(TUTORIAL_UI_STATE.IDLE);
	}




	//--------------------------------------------------------------------
	// 피쉬 인포 애니메이션
	//
	public void PlayDefaultFishInfoAnimation ()
	{
	}

	/// <summary>
	/// Non-null only while a fish-info blink is running. Update ticks it, and the guard in
	/// PlayFishInfoAnimation uses it to refuse a second blink.
	/// </summary>
	LoopAnimation m_aniTutFishInfo;
	
	/// <summary>
	/// Does not blink immediately: it installs a one-shot callback on the fishing info that starts
	/// the blink when invoked. The callback hands over the fish-info sprite to fade.
	/// </summary>
	public void PlayFishInfoAnimation ()
	{
			m_InGameProc.m_InGameFishingInfo.m_delChangeTutFishStateUI = (FIGHTING_LOOPSTATE eState, UISprite fishInfo ) =>
			{
				if( m_aniTutFishInfo != null ){ return; }
				
					// NPC 숨김
					m_InGameProc.m_npcDialog.Out();
					
					// 애니메이션 생성
					m_aniTutFishInfo = new LoopAnimation( 0.5f );
					// Alongside activating the fish info, the reel button is hidden unless the
					// power-zone lesson is at PostFind.
					m_InGameProc.ActiveFishInfoInTutorial();

					if( UserInfo.eCurrLesson_InGamePowerZone != UserInfo.LessonInGamePowerZone.PostFind )
					{
						m_InGameProc.m_uiInGamePanel.HideReelButtonInTutorial();
					}

					m_aniTutFishInfo.Play();
					
					int iCnt = 0;
					bool bAlphaUp = false;
					Color c = fishInfo.color;
					
					// iCnt, bAlphaUp and c are captured per blink, so each new blink starts
					// counting from zero. Alpha moves 2 units per second and first falls from the
					// sprite's current value; iCnt rises each time alpha climbs back to 1.
					m_aniTutFishInfo.SetAni ( (fV) =>
					                         {
						// 3회 째 멈추기
						if( iCnt == 3 )
						{
							// Clearing the callback stops later fish state changes from starting
							// another blink; alpha is then restored to fully opaque.
							m_InGameProc.m_InGameFishingInfo.m_delChangeTutFishStateUI = null;

							c.a = 1f;
							fishInfo.color = c;

							m_aniTutFishInfo.Stop();
							m_aniTutFishInfo = null;

							m_InGameProc.ResetFishInfoInTutorial();

							// block 개념
							if( UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.PostFind )
							{

								// PostFind moves to Summary and opens the NPC dialog; the rest of
								// the lesson continues only when that dialog is hidden.
								UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.Summary;
								m_InGameProc.m_npcDialog.Show_Tutorial( DIALOG_MODE.NPCDialog, 0f );
								m_InGameProc.m_npcDialog.m_delHide = () =>
								{
									m_InGameProc.m_npcDialog.m_delHide = null;

									m_InGameProc.m_LessonCtrl.SetLessonUIState( TUTORIAL_UI_STATE.SHOW_REEL_BUTTON );
									
									UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.ExPowerZone;
									
									// 텐션 값 조절
									_EquipInfo.m_fCurrTensionGage = _EquipInfo.m_fTensionQuantity * 0.4f;
									// Tension is set to 40 percent before play resumes, e.g. a
									// quantity of 200 gives a gauge of 80.
									_EquipInfo.m_fCurrTensionRatio = 0.4f;
									
									// 텐션 바 조절
									m_InGameProc.m_InGameTension.SetTension( _EquipInfo.m_fCurrTensionRatio );

									// PostSummary is the value left stored once the dialog closes,
									// after the reel button has been queued to show.
									UserInfo.eCurrLesson_InGamePowerZone = UserInfo.LessonInGamePowerZone.PostSummary;
									
									// Clears the stun damage, the escape flag and the over-tension
									// count so that play resumes from a neutral state.
									m_InGameProc.SetTutStunDamage( 0f );
									FightingInfo.m_bEscapeLineBreak = false;
									
									FightingInfo.m_iOverTensionCnt = 0;
								};
							}
							else if( UserInfo.eCurrLesson_InGamePowerZone == UserInfo.LessonInGamePowerZone.ExPowerZone )
							{
								// For ExPowerZone only these counters are cleared, and no dialog
								// is shown.
								m_InGameProc.SetTutStunDamage( 0f );
								FightingInfo.m_bEscapeLineBreak = false;
								
								FightingInfo.m_iOverTensionCnt = 0;
							}
							else if( UserInfo.eCurrLesson_InGameStun == UserInfo.LessonInGameStun.Use )
							{
								// Only the fish is resumed here; the stun lesson then moves to
								// Reeling and shows the next NPC dialog.
								m_InGameProc.m_FishObject.Resume();
								
								UserInfo.eCurrLesson_InGameStun = UserInfo.LessonInGameStun.Reeling;
								
								m_InGameProc.m_npcDialog.Show_Tutorial( DIALOG_MODE.NPCDialog );
							}
						}
						
						// Reads the sprite's color each tick so that changes made to it elsewhere
						// are picked up.
						c = fishInfo.color;
						if( bAlphaUp )
						{
							c.a += Time.deltaTime * 2f;
						}
						else
						{
							c.a -= Time.deltaTime * 2f;
						}
						
						
						// Each time alpha reaches 1 the count rises. With steady frames, a fall to
						// 0 and a rise back to 1 take about a second, so the third return comes
						// after about three seconds.
						if( c.a >= 1f )
						{
							iCnt++;
							c.a = 1f;
							bAlphaUp = false;
						}
						else if( c.a <= 0f )
						{
							c.a = 0f;
							bAlphaUp = true;
						}
						fishInfo.color = c;
					} );
				} ;
	}
}
