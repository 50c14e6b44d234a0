using UnityEngine;

/// <summary>The fishing scene's equipment and quest panel: the quest it follows, the marks and the key arrow.</summary>
public class ViewInner_EquipQuest : IViewInner
{
    public UILabel m_lblQuest;
    public UIButton m_btnEquip;
    public UIButton m_btnChest;
    static QuestDataAndParam s_quest;
    GameObject m_goQuestMark, m_goArrow;

    public static ViewInner_EquipQuest Instance
    {
        get { return InstantiateIt("ViewInner_EquipQuest") as ViewInner_EquipQuest; }
    }

    /// <summary>Follows the quest (none when null).</summary>
    public static void Quest(QuestDataAndParam qp)
    {
        s_quest = qp;
        Refresh();
    }

    public static void Refresh()
    {
        ViewInner_EquipQuest view = Instance;
        if (view)
            view.m_lblQuest.SetText(s_quest == null ? string.Empty : "_" + s_quest.m_param.m_strQuestID, s_quest != null);
    }

    public void UpdateQuestMark()
    {
        m_goQuestMark = UnityUtil.UpdateEquipQuestMark(m_goQuestMark, m_btnEquip.transform);
    }

    /// <summary>Points at the chest button once a key is caught.</summary>
    public void InitArrow_GotKey()
    {
        if (m_goArrow == null)
            m_goArrow = UnityUtil.LoadQuestMark(m_btnChest.transform, new Vector3(0f, 60f, 0f));
    }
}
