using System;
using UnityEngine;

/// <summary>
/// The rename dialog for the tank shown (AquaCurData): its header (View_AquaCommon) and an input
/// holding its name. btnYes keeps a non-empty name in the player's tanks, saves them, closes and
/// calls the names-changed call; btnClose only closes.
/// </summary>
public class UI_NamesChange : IView_Tiny
{
    Action m_NamesChangeCall;
    UIInput m_Input;

    protected override void Awake()
    {
        base.Awake();
        m_Input = GiveValue<UIInput>("Input");
        EventDelegate.Set(GiveValue<UIButton>("btnYes").onClick, OnYes);
        EventDelegate.Set(GiveValue<UIButton>("btnClose").onClick, delegate
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.CLOSE_SOUND);
            Out(Pose.Fast);
        });
    }

    public void SetNamesChang(Action NamesChangeCall)
    {
        m_NamesChangeCall = NamesChangeCall;
    }

    /// <summary>Shows the tank, its icon and count, with its name in the input.</summary>
    public void ShowIconByText()
    {
        GiveValue<View_AquaCommon>("View_AquaCommon").Init(AquaCurData.m_strCurAquaID);
        m_Input.value = UserInfo.m_AquaData.GetAquaName(AquaCurData.m_strCurAquaID);
    }

    void OnYes()
    {
        string strName = m_Input.value.Trim();
        FishingAquarium aqua = UserInfo.m_AquaData.GetAqua(AquaCurData.m_strCurAquaID);
        if (aqua != null && strName != string.Empty)
        {
            aqua.m_strAquariumName = strName;
            UserInfo.m_AquaData.Save();
        }
        Out(Pose.Fast);
        if (m_NamesChangeCall != null)
            m_NamesChangeCall();
    }
}
