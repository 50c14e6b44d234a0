using UnityEngine;

/// <summary>
/// Builds a delete command for dData's row (by its m_strObjID) in the table named after its type.
/// </summary>
public class DeleteCmdInstance : BaseCmdIntance
{
    public static HttpDelCmd DelCmd<T, D>(D dData)
        where T : BaseBmobTable<D>, new()
        where D : BProtocolBase, new()
    {
        string strName = dData.GetType().Name;
        GameObject objCmd = new GameObject(strName);
        GameObject.DontDestroyOnLoad(objCmd);
        HttpDelCmd ptrCmd = objCmd.AddComponent<HttpDelCmd>();
        HttpDeleteOperate objOperate = new HttpDeleteOperate();
        objOperate.SetObjID(dData.m_strObjID);
        objOperate.SetTableName(strName);
        ptrCmd.Set(objOperate);
        return ptrCmd;
    }
}
