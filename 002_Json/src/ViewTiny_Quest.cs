using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quest screen: the map rows of main quests in six grids, one map open at a time, and a close button. A map row
/// opens its quests (made by ViewTiny_MapQuest) under it and closes them again. Below, a row per daily quest, whose
/// button claims a finished one's reward, or opens the fish book for a running one.
/// </summary>
public class ViewTiny_Quest : IView_Tiny
{
    public UIGrid m_gridByMainQuest;
    public UIGrid m_gridByMainQuest1, m_gridByMainQuest2, m_gridByMainQuest3, m_gridByMainQuest4, m_gridByMainQuest5, m_gridByMainQuest6;
    public static ViewItem_MapQuest m_oldOpenMap;
    public ViewItem_MapQuest CurrectIndexQuest;
    public UIButton m_btnClose;
    public UIGrid m_gridByDailyQuest;
    public ViewItem_DailyQuest m_prefabDailyQuest;
    readonly List<GameObject> m_listDailyQuest = new List<GameObject>();
    QUEST_MODE m_eMode;

    public static ViewTiny_Quest Instance
    {
        get { return InstantiateIt("ViewTiny_Quest") as ViewTiny_Quest; }
    }

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_btnClose.onClick, () => Out(Pose.Fast));
    }

    public void SetPopupMode(QUEST_MODE eMode)
    {
        m_eMode = eMode;
    }

    public void Show()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.WINDOW_OPEN);
        ViewItem_MapQuest[] rows = m_gridByMainQuest.GetComponentsInChildren<ViewItem_MapQuest>(true);
        for (int i = 0; i < rows.Length && i < BaseGameData.ListMap.Count; i++)
        {
            rows[i].Init(i, BaseGameData.ListMap[i].m_strID);
            if (UserInfo.Data.m_iLevel < BaseGameData.ListMap[i].m_iRequiresLevel)
                rows[i].QuestLock();
            rows[i].m_delSelect = row => ViewTiny_MapQuest.Instance.Init(row.GetItemMapId());
            rows[i].m_delDelete = row => Array.ForEach(row.GetComponentsInChildren<ViewItem_MainQuest>(true), quest => Destroy(quest.gameObject));
            // A map left open shows its quests as they are now.
            if (rows[i].bOpened)
            {
                rows[i].m_delDelete(rows[i]);
                rows[i].m_delSelect(rows[i]);
            }
        }
        m_gridByMainQuest.repositionNow = true;
        ShowDailyQuest();
        In(Pose.Fast);
    }

    void ShowDailyQuest()
    {
        List<QuestDataAndParam> daily = QuestInfo.Instance.GetQuestList_Daily();
        ShowGridItems(m_gridByDailyQuest, m_prefabDailyQuest.gameObject, m_listDailyQuest, daily.Count, (go, i) =>
        {
            go.name = "Daily" + i;
            ViewItem_DailyQuest row = go.GetComponent<ViewItem_DailyQuest>();
            row.m_callBack = qp =>
            {
                // A running daily's button opens the fish book, as it says.
                if (!row.IsComplete())
                {
                    UI_FishBook.Instance.Show();
                    return;
                }
                PhantomOfService.Instance.QuestReward(qp.m_data.m_strID);
                ShowDailyQuest();
            };
        });
        for (int i = 0; i < daily.Count; i++)
            m_listDailyQuest[i].GetComponent<ViewItem_DailyQuest>().Init(daily[i]);
    }
}
