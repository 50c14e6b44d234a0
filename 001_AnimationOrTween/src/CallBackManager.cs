/*
 * Queues CallBackAction objects and runs them one at a time in the order added, moving on only
 * once the current entry is marked run or abandoned. Update advances each frame and can skip
 * several entries at once if each is already flagged. The entry at index 0 is started by an
 * outside GoNext call.
 */
using UnityEngine;
using System.Collections.Generic;

public class CallBackManager : MonoBehaviour
{
    public static CallBackManager Instance;

    //记录数据更新请求的序列，保证请求到的数据的先后顺序
    public List<CallBackAction> m_list;
    private bool isRun;
    private bool isBreak;

    public int m_nIndex;
    /// <summary>
    /// The list and Instance are created here, so Add can be used only after this Start has run.
    /// </summary>
    void Start()
    {
        Instance = this;
        m_list = new List<CallBackAction>();
    }

    /// <summary>
    /// 用来执行下一个需要更新的回调函数
    /// </summary>
    public void GoNext(){
        //执行第m_nIndex个需要执行的回调函数
        m_list[m_nIndex].m_CallBack();
    }

    void Update()
    {
        if (m_list.Count>0) {
            while (m_nIndex < m_list.Count && (m_list[m_nIndex].m_IsRun || m_list[m_nIndex].m_IsBreak))
            {
                m_nIndex++;
                if (m_nIndex < m_list.Count)
                    GoNext();
            }
        }
    }

    /// <summary>
    /// 回调管理对象添加
    /// </summary>
    /// <param name="call">回调对象</param>
    public void Add(CallBackAction call)
    {
        m_list.Add(call);
    }

    /// <summary>
    /// 回调管理对象移除
    /// </summary>
    /// <param name="call">回调对象</param>
    public void Remove(CallBackAction call)
    {
        foreach (CallBackAction item in m_list.ToArray())
        {
            if (item == call)
            {
                m_list.Remove(call);
            }
        }
    }
}
