using System;
using UnityEngine;

/// <summary>
/// The common message dialog: a text, a yes button (ActJudge1 with true) and a no button
/// (ActJudge1 with false); Hide calls ActHide. The fast types are the usual warnings.
/// </summary>
public class ViewTiny_Common : IView_Tiny
{
    public Action<ViewTiny_Common> ActHide;
    public Action<ViewTiny_Common, bool> ActJudge1;

    public UILabel m_lblContent;
    public UIButton m_btnYes1;
    public UIButton m_btnNo;

    protected override void Awake()
    {
        base.Awake();
        EventDelegate.Add(m_btnYes1.onClick, () => Judge(true));
        EventDelegate.Add(m_btnNo.onClick, () => Judge(false));
        // The buttons' own labels, until a caller names the yes button otherwise.
        Btn1Text("_Confirm");
        m_btnNo.Text.SetText("_Cancel", true);
    }

    void Judge(bool bYes)
    {
        SoundManager.Instance.PlayUISound(bYes ? UI_SOUND.BTN_YES : UI_SOUND.CANCLE);
        if (ActJudge1 != null)
            ActJudge1(this, bYes);
        else
            Hide();
    }

    public static ViewTiny_Common InstantiateIt()
    {
        return InstantiateIt("ViewTiny_Common") as ViewTiny_Common;
    }

    /// <summary>A message with one confirm button that only closes it.</summary>
    public static ViewTiny_Common InstantiateSimple(string text, bool bLocalize)
    {
        ViewTiny_Common view = InstantiateIt();
        view.ActHide = null;
        view.ActJudge1 = null;
        view.ContentText(text, bLocalize);
        view.Btn1Text("_Confirm");
        view.Show();
        return view;
    }

    public static ViewTiny_Common FastType_NotEnoughGold()
    {
        return InstantiateSimple("_NotEnoughGold", true);
    }

    public static ViewTiny_Common FastType_NotEnoughJewel()
    {
        return InstantiateSimple("_NotEnoughJewel", true);
    }

    public static ViewTiny_Common FastType_BagSlotFull()
    {
        return InstantiateSimple("_BagSlotFull", true);
    }

    public void ContentText(string text, bool bLocalize = true)
    {
        m_lblContent.SetText(text, bLocalize);
    }

    public void Btn1Text(string text, bool bLocalize = true)
    {
        m_btnYes1.Text.SetText(text, bLocalize);
    }

    /// <summary>The size of the background that holds the text.</summary>
    public Vector2 GetBkSize()
    {
        UIWidget bk = GiveValue<UIWidget>("bg");
        return new Vector2(bk.width, bk.height);
    }

    public void MoveUIPos(float fY)
    {
        Vector3 v = mTm.localPosition;
        mTm.localPosition = new Vector3(v.x, fY, v.z);
    }

    public void Show()
    {
        In(Pose.Fast);
    }

    public void Hide()
    {
        Out(Pose.Fast);
        if (ActHide != null)
            ActHide(this);
    }
}
