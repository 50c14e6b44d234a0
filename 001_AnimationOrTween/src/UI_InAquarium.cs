using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The in-tank panel: the tank's header (View_AquaCommon), the list of its fish (items cloned from
/// Item into Grid, each with a Name label and a Check mark) and the toggle that opens and
/// closes the list (btnClose). An item click asks the click call and checks the item when it
/// answers true.
/// </summary>
public class UI_InAquarium : IViewInner
{
    Func<int, bool> m_ItemClickCall;
    Action<bool> m_CloseBtnCall;
    string m_strAquaID;
    View_AquaCommon m_viewAqua;
    UIGrid m_Grid;
    GameObject m_objItem;
    readonly List<GameObject> m_listItem = new List<GameObject>();

    protected override void Awake()
    {
        base.Awake();
        m_viewAqua = GiveValue<View_AquaCommon>("View_AquaCommon");
        m_Grid = GiveValue<UIGrid>("Grid");
        m_objItem = _TCommonFunc.FindChildInObject(gameObject, "Item");
        m_objItem.SetActive(false);
        UIToggle tgClose = GiveValue<UIToggle>("btnClose");
        EventDelegate.Set(tgClose.onChange, delegate
        {
            if (m_CloseBtnCall != null)
                m_CloseBtnCall(tgClose.value);
        });
    }

    public void Show()
    {
        In();
    }

    public void SetItemClickCall(Func<int, bool> ItemClickCall)
    {
        m_ItemClickCall = ItemClickCall;
    }

    public void SetCloseBtnCall(Action<bool> CloseBtnCall)
    {
        m_CloseBtnCall = CloseBtnCall;
    }

    /// <summary>Lists the tank's fish in the tank's order, none checked.</summary>
    public void Init(string strAquaID)
    {
        m_strAquaID = strAquaID;
        UpdateAquaCommon();
        BCryptList<FishingAquaFish> listFish = UserInfo.m_AquaData.GetAquaData(strAquaID);
        ShowGridItems(m_Grid, m_objItem, m_listItem, listFish.Count, (go, nIndex) =>
            EventDelegate.Set(go.GetComponent<UIButton>().onClick, delegate
            {
                if (m_ItemClickCall != null && m_ItemClickCall(nIndex))
                    EnableItemCheck(nIndex);
            }));
        for (int i = 0; i < listFish.Count; i++)
            _TCommonFunc.FindChildInObject(m_listItem[i], "Name").GetComponent<UILabel>().SetText(listFish[i].m_strFishID, true);
        EnableItemCheck(-1);
    }

    /// <summary>Checks the item at nSel only; -1 checks none.</summary>
    public void EnableItemCheck(int nSel)
    {
        for (int i = 0; i < m_listItem.Count; i++)
            _TCommonFunc.FindChildInObject(m_listItem[i], "Check").SetActive(i == nSel);
    }

    /// <summary>Shows the tank's name, icon and fish count again, as after a rename.</summary>
    public void UpdateAquaCommon()
    {
        m_viewAqua.Init(m_strAquaID);
    }
}
