/*
 * Keeps every signed count mark and a set of kinds switched on. Each sign, or each switch of a
 * kind, refreshes the marks, so a mark's label object exists only while its kind is on. A full
 * refresh first drops marks whose parent was destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>Shows or hides the count marks signed by the screens, by kind.</summary>
public class MarkMgr
{
    public static readonly MarkMgr Instance = new MarkMgr();
    readonly List<NumMarkAttr> m_listMark = new List<NumMarkAttr>();
    readonly HashSet<NumMarkType> m_setAlive = new HashSet<NumMarkType>();

    public static GameObject CreateNumMark(Transform parent, Vector3 vPos)
    {
        GameObject go = new GameObject("NumMark");
        go.AddComponent<UILabel>();
        go.transform.parent = parent;
        go.transform.localPosition = vPos;
        go.transform.localScale = Vector3.one;
        return go;
    }

    public void Sign_NumMark(NumMarkAttr attr)
    {
        m_listMark.Add(attr);
        Refresh(attr);
    }

    public void SetAlive_NumMarkTrue(NumMarkType eType)
    {
        m_setAlive.Add(eType);
        ReStart();
    }

    public void SetAlive_NumMarkFalse(NumMarkType eType)
    {
        m_setAlive.Remove(eType);
        ReStart();
    }

    public void ReStart()
    {
        // Destroyed Unity objects compare false, so marks whose parent is gone are dropped before
        // Refresh reads goParent.transform.
        m_listMark.RemoveAll(a => !a.goParent);
        foreach (NumMarkAttr attr in m_listMark)
            Refresh(attr);
    }

    void Refresh(NumMarkAttr attr)
    {
        attr.bAlive = m_setAlive.Contains(attr.eType);
        // A label is made only when none exists, so repeated refreshes never duplicate it.
        if (attr.bAlive && !attr.goMark)
            attr.goMark = CreateNumMark(attr.goParent.transform, attr.vBornPos);
        else if (!attr.bAlive && attr.goMark)
        {
            Object.Destroy(attr.goMark);
            attr.goMark = null;
        }
    }
}
