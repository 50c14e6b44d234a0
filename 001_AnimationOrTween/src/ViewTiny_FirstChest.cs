/*
 * Shows a gift pack and sells it through MsgManager. ShowGift stores the pack type that OnBuy
 * later prices and pays for. The purchase is asynchronous, and only a PayRetOk result grants the
 * pack, shows the buy message and closes the popup.
 */
using System;

/// <summary>
/// A gift pack offer: its name and price; buying pays through the billing SDK and gives the pack.
/// ActJudge runs when the popup closes, bought or not.
/// </summary>
public class ViewTiny_FirstChest : IView_Tiny
{
    public UILabel m_lblTitle, m_lblPrice;
    public UIButton m_btnBuy, m_btnClose;
    public Action ActJudge;
    /// <summary>
    /// Set only by ShowGift, so that method must run before the buy button can be tapped.
    /// </summary>
    PayType m_eType;

    public static ViewTiny_FirstChest Instance
    {
        get { return InstantiateIt("ViewTiny_FirstChest") as ViewTiny_FirstChest; }
    }

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_btnBuy.onClick, OnBuy);
        EventDelegate.Add(m_btnClose.onClick, Close);
    }

    public void ShowGift(PayType eType)
    {
        m_eType = eType;
        m_lblTitle.SetText(Singleton<MsgManager>.Instance.GetGiftTitle(eType));
        m_lblPrice.text = Singleton<MsgManager>.Instance.GetPayCost(eType).m_fConsumerPrices.ToString();
        In(Pose.Fast);
    }

    void OnBuy()
    {
        SoundManager.Instance.PlayUISound(UI_SOUND.PURCHASE);
        PayData pay = Singleton<MsgManager>.Instance.GetPayCost(m_eType);
        TPayMsg msg = new TPayMsg();
        msg.m_nPayType = (int)m_eType;
        // The cast drops any fraction, so a price of 6.99 is sent as 6.
        msg.m_nCostMoney = (int)pay.m_fConsumerPrices;
        msg.m_strSrc = DataEyeSDK.Shop;
        Singleton<MsgManager>.Instance.BuyCash(msg, ret =>
        {
            // On any other result the popup stays open, so the player can try again or close it.
            if (ret != PayRetType.PayRetOk)
                return;
            Singleton<MsgManager>.Instance.OnGiveGift(m_eType);
            Singleton<MsgManager>.Instance.ShowBuyMessage(m_eType, 0, null);
            Close();
        });
    }

    void Close()
    {
        Out(Pose.Fast);
        if (ActJudge != null)
            ActJudge();
    }
}
