using System;
using UnityEngine;

/// <summary>
/// Base of the popup ("tiny") views. In shows the view over the pose's time (or the given
/// seconds), Out dismisses it; TinyPanelMgr counts the ones shown.
/// </summary>
public class IView_Tiny : IViewBase
{
    protected virtual void Awake()
    {
        InitView();
    }

    public static IView_Tiny InstantiateIt(string strName)
    {
        return InstantiateView("UI/ITiny/", strName) as IView_Tiny;
    }

    /// <summary>Actions called when the view starts to go, starts to come, has come and has gone.</summary>
    public void BingdingEvent(Action actDisMiss, Action actBringIn, Action actBringInAfter, Action actDisMissAfter)
    {
        mPanel.m_actDisMiss = actDisMiss;
        mPanel.m_actBringIn = actBringIn;
        mPanel.m_actBringInAfter = actBringInAfter;
        mPanel.m_actDisMissAfter = actDisMissAfter;
    }

    public virtual void In(Pose pose = Pose.Fast)
    {
        In(PoseTime(pose));
    }

    public void In(Aquarium.Pose pose)
    {
        In((Pose)pose);
    }

    public void In(float time)
    {
        TinyPanelMgr.Add(this);
        BringIn(time);
    }

    public virtual void Out(Pose pose = Pose.Fast)
    {
        Out(PoseTime(pose));
    }

    public void Out(float time)
    {
        TinyPanelMgr.Remove(this);
        DisMiss(time);
    }

    public virtual void OnTinyEscape()
    {
        Out(Pose.Fast);
    }

    protected virtual void Reset()
    {
    }
}
