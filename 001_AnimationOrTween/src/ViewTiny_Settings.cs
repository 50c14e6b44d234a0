/*
 * Drives the settings popup: background-music and effect toggles with volume sliders, a vibration
 * toggle, language buttons and an invitation-code box. Awake wires the widgets to handlers and
 * ends by calling Show, which copies OptionInfo into the widgets and plays the open tween two
 * frames later. Toggle and slider handlers write changes into OptionInfo and, while a game is
 * running, push them to InGameProc's sound object; _Close saves OptionInfo and then runs ActHide.
 * An entered code is looked up on the Bmob table ReqTABLENAME, matched against
 * BaseGameData.ListReqCode and UserInfo, recorded on the server, and only then turned into a gift.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using cn.bmob.io;
using cn.bmob.api;

public class ViewTiny_Settings : IView_Tiny
{
    #region _public 관련
    // Single Ton
    public static ViewTiny_Settings Instance
    {
        get
        {
            // InstantiateIt is given the prefab name; the as-cast yields null if the returned
            // object is not a ViewTiny_Settings.
            return InstantiateIt("ViewTiny_Settings") as ViewTiny_Settings;
        }
    }
    #endregion



    #region Initialize

    /// <summary>
    /// Taken from the InGameProc singleton in Awake and only used when UISceneManager.IsInGame is
    /// true.
    /// </summary>
    private InGameProc m_InGameProc;
    /// <summary>
    /// Assigned in Awake to play the fast out animation; _Close calls it after saving options.
    /// </summary>
    public System.Action ActHide;//벨이 닫힌 이후 이벤트(상점에서는 버튼 활성화를 꺼준다)

    /// <summary>
    /// These three references are replaced in Awake by looking up the InputCode, ExchangeButton and
    /// UUID/Label children, so inspector values for them do not last.
    /// </summary>
    public UIInput m_iPutCode; //코드 입력 
    public UIButton m_btnConfigmCode; //코드 확이 버튼
    public UILabel m_sUUIDforShow; //UUID 표시 라벨

    public UILabel m_lblSettingTitle;
    public UIButton m_btnLanuageSettings;
    public UIButton m_btnClose;
    public UIButton m_btnYes;

    public UIToggle m_togBGMSound;
    public UISlider m_SliderBGMSound;
    public UIToggle m_togEffectSound;
    public UISlider m_SliderEffectSound;
    public UIToggle m_objViberTog;
    public Transform m_tmSprViberDir;//방향전환 스프라이트 Transform
    private bool     m_bVierOn = false;

    /// <summary>
    /// False while Show pushes stored options into the widgets, true once _Show has run; the sound
    /// toggle handlers play their click only when it is true.
    /// </summary>
    private bool m_bCheckSound = false;
    /// <summary>
    /// Background is shown while background music is off and hidden while it is on; Background1
    /// does the same for effect sound.
    /// </summary>
    public GameObject Background;
    public GameObject Background1;

    public UIButton[] LanguageBtns; //언어 선택 버튼

    private Dictionary<string, bool> m_DicGiftCode;

    /// <summary>
    /// Only EffectType and SoundType are acted on, by OnSliderVolChanged.
    /// </summary>
    enum ToggleType
    {
        EffectType,
        SoundType,
        ViberType,
        SensorType,
    }
    /// <summary>
    /// Language buttons and all handlers are wired before the closing call to Show, so the first
    /// display already has live widgets and sends the vibration analytics event once.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        m_bDestroy = true;

        InitLanguageBunttons();
        m_InGameProc = Singleton<InGameProc>.Instance;

        ActHide = ()=>
        {
            Out(Pose.Fast);
        };

        // Group 0 in NGUI means no radio group, so the two sound toggles switch independently.
        m_togBGMSound.group = 0;
        m_togEffectSound.group = 0;

        // Slider changes arrive as 0..1 floats and become 0..100 volumes in OnSliderVolChanged;
        // the click sound and analytics event fire only when a drag ends.
        EventDelegate.Add(m_SliderBGMSound.onChange, new EventDelegate.Callback(() =>
        {
            OnSliderVolChanged(m_SliderBGMSound.value, ToggleType.SoundType);
        }));

        m_SliderBGMSound.onDragFinished = () =>
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.OK_BTN);

            DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_AdjustBK);
        };

        EventDelegate.Add(m_SliderEffectSound.onChange, new EventDelegate.Callback(() =>
        {
            OnSliderVolChanged(m_SliderEffectSound.value, ToggleType.EffectType);
        }));

        m_SliderEffectSound.onDragFinished = () =>
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.OK_BTN);

            DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_AdjustEffBK);
        };

        EventDelegate.Add(m_togBGMSound.onChange, new EventDelegate.Callback(()=>
        {
            // No click sound while Show is still loading saved values; see m_bCheckSound.
            if (m_bCheckSound)
                SoundManager.Instance.PlayUISound(UI_SOUND.SELL_OK_BTN);

            bool val = m_togBGMSound.value;

            // Passes false for bSetUI because the toggle already holds the new value.
            _SetBGMSound(val, false);

            if (val)
            {
                // 데이타 아이 이벤트
                DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_OpenBK);

                Background.SetActive(false);
            }
            else
            {
                // 데이타 아이 이벤트
                DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_CloseBK);

                Background.SetActive(true);
            }
        }));

        EventDelegate.Add(m_togEffectSound.onChange, new EventDelegate.Callback(() =>
        {
            if (m_bCheckSound)
                SoundManager.Instance.PlayUISound(UI_SOUND.SELL_OK_BTN);

            bool val = m_togEffectSound.value;

            _SetEffSound(val, false);

            if (val)
            {
                DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_OpenEffBK);
                Background1.SetActive(false);
            }
            else
            {
                // 데이타 아이 이벤트
                DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_CloseEffBK);
                Background1.SetActive(true);
            }
        }));

        EventDelegate.Add(m_objViberTog.onChange, new EventDelegate.Callback(() =>
        {
            ViewMask.Instance.LockSecond(0.2f);
            SoundManager.Instance.PlayUISound(UI_SOUND.PAUSE_CANCEL_BTN);

            bool val = m_objViberTog.value;
            _SetViber(val, false);

            if (m_bVierOn)
            {
                DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_OpenVirbe);
            }
            else
            {
                DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_CloseVirbe);
            }
        }));

        // Close and Yes both go through _Close, so either one saves the options.
        EventDelegate.Add(m_btnClose.onClick, new EventDelegate.Callback(() =>
        {
            _Close();
        }));

        EventDelegate.Add(m_btnYes.onClick, new EventDelegate.Callback(() =>
        {
            _Close();
        }));

        EventDelegate.Add(m_btnLanuageSettings.onClick, () => ViewTiny_LanguageSettings.Instance.Show());

        m_iPutCode = _TCommonFunc.FindChildInObject(this.gameObject, "InputCode", false).GetComponent<UIInput>();
        m_btnConfigmCode = _TCommonFunc.FindChildInObject(this.gameObject, "ExchangeButton", false).GetComponent<UIButton>();
        m_sUUIDforShow = _TCommonFunc.FindChildInObject(this.gameObject, "UUID/Label", true).GetComponent<UILabel>();

        // On the AppStore and cm channels the code box and its button are hidden unless
        // PreStart.Instance.m_bIsShowReqCode is set; on other channels they stay as in the prefab.
        string code = BuildManager.GetChannel();
        if (code == "AppStore" || code== "cm")
        {
            if (!PreStart.Instance.m_bIsShowReqCode)
            {
                m_iPutCode.gameObject.SetActive(false);
                m_btnConfigmCode.gameObject.SetActive(false);
            }
        }

        // CheckCode reports true when the code already exists in the server table; only a code not
        // found there goes on to OnBtnConfigmCode, otherwise the error box shows.
        EventDelegate.Add(m_btnConfigmCode.onClick, new EventDelegate.Callback(() =>
        {
            string strCode = m_iPutCode.value;

            CheckCode(strCode, (bool bRet) =>
            {
                if (bRet == false)
                    OnBtnConfigmCode(strCode);
                else { MessageErrorBox(); }
            });
        }));

        // The popup shows itself as soon as it wakes.
        Show();
        if (m_bVierOn)
        {
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_OpenVirbe);
        }
        else
        {
            DataEyeSDK.Instance.OnEvent(DataEyeSDK.SysSettings, DataEyeSDK.EventSysSettingsParam_CloseVirbe);
        }
    }
    /// <summary>
    /// Sets localized texts by child path; EffSound/lblTitle is set twice, and the later key,
    /// _sound, is the one that stays.
    /// </summary>
    protected override void SetCtrlText()
    {
        TCommonFunc.SetText(this.gameObject, "bg/bg2/BGMSound/lblTitle",    "_OptionBackgroundSound");
        TCommonFunc.SetText(this.gameObject, "bg/bg2/EffSound/lblTitle",    "_OptionBackgroundSound");
        TCommonFunc.SetText(this.gameObject, "bg/bg2/Vibe/lblTitle",        "_OptionVibration");
        TCommonFunc.SetText(this.gameObject, "bg/bg2/EffSound/lblTitle",    "_sound");
        TCommonFunc.SetText(this.gameObject, "bg/bg2/InputCode/ExchangeButton/Text",     "_Confirm1");
        TCommonFunc.SetText(this.gameObject, "bg/bg3/btnYes/text",          "_Confirm");

        TCommonFunc.SetText(this.gameObject, "bg/bg2/Setting/lblSettingTitle", "_Setting_Upper");
    }
    #endregion

    #region 초대 코드

    //실제적 데이타 검사 
    private void CheckCode(string strCode, System.Action< bool> CallBack)
    {
        // Queries ReqTABLENAME for rows whose strCode equals the entered code and calls back true
        // when at least one result comes back; a null response or an empty result gives false. The
        // answer arrives through CallBack, not as a return value.
        Bmob bmob = PreStart.Instance.GetComponent<BmobUnity>();
        BmobQuery query = new BmobQuery();

        query.WhereEqualTo("strCode", strCode);

        bmob.Find<ItemReqCodeBombData>(ReqTABLENAME, query, (resp, exception) =>
        {
            if (resp != null && resp.results.Count > 0)
            {
                CallBack(true);
            }
            else
            {
                CallBack(false);
            }
        });
    }
    /// <summary>
    /// Each step ends in the error box on failure: GetReqCodeType picks a column 0..9 from the code
    /// itself, that column is searched in BaseGameData.ListReqCode for a row, and UserInfo must not
    /// already mark that row and column as used. Only then is a record written to the server, and
    /// only after it is written without exception is the gift granted and the pair marked used.
    /// </summary>
    private void OnBtnConfigmCode(string strCode)
    {
        int nCol = GetReqCodeType(strCode);

        if (nCol < 0 || nCol >= 10)
        {
            MessageErrorBox();
            return;
        }

        // Example: code ABCD12 gives column 2, so each row's m_strInvitaCode3 is compared, and the
        // first equal row wins.
        int nRow = -1;

        for (int i = 0; i < BaseGameData.ListReqCode.Count; i++)
        {
            string code = BaseGameData.ListReqCode[i].m_strInvitaCode1;

            // Column 0 keeps m_strInvitaCode1; columns 1..9 pick m_strInvitaCode2..10.
            if (nCol == 1) code = BaseGameData.ListReqCode[i].m_strInvitaCode2;
            if (nCol == 2) code = BaseGameData.ListReqCode[i].m_strInvitaCode3;
            if (nCol == 3) code = BaseGameData.ListReqCode[i].m_strInvitaCode4;
            if (nCol == 4) code = BaseGameData.ListReqCode[i].m_strInvitaCode5;
            if (nCol == 5) code = BaseGameData.ListReqCode[i].m_strInvitaCode6;
            if (nCol == 6) code = BaseGameData.ListReqCode[i].m_strInvitaCode7;
            if (nCol == 7) code = BaseGameData.ListReqCode[i].m_strInvitaCode8;
            if (nCol == 8) code = BaseGameData.ListReqCode[i].m_strInvitaCode9;
            if (nCol == 9) code = BaseGameData.ListReqCode[i].m_strInvitaCode10;

            if (code == strCode)
            {
                nRow = i;
                break;
            }
        }

        if (nRow < 0)
        {
            MessageErrorBox();
            return;
        }

        if (UserInfo.Instance.GetRequestCode(nRow, nCol) == true)
        {
            MessageErrorBox();
            return;
        }

        // For columns 0..4 the column number itself becomes the PayType value; columns 5..9 map to
        // the named _Req types.
        PayType eType = PayType._ItemCode1;

        if (nCol >= 0 && nCol <= 4)
        {
            eType = (PayType)nCol;
        }
        else
        {
            if (nCol == 5)
            {
                eType = PayType._ReqKanaize;
            }
            if (nCol == 6)
            {
                eType = PayType._ReqAlva;
            }
            if (nCol == 7)
            {
                eType = PayType._ReqStarCraft;
            }
            if (nCol == 8)
            {
                eType = PayType._ReqHsLife;
            }
            if (nCol == 9)
            {
                eType = PayType._ReqBestoJogik;
            }
        }

        Bmob bmob = PreStart.Instance.GetComponent<BmobUnity>();
        ItemReqCodeBombData itemReq = new ItemReqCodeBombData();
        // The record carries the device IDFA from UtilManager on the preStart object, the player
        // level, the PayType as an int and the code, so a later CheckCode lookup for the same code
        // finds it.
        itemReq.IDFA = GameObject.Find( "preStart" ).GetComponent<UtilManager>().GetIDFA();
        itemReq.nLevel = UserInfo.Data.m_iLevel;
        itemReq.nCodeType = (int)eType;
        itemReq.strCode = strCode;

        bmob.Create(ReqTABLENAME, itemReq, (resp, exception) =>
        {
            if (exception == null)
            {
                // UserInfo is updated only when OnGiveGift returns true; a failed server write or
                // a refused gift leaves the code unmarked and shows no message.
                bool bRet = Singleton<MsgManager>.Instance.OnGiveGift(eType);

                if (bRet == true)
                {
                    UserInfo.Instance.EnableRequestCode(nRow, nCol);

                    string strMsg = LocalizationFish.Get("_Correctinvitationcode");
                    Singleton<MsgManager>.Instance.MessageBox(strMsg);
                }
            }
        });
    }

    /// <summary>
    /// Shows the localized _Invitationcodeerror text; every rejection path ends here.
    /// </summary>
    void MessageErrorBox()
    {
        string strMsg = LocalizationFish.Get("_Invitationcodeerror");
        Singleton<MsgManager>.Instance.MessageBox(strMsg);
    }

    // 데이타 입력 시 체크 할 때 쓰던 코드
    private bool CheckCode(int nCol)
    {
        // Collects one column's codes from every row of BaseGameData.ListReqCode and returns true
        // if any two rows share a value. Columns here count from 1: 2..6 pick m_strInvitaCode2..6,
        // and any other value reads m_strInvitaCode1. An empty or one-row list returns false.
        List<string> strList = new List<string>();

        for (int i = 0; i < BaseGameData.ListReqCode.Count; i++)
        {
            string code = BaseGameData.ListReqCode[i].m_strInvitaCode1;

            if (nCol == 2) code = BaseGameData.ListReqCode[i].m_strInvitaCode2;
            if (nCol == 3) code = BaseGameData.ListReqCode[i].m_strInvitaCode3;
            if (nCol == 4) code = BaseGameData.ListReqCode[i].m_strInvitaCode4;
            if (nCol == 5) code = BaseGameData.ListReqCode[i].m_strInvitaCode5;
            if (nCol == 6) code = BaseGameData.ListReqCode[i].m_strInvitaCode6;

            strList.Add(code);
        }

        bool bError = false;

        // 같은코드가 있는지 조사
        for (int i = 0; i < strList.Count; i++)
        {
            // Each pair is compared in both orders; break leaves only the inner loop, so scanning
            // goes on but the result stays true.
            for (int j = 0; j < strList.Count; j++)
            {
                if (i == j)
                {
                    continue;
                }

                if (strList[i] == strList[j])
                {
                    bError = true;
                    break;
                }
            }
        }

        return bError;
    }

    /// <summary>
    /// Table name shared by the lookup in CheckCode and the insert in OnBtnConfigmCode.
    /// </summary>
    public string ReqTABLENAME = "ItemReqCode";

    /// <summary>
    /// Sums the first four character codes, takes that mod 4 and adds half the length; the
    /// character at that index must be a digit, and the digit is returned. Example: ABCD12 gives
    /// 65+66+67+68=266, 266 % 4 = 2, plus 6/2 = 3 gives index 5, which holds 2, so column 2. A code
    /// of three or fewer characters, an index past the end, or a non-digit there gives -1.
    /// </summary>
    private int GetReqCodeType(string code)
    {
        char[] szCode = code.ToCharArray();

        if (szCode.Length <= 3)
        {
            return -1;
        }

        int nCode = (szCode[0] + szCode[1] + szCode[2] + szCode[3]) % 4;
        nCode += (szCode.Length / 2);

        if (nCode >= szCode.Length)
        {
            return -1;
        }

        string strBase = "0123456789";
        // LastIndexOf only checks that the character is one of the ten digits before int.Parse.
        int nIdx = strBase.LastIndexOf(szCode[nCode]);
        if (nIdx < 0)
        {
            return -1;
        }

        nCode = int.Parse(szCode[nCode].ToString());

        return nCode;
    }
    #endregion

    #region _public 관련
    /// <summary>
    /// Loads saved options into the toggles and sliders with m_bCheckSound off, clears the code
    /// box, activates the object and starts _Show through PreStart.GoCoroutine.
    /// </summary>
    public void Show()
    {
        m_bCheckSound = false;

        _SetBGMSound(OptionInfo.m_bBGM, true);
        _SetEffSound(OptionInfo.m_bSFX, true);
        _SetViber(OptionInfo.bDeviceVib,true);

        _SetSliderVal(m_SliderBGMSound, OptionInfo.nVolumeBGM);
        _SetSliderVal(m_SliderEffectSound, OptionInfo.nVolumeSFX);

        m_iPutCode.value = "";

        mGo.SetActive(true);
        PreStart.GoCoroutine(_Show());
    }

    /// <summary>
    /// Waits two frames before the 0.3 tween and only then turns click sounds back on, so the
    /// values pushed in Show stay silent.
    /// </summary>
    IEnumerator _Show()
    {
        yield return null;
        yield return null;
        In(0.3f);

        m_bCheckSound = true;
    }

    /// <summary>
    /// Options are saved before ActHide runs, so closing by either button keeps toggle and slider
    /// changes.
    /// </summary>
    private void _Close()
    {
        OptionInfo.SaveOptionData();

        // 사운드
        SoundManager.Instance.PlayUISound(UI_SOUND.SELL_CLOSE_BTN);

        if (ActHide != null)
        {
            ActHide();
        }
    }

    /// <summary>
    /// bSetUI true moves the toggle to match and is what Show uses; the toggle handler passes
    /// false. OptionInfo and the in-game sound are touched only when the value differs from
    /// OptionInfo.m_bBGM, so a repeated call with the same value does nothing more.
    /// </summary>
    private void _SetBGMSound(bool bValue, bool bSetUI = true)
    {
        if ( bSetUI == true )
        {
            m_togBGMSound.value = bValue;
        }

        if ( bValue != OptionInfo.m_bBGM )
        {
        OptionInfo.ChangeVolumeBGMState( bValue );

            if (UISceneManager.IsInGame == true)
            {
                m_InGameProc.PlayAmbientSound();
                m_InGameProc.m_SoundObject.ChangeBGMState();
            }
        }
    }

    /// <summary>
    /// Same pattern as _SetBGMSound for effects, refreshing only the in-game SFX state.
    /// </summary>
    private void _SetEffSound(bool bValue, bool bSetUI = true)
    {
        if ( bSetUI == true )
        {
            m_togEffectSound.value = bValue;
        }

        if ( bValue != OptionInfo.m_bSFX )
        {
        OptionInfo.ChangeVolumeSFXState( bValue );

            if (UISceneManager.IsInGame == true)
            {
                m_InGameProc.m_SoundObject.ChangeSFXState();
            }
        }
    }

    /// <summary>
    /// Writes OptionInfo.bDeviceVib only on a real change; there is no in-game refresh.
    /// </summary>
    private void _SetViber(bool bValue, bool bSetUI = true)
    {
        if(bSetUI==true)
        {
            m_objViberTog.value = bValue;
        }

        if (bValue != OptionInfo.bDeviceVib)
            OptionInfo.ChangeDeviceVib( bValue );
    }

    /// <summary>
    /// Turns a 0..1 slider value into a 0..100 volume by truncation, so 0.557 becomes 55, and
    /// writes it only when it differs from the stored volume; drags within the same integer do
    /// nothing.
    /// </summary>
    private void OnSliderVolChanged(float fValue, ToggleType eType)
    {
        if (eType == ToggleType.EffectType) //이펙트
        {
            int nValue = (int)(fValue * 100.0f);

            if (nValue != OptionInfo.nVolumeSFX)
            {
                ChangeVolumeSFX(nValue);
            }
        }
        else if (eType == ToggleType.SoundType) //배경음
        {
            int nValue = (int)(fValue * 100.0f);

            if (nValue != OptionInfo.nVolumeBGM)
            {
                ChangeVolumeBGM(nValue);
            }
        }
    }

    /// <summary>
    /// Inverse of OnSliderVolChanged: a stored 55 becomes 0.55.
    /// </summary>
    private void _SetSliderVal(UISlider tog, int nVal)
    {
        tog.value = nVal / 100.0f;
    }



    /// <summary>
    /// Stores the volume in OptionInfo and, during a game, has the sound object apply it.
    /// </summary>
    private void ChangeVolumeBGM(int nVolume)
    {
        OptionInfo.ChangeVolumeBGM(nVolume);

        if (UISceneManager.IsInGame == true)
        {
            m_InGameProc.m_SoundObject.ChangeVolumeBGM();
        }
    }

    private void ChangeVolumeSFX(int nVolume)
    {
        OptionInfo.ChangeVolumeSFX(nVolume);

        if (UISceneManager.IsInGame == true)
        {
            m_InGameProc.m_SoundObject.ChangeVolumeSFX();
        }
    }

    #endregion

    #region 언어선택설정
    private void OnBtnClick(LANGUAGE_OPTION eOption)
    {
    }
    /// <summary>
    /// Button i stands for arrIndex[i], so LanguageBtns may hold at most nine entries, and index 1
    /// must exist for the final checkmark.
    /// </summary>
    private void InitLanguageBunttons()
    {
        LANGUAGE_OPTION[] arrIndex = { LANGUAGE_OPTION.LANGUAGE_ENGLISH, LANGUAGE_OPTION.LANGUAGE_KOREAN,
                                     LANGUAGE_OPTION.LANGUAGE_JAPAN,LANGUAGE_OPTION.LANGUAGE_THAILAND,
                                     LANGUAGE_OPTION.LANGUAGE_CHINESE_S,LANGUAGE_OPTION.LANGUAGE_AMERICA,
                                     LANGUAGE_OPTION.LANGUAGE_GERMANY,LANGUAGE_OPTION.LANGUAGE_FRANCE,
                                     LANGUAGE_OPTION.LANGUAGE_TAIWAN };

        LANGUAGE_OPTION[] arrShowIndex = { LANGUAGE_OPTION.LANGUAGE_KOREAN };

        for (int i = 0; i < LanguageBtns.Length; i++)
        {
            // Copies i so each click handler keeps its own index instead of the loop's last value.
            int temp = i;
            EventDelegate.Add(LanguageBtns[temp].onClick, new EventDelegate.Callback(() =>
            {
                OnBtnClick(arrIndex[temp]);

                // A click hides every other checkmark and fades the clicked one in from alpha 0 to
                // 1 over 0.2 seconds.
                for (int j = 0; j < LanguageBtns.Length; j++)
                {
                    if (j != temp)
                    {
                        LanguageBtns[j].transform.FindChild("Checkmark").gameObject.SetActive(false);
                    }
                }

                LanguageBtns[temp].transform.FindChild("Checkmark").gameObject.SetActive(true);
                LanguageBtns[temp].transform.FindChild("Checkmark").GetComponent<UISprite>().alpha = 0;
                TweenAlpha.Begin(LanguageBtns[temp].transform.FindChild("Checkmark").gameObject, 0.2f, 1);
            }));

            // Every button starts unchecked with its collider off; only buttons whose language is
            // in arrShowIndex, now just Korean, can be clicked.
            LanguageBtns[i].transform.FindChild("Checkmark").gameObject.SetActive(false);

            LanguageBtns[i].transform.GetComponent<Collider>().enabled = false;
            foreach (LANGUAGE_OPTION eIndex in arrShowIndex)
            {
                if (arrIndex[i] == eIndex)
                {
                    LanguageBtns[i].transform.GetComponent<Collider>().enabled = true;
                }
            }
        }

        // Button 1 maps to LANGUAGE_KOREAN in arrIndex, so Korean shows as chosen at start.
        LanguageBtns[1].transform.FindChild("Checkmark").gameObject.SetActive(true);
    }
    #endregion
}
