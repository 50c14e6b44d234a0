using System;
using UnityEngine;

/// <summary>
/// The sale confirmation: a title, a text and the price in gold and in cash (GoldValue and
/// CashValue, each shown when it is not 0, gold also when both are). btnYes sells, btnClose cancels;
/// both close the dialog first.
/// </summary>
public class UI_SaleAquarium : IView_Tiny
{
    Action m_CancelCall;
    Action m_OkCall;

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Set(GiveValue<UIButton>("btnYes").onClick, delegate
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.SELL_OK_BTN);
            Close(m_OkCall);
        });
        EventDelegate.Set(GiveValue<UIButton>("btnClose").onClick, delegate
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.CLOSE_SOUND);
            Close(m_CancelCall);
        });
    }

    void Close(Action Call)
    {
        Out(Pose.Fast);
        if (Call != null)
            Call();
    }

    /// <summary>The texts are shown as given; an empty title keeps the one-fish sale title.</summary>
    public void Init(int nGold, int nCash, string strContent, string strTitle)
    {
        GiveValue<UILabel>("textTitle").SetText(strTitle == string.Empty ? LocalizationFish.Get("_Aqua_SellFish") : strTitle, false);
        GiveValue<UILabel>("textContent").SetText(strContent, false);
        View_FishValue viewGold = GiveValue<View_FishValue>("GoldValue");
        View_FishValue viewCash = GiveValue<View_FishValue>("CashValue");
        Show(viewGold, false, nGold, nGold > 0 || nCash == 0);
        Show(viewCash, true, nCash, nCash > 0);
    }

    static void Show(View_FishValue view, bool bCash, int nVal, bool bShow)
    {
        view.gameObject.SetActive(bShow);
        if (bShow)
            view.Init(bCash, nVal);
    }

    public void SetCallBack(Action CancelCall, Action OkCall)
    {
        m_CancelCall = CancelCall;
        m_OkCall = OkCall;
    }
}
