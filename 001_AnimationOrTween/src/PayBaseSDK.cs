/*
 * Connects the game to an Android payment channel through the current Unity activity. Awake
 * fetches the activity object, and InitSDKType picks a channel-specific PayBaseParam that supplies
 * the init and pay arguments. Pay, Exit, MoreGame and the generic CallOther helpers then call Java
 * methods on the activity by name. Results arrive as strings in the On...Ret methods, which turn
 * them into PayRetType or ExitRetType and invoke the callback stored by the last Pay or
 * CallOtherFunc. InitSDKType must run before Init, Pay, GetOrderID, IsSDKExit or IsPayURLCallBack,
 * because they read the param object without a null check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using cn.bmob.api;
using UnityEngine;

/// <summary>
/// 支付SDK统一支付接口
/// </summary>
public class PayBaseSDK : MonoBehaviour
{
    /// <summary>
    /// Guards Init so the native InitPay call happens at most once per component, even if Init is
    /// reached again.
    /// </summary>
    private bool m_bInit = false;
    protected AndroidJavaClass m_jc;
    /// <summary>
    /// Handle to UnityPlayer.currentActivity through which every native call is made; Pay, Exit,
    /// MoreGame, DownloadUpdateAPK and the CallOther and GetIntVal helpers return early when it is
    /// null.
    /// </summary>
    protected AndroidJavaObject m_jo;
    
    /// <summary>
    /// Replaced only when Pay receives a non-null callback, so a Pay without one reports to the
    /// previously stored delegate; while it is null, OnPayRet ignores every result.
    /// </summary>
    protected Action<PayRetType, string> m_PayBack;                         // 支付回调
    /// <summary>
    /// Same rule as m_PayBack: a CallOtherFunc without a callback leaves the earlier one in place
    /// for OnOtherFuncRet.
    /// </summary>
    protected Action<string> m_CallOtherCallBack;                           // 其他函数回调
    public Action m_InitBack;                                               // 初始化SDK回调
    public Action<ExitRetType> m_ExitBack;								    // 退出SDK回调
    
    /// <summary>
    /// Channel-specific argument provider chosen by InitSDKType; it stays null until a branch there
    /// matches.
    /// </summary>
    private PayBaseParam m_objParam = null;
    private PaySDKType m_ePhoneType = PaySDKType.None;						//当前SDK类型
    /// <summary>
    /// Kept so OnPayRet can resend the same purchase on a payagain reply, and so the URL poll can
    /// name the item in its path.
    /// </summary>
    private PayType m_eOldPayType;                                          // 上次支付类型
    private bool m_bCanceled = false;
    private bool m_bLogin = false;
    private bool m_bLoginOff = false;
    private int m_nParam1 = 0;
    private string m_strParam2;
    private string m_strParam3;

    /// <summary>
    /// Cleared after every success or failure; OnQueryPayRet contacts the server only while this
    /// holds an ID.
    /// </summary>
    private string m_strCurBuyID = string.Empty;                            //当前我爱游戏渠道需要的订单ID

    public PaySDKType EPhoneType
    {
        get
        {
            return m_ePhoneType;
        }
    }

    /// <summary>
    /// AndroidJavaClass lookups only work on an Android player; the null check skips the lookup
    /// when a handle already exists.
    /// </summary>
    public virtual void Awake()
    {
        if (m_jc == null)
        {
            m_jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            m_jo = m_jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    /// <summary>
    /// The cm channel always gets the argument-less InitPay, even when its param supplies
    /// arguments; every other channel passes its init array when it has one. For cm, the SDK's
    /// music switch then overrides the saved sound option.
    /// </summary>
    void Init()
    {
        if (m_bInit) return;
        m_bInit = true;

        object[] objArr = m_objParam.GetInitParam();

        // 调用sdk的初始化
        if (objArr != null)
        {
            if (m_ePhoneType == PaySDKType.cm)
            {
                m_jo.Call("InitPay");
            }
            else
            {
                m_jo.Call("InitPay", objArr);
            }
        }
        else
        {
            m_jo.Call("InitPay");
        }

        // 获取当前的音效开关(SDK的存储优先级高于原本存储)
        if (m_ePhoneType == PaySDKType.cm)
        {
            // Defaults to off when there is no activity handle, so the sound option ends up
            // disabled in that case.
            bool bOpen = false;
            if (m_jo != null)
            {
                bOpen = m_jo.Call<bool>("GetMusicSwitch");
            }

            OptionInfo.bEnableSoundSwitch = bOpen;
        }

        if (m_objParam.IsLoginURLCallBack())
        {
            
        }
    }

    /// <summary>
    /// 请求登陆
    /// </summary>
    public void Login()
    {
        if (m_ePhoneType == PaySDKType.HaimaIOS)
        {
            
        }
    }

    /// <summary>
    /// 接口初始化SDK类型
    /// </summary>
    public void InitSDKType(PaySDKType ePaySDKType)
    {
        // Each branch creates the matching param object, records the type and lets the param
        // initialise itself. A type with no branch, including None, leaves the previous param and
        // type unchanged.
        if (ePaySDKType == PaySDKType.cm)
        {
            m_objParam = new CMParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.Telcom)
        {
            m_objParam = new TelComParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.union)
        {
            m_objParam = new UnionParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if(ePaySDKType == PaySDKType.AllMerge)
        {
            // Asks the native side for a model string and recurses with the concrete type it
            // selects. A reply matching none of the three compared strings sets nothing, so
            // AllMerge itself is never stored as the current type.
            string res = "123";
            res = m_jo.Call<string>("GetPhoneModel");
            if (res == "123")
            {
                InitSDKType(PaySDKType.cm);
            }
            else if (res == "456")
            {
                InitSDKType(PaySDKType.union);
            }
            else if (res == "789")
            {
                InitSDKType(PaySDKType.Telcom);
            }
        }
        else if (ePaySDKType == PaySDKType.Mi)
        {
            m_objParam = new MiParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.GooglePlay)
        {
            m_objParam = new GooglePlayParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.leshi)
        {
            m_objParam = new LeshiGameParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.ls)
        {
            m_objParam = new LeshiTVParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.YYH)
        {
            m_objParam = new YYHParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.Haima)
        {
            m_objParam = new HaimaParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.UC)
        {
            m_objParam = new UCParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.PYW)
        {
            m_objParam = new PYWParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.Cczs)
        {
            m_objParam = new CczsParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.Anzhi)
        {
            m_objParam = new AnZhiParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.OPPO)
        {
            m_objParam = new OPPOParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.MZ)
        {
            m_objParam = new MZParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.AliPay)
        {
            m_objParam = new AliPayParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.Tencent)
        {
            m_objParam = new TencentParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.Lenovo)
        {
            m_objParam = new LenovoParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.BaiDu)
        {
            m_objParam = new BaiDuParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.Snowfish)
        {
            m_objParam = new SnowfishParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
        else if (ePaySDKType == PaySDKType.Samsung)
        {
            m_objParam = new SamsungParam();
            m_ePhoneType = ePaySDKType;
            m_objParam.Init(ePaySDKType);
        }
    }

    /// <summary>
    /// 初始化包名作保护
    /// </summary>
    public void InitProtectParam(string strPacketName)
    {
    }

    /// <summary>
    /// 实际支付ID
    /// </summary>
    public string GetOrderID(PayType eType)
    {
        // Delegates to the channel param, so it throws if InitSDKType has not set one.
        return m_objParam.GetOrderID(eType);
    }

    /// <summary>
    /// 是否可以请求支付
    /// </summary>
    public bool CanProcessPayments()
    {
        return true;
    }

    /// <summary>
    /// 是否正在支付中...
    /// </summary>
    public bool IsProcessPayments()
    {
        return false;
    }

    /// <summary>
    /// 登陆成功
    /// </summary>
    public void OnLoginSuccess()
    {
        // Both branches end with m_bLogin true and m_bLoginOff false; the first branch handles a
        // login that follows OnLogOff.
        if (m_bLoginOff)
        {
            m_bLoginOff = false;
            m_bLogin = true;
        }
        else
        {
            m_bLoginOff = false;
            if (!m_bLogin)
            {
                m_bLogin = true;
            }
        }
    }

    /// <summary>
    /// 注销成功
    /// </summary>
    public void OnLogOff()
    {
        // Setting m_bLoginOff routes the next OnLoginSuccess through its relogin branch.
        m_bLogin = false;
        m_bLoginOff = true;
    }

    /// <summary>
    /// 请求支付 如果CallBack为空，必须在对应SDK的Ret中调用OnPayRet
    /// </summary>
    public void Pay(PayType eType, Action<PayRetType, string> CallBack = null)
    {
        // Stored before any early return, so a later payagain retry or the URL poll refers to this
        // item.
        m_eOldPayType = eType;

        // With this flag set, the purchase is reported as successful at once and the SDK is never
        // contacted.
        if (AdsParams.ShuaZuan)
        {
            // 刷钻功能
            CallBack(PayRetType.PayRetSuc, string.Empty);
            return;
        }

        // Without the activity handle nothing is sent, no callback is stored and no result is ever
        // reported.
        if (m_jo == null) return;

        // The array layout is channel-specific; QiHooParam, for example, sends only the goods ID
        // string.
        object[] objArr = m_objParam.GetPayParam(eType);
        m_jo.Call("Pay", objArr);

        // A null callback keeps the earlier delegate, which then receives this purchase's result
        // through OnPayRet.
        if (CallBack != null)
        {
            m_PayBack = CallBack;
        }

        // URL-callback channels also poll the server path "Pay_" plus the PayType name, and
        // IWaitPayServer reports that reply through m_PayBack as well.
        if (IsPayURLCallBack())
            StartCoroutine(IWaitPayServer(AssetBundleConfig.StrBOMBURL + "Pay_" + m_eOldPayType.ToString()));
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void Exit()
    {
        if (m_jo == null) return;
        m_jo.Call("Exit");
    }

    /// <summary>
    /// 更多游戏
    /// </summary>
    public void MoreGame()
    {
        if (m_jo == null) return;
        m_jo.Call("MoreGame");
    }

    /// <summary>
    /// 其他操作函数
    /// </summary>
    public void CallOtherFunc(string strFunc, object[] objArr = null, Action<string> CallBack = null)
    {
        // The Java method is invoked synchronously and its result is not read here; any reply
        // comes later through OnOtherFuncRet, which uses the callback stored below.
        if (m_jo == null)
        {
            return;
        }
        
        if (objArr != null)
        {
            m_jo.Call(strFunc, objArr);
        }
        else
        {
            m_jo.Call(strFunc);
        }

        if (CallBack != null)
        {
            m_CallOtherCallBack = CallBack;
        }
    }

    /// <summary>
    /// 检查其他函数
    /// </summary>
    public bool CallOtherCheckFunc(string strFunc, object[] objArr = null)
    {
        // Returns false without an activity handle, so callers such as the ad checks read a
        // missing handle as "not available".
        bool bRet = false;
        if (m_jo == null)
        {
            return false;
        }

        if (objArr != null)
        {
            bRet = m_jo.Call<bool>(strFunc, objArr);
        }
        else
        {
            bRet = m_jo.Call<bool>(strFunc);
        }
        return bRet;
    }

    /// <summary>
    /// 获取整形
    /// </summary>
    public int GetIntVal(string strFunc, object[] objArr = null)
    {
        // Returns 0 when there is no activity handle, the same value as when the native method
        // reports zero.
        int nRet = 0;
        if (m_jo == null)
        {
            return nRet;
        }
        
        if (objArr != null)
        {
            nRet = m_jo.Call<int>(strFunc, objArr);
        }
        else
        {
            nRet = m_jo.Call<int>(strFunc);
        }
        return nRet;
    }

    /// <summary>
    /// 下载更新包
    /// </summary>
    public void DownloadUpdateAPK(string strRet)
    {
        if (m_jo == null) return;
        m_jo.Call("DownloadUpdateAPK", strRet);
    }

    /// <summary>
    /// 支付回调
    /// </summary>
    public void OnPayRet(string strRet)
    {
        // Nothing happens until some Pay call has stored a callback. Text codes are compared
        // case-insensitively; the digit codes 1, 2 and 3 mean success, fail and cancel. A failure
        // is any string containing "fail", and every unrecognised string counts as a cancel.
        if (null != m_PayBack)
        {
            // 开关操作再支付
            if (strRet.ToLower() == "payagain")
            {
                Pay(m_eOldPayType);
                return;
            }
            PayRetType eRetType = PayRetType.PayRetCancel;
            if (strRet.ToLower() == "success" || strRet == "1")
            {
                eRetType = PayRetType.PayRetSuc;

                m_strCurBuyID = string.Empty;     //清空
            }
            else if (strRet.ToLower().Contains("fail") || strRet == "2")
            {
                eRetType = PayRetType.PayRetFail;

                m_strCurBuyID = string.Empty;     //清空

                // GooglePlay failure strings lose their first five characters before the callback.
                // For example, "Fail_4" becomes "4", while a string shorter than five characters,
                // such as "fail", is logged and passed on unchanged.
                if (m_ePhoneType == PaySDKType.GooglePlay)
                {
                    if (strRet.Length < 5)
                    {
                        Debug.LogError("PayFail Err: " + strRet);
                    }
                    else
                    {
                        strRet = strRet.Substring(5, strRet.Length - 5);      //去除 Fail_
                    }
                }
            }
            else if (strRet.ToLower() == "cancel" || strRet == "3")
            {
                eRetType = PayRetType.PayRetCancel;

                // 因为服务器很卡，结果先到客户端，所以这里再向服务器查询结果（我爱游戏渠道）
                if(m_ePhoneType == PaySDKType.I4)
                {
                    // For I4, a cancel is checked with the server first. OnQueryPayRet calls
                    // m_PayBack itself, so returning here prevents a second report.
                    OnQueryPayRet(strRet);
                    return;
                }
            }
            
            m_PayBack(eRetType, strRet);
        }
    }

    /// <summary>
    /// 查询结果（我爱游戏渠道）
    /// </summary>
    private void OnQueryPayRet(string strRet)
    {
        // With no pending order ID, the cancel is reported directly. Otherwise the server's reply
        // decides between success and cancel, and the callback still receives the original SDK
        // string, not the server text.
        if (m_strCurBuyID != string.Empty)
        {
            string strURL = "http://cloud.bmob.cn/" + IOSPackageMessage.GetWebCloudStr() + "/QueryPay_I4?strOrderID=" + m_strCurBuyID;
            HTTPOperation.Instance.GetMsg(strURL, (string strRet1) =>
            {
                if (strRet1.ToLower() == "success")
                {
                    m_PayBack(PayRetType.PayRetSuc, strRet);
                }
                else
                {
                    m_PayBack(PayRetType.PayRetCancel, strRet);
                }
            });
            // Cleared as soon as the request is sent, before the reply arrives, so a later cancel
            // is reported directly unless a new ID has been set.
            m_strCurBuyID = string.Empty;     //清空

        }
        else
        {
            m_PayBack(PayRetType.PayRetCancel, strRet);
        }
    }

    /// <summary>
    /// 其他函数回调
    /// </summary>
    public void OnOtherFuncRet(string strRet)
    {
        // Only the exact, case-sensitive "loginSuc" sets the flag; any other reply to any generic
        // call clears it.
        if (strRet == "loginSuc")
        {
            OptionInfo.isLogin = true;
        }
        else
        {
            OptionInfo.isLogin = false;
        }

        if (m_CallOtherCallBack != null)
        {
            m_CallOtherCallBack(strRet);
        }
    }

    /// <summary>
    /// SDK支付失败回调
    /// </summary>
    public void OnFailRet(string strRet)
    {
        // Passes the raw text to MsgManager and leaves m_PayBack untouched.
        Singleton<MsgManager>.Instance.PostFailRet(strRet);
    }

    /// <summary>
    /// SDK退出回调
    /// </summary>
    public void OnExitRet(string strRet)
    {
        // 1.退出游戏
        ExitRetType eRetType = ExitRetType.RetCancel;
        // Only the exact, case-sensitive "Confirm" means quit; every other string reports
        // RetCancel.
        if (strRet == "Confirm") //退出游戏
        {
            eRetType = ExitRetType.RetSuc;
        }
        
        // 回调
        if (m_ExitBack != null)
        {
            m_ExitBack(eRetType);
        }
    }

    /// <summary>
    /// 破解检测回调
    /// </summary>
    public void OnProtectRet(string strRet)
    {
        // The first character selects the action. For an update, the rest is split on spaces and
        // must give at least three parts, of which only the first two are passed on; for example
        // "0a b c" leads to SetInfor("a", "b").
        string strType = strRet.Substring(0, 1);
        if (strType == "0")     // 需要更新
        {
            strRet = strRet.Substring(1, strRet.Length - 1);
            string[] strRetArr = strRet.Split(' ');
            if (strRetArr.Length < 3) return;

            Singleton<UpdateVerManager>.Instance.SetInfor(strRetArr[0], strRetArr[1]);
        }
        else if (strType == "1")    // 破解
        {
            Singleton<UpdateVerManager>.Instance.OnGameCracked();
        }
    }

    /// <summary>
    /// SDK回调（有些渠道没有退出回调，不显示自己的退出界面就直接退出游戏）
    /// </summary>
    public void OnInitRet(string strRet)
    {
        // Compared case-insensitively; any other init result is ignored.
        if (strRet.ToLower() == "exitapp")
        {
            Application.Quit();
        }
    }

    /// <summary>
    /// 是否有退出
    /// </summary>
    public bool IsSDKExit()
    {
        return m_objParam.IsSDKExit();
    }

    /// <summary>
    /// 支付URL回调
    /// </summary>
    public bool IsPayURLCallBack()
    {
        // Reads the channel param, so it throws before InitSDKType; Pay calls it only after
        // sending the native request.
        return m_objParam.IsPayURLCallBack();
    }
    
    IEnumerator IWaitLoginServer(string strURL)
    {
        WWW www = new WWW(strURL);
        yield return www; 
        
        PayRetType eType = PayRetType.PayRetCancel;
        string strRet = string.Empty;

        if (www.error != null)
        {
            eType = PayRetType.PayRetFail;
            yield return null;
        }
        else if(strRet.ToLower() == "success")
            eType = PayRetType.PayRetSuc;
        m_PayBack(eType, strRet);
      
    }

    /// <summary>
    /// A network error reports PayRetFail with an empty string. Otherwise the body is logged and
    /// passed on, and only a case-insensitive "success" counts as PayRetSuc; any other body counts
    /// as PayRetCancel.
    /// </summary>
    IEnumerator IWaitPayServer(string strURL)
    {
        WWW www = new WWW(strURL);
        yield return www;

        PayRetType eType = PayRetType.PayRetCancel;
        string strRet = string.Empty;

        if (www.error != null)
        {
            eType = PayRetType.PayRetFail;
            // Waits one more frame, after which execution falls through to the shared callback
            // below.
            yield return null;
        }
        else
        {
            strRet = www.text;
            Debug.Log(strRet);
            if (strRet.ToLower() == "success")
                eType = PayRetType.PayRetSuc;
        }
        m_PayBack(eType, strRet);
    }
}
