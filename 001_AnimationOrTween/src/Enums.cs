using UnityEngine;


#region Timer ID
/// <summary>
/// Values after 1 are implicit, so TimerID_ParticleEff_Circle is 2.
/// </summary>
public enum TimerID
{
    NullTimerID             = 0,
    TimerID_ParticleEff_FallInWater   = 1,
    TimerID_ParticleEff_Circle,
}

#endregion

/// <summary>
/// Nil is -1, so King is 0, Silver is 1 and Copper is 2, and default(ChestType) is King, not Nil.
/// </summary>
public enum ChestType
{
    Nil = -1,
    King,       //著名宝箱
    Silver,     //稀有宝箱
    Copper,    //普通宝箱
}

/// <summary>
/// No explicit values, so members are numbered by position and inserting one shifts every later
/// value.
/// </summary>
public enum UIEVENT
{
    TouchFish,
    EventMaskLock,
    EventMaskUnLock,
    UISCENECHANGE,      
    TopBarPosIn,        // 你现在的金钱及体力，钻石过来了
    TopBarPosOut,       // 你现在的金钱及体力，钻石过来了
    RefreshUserInfo_Exp,    // 升级后需及时刷新用户信息
    RefreshUserInfo_Energy,    // 体力购买界面
    RefreshUIEquip,
    RefreshUIQuest,
    SetEquipUIEvent,
    RefreshBagView,
    RefreshBagItem,
    RefreshBagItemInfo,
    OnBagDetailEvent,
}


public enum Pose
{
    Nil,
    Normal,             // 普通
    Fast,               // 快速
}

public delegate void PopupDelegateUpdateUI();
public delegate void PopupDelegateClose();
public delegate void PopupDelegateProcress(float progress);

public enum BuyType
{
    Energy,    // 体力
    Gold, //金币
    Jewel, //钻石
}

#region Fish

public enum AquaFishState
{
    MoveFree,
    Show,
    Hide,
}

public enum BigFishAddition
{
    Miss,
    Great,
    Perfect,
    Retry,
}

/// <summary>
/// Nil is 0, so an unset stamp means no reward.
/// </summary>
public enum FishStampType
{
    Nil,
    FishReward_New,           // 礼包奖励，图鉴新发现图标
    FishReward_NewRecord,
    FishReward_Special,
    FishReward_Big,
    FishReward_Boss, 
    NewType = FishReward_New,
    RecordType = FishReward_NewRecord,
    Boss = FishReward_Boss,
}

public enum GrayBGState
{
    Wait,       // 待命
    Reset,      // 重置
    Up,         // 上滑、隐藏
    Down,       // 下滑、显示
}

#endregion

#region InGame

/// <summary>
/// Members are numbered by order from Idle = 0 through Retry = 9.
/// </summary>
public enum UI_STATE_INGAME
{
    Idle,
    Ready,
    Casting,
    Waiting,
    Hooking,
    Fighting,
    Success,
    Fail,
    Landing,
    Retry,
}

/// <summary>
/// The unnumbered members continue from ND91 = 5, so DC_Type1 is 6 and DC_Type10 is 15.
/// </summary>
public enum DCAccountType
{
    /// <summary>
    /// 匿名用户
    /// </summary>
    DC_Anonymous = 0,
    /// <summary>
    /// 注册用户
    /// </summary>
    DC_Registered = 1,
    /// <summary>
    /// 新浪微博
    /// </summary>
    DC_SianWeibo = 2,
    /// <summary>
    /// QQ
    /// </summary>
    DC_QQ = 3,
    /// <summary>
    /// 腾讯微博
    /// </summary>
    DC_TencentWeibo = 4,
    /// <summary>
    /// ND91
    /// </summary>
    DC_ND91 = 5,
    /// <summary>
    /// 用于开发者账号接入的接口
    /// </summary>
    DC_Type1,
    /// <summary>
    /// 用于开发者账号接入的接口
    /// </summary>
    DC_Type2,
    /// <summary>
    /// 用于开发者账号接入的接口 
    /// </summary>
    DC_Type3,
    /// <summary>
    /// 用于开发者账号接入的接口
    /// </summary>
    DC_Type4,
    /// <summary>
    /// 用于开发者账号接入的接口
    /// </summary>
    DC_Type5,
    /// <summary>
    /// 用于开发者账号接入的接口
    /// </summary>
    DC_Type6,
    /// <summary>
    /// 用于开发者账号接入的接口
    /// </summary>
    DC_Type7,
    /// <summary>
    /// 用于开发者账号接入的接口
    /// </summary>
    DC_Type8,
    /// <summary>
    /// 用于开发者账号接入的接口
    /// </summary>
    DC_Type9,
    /// <summary>
    /// 用于开发者账号接入的接口
    /// </summary>
    DC_Type10
}

public enum ParentType
{
    Nil,
    Scene,              // 父结点为场景
    View,
    ViewTiny,
}

/// <summary>
/// Members are numbered by order, so Wait is 0 and ReStart is 10.
/// </summary>
public enum UIGameState
{
    //待机
    Wait, 
    //准备
    Ready, 
    //发射
    Start,
    //钓鱼中
    In,
    //钓上来了
    FishFly,
    //完美
    Success,	//结束
    //重置
    ReSet,
    //挣脱	//结束
    BreakAway, 	
    //挣断  		//结束
    BreakLine_PowerEmpty, 	
    //鱼体力耗尽	
    BreakLine_PowerFull, //结束
    //重新计算
    ReStart, 	//结束
}

public delegate void DelegatePlay();

internal delegate void ReelScaleFunc();

/// <summary>
/// No member is 0, so default(DCReportMode) matches no named mode.
/// </summary>
public enum DCReportMode
{
    /// <summary>
    /// 默认上报方式，数据中携带用户的OpenID，该方式需要等DC初始化成功之后方可进行上报，否则数据只能存放到本地。
    /// </summary>
    DC_DEFAULT = 1,

    /// <summary>
    /// 用户登录成功之后再进行上报，此方式不依赖于DC的初始化，游戏退出时DC将自动上报前一OpenID的数据。
    /// </summary>
    DC_AFTER_LOGIN = 2,
}

/// <summary>
/// Values start at 1, so a zero task type has no name.
/// </summary>
public enum DCTaskType{        
	/// 新手引导任务
	DC_GuideLine      = 1,
	/// 主线任务
	DC_MainLine       = 2,
	/// 支线任务
	DC_BranchLine     = 3,
	/// 日常任务
	DC_Daily         = 4,
	/// 活动任务
	DC_Activity       = 5,
	/// 其他任务
	DC_Other          = 6
	
}

#endregion

#region Others

/// <summary>
/// FALSE is 0, so an unset field reads as FALSE.
/// </summary>
public enum IFTestEnum{
	FALSE = 0,
	TRUE = 1
}

public enum ExitRetType
{
    RetSuc = 0,
    RetCancel = 1,
}

public enum FishState
{
    Green,
    Orange,
    RedAway,
    Jump,
    Tired,
}

/// <summary>
/// The explicit values 0, 1 and 2 fix success, failure and cancel regardless of order.
/// </summary>
public enum PayRetType
{
    PayRetSuc = 0, 	//支付成功
    PayRetFail = 1,	//支付失败
    PayRetCancel = 2,//用户取消
    PayRetOk = PayRetSuc,
}

/// <summary>
/// DC_UNKNOWN is 0, so an unset gender reads as unknown.
/// </summary>
public enum DCGender
{
    DC_UNKNOWN = 0,
    DC_MALE = 1,
    DC_FEMALE = 2,
}

#endregion

#region BallTrajectory

internal delegate void LoadingFunc();
internal delegate void FireWorksFunc();
internal delegate void BuffFlashFunc();

#endregion
