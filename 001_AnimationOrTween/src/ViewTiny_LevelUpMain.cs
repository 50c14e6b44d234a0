using System;

/// <summary>
/// The level-up popup with the level's reward; m_delegateClose runs when it closes. A level-up that comes while it is
/// open takes the same popup, so each Show keeps its close action, and the close runs every one kept.
/// </summary>
public class ViewTiny_LevelUpMain : IView_Tiny
{
    public UILabel m_lblLevel, m_lblTitle, m_lblDesc;
    public UIButton m_btnClose;
    public Action m_delegateClose;
    Action m_actPendingClose;

    public int UserLevel
    {
        set { m_lblLevel.text = value.ToString(); }
    }

    public static ViewTiny_LevelUpMain InstantiateIt()
    {
        return InstantiateIt("ViewTiny_LevelUpMain") as ViewTiny_LevelUpMain;
    }

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_btnClose.onClick, () =>
        {
            Out(Pose.Fast);
            Action act = m_actPendingClose;
            m_actPendingClose = null;
            if (act != null)
                act();
        });
    }

    public void Init(LevelUpRewardData reward)
    {
        m_lblTitle.SetText(reward == null ? "_LevelUp_Title" : reward.title);
        m_lblDesc.SetText(reward == null ? string.Empty : reward.desc);
    }

    public void Show()
    {
        m_actPendingClose += m_delegateClose;
        SoundManager.Instance.PlayUISound(UI_SOUND.NEW_RECORD);
        In(Pose.Fast);
    }
}
