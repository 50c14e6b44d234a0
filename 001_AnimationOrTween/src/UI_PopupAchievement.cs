/*
 * Shows a brief achievement-finished popup. Awake registers the instance and sets the underlined
 * finish label, and Init sets the content text and logs an analytics event. Show plays the popup
 * clip and hides the view after the clip's length.
 */
using System.Collections;
using UnityEngine;

public class UI_PopupAchievement : IView_Tiny
{
    private bool m_bCreate;
    private UILabel m_objText;
    protected override void Awake()
    {
        base.Awake();
        Instance= this;
        m_objText = _TCommonFunc.FindChildInObject(this.gameObject, "ContentLabel").GetComponent<UILabel>();
        UnityEngine.GameObject finish = _TCommonFunc.FindChildInObject(this.gameObject, "FinishLabel");
        finish.GetComponent<UILabel>().text = "[u]"+LocalizationFish.Get("_Achieve_Complete")+"[/u]";
    }

    private static UI_PopupAchievement Instance;
    public static UI_PopupAchievement GetInstance()
    {
        // Before any instance has run Awake, the popup is taken from the view pool instead.
        if (null == Instance)
        {
            var view = UI_ViewPool.Instance.GiveTinyUI(VIEWType.UI_PopupAchievement,CustomPrefix.InAquarium) as UI_PopupAchievement;
            return view;
        }
        return Instance;
    }

    public void Init(string strContent)
    {
        m_objText.text = strContent;
        DataEyeSDK.Instance.OnEvent(DataEyeSDK.Event_AchieveDone, strContent);
    }
    public void Show()
    {
        MarkMgr.Instance.SetAlive_NumMarkTrue(NumMarkType.Achievement);
        SoundManager.Instance.PlayUISound(UI_SOUND.ACHIEVE_PROMPT);
        In(Pose.Fast);
        Animation ani = this.gameObject.GetComponent<Animation>();
        ani.Play("UI_PopupAchievement");
        // The coroutine waits for the clip's own length, so Out starts when the clip ends.
        float length = ani.GetClip("UI_PopupAchievement").length;
        StartCoroutine(WaitingToPop(length));
    }

    IEnumerator WaitingToPop(float f)
    {
        yield return new WaitForSeconds(f);
        Out(Pose.Fast);
    }

    private void CreateUI()
    {

        if (false == m_bCreate)
        {
            return;
        }

        m_bCreate = true;
    }
}
