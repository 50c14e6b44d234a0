using System;
using UnityEngine;

/// <summary>
/// Runs one operation. The owner starts it with Excute, polls IsDone, then calls ExcuteCallBack to
/// hand the operation's result to the callback.
/// </summary>
public class HttpBaseCmd : MonoBehaviour
{
    public HttpBaseOperate m_objOperate;
    Action<stRetData> m_CallBack;

    public void Set(HttpBaseOperate objOperate)
    {
        m_objOperate = objOperate;
    }

    public void SetCallBack(Action<stRetData> CallBack)
    {
        m_CallBack = CallBack;
    }

    public virtual void Excute()
    {
        m_objOperate.Excute();
    }

    public virtual bool IsDone()
    {
        return m_objOperate.IsDone();
    }

    public stRetData GetRetData()
    {
        return m_objOperate.m_RetData;
    }

    public virtual void ExcuteCallBack()
    {
        if (m_CallBack != null)
            m_CallBack(GetRetData());
    }
}
