using System;
using UnityEngine;

/// <summary>The start-up loading screen: a background sized to the screen and a bar that follows the load steps.</summary>
public class UI_BeginLoading : MonoBehaviour
{
    public static UI_BeginLoading Instance;
    public UIWidget m_widgetBg;
    public UIProgressBar m_progress;
    public UILabel m_lblPercent;

    void Awake()
    {
        Instance = this;
    }

    public void InitSize()
    {
        if (m_widgetBg)
        {
            m_widgetBg.width = PreStart.ScreenWidth;
            m_widgetBg.height = PreStart.ScreenHeight;
        }
    }

    /// <summary>Each step moves the bar to its share of the steps up to OnDone.</summary>
    public void SetState(LoadState eState)
    {
        Debug.Log("Loading: " + eState);
        SetLoadingPercent((float)eState / (float)LoadState.OnDone);
    }

    public void SetLoadingPercent(float fPercent)
    {
        if (m_progress)
            m_progress.value = fPercent;
        if (m_lblPercent)
            m_lblPercent.text = (int)(fPercent * 100f) + "%";
    }

    public void Hide(Action actHide)
    {
        gameObject.SetActive(false);
        if (actHide != null)
            actHide();
    }
}
