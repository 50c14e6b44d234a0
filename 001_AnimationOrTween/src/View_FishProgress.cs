/*
 * Shows a fish's growth as a progress bar with a countdown text. It also shows a current-value
 * marker that slides along the bar, and a maximum-value display. Init looks up the child widgets
 * and resets the max state. UpdateIt then moves the bar and marker until progress reaches 100,
 * after which the view stays frozen.
 */
using UnityEngine;
using System;

public class View_FishProgress : IViewInner
{
    private bool m_bMax = false;

    private View_FishValue m_objUIMaxVal;
    private View_FishValue m_objUICurVal;

    private UIProgressBar m_objProgress;
    private int m_nProBkWidth;
    private Vector3 m_vcCurVal = Vector3.zero;
    private Transform m_transCurVal;

    private UILabel m_objMax;
    private UILabel m_objContent;

    public void Init(bool bCash)
    {
        NGUICommonFunc.SetLabelText(gameObject, "Title", "_Fish_GrowthTitle", true);
        NGUICommonFunc.SetLabelText(gameObject, "MaxContent", "*FishGrowthMax", true);

        m_objUIMaxVal = _TCommonFunc.FindChildInObject(gameObject, "View_FishValue_Max").GetComponent<View_FishValue>();
        m_objUICurVal = _TCommonFunc.FindChildInObject(gameObject, "View_FishValue_Cur").GetComponent<View_FishValue>();

        m_objProgress = _TCommonFunc.FindChildInObject(gameObject, "Progress Bar").GetComponent<UIProgressBar>();
        m_objMax = _TCommonFunc.FindChildInObject(m_objProgress.gameObject, "MaxContent").GetComponent<UILabel>();
        m_objContent = _TCommonFunc.FindChildInObject(m_objProgress.gameObject, "Content").GetComponent<UILabel>();
        UISprite sp = _TCommonFunc.FindChildInObject(m_objProgress.gameObject, "Background").GetComponent<UISprite>();
        // The foreground width is the pixel span the marker travels from 0% to 100%.
        m_nProBkWidth = m_objProgress.foregroundWidget.width;

        m_transCurVal = m_objUICurVal.gameObject.transform;

        m_objUIMaxVal.Init(bCash, 0);
        m_objUICurVal.Init(bCash, 0);

        m_bMax = false;
    }

    public void UpdateIt(int nPro, bool bCash, int nTotalMoney, int nCurMoney, string strTime)
    {
        UpdateAlpha();

        // Once the max state is set, every later call stops here after UpdateAlpha, until Init
        // clears m_bMax.
        if (m_bMax)
        {
            return;
        }

        // The call that reaches 100 still runs in full. It hides the countdown and marker, shows
        // the max label, and sets the bar to full.
        if (nPro == 100)
        {
            m_bMax = true;
        }

        m_objContent.gameObject.SetActive(!m_bMax);
        m_objMax.gameObject.SetActive(m_bMax);
        m_transCurVal.gameObject.SetActive(!m_bMax);

        m_objContent.text = strTime;

        m_objProgress.value = nPro/100.0f;

        m_objUIMaxVal.UpdateIt(bCash, nTotalMoney);
        // The current value is always shown with the gold icon (bCash false), whatever currency
        // the fish uses.
        m_objUICurVal.UpdateIt(false, nCurMoney);

        m_vcCurVal = m_transCurVal.localPosition;
        // Example: bar at local x 0, width 400 and nPro 50 give x = 200, and the marker lands at
        // 200 - 425 = -225.
        m_vcCurVal.x = m_objProgress.transform.localPosition.x + (nPro / 100.0f) * m_nProBkWidth;
        m_transCurVal.localPosition = m_vcCurVal - new Vector3(425, 0, 0);
    }

    public void UpdateAlpha()
    {
    }
}
