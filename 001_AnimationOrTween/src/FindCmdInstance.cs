using System;
using cn.bmob.io;

/// <summary>
/// Builds a find command on the table named after dData's type: by strObjID when bFindByObjID,
/// otherwise by objQuery.
/// </summary>
public class FindCmdInstance : BaseCmdIntance
{
    public static HttpBaseCmd FindCmd<T, D>(string strObjID, bool bFindByObjID, D dData, BmobQuery objQuery, Action<stRetData> CallBack = null)
        where T : BaseBmobTable<D>, new()
        where D : BProtocolBase, new()
    {
        HttpBaseCmd ptrCmd = CreateCmd<HttpFindOperate<T>, T, D>(dData, CallBack);
        HttpFindOperate<T> objFind = (HttpFindOperate<T>)ptrCmd.m_objOperate;
        if (bFindByObjID)
            objFind.SetObjID(strObjID);
        objFind.SetQuery(objQuery);
        return ptrCmd;
    }
}
