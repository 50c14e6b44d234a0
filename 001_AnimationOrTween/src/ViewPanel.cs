/*
 * Fades a view's UIPanel alpha in a coroutine started on the view, then settles it: brought in, it
 * is Running; dismissed, it is destroyed or deactivated. Each fade takes a new sequence number, so
 * a newer BringIn or DisMiss stops an older fade. Bound actions run after every fade, one-time
 * actions once.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A view's panel: brings the view in (fading its UIPanel up over the given time) and dismisses it
/// (fading down, then hiding or destroying it), calling the bound and the one-time actions.
/// </summary>
public class ViewPanel
{
    readonly IViewBase m_view;
    Action m_actOnceBringIn, m_actOnceDisMissAfter;
    /// <summary>
    /// A running fade quits once this no longer matches its seq.
    /// </summary>
    int m_iSeq;
    public Action m_actDisMiss, m_actBringIn, m_actBringInAfter, m_actDisMissAfter;
    public bool Running { get; private set; }

    public ViewPanel(IViewBase view)
    {
        m_view = view;
    }

    public int depth
    {
        get { UIPanel p = m_view.GetComponent<UIPanel>(); return p ? p.depth : 0; }
        set { UIPanel p = m_view.GetComponent<UIPanel>(); if (p) p.depth = value; }
    }

    public void SetOnceAct_BringIn(Action act) { m_actOnceBringIn = act; }
    public void SetOnceAct_DisMissAfter(Action act) { m_actOnceDisMissAfter = act; }

    public void BringIn(float time)
    {
        if (m_actBringIn != null) m_actBringIn();
        m_view.StartCoroutine(Fade(0f, 1f, time, true, ++m_iSeq));
    }

    public void DisMiss(float time)
    {
        Running = false;
        if (m_actDisMiss != null) m_actDisMiss();
        // An inactive object can't run a coroutine, so the dismissal finishes at once without
        // fading.
        if (m_view.gameObject.activeInHierarchy)
            m_view.StartCoroutine(Fade(1f, 0f, time, false, ++m_iSeq));
        else
            Done(false);
    }

    IEnumerator Fade(float from, float to, float time, bool bIn, int seq)
    {
        UIPanel panel = m_view.GetComponent<UIPanel>();
        for (float t = 0f; t < time; t += Time.deltaTime)
        {
            if (panel) panel.alpha = Mathf.Lerp(from, to, t / time);
            yield return null;
            // Checked after each frame's wait, so a superseded fade ends without calling Done.
            if (seq != m_iSeq) yield break;
        }
        if (panel) panel.alpha = to;
        Done(bIn);
    }

    void Done(bool bIn)
    {
        // The one-time action is taken and cleared before any action runs, so one set again during
        // these calls stays for the next time.
        Action once = bIn ? m_actOnceBringIn : m_actOnceDisMissAfter;
        if (bIn) { m_actOnceBringIn = null; Running = true; }
        else
        {
            m_actOnceDisMissAfter = null;
            if (m_view.m_bDestroy) UnityEngine.Object.Destroy(m_view.gameObject);
            else m_view.gameObject.SetActive(false);
        }
        Action bound = bIn ? m_actBringInAfter : m_actDisMissAfter;
        if (bound != null) bound();
        if (once != null) once();
    }
}
