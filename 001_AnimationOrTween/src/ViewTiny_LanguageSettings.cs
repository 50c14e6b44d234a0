/*
 * Language selection popup. The Chinese and English buttons apply the choice at once, storing it
 * in OptionInfo.eLanguage and switching localization. The close and yes buttons only play a sound
 * and run ActHide, which Awake sets to a fast Out. Show activates the object and enters one frame
 * later.
 */
using System;
using System.Collections;
using UnityEngine;

public class ViewTiny_LanguageSettings : IView_Tiny
{
    InGameProc m_InGameProc;

    public Action ActHide = null;

    public UIButton m_objChineseBtn = null;
    public UIButton m_objEnglishBtn = null;

    public UIButton m_btnClose;
    public UIButton m_btnYes;

    public string ReqTABLENAME = "ItemReqCode";

    public static ViewTiny_LanguageSettings Instance
    {
        get
        {
            return IView_Tiny.InstantiateIt("ViewTiny_LanguageSettings") as ViewTiny_LanguageSettings;
        }
    }

    protected override void Awake()
    {
        base.Awake();

        // ActHide is public, so callers may replace it; _Close runs whatever is assigned, and
        // nothing when it is null.
        ActHide = () =>
        {
            Out(Pose.Fast);
        };

        EventDelegate.Add(m_btnClose.onClick, () =>
        {
            _Close();
        });

        EventDelegate.Add(m_btnYes.onClick, () =>
        {
            _Close();
        });

        // The language buttons are looked up by path, which overwrites any references set in the
        // inspector.
        m_objChineseBtn = _TCommonFunc.FindChildInObject(gameObject, "bg/bg2/ChineseBtn", true).GetComponent<UIButton>();
        m_objEnglishBtn = _TCommonFunc.FindChildInObject(gameObject, "bg/bg2/EnglishButton", true).GetComponent<UIButton>();
        EventDelegate.Add(m_objChineseBtn.onClick, () =>
        {
            OnBtnClick(LANGUAGE_OPTION.CHINESE);
        });
        EventDelegate.Add(m_objEnglishBtn.onClick, () =>
        {
            OnBtnClick(LANGUAGE_OPTION.ENGLISH);
        });
    }

    protected override void SetCtrlText()
    {
        TCommonFunc.SetText(gameObject, "bg/bg1/lblTitle", LocalizationKey._LanguageSettings);
        TCommonFunc.SetText(gameObject, "bg/bg2/ChineseBtn/Text", LocalizationKey._ChineseButtonText);
        TCommonFunc.SetText(gameObject, "bg/bg2/EnglishButton/Text", LocalizationKey._EnglishButtonText);
        TCommonFunc.SetText(gameObject, "bg/bg3/btnYes/text",LocalizationKey._Confirm);
    }

    void OnBtnClick(LANGUAGE_OPTION eOption)
    {
        OptionInfo.eLanguage = eOption;
        LocalizationFish.ChangeLocalization(eOption);
    }

    public void Show()
    {
        mGo.SetActive(true);
        PreStart.GoCoroutine(_Show());
    }

    IEnumerator _Show()
    {
        // The one-frame wait after SetActive lets the object become active before In starts with
        // 0.3.
        yield return null;
        In(0.3f);
    }

    void _Close()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.BTN);
        if (ActHide != null)
        {
            ActHide();
        }
    }
}
