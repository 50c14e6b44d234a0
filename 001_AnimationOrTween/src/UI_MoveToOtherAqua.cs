using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The move dialog: one item (cloned from Item into Grid, showing the tank in its View_AquaCommon)
/// for each of the player's other tanks. Picking one moves the fish last clicked in the tank shown
/// (AquaCurData.m_nCurSel) there and calls the moved call with that fish's key; a tank that cannot
/// take it leaves the dialog open with the full-tank notice. btnClose cancels.
/// </summary>
public class UI_MoveToOtherAqua : IView_Tiny
{
    Action m_CancelCall;
    Action<string> m_MovedCall;
    UIGrid m_Grid;
    GameObject m_objItem;
    readonly List<GameObject> m_listItem = new List<GameObject>();
    readonly List<string> m_listAquaID = new List<string>();

    protected override void Awake()
    {
        base.Awake();
        m_Grid = GiveValue<UIGrid>("Grid");
        m_objItem = _TCommonFunc.FindChildInObject(gameObject, "Item");
        m_objItem.SetActive(false);
        EventDelegate.Set(GiveValue<UIButton>("btnClose").onClick, delegate
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.CLOSE_SOUND);
            Out(Pose.Fast);
            if (m_CancelCall != null)
                m_CancelCall();
        });
    }

    public void Init(Action CancelCall, Action<string> MovedCall)
    {
        m_CancelCall = CancelCall;
        m_MovedCall = MovedCall;
    }

    public void Show()
    {
        In(Pose.Fast);
        m_listAquaID.Clear();
        foreach (FishingAquarium aqua in UserInfo.m_AquaData.m_listAquarium)
            if (aqua.m_strAquariumID != AquaCurData.m_strCurAquaID)
                m_listAquaID.Add(aqua.m_strAquariumID);
        ShowGridItems(m_Grid, m_objItem, m_listItem, m_listAquaID.Count, (go, nIndex) =>
            EventDelegate.Set(go.GetComponent<UIButton>().onClick, delegate { Move(m_listAquaID[nIndex]); }));
        for (int i = 0; i < m_listAquaID.Count; i++)
            _TCommonFunc.FindChildInObject(m_listItem[i], "View_AquaCommon").GetComponent<View_AquaCommon>().Init(m_listAquaID[i]);
    }

    void Move(string strNewAqua)
    {
        string strKey = UserInfo.m_AquaData.GetAquaData(AquaCurData.m_strCurAquaID)[AquaCurData.m_nCurSel].m_strDate;
        bool bRet;
        Singleton<MsgManager>.Instance.ChangeFishPos(AquaCurData.m_strCurAquaID, AquaCurData.m_nCurSel, strNewAqua, out bRet);
        if (!bRet)
        {
            ViewTiny_Common.InstantiateSimple("_Aqua_PushFull", true);
            return;
        }
        Out(Pose.Fast);
        if (m_MovedCall != null)
            m_MovedCall(strKey);
    }
}
