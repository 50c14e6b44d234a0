using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Runs its commands one after another, starting the next in Update once the current one is done.
/// ExcuteCallBack hands every command's result, in order, to the callback.
/// </summary>
public class HttpListCmd : MonoBehaviour
{
    List<HttpBaseCmd> m_ListCmd;
    Action<List<stRetData>> m_CallBack;
    int m_nCur = -1;

    public void Set(List<HttpBaseCmd> ListCmd)
    {
        m_ListCmd = ListCmd;
    }

    public void SetCallBack(Action<List<stRetData>> CallBack)
    {
        m_CallBack = CallBack;
    }

    public void Excute()
    {
        m_nCur = 0;
        m_ListCmd[0].Excute();
    }

    void Update()
    {
        if (m_nCur < 0 || IsDone() || !m_ListCmd[m_nCur].IsDone()) return;
        if (++m_nCur < m_ListCmd.Count)
            m_ListCmd[m_nCur].Excute();
    }

    public bool IsDone()
    {
        return m_nCur >= m_ListCmd.Count;
    }

    public void ExcuteCallBack()
    {
        if (m_CallBack != null)
            m_CallBack(m_ListCmd.ConvertAll(cmd => cmd.GetRetData()));
    }
}
