/*
 * Keeps input locks on one shared instance: an on/off flag, and an unlock time per LockSecond.
 */
using UnityEngine;

/// <summary>Blocks input: while locked, or for some seconds.</summary>
public class ViewMask
{
    public static readonly ViewMask Instance = new ViewMask();
    bool m_bLock;
    float m_fUnlockTime;

    public void Lock(bool bLock)
    {
        m_bLock = bLock;
    }

    public void LockSecond(float fSecond = 0.3f)
    {
        // Max keeps the later end: at Time.time 5, LockSecond(1) then LockSecond() leaves 6, not
        // 5.3.
        m_fUnlockTime = Mathf.Max(m_fUnlockTime, Time.time + fSecond);
    }

    public void LockSecondAndWaiting(float fSecond)
    {
        LockSecond(fSecond);
    }
}
