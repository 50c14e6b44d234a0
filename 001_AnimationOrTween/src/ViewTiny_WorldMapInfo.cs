using UnityEngine;

/// <summary>
/// The fishing spot popup of the world map: the boss, an enter button (m_delegateCommand with true)
/// and a close button (with false); Hide calls m_delegateHide.
/// </summary>
public class ViewTiny_WorldMapInfo : IView_Tiny
{
    public delegate void DelegateHide(ViewTiny_WorldMapInfo view);
    public DelegateHide m_delegateHide;
    public System.Action<ViewTiny_WorldMapInfo, bool> m_delegateCommand;

    public UILabel m_lblBossName, m_lblBtnEnter;
    public UIButton m_btnEnter, m_btnClose;
    public Transform m_tmBoss;
    /// <summary>True while the fishing scene loads after entering.</summary>
    public bool m_bLoading;
    FishData m_boss;

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_btnEnter.onClick, () => m_delegateCommand(this, true));
        EventDelegate.Add(m_btnClose.onClick, () => m_delegateCommand(this, false));
    }

    public void Show(FishData boss, float fScale, Vector3 vPos, bool bEnter)
    {
        m_boss = boss;
        m_tmBoss.localScale = new Vector3(fScale, fScale, fScale);
        m_tmBoss.localPosition = vPos;
        EnterBtnEnable(bEnter);
        In(Pose.Fast);
    }

    /// <summary>Greys Enter on a locked spot; a tap on it still goes to the map's judge, which offers the ticket.</summary>
    public void EnterBtnEnable(bool bEnable)
    {
        m_lblBtnEnter.color = bEnable ? Color.white : Color.gray;
    }

    /// <summary>Whether the player has caught this spot's boss.</summary>
    public bool IsGotBoss()
    {
        foreach (FishingRecord record in UserInfo.Data.m_listRecord)
            if (m_boss != null && record.m_strFishID == m_boss.m_strID)
                return true;
        return false;
    }

    public void Hide()
    {
        Out(Pose.Fast);
        if (m_delegateHide != null)
            m_delegateHide(this);
    }
}
