/*
 * Shared enumerations and one result struct for the fishing game. They cover scenes, game modes,
 * the state machines of rod, reel, line, lure, fish, camera, weather and gauges, sound ids, and
 * the shop, pay, quest, gacha, fish book and tournament screens. Many enums end with alias members
 * whose explicit initializers reuse an earlier value, so they never shift the implicit numbering.
 * Where a Max, MAX or *_MAX member sits before the aliases, it equals the count of the members
 * from 0 before it and serves as an array size. Several enums put a -1 invalid member outside that
 * counted range.
 */
using UnityEngine;

/// <summary>
/// Values run from Nil 0 to End 4, with no aliases.
/// </summary>
public enum LINE_STYLE
{
    Nil,
    Up,
    Down,
    Shake,
    End,
}

/// <summary>
/// BtnPress is 0 and RandomAttr is 28, so UI_SOUND_MAX is 29, the number of distinct sounds.
/// </summary>
public enum UI_SOUND
{
    BtnPress = 0,		// 일반버튼 누를때
    BtnConfirm,			// 긍정버튼
    BtnNotYet,			// 부정버튼
    BtnCancel,			// 되돌아가기
    BtnGoFishing,		// 낚시시작
    BtnPopUp,			// 팝업등장
    BtnSlide,			// 슬라이드
    BtnSuccess,			// 성공
    BtnBuy,				// 결제
    BtnSell,			// 판매
    BtnReelEquip,		// 릴장착
    BtnSailing,			// 출항
    BtnGoAqua,			// 수족관
    BtnGoShop,			// 상점
    ViewScroll,			// 스크롤
    LevelUp,			// 레벨업
    GoldFalling,		// 골드폭포
    EarnGold,			// 가산점
    OpenMenu,			// 메뉴 열리는 소리
    CloseMenu,			// 메뉴 닫히는 소리
    RecordStamp,		// 기록달성
    Firework,           // 폭죽
    RodOptionAround,    // 장비 빙글빙글
    RodOptionGetOne,    // 특정 하나를 선택
    ExBox,              // 기간제 상자
    KeyFly,             // 열쇠가 짜잔
    BoxShake,           // 상자 떨림
    BoxOpen,            // 상자 열림
    RandomAttr,         // 옵션 붙이기
    
    UI_SOUND_MAX,
    // The names the screens play: one with no sound of its own, then each for the sound above it means.
    GetKeyFXFinish,
    /// <summary>
    /// Because several names share one value, ToString on such a value may return any of those
    /// names, while Enum.Parse accepts each of them.
    /// </summary>
    BTN = BtnPress, BTN_0 = BtnPress, BTN_1 = BtnPress, BTN_3 = BtnPress, BtnCommon = BtnPress, CLICK = BtnPress, CLICK1 = BtnPress,
    CLICK2 = BtnPress, UI_SOUND_BTN = BtnPress, BoxClick = BtnPress, U_btn_MainUInextpage = BtnPress,
    BTN_YES = BtnConfirm, BUTTON_CONFIRM = BtnConfirm, CLICK_YES = BtnConfirm, CONFIRM = BtnConfirm, OK_BTN = BtnConfirm,
    SELL_OK_BTN = BtnConfirm, U_btnFail_OK = BtnConfirm,
    BACK = BtnCancel, B_GotoBack = BtnCancel, CANCLE = BtnCancel, CLOSE = BtnCancel, CLOSE_SOUND = BtnCancel, EXIT_BUTTON = BtnCancel,
    PAUSE_CANCEL_BTN = BtnCancel, SELL_CLOSE_BTN = BtnCancel, U_btn_back = BtnCancel, WINDOW_CLOSE = BtnCancel,
    WINDOW_OPEN = BtnPopUp, ACHIEVE_PROMPT = BtnPopUp,
    PURCHASE = BtnBuy, PURCHASING_COMPLETE = BtnBuy, BUY_TICKET = BtnBuy,
    UI_SOUND_SELL = BtnSell, SuccessBtnSell = BtnSell,
    BATTLE_FRONT = BtnGoFishing, BTN_WORLDMAP_PAGE = BtnSlide, PanelSlide = BtnSlide, BoxMove = BtnSlide,
    B_GotoBag = BtnGoShop, U_btnFail_shop = BtnGoShop, Landing_Success_Aqua = BtnGoAqua, EQUIPUPDATE = BtnReelEquip,
    GET_FISH_REWARD = EarnGold, BOX_GET = EarnGold, RewardFocus = EarnGold,
    NEW_RECORD = RecordStamp, STAMPING = RecordStamp, StampClick = RecordStamp,
    GetKeyFX = KeyFly, BoxKaiFX = BoxOpen,
};

/// <summary>
/// Nil is 0, Intro is 2, InGame is 6 and End is 11. The SCENE_* aliases on the last line add no new
/// values.
/// </summary>
public enum SCENE_PROC
{
    Nil = 0,
    Logo,
    Intro,
    MainMenu,
    Option,
    WorldMap,
    InGame,
    iQuarium,
    Gacha,
    Credit,
    Novice,   // 20140313 for Novice Guide
    End,
    SCENE_INTRO = Intro, SCENE_INGAME = InGame, SCENE_AQUARIUM = iQuarium,
}

/// <summary>
/// English is 0 and LANGUAGE_THAILAND is 11. There is no count member, so code sizing a table by
/// language must use 12 or Enum.GetValues.
/// </summary>
public enum LANGUAGE_OPTION
{
    English = 0,
    China_Hans, 	// China
    TraHans,  		// 번체
    Japanese,
    Russian,
    German,
    Franch,
    Spanish,
    Portuguese,
    Indonesia,
    LANGUAGE_KOREAN,
    LANGUAGE_THAILAND,
    ENGLISH = English, LANGUAGE_ENGLISH = English, LANGUAGE_AMERICA = English,
    ZH_HANS = China_Hans, CHINESE = China_Hans, LANGUAGE_CHINESE_S = China_Hans,
    ZH_HANT = TraHans, LANGUAGE_TAIWAN = TraHans,
    JAPANESE = Japanese, LANGUAGE_JAPAN = Japanese,
    RUSSIAN = Russian,
    GERMAN = German, LANGUAGE_GERMANY = German,
    FRENCH = Franch, LANGUAGE_FRANCE = Franch,
    SPANISH = Spanish,
    PORTUGUESE = Portuguese,
    INDONESIA = Indonesia,
}

/// <summary>
/// End 3 equals Judge 2 | Dragging 1, so (state &amp; Dragging) is nonzero for both Dragging and
/// End. Begin 0 carries no bits. Invalid -1 has every bit set, so it passes any mask test. Judge is
/// listed before Dragging, but its value is higher.
/// </summary>
public enum INPUT_DRAG_STATE // deal with it as bit value
{
    Invalid = -1,
    Begin = 0,	// 0000
    Judge = 2,		// 0010
    Dragging = 1,	// 0001
    End = 3,		// 0011
}

/// <summary>
/// Values run from Idle 0 to HideBlackScreen 28, so Max is 29, the number of tutorial steps.
/// </summary>
public enum TUTORIAL_UI_STATE
{
    Idle = 0,
    Reset,
    Start,
    Complete,
    HitGage,
    Casting,
    Reeling,
    ReelingOK,	// cancel reeling button, hide it.
    EnterShop,
    SelectItem,
    ItemDetail,
    ItemPopup,
    CloseShop,
    PauseFighting,
    Fighting,
    GoalGagePoint,
    TensionWarning,
    DirJump,
    DirJumpOK,
    StunGage,
    InputStun,
    StunOK,
    Boost,
    BoostOK,
    ShowReelButton,
    HideReelButton,
    SafeTension,
    ShowBlackScreen,
    HideBlackScreen,
    Max,
    IDLE = Idle, RESET = Reset, START = Start, COMPLETE = Complete, HIT_GAGE = HitGage, CASTING = Casting,
    REELING = Reeling, REELING_OK = ReelingOK, ENTER_SHOP = EnterShop, SELECT_ITEM = SelectItem,
    ITEM_DETAIL = ItemDetail, ITEM_POPUP = ItemPopup, CLOSE_SHOP = CloseShop, PAUSE_FIGHTING = PauseFighting,
    FIGHTING = Fighting, GOAL_GAGE_POINT = GoalGagePoint, TENSION_WARNING = TensionWarning, DIR_JUMP = DirJump,
    DIR_JUMP_OK = DirJumpOK, STUN_GAGE = StunGage, INPUT_STUN = InputStun, STUN_OK = StunOK, BOOST = Boost,
    BOOST_OK = BoostOK, SHOW_REEL_BUTTON = ShowReelButton, HIDE_REEL_BUTTON = HideReelButton,
    SAFE_TENSION = SafeTension, SHOW_BLACK_SCREEN = ShowBlackScreen, HIDE_BLACK_SCREEN = HideBlackScreen,
    /// <summary>
    /// These two aliases point into the middle of the list: STATE_TAPORULL2_WARN is 16, the same as
    /// TensionWarning, and STATE_FIGHTING_COMBO_1 is 6, the same as Reeling.
    /// </summary>
    STATE_TAPORULL2_WARN = TensionWarning, STATE_FIGHTING_COMBO_1 = Reeling,
}

#region common enumeration values, don't add enumeration too many

// Normal, Contest, Battle, Tutorial are concern Mission Mode.
// God is out of it. only work at debugging.
public enum INGAME_MODE
{
    /// <summary>
    /// default(INGAME_MODE) is 0, which is both Normal and DEFAULT. NONE is 6, not 0, so an unset
    /// field reads as Normal.
    /// </summary>
    Normal,
    Contest,
    Battle,
    Tutorial,
    Named,
    God,
    NONE,
    DEFAULT = Normal, PRACTICEPLAY = Named,
}

/// <summary>
/// Values run from Init 0 to SHUTDOWN 23. Each Tut* state sits just before its normal counterpart,
/// for example TutBraking 9 and Braking 10.
/// </summary>
public enum FISHING_STATE
{
    Init = 0,
    FirstReady,
    TutReady,
    Ready,
    Casting,
    TutWaiting,
    Waiting,
    Loading,
    Hooking,
    TutBraking,
    Braking,
    TutFighting,
    Fighting,
    TutLanding,
    Landing,
    PostLanding,
    LineBreaking,
    LineBreakingNoti,
    LooseTension,
    Retry,
    BigFishLanding,
    NamedPreLineBreaking,
    StandUp,
    SHUTDOWN,
    /// <summary>
    /// C# names are case-sensitive, so CASTING and Casting can both exist; both are 4. Likewise
    /// READY_DRAG equals TutBraking 9 and Reel equals Retry 19.
    /// </summary>
    READY_00 = FirstReady, PRE_SLOT = Ready, CASTING = Casting, READY_DRAG = TutBraking, BRAKING = Braking,
    TUT_FIGHTING = TutFighting, FIGHTING = Fighting, DEPART = PostLanding, RESULT_FAIL = LineBreaking,
    RESULT_NOTIFY_BREAKING = LineBreakingNoti, RESULT_FAIL_LINE_STRENOTH = LooseTension, Reel = Retry,
}

/// <summary>
/// InvalidState -1 is declared after Idle, so LandingInfo needs its explicit 1. Without it,
/// LandingInfo would follow -1 as 0 and collide with Idle. CountLength then follows as 2.
/// </summary>
public enum LANDING_PANEL_STATE
{
    Idle = 0,
    InvalidState = -1,
    LandingInfo = 1,
    CountLength,
}

public enum MAIN_PANEL_CTRL
{
    LineBreak = 0,
    LeftDir,
    RightDir,
    StunDir,
    ReelEffect,
    RESULT,
    RESULT_READY,
    DIALOG,
}

#endregion

#region thumb: effect_sound
/// <summary>
/// DecEnergy is 0 and Bird is 55, so EFFECT_SOUND_MAX is 56, the size of a table indexed by these
/// sounds. Invalid -1 falls outside that range.
/// </summary>
public enum INGAME_EFFECT_SOUND
{
    Invalid = -1,
    DecEnergy = 0,
    HitGageSuccess,
    HitGageFail,
    NormalHit,
    SpecialBossHit,
    FightingFailBG,
    Nice,
    Perfect,
    Slash,
    TensionWarning,
    LandingFish001,
    FlashBang,
    Counting,
    OverTensionGage,

    TouchFish,
    BigNumber,
    UnderWater,
    Excellent01,
    Excellent02,
    Excellent03,
    Excellent04,
    Excellent05,
    Reeling,
    ResultMark,
    FishStamp,

    LureCasting,
    LureFallInto,
    RodCasting,
    Hooking,

    FishJump,
    FishDive,
    FishSplash,

    CameraZoomIn,
    LineSnapped,
    RodSound01,

    RodSound02,
    ReelReleasing,
    JerkOK,
    Thunder01,

    RecordStamp,

    LandingResult,
    AddAquarium,
    LandingResultBig,
    FishStruggling,
    CountLength,    // ScoreNumber

    LandingNamed,
    TextEffect01,
    TextEffect03,
    RouletteSpin,

    // Ice frog action
    LightEffect,
    Fishing_FEVER,

    // weather sound at intro scene
    Rain,
    Thunder,
    Wind,
    Ocean,
    Bird,

    EFFECT_SOUND_MAX,
    /// <summary>
    /// Each alias reuses a counted sound. For example, BITE is NormalHit 3 and LIGHTNING is
    /// Thunder01 38, so adding an alias never changes EFFECT_SOUND_MAX.
    /// </summary>
    BITE = NormalHit, BITE_02 = SpecialBossHit, Voice_01 = Excellent01, Rod_lock_H = JerkOK,
    FishReward_SuccessFlashNumber = Counting, LIGHTNING = Thunder01, RAIN_BGM = Rain, WIND_BGM = Wind,
    OCEAN_BGM = Ocean, TENTION_STRUGGLE = FishStruggling, TEXT_CONSEQUENCE_03 = TextEffect03,
    ROULETTE_SPIN = RouletteSpin, TENTION_WARNING = TensionWarning, SUCCESS_RARE = BigNumber,
    PLAY_REEL_2 = Reeling, PLAY_FISH_ZOOM_IN = CameraZoomIn, ENERGY_GAUGE_HEAL = ReelReleasing,
};
#endregion

#region thumb: reel
/// <summary>
/// Values run from Nil 0 to Retry 22 in declaration order, with no aliases.
/// </summary>
public enum REEL_STATE
{
    Nil = 0,
    Ready, // didn't cast yet.
    ReadyToCast, // cast on shift of caster state. ( Perfect Casting point from Main Cam use this value. - ROD_STATUS_CHANGE )
    Pointer_Show, // casting point display start 1./2./3.
    Pointer_Hit, // try casting by pointer.
    Cast_Ok, // can cast a lure.
    Casting, // casting animation
    HitWater, // lure hitted in water. change detect touch method from here.
    WaitHook, // waiting for STATE.Hook
    Hooking, // hooking, waiting a.f. DetectTouch on STATE.Pulling
    Active, // change renderer, enable button.
    PressActive, // target press.
    ActiveScaleUp,
    ActiveScaleDown,
    Inactive,
    Draging,
    DragingBack,
    Shaking,
    PowerOk,
    PowerBack,
    PowerShaking, // waiting end P.Zone time. must be resent set to disable reel
    PowerEnd,   // power effect ended, but shaking animation is mached understandly. on pstChangeShake_Enable.
    Retry,
}

/// <summary>
/// Nil is -1, so Idle is 0 and Drag is 4. default(REEL_BTN_STATE) is therefore Idle, not Nil.
/// </summary>
public enum REEL_BTN_STATE
{
    Nil = -1,
    Idle = 0,
    Press,
    Release,
    ReleaseOff,
    Drag,		// drag mode
}
#endregion

#region thumb: fighting
/// <summary>
/// OverTensionGage is 0 and POWER_ZONE_PERFECT is 19, so MSG_MAX is 20.
/// </summary>
public enum FIGHTING_MSG
{
    OverTensionGage = 0,
    ReelingCombo01,
    ReelingCombo02,
    ReelingCombo03,
    ReelingCombo04,
    ReelingCombo05,
    LongRun,
    LongRun2,
    LongRun3,
    LongRun4,
    GrabOK,
    JustMissedOne,
    Groggy,
    RotatationCombo,
    TurnOverHPPotion,
    HITTING,
    POWER_ZONE_GOOD,
    POWER_ZONE_GREAT,
    POWER_ZONE_EXCELLENT,
    POWER_ZONE_PERFECT,

    MSG_MAX,
    OVERTENSION = OverTensionGage, OVERTENSION_START = OverTensionGage, ROT1 = ReelingCombo01,
    ROT2 = ReelingCombo02, ROT3 = ReelingCombo03, ROT4 = ReelingCombo04, ROT5 = ReelingCombo05,
    ROTATION_CASE0 = ReelingCombo01, ROTATION_CASE1 = ReelingCombo02, ROTATION_CASE2 = ReelingCombo03,
    /// <summary>
    /// The COMBO_* numbers descend while the values ascend: COMBO_100 is ReelingCombo01, value 1,
    /// and COMBO_20 is ReelingCombo05, value 5. ROTATION_CASEn equals n + 1.
    /// </summary>
    ROTATION_CASE3 = ReelingCombo04, ROTATION_CASE4 = ReelingCombo05, COMBO_100 = ReelingCombo01,
    COMBO_50 = ReelingCombo02, COMBO_40 = ReelingCombo03, COMBO_30 = ReelingCombo04, COMBO_20 = ReelingCombo05,
    LONGRUN = LongRun, LONGRUN2 = LongRun2, LONGRUN3 = LongRun3, LONGRUN4 = LongRun4, REACH_GROGGY = Groggy,
    EVENT_GROGGY_START = Groggy, LOCKED = GrabOK, PIERCE_TIME_LIMIT = JustMissedOne, FISH_SPEEDY = TurnOverHPPotion,
}

/// <summary>
/// InvalidState is -1 and the rest run from Ready 0 to Retry 9.
/// </summary>
public enum LINE_STATE
{
    InvalidState = -1,
    Ready = 0,
    Straight,
    Curve,
    CurveCalc,
    CurveToStraight,
    LerpCurveToStraight,
    LineBreaking,
    PostLineBreaking,
    Landing,
    Retry,
}

/// <summary>
/// Values run from Ready 0 to Retry 17, with InvalidState -1.
/// </summary>
public enum ROD_STATE
{
    InvalidState = -1,
    Ready = 0,
    Idle,
    WindUp,
    Casting,
    PostCasting,
    Waiting,
    Hooking,
    Pulling,
    Landing,
    LineBreaking,
    Straighten,
    Vibrating,
    PostVibrating,
    ContinuePulling,
    ReleasePulling,
    Jerking,
    PostJerking,
    Retry,
}

/// <summary>
/// Declaration order differs from value order here, and each value from 0 to 13 is used exactly
/// once.
/// </summary>
public enum FIGHTING_LOOPSTATE
{
    Nil = -1,
    Fighting1StepCycle = 0,
    Fighting2StepCycle,
    Fighting3StepCycle,
    /// <summary>
    /// RunAwayCycle takes 8 early, then GroggyCycle = 3 resumes after Fighting3StepCycle 2.
    /// TempGroggyCycle through JerkingFail2Cycle become 4 to 7, and DirectionalJumpCycle = 9 leads
    /// to FIGHTING_BREAKNET1 10 through START_TIGHTROD_NOTIMER 13. Removing any explicit value
    /// would make members share numbers.
    /// </summary>
    RunAwayCycle = 8,
    GroggyCycle = 3,
    TempGroggyCycle,
    StunCycle,
    JerkingFail1Cycle,
    JerkingFail2Cycle,
    DirectionalJumpCycle = 9,
    FIGHTING_BREAKNET1,
    FIGHTING_BREAKNET2,
    TIGHTROD,
    START_TIGHTROD_NOTIMER,
    /// <summary>
    /// STATE_0 is Nil -1, not 0. GROGGY and SENSE_FRONT both equal GroggyCycle 3.
    /// </summary>
    STATE_0 = Nil, FIGHTING_STEADY = Fighting1StepCycle, FIGHTING_RELEASING = Fighting2StepCycle,
    FIGHTING_POWERING = Fighting3StepCycle, GROGGY = GroggyCycle, SENSE_FRONT = GroggyCycle,
    FIGHTING_HOLD = TempGroggyCycle, FIGHTING_STUNNING = StunCycle, FIGHTING_JERKING = JerkingFail1Cycle,
    FIGHTING_JERKING_NOBACK = JerkingFail2Cycle, FIGHTING_RUNNING = RunAwayCycle,
    STATE_ATTACKUP = DirectionalJumpCycle,
}

public enum OVERTENSION_ANI_STATE
{
    InvalidState = -1,
    OverTension = 0,
    PostOverTension,
}

/// <summary>
/// NONE reuses InvalidState -1, so both names test equal.
/// </summary>
public enum POWERZONE_ANI_STATE
{
    InvalidState = -1,
    PowerZone = 0,
    PostPowerZone,
    NONE = InvalidState,
}

#endregion

#region thumb: fish
public enum FISH_DIR
{
    Right = 0,
    Left,
}

/// <summary>
/// Angle is 0 and Big is 3.
/// </summary>
public enum FISH_TYPE
{
    Angle = 0,
    Middle,
    Long,
    Big, // add for contest
}

public enum FISH_ANI_TYPE
{
    Swim = 0,
    Jump,
    Splash,
    Struggling,
    Jump_high,
    MAX,
}

public enum FISH_GOFPATICLE_TYPE
{
    NONE_GODFISH = 0,
    FIRST_GODFISH,
    SECOND_GODFISH,
    THIRD_GODFISH,
}

/// <summary>
/// Values run from Ready 0 to PostFlee 25, with NamedPreLineBreaking 26 after them. FISH_WAIT is
/// Idle 1.
/// </summary>
public enum FISH_STATE
{
    InvalidState = -1,
    Ready = 0,
    Idle, // Decide where to go. Go right or left.
    BiteLure, // Decide fish will move.
    RunAway, // Fish need to 1.5seconds before get in.
    PreFighting,
    Fighting,
    PreJumping,
    Jumping,
    PostJumping,
    PreLanding,
    Struggling,
    Landing,
    Lifting,
    WhiteOut,
    Hanging,
    PostHanging,
    LineBreaking,
    Teasing,
    TeasingRecursive,
    TeasingPreJump,
    TeasingJump,
    TeasingPostJump,
    Retry,
    GiveUp,
    Flee,
    PostFlee,

    NamedPreLineBreaking,
    FISH_WAIT = Idle,
}

public enum FISH_LIFTING_TYPE
{
    LIFTING_READY = 0,
    LIFTING1,
    END_LIFTING,
}

/// <summary>
/// max is 4 here, counting Up to Escape_post, and FISH_ROTATE's max is 5. InvalidState -1 lies
/// outside both ranges.
/// </summary>
public enum FISH_SPEED
{
    InvalidState = -1,
    Up,
    Down,
    Escape,
    Escape_post,
    max,
}

public enum FISH_ROTATE
{
    InvalidState = -1,
    Go,
    Big_turn,
    Short_turn,
    U_turn_pre,
    U_turn,
    max,
}

public enum FISH_SWIM
{
    Small = 0,
    Normal,
    Big,
}

// for capture screen, fish status(active, deactive)
public enum FISHINFO_STATE
{
    Nil = 0,
    In,
    Out,
    Down,
}

#endregion

#region thumb: cam
/// <summary>
/// Invalid -1 comes last with an explicit value, so nothing follows it. START shares value 2 with
/// LensEffect, while StartLensEffect is 1.
/// </summary>
public enum LENS_EFF_STATE
{
    Idle = 0,
    StartLensEffect,
    LensEffect,
    EndLensEffect,
    Invalid = -1,
    IDLE = Idle, START = LensEffect,
}

/// <summary>
/// Values run from Ready 0 to NamedFailZoomInOut 18, with InvalidState -1.
/// </summary>
public enum MAIN_CAM_STATE
{
    InvalidState = -1,
    Ready = 0,
    Idle,
    CastLookUp,
    CastLookDown,
    PerfectCasting,
    Waiting,
    PostWaiting,
    FishChase,
    PostFishChase,
    ZoomInOut,
    Landing,
    LandingLookDown,
    LandingLookUp,
    Retry,
    BigFishLookYaw,
    BigFishReady,
    BigFishLookDown,
    BigFishLookUp,
    NamedFailZoomInOut,

}

public enum ZOOM_IN_ZONE
{
    Inside = 0,
    Outside,
    EnterInto,
}
#endregion

#region thumb: lure
/// <summary>
/// Each value from 0 to 7 is used once, but not in declaration order.
/// </summary>
public enum LURE_STATE
{
    InvalidState = -1,

    Ready = 0,
    Idle,
    Casting,
    PostCasting,
    Waiting = 5,
    StopAnimate = 6,
    /// <summary>
    /// Its explicit 4 places it numerically between PostCasting 3 and Waiting 5. Any ordered
    /// comparison such as state &lt; Waiting therefore includes EmitParticle.
    /// </summary>
    EmitParticle = 4, // need separate from Waiting. between Waiting and WaterDisappear
    Retry = 7,
}

#endregion

#region thumb: underwater
public enum UNDERWATER_STATE
{
    InvalidState = -1,

    Idle = 0,
    Ready,
    ReadyToFlee,
    Flee,
    EndAngle,
    Disappear
}
#endregion

#region thumb: train
/// <summary>
/// TRAIN_STATE and VESSEL_STATE have the same names and values, but as separate types they need a
/// cast to convert between them.
/// </summary>
public enum TRAIN_STATE
{
    Invalid = -1,

    Idle = 0,
    Start,
    MoveLeft,
    MoveRight,
    Stop,
    Wait,
}
#endregion

#region thumb: weather
public enum WEATHER_STATE
{
    Invalid = -1,

    Idle = 0,
    Sunny,
    ReadyToRain,
    Raining,
}

/// <summary>
/// Idle is 0 and EndLightning is 4, so Max is 5.
/// </summary>
public enum LIGHTNING_STATE
{
    Invalid = -1,

    Idle = 0,
    StartBolt,
    StartLightning,
    Lightning,
    EndLightning,
    Max, // not used- only size
    /// <summary>
    /// LightingFlash is Lightning 3, not StartLightning 2. LightingBolt is StartBolt 1.
    /// </summary>
    InitState = Invalid, LightIdle = Idle, LightingBolt = StartBolt, LightingFlash = Lightning, LightingEnd = EndLightning, StateMax = Max,
}
#endregion

#region thumb: vessel(aircraft carrier)
public enum VESSEL_STATE
{
    Invalid = -1,

    Idle = 0,
    Start,
    MoveLeft,
    MoveRight,
    Stop,
    Wait,
}
#endregion

#region thumb: whiteout
public enum WHITE_OUT_STATE
{
    Idle = 0,
    StartWhiteOut,
    WhiteOut,
    DecreaseWhiteOut,
    BigFishStartWhiteOut,
    BigFishWhiteOut,
    Dismiss,
}
#endregion

#region thumb: gauge
/// <summary>
/// Every value from 0 to 5 is explicit, and SAFETU, LOW and HIGH reuse 1 to 3.
/// </summary>
public enum TENSION_WARNING_STATE
{
    Idle = 0,
    Safe = 1,
    Low = 2,
    High = 3,
    Dismiss = 4,
    SMALL_ARROW = 5,
    SAFETU = Safe, LOW = Low, HIGH = High,
}

/// <summary>
/// Increase to Full are 1 to 3, WaitForUnlock to Active are 4 to 7, and End is 8. DRAGGING is
/// Active 7.
/// </summary>
public enum STUN_DAMAGE_STATE
{
    Invalid = -1,

    Idle = 0,

    // type.1
    Increase,
    Decrease,
    Full,

    // type.2
    WaitForUnlock,
    WaitForIgnition,
    Ignition,
    Active,

    End,
    DEFAULT = Idle, DRAGGING = Active,
}

public enum TENSION_PANEL_STATE
{
    Idle = 0,
    BringIn,
    Dismiss,
    FIGHTING = BringIn,
}

#endregion

#region thumb: fireworks
public enum FIREWORKS_STATE
{
    Invalid = -1,
    Idle = 0,
    Start,
    Play,
    Stop
}
#endregion

#region thumb: load
/// <summary>
/// LoadMissionReq is 0 and PostLoadComplete is 16, so Max is 17.
/// </summary>
public enum LOADING_STATE
{
    InvalidState = -1,

    LoadMissionReq = 0,
    LoadInGameCamera,
    LoadSound,

    LoadWaterReq,
    LoadWaterWaiting,
    LoadMap,
    LoadRod,
    LoadReel,
    LoadCastingBar,
    LoadLure,
    LoadEffect,
    LoadLine,

    LoadFishReq,
    LoadFishWaiting,
    LoadEtc,

    LoadMissionData,
    PostLoadComplete,

    Max,
}

/// <summary>
/// As a struct, a copy duplicates the three references but not the GameObjects.
/// default(MapLoaderResult) holds null for every field.
/// </summary>
public struct MapLoaderResult
{
    public string strMapID;
    public GameObject goMap;
    public GameObject goBoat; // 20140313 for Novice Guide
}
#endregion


/////////////////////////////////////////////////////////////////////////////
public enum GachaBoxName
{
    Ticket = 0,
    Gold = 1,
    Cash = 2,
}

/// <summary>
/// Close is 4, one past Max 3, so a table sized by Max has no slot for it.
/// </summary>
public enum ShopSlot
{
    Normal = 0,
    Empty,
    Add,

    /// <summary>
    /// Equals the number of slot kinds above it when used as a size.
    /// </summary>
    Max,
    Close,
    Item = Normal,
    Entry = Add,
}

/// <summary>
/// PAY_PRICE1 is 0 and PAY_Stage is 14, so Max is 15.
/// </summary>
public enum PayType
{
    PAY_PRICE1 = 0,
    PAY_PRICE2,
    PAY_PRICE3,
    PAY_PRICE4,
    PAY_PRICE5,
    PAY_Lessond,	//수업료
    PAY_TimeLimit_Nutrition,
    PAY_TimeLimit_Mixed,
    PAY_TimeLimit_Key,
    PAY_TimeLimit_Equip,
    PAY_Nutrition,
    PAY_Aquarium,
    PAY_Scene1,
    PAY_Scene2,
    PAY_Stage,

    /// <summary>
    /// Equals the number of pay types above it; the values PAY_PRICE1 to PAY_PRICE5 are 0 to 4.
    /// </summary>
    Max,
    /// <summary>
    /// These continue from Max as PayType_Com01 16. Aquarium 23 and Stage 24 are members of their
    /// own, distinct from PAY_Aquarium 11 and PAY_Stage 14.
    /// </summary>
    PayType_Com01, PayType_Com04, PayType_FirstTime, PayType_GunLan_3, PayType_GunLan_4, PayType_GunLan_5,
    PayType_Pubushuicao, Aquarium, Stage, _ItemCode1, _ReqAlva, _ReqBestoJogik, _ReqHsLife, _ReqKanaize, _ReqStarCraft,
    // gift bags: NewUser (below every type, so the redeem codes' types 0 to 4 and _Req* are gift bags too) up to
    // GiftBagCount, the time-limited ones from ThreeDayTime to OnceTime
    FirstPlayerGift, FirstLevelPlayerGift, FirstChest, OneCentGift, SilverGiftTwenty, KingKeyGift, KingDomLevelReward,
    HornedSuperUpgradeGift, HornedSuperUpgradeGiftRight, Gift_Type_IronRod, Gift_Type_BlueprintIron, Gift_Type_BlueprintFox,
    Ticket_1Episode, ThreeDayTime, PayType_Timelimit_Sale1, PayType_Timelimit_Sale2, PayType_Timelimit_Sale3,
    /// <summary>
    /// NewUser is explicitly -1 and declared last, so it shifts nothing. ThreeDayTime to OnceTime
    /// span 44 to 49, and GiftBagCount is 50.
    /// </summary>
    PayType_Timelimit_Sale4, OnceTime, GiftBagCount, NewUser = -1,
}

public enum PriceType
{
    Gold = 0,
    Shell,
    Cash,
    Dollar,
}

/// <summary>
/// Reeling is 0 and RodSound01 is 7. Because EFFECT_SOUND_MAX is fixed at 8 by hand, adding a sound
/// means raising it as well.
/// </summary>
public enum INTRO_EFFECT_SOUND
{
    // Logo disappear -> Intro appear 
    Reeling = 0,
    Impact,
    LureCasting,
    LureFallInto,

    RodCasting,
    Hooking,
    FishJump,
    RodSound01,

    Invalid = -1,

    EFFECT_SOUND_MAX = 8,
    INTRO_REEL = Reeling,
}

public enum Novice_Guide_SOUND
{
    RAIN = 0,
    THUNDER,
    BIRD,
}

#region Quest Common Value(Somewhat common value)
/// <summary>
/// The three daily slots are consecutive, 2 to 4, so slot n is CurrDailyQuest1 + (n - 1).
/// </summary>
public enum QUEST_MODE
{
    Invalid = -1,
    Default = 0,
    CurrMainQuest,
    CurrDailyQuest1,
    CurrDailyQuest2,
    CurrDailyQuest3,
    Complete,
    MainAllComplete,
    IN_BAR_BUTTON,
}

public enum QuestType
{
    Invalid = -1,
    Main = 0,  // 주
    Daily = 1, // 일일
}
#endregion

#region Gacha Scene Common Value(Somewhat common value)
/// <summary>
/// Open to Shine are 1 to 3, and Turn fills 0. The values 0 to 3 therefore index a table of
/// EFFECT_SOUND_MAX 4 entries.
/// </summary>
public enum GACHA_EFFECT_SOUND
{
    Invalid = -1,
    Open = 1,
    ShakeBox = 2,
    Shine = 3,

    Turn = 0,	// not used to play --; just used to calculate array size.

    EFFECT_SOUND_MAX = 4,
}

public enum GIFT_TYPE
{
    YiXinTong = 0,
    smallMI,
    BrateRel,
}

public enum GachaIconAniStep
{
    START_ICON_ANI = 0,
    MOVE_ICON_ANI,
    END_ICON_ANI,
    STOP_ICON_ANI,
}

#endregion

#region Fish Book
/// <summary>
/// Have and RewardAbailable are both 1, and AlreadyHave is 2.
/// </summary>
public enum FishBookState
{
    Collecting = 0,
    PreRewardComplete = 1,
    RewardComplete = 2,
    NotHaveButAllGetFish = Collecting,
    Have = PreRewardComplete,
    RewardAbailable = PreRewardComplete,
    AlreadyHave = RewardComplete,
}

/// <summary>
/// Have here is 0, while FishBookState.Have is 1. An int cast between the two enums does not keep
/// the meaning of a name.
/// </summary>
public enum FishBookRewardUIState
{
    None = -1,
    Enable = 0,
    Disable = 1,
    Complete = 2,
    CanGet = Enable,
    Have = Enable,
    CanNotGet = Disable,
    AlreadyHave = Complete,
}
#endregion

#region Tournament
/// <summary>
/// Every value is explicit, from Idle 0 to Complete 4, with Invalid -1.
/// </summary>
public enum GAME_MISSION_STATE
{
    Invalid = -1,
    Idle = 0,   // 대결모드 대기상태
    Present = 1,    // 대결선물먹기
    Success = 2,    // 대결 성공, 보상미획득
    Fail = 3,   // 대결 실패
    Complete = 4,   // 대결성공해서 랭킹반영
}

/// <summary>
/// None is 6, so default(TopbarUIType) is Gacha, not None.
/// </summary>
public enum TopbarUIType
{
    Gacha = 0,
    Aqua,
    FishBook,
    MailBox,
    Shop,
    Bag,

    None,
}

public enum LandingSuccessEvent
{
    ShowBegin,
    Show,
    Share,
    Sell,
    Aqua,
    Hide,
    ContestTimeover,
}
#endregion
