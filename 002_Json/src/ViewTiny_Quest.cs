/// <summary>The quest screen: the map rows of main quests in six grids, one map open at a time.</summary>
public class ViewTiny_Quest : IView_Tiny
{
    public UIGrid m_gridByMainQuest;
    public UIGrid m_gridByMainQuest1, m_gridByMainQuest2, m_gridByMainQuest3, m_gridByMainQuest4, m_gridByMainQuest5, m_gridByMainQuest6;
    public static ViewItem_MapQuest m_oldOpenMap;
    public ViewItem_MapQuest CurrectIndexQuest;
    QUEST_MODE m_eMode;

    public static ViewTiny_Quest Instance
    {
        get { return InstantiateIt("ViewTiny_Quest") as ViewTiny_Quest; }
    }

    public void SetPopupMode(QUEST_MODE eMode)
    {
        m_eMode = eMode;
    }

    public void Show()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.WINDOW_OPEN);
        m_gridByMainQuest.repositionNow = true;
        In(Pose.Fast);
    }
}
