/*
 * Pairs a callback with two flags that CallBackManager checks before moving on, one marking that
 * the callback has run and one that it was abandoned; both start false.
 */
using UnityEngine;

public class CallBackAction {
    private System.Action __callBack;
    private bool __isRun;
    private bool __isBreak;

    /// <summary>
    /// 构造类
    /// </summary>
    /// <param name="__callBack">回调函数</param>
    public CallBackAction(System.Action __callBack){
        m_CallBack = __callBack;
        __isRun = false;
        __isBreak = false;
    }
    /// <summary>
    /// 回调函数
    /// </summary>
    public System.Action m_CallBack
    {
        get { return __callBack; }
        set { __callBack = value; }
    }
    /// <summary>
    /// 是否已经执行
    /// </summary>
    public bool m_IsRun{
        get{return __isRun;}
        set{__isRun = value;}
    }
    /// <summary>
    /// 是否中断
    /// </summary>
    public bool m_IsBreak
    {
        get { return __isBreak; }
        set { __isBreak = value; }
    }
}
