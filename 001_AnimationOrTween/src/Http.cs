/*
 * Wraps single-table cloud requests made through BmobManager, and declares the enums and structs
 * used for views, files, payment, fishing UI and saved choices. Each operate object is set up with
 * SetTableName plus an object ID, a query or a table. Excute then resets the shared result in
 * HttpBaseOperate and passes a callback to BmobManager. That callback fills m_RetData and sets
 * m_bDone, so a caller polls IsDone and reads m_RetData afterwards. Rerunning an object resets
 * only the result list and the done flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class HttpDeleteOperate : HttpBaseOperate
{
    string                              m_strObjectID = null;
    public void SetObjID(string strObjectID)
    {
        m_strObjectID = strObjectID;
    }
    public override void Excute()
    {
        // A null or empty ID returns before base.Excute, so no request is sent and m_bDone and
        // m_RetData keep whatever they held before.
        if (string.IsNullOrEmpty(m_strObjectID)) return;
        base.Excute();
        BmobManager.Instance.DeleteData(m_strTableName,
            m_strObjectID,
            (bool bRet, cn.bmob.response.DeleteCallbackData objData) => {
                OnExcuteDone();
                // The ID is copied back whether or not the delete succeeded. m_strMsg is written
                // only on failure, so after a success it may still hold an earlier run's message.
                m_RetData.m_strObjID = m_strObjectID;
                m_RetData.m_bRet = bRet;
                if (!bRet)
                {
                    m_RetData.m_strMsg = objData.msg;
                }
                // Set after the result fields are filled, so IsDone turns true only once m_RetData
                // is complete.
                m_bDone = true;
            });
    }
}
/// <summary>
/// Reads records of type T either by object ID or by query. Without an ID it runs m_Query, which
/// stays null if SetQuery was never called.
/// </summary>
public class HttpFindOperate<T> : HttpBaseOperate where T : cn.bmob.io.BmobTable
{
    cn.bmob.io.BmobQuery                m_Query = null;
    string                              m_strObjectID = null;
    public List<T>                      m_ListData = new List<T>();
    public void SetObjID(string strObjectID)
    {
        m_strObjectID = strObjectID;
    }
    public void SetQuery(cn.bmob.io.BmobQuery objQuery)
    {
        m_Query = objQuery;
    }

    public override void Excute()
    {
        base.Excute();
        // A non-empty ID set through SetObjID takes priority over any query and fetches one
        // record; otherwise the query path runs.
        if (string.IsNullOrEmpty(m_strObjectID))
        {
            BmobManager.Instance.SelectData<T>(m_strTableName,
                m_Query,
                (bool bRet, cn.bmob.response.QueryCallbackData<T> Data) => {
                    OnExcuteDone();
                    // On failure the list stays the empty one base.Excute created, so callers see
                    // zero records.
                    if (bRet)
                    {
                        m_RetData.m_ListData.Clear();
                        foreach (T t in Data.results)
                        {
                            m_RetData.m_ListData.Add(t);
                        }
                    }
                    m_RetData.m_bRet = bRet;
                    m_bDone = true;
                }
            );
        }
        else
        {
            BmobManager.Instance.SelectData<T>(m_strTableName,
                m_strObjectID,
                (bool bRet, T objTable) => {
                    OnExcuteDone();
                    if (bRet)
                    {
                        m_RetData.m_ListData.Clear();
                        // The single record is stored as a one-element list, so both paths hand
                        // back results the same way.
                        m_RetData.m_ListData.Add(objTable);
                    }
                    m_RetData.m_bRet = bRet;
                    m_bDone = true;
            });
        }
    }
}
public class HttpInsertOperate : HttpBaseOperate
{
    cn.bmob.io.BmobTable m_obj = null;
    public void SetTable(cn.bmob.io.BmobTable objTable)
    {
        m_obj = objTable;
    }
    public override void Excute()
    {
        base.Excute();
        BmobManager.Instance.AddData(m_strTableName, m_obj, (bool bRet, cn.bmob.response.CreateCallbackData objData) => {
            OnExcuteDone();
            // Only a successful insert records the new objectId. After a failure m_strObjID keeps
            // its previous value.
            if (bRet)
            {
                m_RetData.m_strObjID = objData.objectId;
            }
            m_RetData.m_bRet = bRet;
            m_bDone = true;
        });
    }
}
/// <summary>
/// Holds the state every operate shares: the table name, the result record, and the done flag that
/// the subclasses' callbacks set.
/// </summary>
public class HttpBaseOperate
{
    public bool                         m_bDone = false;
    public string                       m_strTableName = null;
    /// <summary>
    /// stRetData is a struct held in a field, so the callbacks' member assignments change this
    /// stored value in place. A copy a caller took before the callback ran will not see them.
    /// </summary>
    public stRetData                    m_RetData = new stRetData();
    string[]                            m_strArrDefDataBase = new string[]{
        "RollingScreen",
        "StainData",
    };

    public void SetTableName(string strTableName)
    {
        m_strTableName = strTableName;
    }
    /// <summary>
    /// Returns true when m_strTableName equals any entry of m_strArrDefDataBase by string contents;
    /// a null table name matches nothing. The loop keeps scanning after a match, which does not
    /// change the answer.
    /// </summary>
    bool IsCurTableDefDataBase()
    {
        bool bRet = false;
        for (int i = 0; i < m_strArrDefDataBase.Length; ++i) {
            if (m_strTableName == m_strArrDefDataBase[i])
            {
                bRet = true;
            }
        }
        return bRet;
    }
    public virtual void Excute()
    {
        // Assigns a new list rather than clearing the old one, so a list a caller took from an
        // earlier result is left untouched. m_bRet, m_strObjID and m_strMsg are not reset here.
        m_RetData.m_ListData = new List<cn.bmob.io.BmobTable>();
        m_bDone = false;
    }
    public bool IsDone()
    {
        return m_bDone;
    }
    public void OnExcuteDone()
    {
    }

}
public class HttpUpdateOperate : HttpBaseOperate
{
    cn.bmob.io.BmobTable                m_obj = null;
    string                              m_strObjectID = null;
    public void SetTable(cn.bmob.io.BmobTable objTable)
    {
        m_obj = objTable;
    }
    public void SetObjID(string strObjectID)
    {
        m_strObjectID = strObjectID;
    }
    public override void Excute()
    {
        // As in the delete operate, an empty ID skips base.Excute and the request entirely,
        // leaving m_bDone unchanged.
        if (string.IsNullOrEmpty(m_strObjectID)) return;
        base.Excute();
        BmobManager.Instance.UpdateData(m_strTableName, 
            m_strObjectID, 
            m_obj, 
            (bool bRet, cn.bmob.response.UpdateCallbackData objTable)=>{
                OnExcuteDone();
                // Only the success flag is recorded; the record passed to the callback is not
                // copied into m_RetData.
                m_RetData.m_bRet = bRet;
                m_bDone = true;
        });
    }
}
/// <summary>
/// Adds no members; all behaviour comes from BaseCmdIntance.
/// </summary>
public class UpdateCmdInstance : BaseCmdIntance
{

}

//struct
public enum ItemType
{
    Rod,
    Reel,
    Bait,
}
public enum PaySDKType
{
    None = 0,
    QiHoo = 1,
    cm = 2,
    Telcom = 3,
    union = 4,
    AllMerge = 5,
    Mi = 6,
    AppStore = 7,
    GooglePlay = 8,
    leshi = 9,
    YYH = 10,
    ls = 11,
    HaimaIOS = 12,
    Haima = 13,
    UC = 14,
    PYW = 15,
    Cczs = 16,
    Anzhi = 17,
    OPPO = 18,
    MZ = 19,
    Tencent = 20,
    AliPay = 21,
    Lenovo = 22,
    BaiDu = 23,
    I4 = 24,
    Snowfish = 25,
    Samsung = 26,
    /// <summary>
    /// Values are explicit, so reordering members keeps their numbers. Max at 27 sits one above
    /// Samsung's 26.
    /// </summary>
    Max = 27
}

// These states are used internally
[ExecuteInEditMode]
[AddComponentMenu ("Image Effects/Radial Blur")]
public enum RADIALBLUR_STATE : int
{
    /// <summary>
    /// Idle is first and has no initializer, so it takes 0. The other members are explicit, giving
    /// -1, 0, 1 and 2 with none repeated.
    /// </summary>
    Idle,
    InvalidState = -1,
    SpeedDown = 2,
    SpeedUp = 1,
}

public enum SelfBuildTarget
{
	iPhone = 9,
    Android = 13,
}

public struct AssetBundleLoadResult
{
    public AssetBundle ab;
    /// <summary>
    /// This is the LoadState nested in AssetBundleManager, not the top-level LoadState enum
    /// declared below.
    /// </summary>
    public AssetBundleManager.LoadState state;
}

/// <summary>
/// Member names overlap with VIEWType but the numbers do not: UI_Main is 0 here and 42 in VIEWType,
/// so casting one enum's value to the other gives a different member.
/// </summary>
public enum SCENEType{
	UI_Main					= 0, //主界面............
	UI_WorldMap				= 1, //世界地图
	UI_InGame				= 2, //单人钓鱼
  View_AquariumTop = 3, // 进入鱼缸后界面
  UI_Chest = 4, // 宝箱界面
}

public enum VIEWType
{
	View_MenuMain					= 0, //主界面顶部ICON
	View_MenuInGame                 = 1, //游戏界面顶部ICON
	View_BarTop						= 2, //游戏界面顶部信息面板
	View_BarBottom					= 3, //游戏界面底部按钮页
	View_InGameEquipQuest			= 4, //游戏界面顶部装备任务
	View_InGameEquipInfo			= 5, //游戏界面顶部装备任务引导
	View_InGame_TimeLimitQuestInfo	= 6, //游戏界面顶部限时任务
	View_InGame_TimeLimitQuestInfoFail	= 7, //游戏界面顶部限时任务结果
	View_InGame_MainQuestInfo		= 8, //游戏界面顶部主线任务
	View_InGame_DailyQuest1			= 9, //游戏界面顶部玩乐任务1
	View_InGame_DailyQuest2			= 10, //游戏界面顶部玩乐任务2
	View_InGame_DailyQuest3			= 11, //游戏界面顶部玩乐任务3	
	View_InGame_FeverUse			= 12, //游戏界面底部狂热界面
    View_InGame_FeverFail           = 13, //游戏界面底部狂热失败
    View_InGame_FeverInfo          = 14, //狂热引导
    View_BuyEnergy                  = 15, //钻石购买体力界面
    View_BuyGold                    = 16, //绿玉购买金币界面
    View_BuyCash                    = 17, //充值绿玉界面
    View_BagItemInfo                = 18, //道具信息面板
    View_SceneBossInfo              = 19, //场景BOSS面板
    View_SceneBossInfoFail          = 20, //场景BOSS失败面板
    View_SceneBossInfoLock          = 21, //场景BOSS未解锁面板
    View_SceneContestInfo           = 22, //场景比赛面板

    View_AquaIncreaseSize = 23, // 提高鱼缸限制
    View_BuyAquarium = 24, // 购买鱼缸
    View_SaleAquarium = 25, // 出售鱼缸
    UI_MoveToOtherAqua = 26, // 移动鱼到另外鱼缸
    View_NamesChange = 27, // 改名面板
    UI_InAquarium = 28, // 进⼊入鱼缸后界⾯面
    View_SaleAllFish = 29, // 卖鱼界面
    View_AquariumTop = 30, // 进⼊入鱼缸后界⾯面top
    View_AquaSwitch = 31, // 切换鱼缸
    View_FishInfor = 32, // 鱼详情
    View_FishProgress = 33, // 进阶视图
    UI_BlackPanel = 34, // 黑色层，用于截屏分享等
    UI_PopupAchievement = 35, //成就面板
    UI_BuyCharge = 36, // 钻石购买界面
    UI_BuyGod = 37, //神龟(诸神)购买界面
    UI_BuyJewel = 38, //绿玉购买界面
    UI_BuyEnergy = 39, //购买体力

    //MENU
    MainMenu = 40, //界面菜单
    View_Loading = 41,  //loading
    UI_Main = 42, //主菜单
    UI_WorldMap = 43, //地图
    UI_InGame = 44, //单人
    UI_Bag = 45, //背包
    UI_Aquarium = 46, //鱼缸
    UI_Achievement = 47, // 成就
    UI_FishBook = 48, //图鉴
    UI_Mail = 49, //邮件
    UI_SystemSettings = 50, //设置界面

    UI_ResDownloading = 51,//UI晚加载
}

public enum FileType
{
    /// <summary>
    /// Members after FishPatches count on from 0, so Atlas is 16. Inserting a member in the middle
    /// renumbers every later one.
    /// </summary>
    FishPatches = 0,
    FishTexture,
    Sound,
    FileList,
    FileListMD5,
    IsFileDownFinish,
    APK,
    Lure,
    Reel,
    Rod,
    Sky,
    House,
    Boat,
    Box,
    Aquarium,
    Param,
    Atlas,
}

public struct stFileName
{
    //MD5编码
    public string strFileMD5Content;

    //文件类型
    public FileType emType;

    //是否强制下载并替换(如果为true，那么就算获取到本地已经有此文件，还是重新下载)
    public bool bForceUpdate;

    //是否为文本文件
    public bool bText;

    //是否从本地获取
    public bool bLocal;

    public bool bNewAdd;
}

/// <summary>
/// Filled by the operate objects. m_ListData is null in a default-constructed value until
/// HttpBaseOperate.Excute assigns a list.
/// </summary>
public struct stRetData
{
    public bool m_bRet;
    public string m_strID;
    public string m_strObjID;
    public List<cn.bmob.io.BmobTable> m_ListData;
    public string m_strMsg;
}

public enum FishIDEnum
{
    E1,
    E2,
    E3,
    E4,
    E5,
    E6,
    E7,
    E8,
    E9,
    E10,
    E11,
    E12,
    E13,
    E14,
    E15,
    E16,
    E17,
    E18,
    E19,
    E20,
}

public enum UI_STATE_REEL
{
    Active,
    InActive,
    Ready,
    Casting,
    Fighting,

}
public enum UI_STATE_FISH
{
    Active,
    InActive,
    Green,
    Orange,
    Red,
    Gray,
    Purple,
}

public enum UI_STATE_TENSION
{
    Active,
    InActive,
    Normal,
    Lock,
    WarningLow,
    WarningHigh,
    PowerFull,
    PowerFull_Miss,
    PowerFull_Break,
    PowerFull_Success,
}

public enum UI_StATE_FIGHTING
{
    CanSkill_Power,
    CanSkill_LeftDrag,
    CanSkill_RightDrag,
    PowerOK,
    LeftOk,
    RightOK,
    Lose,
}

public enum UI_STATE_COMBO
{
    Active,
    InActive,
}

public enum BottomBarType
{
	Main,
	WorldMap,
}

public enum TopBarType
{
	WorldMap,	//世界地图的顶部条
	InGame,		//钓鱼砂换中的顶部条
}

public enum BagViewType
{ 
	Nil,
	Bag,
	Shop,
}

public enum BagViewItemType 
{ 
	All = 0,	
	Rod,
	Reel,
	Lure,
	Line,
	Etc,
    Chest,
    Stage,
    Aquarium,
}

public enum TopBarShowType
{
	Normal,
	Running,
}

//savedata
public enum eSelType
{
	GatherCoin = 0,	//收集类型
	FisingType,		//进入游戏选择地图
	Equip,			//进入游戏选择装备
	Aqua,			//进入鱼缸后选择某一条鱼
	FisingOper,		//进入游戏之后的操作记录，存储值: -1:中途退出 0: 探索 1：任务
	/// <summary>
	/// Takes the next value, 5, which equals the number of members before it.
	/// </summary>
	Max					
}

public enum LoadState
{
    /// <summary>
    /// Numbered in order from 0, ending with OnDone at 11.
    /// </summary>
    Begin = 0,
	ExtractPacketFile,
    OnLoadData,
    OnLoadFont,
    OnLoadScene,
    OnLoadSound,
    OnLoadNPC,
    OnWaitLoadDaily,
    OnLoadDailyChest,
    OnLoadMain,
    OnCheckTime,
    OnDone,
}

#region DailyTiming
public enum EBuyPropType
{
	zero=0,
	one=1,
	/// <summary>
	/// Power and Prop follow Gold and become 3 and 4.
	/// </summary>
	Gold = 2,							// 购买绿玉
	Power,								// 购买体力
	Prop,								// 购买道具
}
public enum EBuyLifType
{
	Video,								//购买看视屏
	Cash,								// 购买钻石
	Cancel,								// 取消购买
}
#endregion

#region 钓场
public enum EMapLevelType
{
	Enter,							//进入钓场
	Succ,							//成功
	Fail,								//失败
	Cancel,							// 中途放弃
}
#endregion

#region 新手引导
public enum EGuideType
{
	Enter,  //进入钓鱼界面
	Suc,	//成功钓上那条鱼 
	Fail,	//失败
}
public enum EGuideStageType
{
    None,
    Fishing,
    Shop,
    PushSkill,
    AngrySkill,
}

#endregion


#region 鱼缸相关
public enum EAquaType
{
	zero = 0,
  Buy, // 购买
  Extend, // 拓展
}
#endregion

#region 宝箱相关

public enum EBoxType
{
	zero = 0,
	Copper = 1,//铜
	Silver = 2,// 银
	King = 3,//金
}

#endregion

#region RED POINT
/// <summary>
/// 每日签到 
/// 鱼缸
/// 成就
/// 宝藏
/// 图鉴
/// </summary>
public enum NumMarkType
{
	DailySign,
	Aquarium,
	Achievement,
	TreasureChest,
	FishBook
}
#endregion
