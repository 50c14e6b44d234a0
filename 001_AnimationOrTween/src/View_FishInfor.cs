/*
 * Shows the details of one fish in the current aquarium. Init stores the fish index, fills the
 * date, destination and growth label pairs from that fish's record, and binds the nested
 * View_FishValue to the fish's current value. UpdateIt later forwards new values to that nested
 * view. The move and sell buttons report the stored index to the callbacks given to
 * SetBtnClickCall.
 */
using UnityEngine;
using System;

public class View_FishInfor : IViewInner
{
    private UILabel m_objDate = null;
    private UILabel m_objDest = null;
    private UILabel m_objValue = null;

    private View_FishValue m_objUIFishVal = null;

    private int m_nCurMoney = 0;

    private int m_nIndex = 0;
    bool m_bCash = false;

    /// <summary>
    /// Both helpers find a pair object by name and write to its "Name" or "Attribute" child label.
    /// bLocal is passed straight to SetText.
    /// </summary>
    void SetNameText(string strCtrl, string strName, bool bLocal)
    {
        GameObject objMain = _TCommonFunc.FindChildInObject(gameObject, strCtrl);
        UILabel lb1 = _TCommonFunc.FindChildInObject(objMain, "Name").GetComponent<UILabel>();

        lb1.SetText(strName, bLocal);
    }

    void SetAttriText(string strCtrl, string strAttribute, bool bLocal)
    {
        GameObject objMain = _TCommonFunc.FindChildInObject(gameObject, strCtrl);
        UILabel lb1 = _TCommonFunc.FindChildInObject(objMain, "Attribute").GetComponent<UILabel>();

        lb1.SetText(strAttribute, bLocal);
    }

    /// <summary>
    /// Must run before UpdateIt or any button click, since it stores m_nIndex and looks up
    /// m_objUIFishVal, which UpdateIt depends on.
    /// </summary>
    public void Init(int nIndex, bool bCash, int nCurMoney)
    {
        m_nCurMoney = nCurMoney;
        m_nIndex = nIndex;
        m_bCash = bCash;

        SetNameText("DatePair", "_Aqua_GotDate", true);
        SetNameText("DestinationPair", "_Aqua_GotMap", true);
        SetNameText("ValuePair", "*FishGrowthValue", true);

        BCryptList<FishingAquaFish> ListAqua = UserInfo.m_AquaData.GetAquaData(AquaCurData.m_strCurAquaID);
        FishingAquaFish objData = ListAqua[nIndex];

        string strContent = LocalizationFish.Get("_GrowGlodFishValue", objData.m_iTotalGrowGold, objData.m_iTotalGrowTime);
        // The destination text uses the fish's map id with "_Name" appended as its localization
        // key.
        string strDest = LocalizationFish.Get(objData.m_strMapID + "_Name");

        DateTime date = _UnityUtil.SafeDateParse(objData.m_strFishMoveDate);

        //2015-9-2 16:30:47
        string datemsg = _UnityUtil.SafeDate8Seprate(date);

        SetAttriText("DatePair", datemsg, false);
        SetAttriText("DestinationPair", strDest, false);
        SetAttriText("ValuePair", strContent, false);

        NGUICommonFunc.SetLabelText(gameObject, "TabPosBtn/Label", "_Aqua_MoveTitle", true);
        NGUICommonFunc.SetLabelText(gameObject, "SaleBtn/Label", "_Sell", true);

        m_objUIFishVal = _TCommonFunc.FindChildInObject(gameObject, "View_FishValue").GetComponent<View_FishValue>();
        m_objUIFishVal.Init(bCash, nCurMoney);

    }

    public void UpdateIt(bool bCash, int nCurMoney)
    {
        m_objUIFishVal.UpdateIt(bCash, nCurMoney);
    }

    /// <summary>
    /// The handlers read m_nIndex at click time, so they report the fish from the latest Init, not
    /// the one current when the handlers were set.
    /// </summary>
    public void SetBtnClickCall(Action<int> MoveCall, Action<int> SaleCall)
    {
        UIButton btn1 = _TCommonFunc.FindChildInObject(gameObject, "TabPosBtn").GetComponent<UIButton>();
        EventDelegate.Set(btn1.onClick, delegate()
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.UI_SOUND_BTN);
            if (MoveCall != null)
            {
                MoveCall(m_nIndex);
            }
        });

        UIButton btn2 = _TCommonFunc.FindChildInObject(gameObject, "SaleBtn").GetComponent<UIButton>();
        EventDelegate.Set(btn2.onClick, delegate()
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.UI_SOUND_BTN);
            if (SaleCall != null)
            {
                SaleCall(m_nIndex);
            }  
        });
    }
}
