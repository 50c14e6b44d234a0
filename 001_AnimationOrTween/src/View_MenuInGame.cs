using UnityEngine;

/// <summary>The icons at the top of the fishing scene: the bag icon opens the bag and carries the quest mark.</summary>
public class View_MenuInGame : IViewInner
{
    public UIButton m_btnBag;
    GameObject m_goQuestMark;

    public static View_MenuInGame Instance
    {
        get { return InstantiateIt("View_MenuInGame") as View_MenuInGame; }
    }

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_btnBag.onClick, () => ShopInfo.Instance.ShowGotoInMy(-9999, BagViewItemType.All));
    }

    /// <summary>Marks the bag while an equipment quest runs.</summary>
    public void UpdateQuestMark()
    {
        m_goQuestMark = UnityUtil.UpdateEquipQuestMark(m_goQuestMark, m_btnBag.transform);
    }
}
