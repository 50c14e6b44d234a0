/*
 * Shows an amount with either a cash or a gold icon, using children found in Awake. Init sets both
 * the value and the currency. UpdateIt always rewrites the number but toggles the icons only when
 * the currency changes.
 */
using UnityEngine;
using Aquarium;

public class View_FishValue : MonoBehaviour
{
    GameObject m_IconCash;
    GameObject m_IconGold;

    UILabel m_LabelNum;

    bool m_bCash;

    void Awake()
    {
        m_IconCash = _TCommonFunc.FindChildInObject(gameObject, "IconCash");
        m_IconGold = _TCommonFunc.FindChildInObject(gameObject, "IconGold");

        m_LabelNum = _TCommonFunc.FindChildInObject(gameObject, "Name").GetComponent<UILabel>();
    }

    public void Init(bool bCash, int nVal)
    {
        m_bCash = bCash;

        UpdateVal(nVal);
        UpdateIcon();
    }

    public void UpdateIt(bool bCash, int nVal)
    {
        UpdateVal(nVal);

        if (bCash == m_bCash)
        {
            return;
        }

        m_bCash = bCash;
        UpdateIcon();
    }

    void UpdateIcon()
    {
        m_IconCash.SetActive(m_bCash);
        m_IconGold.SetActive(!m_bCash);   
    }

    void UpdateVal(int nVal)
    {
        // Uses the n format with no decimals, so 1234567 shows as "1,234,567" under an English
        // culture.
        m_LabelNum.text = string.Format("{0:n0}", nVal);
    }
}
