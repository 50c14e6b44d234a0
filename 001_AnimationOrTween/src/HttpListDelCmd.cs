/*
 * Deletes a list of related records, then removes their IDs from the parent record that holds them
 * and writes that parent back. Set builds the steps, Excute starts the batch delete, and Update
 * advances the chain as each step reports done. First the delete list's callback collects the IDs
 * and results. Then the find fetches the parent, and its callback strips those IDs and starts the
 * update. Every step's success flag lands in m_objRetList, which ExcuteCallBack reduces to one
 * bool.
 */
using UnityEngine;
using System.Collections.Generic;

public class HttpListDelCmd : HttpBaseCmd
{
    System.Action<bool>                 m_CallBack = null;
    HttpBaseCmd                         m_objUpdateCmd = null;
    HttpBaseCmd                         m_objFindCmd = null;
    HttpListCmd                         m_objCmdList = null;
    List<bool>                          m_objRetList = new List<bool>();
    List<string>                        m_ListObjID = new List<string>();
    int                                 m_nRelDataCount = 0;
    public bool                         m_bStart = false;
    bool                                m_bDone = false;
    bool                                m_bListDone = false;
    bool                                m_bFindDone = false;
    public void Set<T, D, T2, D2>(D dData, List<D2> ListRelData, System.Action<bool> CallBack = null)
         where T : RelBmobTable<D, T2, D2>, new()
         where D : BProtocolBase, new()
         where T2 : BaseBmobTable<D2>, new()
        where D2 : BProtocolBase, new()
    {
        m_CallBack = CallBack;
        m_nRelDataCount = ListRelData.Count;
        //没数据，说明已经删掉了
        if (m_nRelDataCount < 1)
        {
            m_bDone = true;
            return;
        }
        List<HttpBaseCmd> ListCmd = new List<HttpBaseCmd>();
        for (int i = 0; i < ListRelData.Count; ++i )
        {
            HttpDelCmd objCmd = DeleteCmdInstance.DelCmd<T2, D2>(ListRelData[i]);
            ListCmd.Add(objCmd);
        }
        m_objCmdList = BaseCmdIntance.CreateListCmd(ListCmd);
        m_objCmdList.Set(ListCmd);
        m_objCmdList.SetCallBack((List<stRetData> ListData) =>
        {
            for (int i = 0; i < ListData.Count; ++i )
            {
                // Every returned ID is recorded whatever that delete's own result was, so the find
                // step removes it from the parent too.
                m_ListObjID.Add(ListData[i].m_strObjID);
                m_objRetList.Add(ListData[i].m_bRet);
            }
        });
        m_objFindCmd = FindCmdInstance.FindCmd<T, D>(dData.m_strObjID, true, dData, null, (stRetData objRet) => {
            Object.Destroy(m_objFindCmd.gameObject);
            //没有成功的话直接结束
            m_objRetList.Add(objRet.m_bRet);
            // A failed or empty find ends the chain without an update. A false result here makes
            // the final callback report false.
            if (objRet.m_bRet && objRet.m_ListData.Count > 0)
            {
                T objTable = objRet.m_ListData[0] as T;
                //然后删除对应数据然后重新update
                for (int i = 0; i < m_ListObjID.Count; ++i )
                {
                    //找出删除的
                    for (int j = 0; j < objTable.m_data.Count; ++j)
                    {
                        if (objTable.m_data[j].objectId == m_ListObjID[i])
                        {
                            objTable.m_data.RemoveAt(j);
                            break;
                        }
                    }
                }
                //update
                m_objUpdateCmd = BaseCmdIntance.CreateCmd<HttpUpdateOperate, T, D, T2, D2>(dData, objTable.m_data, null);
                m_objUpdateCmd.Excute();
            }
            else
            {
                m_bStart = false;
                m_bDone = true;
            }
        });
    }

    public override void Excute()
    {
        if (m_nRelDataCount < 1) return;
        m_bStart = true;
        m_objCmdList.Excute();
    }
    void Update()
    {
        if (!m_bStart) return;
        // The flags make each stage fire once. The list's results must be collected before the
        // find runs, because the find callback reads m_ListObjID.
        if (m_objCmdList.IsDone() && !m_bListDone)
        {
            m_objCmdList.ExcuteCallBack();
            Object.Destroy(m_objCmdList.gameObject);
            m_objFindCmd.Excute();
            m_bListDone = true;
        }
        if (m_objFindCmd.IsDone() && !m_bFindDone)
        {
            m_objFindCmd.ExcuteCallBack();
            m_bFindDone = true;
        }
        // m_objUpdateCmd stays null until the find callback creates it, so until then the method
        // stops here.
        if (m_objUpdateCmd == null) return;
        if (m_objUpdateCmd.IsDone())
        {
            m_objRetList.Add(m_objUpdateCmd.GetRetData().m_bRet);
            Object.Destroy(m_objUpdateCmd.gameObject);
            m_bStart = false;
            m_bDone = true;
        }
    }
    public override bool IsDone()
    {
        return m_bDone;
    }
    public override void ExcuteCallBack()
    {
        if (m_CallBack != null)
        {
            bool bRet = true;
            for (int i = 0; i < m_objRetList.Count; ++i)
            {
                if (!m_objRetList[i])
                {
                    bRet = false;
                    break;
                }
            }
            m_CallBack.Invoke(bRet);
        }
    }
}
