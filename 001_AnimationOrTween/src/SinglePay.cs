/*
 * Gives the game a single payment interface. Init maps a channel name to PaySDKType, attaches a
 * PayBaseSDK component to the PreStart object and configures it; most other methods forward to
 * that component. With bTest set, no component is created and purchases succeed at once. Most ad
 * methods act only when the build's SDK type is GooglePlay, and several also need the tutorial
 * finished and the ads flag. Exit either hands quitting to the SDK's own exit flow or shows the
 * game's confirm box.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 支付功能，添加渠道注意：
/// 0.在PayType类型中添加
/// 1.添加Param类继承PayBaseParam类
/// 2.添加类对应的init, 支付， 退出参数
/// 3.InitSDKType中添加类
/// 4.plugins里面manifests，替换文件
/// 5.UnityLike文件夹，添加smail类
/// 6.Assets/plugins/Android/assets添加动态库文件
/// 7.更改游戏物品，进行支付
/// </summary>
public class SinglePay
{
    //test
    private bool bTest = false;

    /// <summary>
    /// Null until Init runs with a recognised type and bTest false. The Pay, Exit and other
    /// forwarders check it; the ad helpers and GetIntVal use it directly and so need Init first.
    /// </summary>
    private PayBaseSDK m_PayBaseSDK = null;
    private PaySDKType m_ePaySDKType;

    // 原生广告类型
    public enum NativeAdsType
    {
        Exit,
        MainMenu,
        Loading,
    }
    
    private bool once = false;
    private bool m_bQiHooSDK = true;

    /// <summary>
    /// 是否是一分钱支付模式
    /// </summary>
    public bool IsOneCent()
    {
        return false;
    }

    /// <summary>
    /// 枚举值
    /// </summary>
    private PaySDKType GetTypeFromFile(string strContent)
    {
        // Compares the name case-insensitively with the names of enum values 0 to 26; for example
        // "googleplay" matches GooglePlay if that value lies in this range. An unmatched name
        // returns Max, not None.
        int n = 27;
        for (int i = 0; i < n; i++)
        {
            PaySDKType setType = (PaySDKType)Enum.ToObject(typeof(PaySDKType), i);
            if (strContent.ToLower() == setType.ToString().ToLower())
            {
                return setType;
            }
        }

        // 非法
        return PaySDKType.Max;
    }

    public void Init(string strSDKType, string strPacketName)
    {
        // Only None stops here; a Max result from an unknown name still creates the component.
        m_ePaySDKType = GetTypeFromFile(strSDKType);
        if (m_ePaySDKType == PaySDKType.None)
        {
            return;
        }
        if (!bTest)
        {
            // Unity runs the component's Awake during AddComponent, so the activity handle exists
            // before InitSDKType, whose AllMerge branch needs it.
            m_PayBaseSDK = PreStart.Instance.gameObject.AddComponent<PayBaseSDK>();
            // 接口初始化SDK
            m_PayBaseSDK.InitSDKType(m_ePaySDKType);
            // 初始化包名
            m_PayBaseSDK.InitProtectParam(strPacketName);
        }
    }

    public void Login()
    {
        // Does nothing for a None channel; otherwise it needs the component that Init created.
        if (m_ePaySDKType == PaySDKType.None)
        {
            return;
        }
        if (!bTest)
        {
            // 登陆
            m_PayBaseSDK.Login();
        }
    }

    /// <summary>
    /// 字符串类型名称 
    /// </summary>
    public string GetPayType()
    {
        return m_ePaySDKType.ToString();
    }

    /// <summary>
    /// 是否合法
    /// </summary>
    public bool IsNone()
    {
        if (m_ePaySDKType == PaySDKType.None)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否可以支付
    /// </summary>
    public bool CanProcessPayments()
    {
        // Reports true when no component exists, so a purchase attempt can still be made.
        if (m_PayBaseSDK != null)
        {
            bool bRet = m_PayBaseSDK.CanProcessPayments();
            return bRet;
        }
        return true;
    }

    /// <summary>
    /// 是否可以支付
    /// </summary>
    public bool IsProcessPayments()
    {
        if (m_PayBaseSDK != null)
        {
            bool bRet = m_PayBaseSDK.CanProcessPayments();
            return bRet;
        }
        return true;
    }

    /// <summary>
    /// 支付
    /// </summary>
    public void Pay(PayType eType, Action<PayRetType, string> CallBack = null)
    {
        // In test mode the callback gets success at once; without a component it gets a cancel.
        // Otherwise the caller's callback is wrapped, so PayBaseSDK always stores a non-null
        // delegate that forwards every result, including payagain retries.
        if (!bTest)
        {
            if (m_PayBaseSDK != null)
            {
                m_PayBaseSDK.Pay(eType, (PayRetType eRetType, string strRet) =>
                {
                    CallBack(eRetType, strRet);
                });
            }
            else
            {
                CallBack(PayRetType.PayRetCancel, string.Empty);
            }
        }
        else
        {
            CallBack(PayRetType.PayRetSuc, string.Empty);
        }
    }

    /// <summary>
    /// 调用其他函数
    /// </summary>
    public void CallOtherFunc(string strFunc, object[] objArr = null, Action<string> CallBack = null)
    {
        if (!bTest)
        {
            if (m_PayBaseSDK != null)
            {
                m_PayBaseSDK.CallOtherFunc(strFunc, objArr, CallBack);
            }
        }
    }

    /// <summary>
    /// 获取商品ID
    /// </summary>
    public string GetOrderID(PayType eType)
    {
        // Empty in test mode or before Init has created the component.
        if (!bTest)
        {
            if (m_PayBaseSDK != null)
            {
                return m_PayBaseSDK.GetOrderID(eType);
            }
        }

        return string.Empty;
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void Exit()
    {
        if (!bTest)
        {
            // When the channel has its own exit, its dialog decides and the quit waits for its
            // result; otherwise, or with no component, the game's own confirm box appears.
            BuyGiftExit(() =>
            {
                if (m_PayBaseSDK != null)
                {
                    if (m_PayBaseSDK.IsSDKExit())         // 游戏有退出函数
                    {
                        // The exit callback is assigned after the native Exit call. It quits only
                        // on RetSuc, so a cancelled SDK dialog leaves the game running.
                        m_PayBaseSDK.Exit();

                        // 结合SDK回调退出游戏
                        m_PayBaseSDK.m_ExitBack = (ExitRetType eType) => {
                            // 退出游戏确认
                            if (eType == ExitRetType.RetSuc)
                            {
                                //结束游戏

                                ExitApplication();
                            }
                        };
                    }
                    else
                    {
                        // 退出框
                        ExitMessageBox();
                    }
                }
                else
                {
                    // 退出框
                    ExitMessageBox();
                }
            });
        }
    }

    void BuyGiftExit(Action CallBack)
    {
        // 调用退出不再弹框
        string strSDKType = BuildManager.GetChannel();
        // Runs the exit continuation immediately.
        CallBack();
    }

    /// <summary>
    /// 事件打点
    /// </summary>
    public void TrackEvent(string strEvent, Dictionary<string, string> Dic)
    {
        // Only the GooglePlay channel receives events. The dictionary is flattened in enumeration
        // order into comma-joined pairs separated by semicolons; for example {a:1, b:2} becomes
        // "a,1;b,2", and an empty dictionary sends an empty string.
        if (!bTest)
        {
            string strSDKType = BuildManager.GetChannel();
            if (strSDKType != PaySDKType.GooglePlay.ToString())
            {
                return;
            }


            if (m_PayBaseSDK != null)
            {
                string strParam = string.Empty;
                foreach (KeyValuePair<string, string> kv in Dic)
                {
                    string strSub = kv.Key + "," + kv.Value;
                    if(string.IsNullOrEmpty(strParam))
                    {
                        strParam = strSub;
                    }
                    else
                    {
                        strParam = strParam + ";" + strSub;
                    }
                }

                m_PayBaseSDK.CallOtherFunc("TrackEvent", new object[] { strEvent , strParam });
            }
        }
    }

    /// <summary>
    /// 是否有广告
    /// </summary>
    public bool HasBannerAds
    {
        get
        { 
            return m_PayBaseSDK.CallOtherCheckFunc("hasBanner");
        }
    }

    /// <summary>
    /// 显示横幅广告，必须新手教程结束后才有
    /// </summary>
    public void ShowBannerAds()
    {
        // Nothing is shown before the tutorial ends, even on GooglePlay.
        if (!UserInfo.LessonEnd)
        {
            return;
        }

        // google商店渠道才显示
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType() && AdsParams.HasToShowAds)
        {
            m_PayBaseSDK.CallOtherFunc("showBanner");
        }
    }

    /// <summary>
    /// 隐藏原生广告
    /// </summary>
    public void HideNativeAds(NativeAdsType eType = NativeAdsType.MainMenu)
    {
        // google商店渠道才显示
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType())
        {
            m_PayBaseSDK.CallOtherFunc("hideNative", new object[] { eType.ToString() });
        }
    }

    /// <summary>
    /// 隐藏banner广告
    /// </summary>
    public void HideBannerAds()
    {
        // google商店渠道才显示
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType())
        {
            m_PayBaseSDK.CallOtherFunc("hideBanner");
        }
    }

    /// <summary>
    /// 显示原生广告
    /// </summary>
    public void ShowNativeAds(NativeAdsType eType)
    {
        // google商店渠道才显示
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType())
        {
            if (!AdsParams.HasToShowAds)
                return;

            // The ad spans the full screen width, with height equal to 0.78125 of that width; for
            // example, 1080 wide gives 843 high. x is therefore 0, and y centres the ad vertically
            // and then adds 244 pixels.
            float fRadio = 0.78125f;
            int nWithd = Screen.width;
            int nHeigt = (int)(nWithd * fRadio);
            ShowNativeAds(new object[] { nWithd, nHeigt, (Screen.width - nWithd) / 2, (Screen.height - nHeigt)/2 + (int)(244), eType.ToString() });
        }
    }

    /// <summary>
    /// 显示原生广告
    /// </summary>
    public void ShowNativeAds(object[] o)
    {
        // The array goes unchanged to the native showNative call as width, height, x, y and ad
        // type name, in the order the callers build it.
        if (!UserInfo.LessonEnd)
        {
            return;
        }

        // google商店渠道才显示
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType())
        {
            if (!AdsParams.HasToShowAds)
                return;

            m_PayBaseSDK.CallOtherFunc("showNative", o);
        }
    }

    /// <summary>
    /// 显示也来自己的广告列表
    /// </summary>
    public void ShowMore()
    {
        // google商店渠道才显示
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType())
        {
            m_PayBaseSDK.CallOtherFunc("showMore");
        }
    }

    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public void ShowInterstitial()
    {
        if (!UserInfo.LessonEnd)
        {
            return;
        }

        // google商店渠道才显示
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType() && AdsParams.HasToShowAds)
        {
            m_PayBaseSDK.CallOtherFunc("showInterstitial", new object[] { string.Empty });
        }
    }

    /// <summary>
    /// 禁用主菜单插屏广告
    /// </summary>
    public void DisableHomeShowInterstival()
    {
        // google商店渠道才显示
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType())
        {
            m_PayBaseSDK.CallOtherFunc("disableHomeShowInterstival");
        }
    }


    /// <summary>
    /// 获取整形
    /// </summary>
    public int GetIntVal(string strFunc, object[] objArr = null)
    {
        // Uses the component without a null check, so it needs Init to have created it.
        return m_PayBaseSDK.GetIntVal(strFunc, objArr);
    }

    /// <summary>
    /// 是否有原生广告
    /// </summary>
    public bool HasNativeAds(NativeAdsType eType)
    {
        // google商店渠道才显示
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType())
        {
            string strParam = eType.ToString();
            // The ad type's enum name is passed as the native argument, so native ad slots must be
            // named after NativeAdsType members.
            return m_PayBaseSDK.CallOtherCheckFunc("hasNative", new object[] { strParam });
        }

        return false;
    }

    /// <summary>
    /// 是否有视频广告
    /// </summary>
    public bool HasVideoAds
    {
        get
        {
            // google商店渠道才显示
            if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType())
            {
                return m_PayBaseSDK.CallOtherCheckFunc("hasVideo");
            }

            return false;
        }
    }

    /// <summary>
    /// 播放视频广告
    /// </summary>
    public void ShowVideoAds()
    {
        if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType())
        {
            m_PayBaseSDK.CallOtherFunc("showVideo");
        }
    }

    /// <summary>
    /// 退出确认框
    /// </summary>
    private void ExitMessageBox()
    {
        // Both the hide handler and the answer handler remove the exit native ad if one is
        // showing, so closing the box either way clears it.
        ViewTiny_Common commomviewbase = ViewTiny_Common.InstantiateIt();
        commomviewbase.ActHide = (ViewTiny_Common obj) =>
        {
            if (AdsParams.HasToShowAds && HasNativeAds(NativeAdsType.Exit))
            {
                HideNativeAds(NativeAdsType.Exit);
            }
        };

        commomviewbase.ActJudge1 = (ViewTiny_Common p, bool bYes) =>
        {
            if (AdsParams.HasToShowAds && HasNativeAds(NativeAdsType.Exit))
            {
                HideNativeAds(NativeAdsType.Exit);
            }

            p.Hide();
            if (bYes == true)
            {
                // Progress is saved before the GooglePlay SDK exit and the application quit.
                UserInfo.SaveNow();
                
                // GooglePlay
                if (PaySDKType.GooglePlay.ToString() == BuildManager.GetSDKType() && m_PayBaseSDK != null)
                {
                    m_PayBaseSDK.Exit();
                }
                
                ExitApplication();
            }
        };
        commomviewbase.ContentText("_GameExit");
        commomviewbase.Btn1Text("_BtnEnd");
        commomviewbase.Show();

        // 显示广告
        if (AdsParams.HasToShowAds && HasNativeAds(NativeAdsType.Exit))
        {
            // 退出框
            Vector2 txtSize = commomviewbase.GetBkSize();
            // Moves the box by minus half its background height and a further 100, making room for
            // the ad below it.
            commomviewbase.MoveUIPos(-txtSize.y / 2 - 100);

            // 原生广告
            float fRadio = 0.78125f;
            // The ad is 254/414 of the screen width, with height 0.78125 of that width; for
            // example, 1080 wide gives 662 by 517, centred horizontally with its y at mid-screen.
            int nWithd = (int)(254.0f / 414 * Screen.width);
            int nHeigt = (int)(nWithd * fRadio);
            float fY = (0.0f  * PreStart.fScrrenHeight);
            int nY = (int)(Screen.height / 2 + fY);
            ShowNativeAds(new object[] { nWithd, nHeigt, (Screen.width - nWithd) / 2, nY, NativeAdsType.Exit.ToString() });
        }
    }

    void ExitApplication()
    {
        Application.Quit();
    }

    public void OpenAPK(string strRet)
    {
        if (!bTest)
        {
            if (m_PayBaseSDK != null)
            {
                m_PayBaseSDK.DownloadUpdateAPK(strRet);
            }
        }
    }

    /// <summary>
    /// 更多游戏
    /// </summary>
    public void MoreGame()
    {
        if (!bTest)
        {
            if (m_PayBaseSDK != null)
            {
                m_PayBaseSDK.MoreGame();
            }
        }
    }
}
