/*
 * Wraps the "btnClose" child button found in Awake. SetClickCallBack replaces its click handler
 * with one that plays the button sound and then calls the given action if it is not null.
 */
using UnityEngine;
using System;

public class View_AquaSwitch : IViewInner
{
    private UIButton m_objBtn = null;
    protected override void Awake()
    {
        base.Awake();

        m_objBtn = _TCommonFunc.FindChildInObject(gameObject, "btnClose").GetComponent<UIButton>();
    }

    public void SetClickCallBack(Action ClickCall)
    {
        EventDelegate.Set(m_objBtn.onClick, delegate()
        {
            SoundManager.Instance.PlayUISound(UI_SOUND.UI_SOUND_BTN);

            if (ClickCall != null)
            {
                ClickCall();
            }
        });
    }
}
