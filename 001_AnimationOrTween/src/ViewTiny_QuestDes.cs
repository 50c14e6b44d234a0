/*
 * ShowMainQuestReview fills every label from the quest and the map's quest count, then slides the
 * popup in; the close button hides it and tells m_actHide.
 */
using System;

/// <summary>Reviews one main quest of a map: its name, description, rewards and place in the map's list.</summary>
public class ViewTiny_QuestDes : IView_Tiny
{
    public UILabel m_lblMapName, m_lblTitle, m_lblDesc, m_lblProgress, m_lblRewardGold, m_lblRewardExp;
    public UIButton m_btnClose;
    public Action m_actHide;

    public static ViewTiny_QuestDes Instance
    {
        get { return InstantiateIt("ViewTiny_QuestDes") as ViewTiny_QuestDes; }
    }

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_btnClose.onClick, Hide);
    }

    public void ShowMainQuestReview(string strMapId, QuestDataAndParam qp, int iTotalMapQuest)
    {
        m_lblMapName.SetText(strMapId + "_Name");
        m_lblTitle.SetText("_" + qp.m_param.m_strQuestID);
        m_lblDesc.SetText(qp.m_data.m_strDesc);
        // The index is printed as stored, so index 3 of 10 quests shows "3/10".
        m_lblProgress.text = string.Format("{0}/{1}", qp.m_iQuestIdxInMap, iTotalMapQuest);
        // "n0" groups thousands and shows no decimals, so 12500 reads "12,500" under the current
        // culture.
        m_lblRewardGold.text = qp.m_data.m_iRewardGold.ToString("n0");
        m_lblRewardExp.text = qp.m_data.m_iRewardExp.ToString("n0");
        In(Pose.Fast);
    }

    void Hide()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.CLOSE);
        Out(Pose.Fast);
        if (m_actHide != null)
            m_actHide();
    }
}
