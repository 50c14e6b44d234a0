/*
 * Bulk-action panel with three buttons: sell fish at full growth, sell all fish, and change names.
 * Awake finds the buttons, sets their localized labels, and hides the change-names button when the
 * build channel matches either of two PaySDKType entries. SetCallBack replaces each button's click
 * handler with one that plays the button sound and then calls its action if that action is not
 * null. Init does nothing.
 */
using UnityEngine;
using System;

///1    出售所有品质的鱼
///2    改名

public class View_SaleAllFish : IViewInner
{
    private UIButton m_objSaleAllMax;
    private UIButton m_objSaleAll;
    private UIButton m_ChangeNames;
    protected override void Awake()
    {
        base.Awake();
        m_objSaleAll = _TCommonFunc.FindChildInObject(gameObject, "AllFish").gameObject.GetComponent<UIButton>();

        m_objSaleAllMax = _TCommonFunc.FindChildInObject(gameObject, "AllMaxFish").gameObject.GetComponent<UIButton>();

        m_ChangeNames = _TCommonFunc.FindChildInObject(gameObject, "ChangeNames").gameObject.GetComponent<UIButton>();

        UILabel lb = _TCommonFunc.FindChildInObject(m_objSaleAll.gameObject, "Name").GetComponent<UILabel>();
        lb.SetText("_Aqua_AllSell", true);

        lb = _TCommonFunc.FindChildInObject(m_objSaleAllMax.gameObject, "Name").GetComponent<UILabel>();
        lb.SetText("_Aqua_SellMaxTitle", true);

        lb = _TCommonFunc.FindChildInObject(m_ChangeNames.gameObject, "Name").GetComponent<UILabel>();
        lb.SetText("_Aqua_ChangeNames", true);
        // The channel is compared with each enum entry's name as a string.
        string pay_channel = BuildManager.GetChannel();
        if (PaySDKType.OPPO.ToString() == pay_channel || PaySDKType.cm.ToString() == pay_channel)
        {
            m_ChangeNames.gameObject.SetActive(false);
        } 
    }

    public void Init()
    {
    }

    /// <summary>
    /// The actions map in order to the full-growth sale button, the sell-all button and the
    /// change-names button.
    /// </summary>
    public void SetCallBack(Action SaleMaxCall, Action SaleAllCall,Action ChangeNames)
    {
        EventDelegate.Set(m_objSaleAllMax.onClick, delegate()
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.UI_SOUND_BTN);

            if (SaleMaxCall != null)
            {
                SaleMaxCall();
            }
        });

        EventDelegate.Set(m_objSaleAll.onClick, delegate()
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.UI_SOUND_BTN);

            if (SaleAllCall != null)
            {
                SaleAllCall();
            }
        });

        EventDelegate.Set(m_ChangeNames.onClick, delegate()
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.UI_SOUND_BTN);

            if (ChangeNames != null)
            {
                ChangeNames();
            }
        });
    }
}
