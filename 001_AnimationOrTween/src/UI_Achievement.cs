using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The achievement screen: a row for each achievement, made from the row template; saves claimed rewards and keeps
/// the new-achievement mark.
/// </summary>
public class UI_Achievement : IView_Tiny
{
    public UIGrid m_grid;
    public UI_AchievementItem m_prefabItem;
    public UIButton m_btnClose;
    readonly List<GameObject> m_listItem = new List<GameObject>();

    public static UI_Achievement Instance
    {
        get { return InstantiateIt("UI_Achievement") as UI_Achievement; }
    }

    protected override void Awake()
    {
        base.Awake();
        m_prefabItem.gameObject.SetActive(false);
        EventDelegate.Add(m_btnClose.onClick, () => Out(Pose.Fast));
    }

    public void Show()
    {
        ShowGridItems(m_grid, m_prefabItem.gameObject, m_listItem, BaseGameData.ListAchievement.Count, (go, i) => go.GetComponent<UI_AchievementItem>().SetParent(this));
        for (int i = 0; i < m_listItem.Count; i++)
            m_listItem[i].GetComponent<UI_AchievementItem>().Init(i, BaseGameData.ListAchievement[i]);
        RefreshCompleteTip();
        In(Pose.Fast);
    }

    /// <summary>The achievement categories counted for a kind of record.</summary>
    public static string[] GetKeyWordArray(eSelType eType)
    {
        return new string[] { eType.ToString() };
    }

    public void AchieveRewardSave()
    {
        UserInfo.Save();
    }

    public void RefreshCompleteTip()
    {
        if (AchievementInfo.GetNewAchieveCount() > 0)
            MarkMgr.Instance.SetAlive_NumMarkTrue(NumMarkType.Achievement);
        else
            MarkMgr.Instance.SetAlive_NumMarkFalse(NumMarkType.Achievement);
    }
}
