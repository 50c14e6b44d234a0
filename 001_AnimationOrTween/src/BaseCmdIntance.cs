/*
 * Builds HTTP command objects for rows of Bmob tables. A protocol item D is wrapped in a table T.
 * CMD_Base then creates a GameObject named after the item's runtime type and attaches an
 * HttpBaseCmd holding the callback and a configured operation O. O's setup depends on whether its
 * type name matches the insert, update or delete operation. The CreateCmd overloads supply a fresh
 * D when none is given and can attach related rows. InsertCmd makes one insert command per item
 * and groups them with CreateListCmd into an HttpListCmd whose callback receives a list of
 * results.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class BaseCmdIntance
{
    public BaseCmdIntance()
    {

    }


    /// <summary>
    /// 操作基类 O:操作类
    /// </summary>
    /// <typeparam name="O"></typeparam>
    /// <returns></returns>
    public static HttpBaseCmd CMD_Base<O, T, D>(BaseBmobTable<D> objTable, Action<stRetData> CallBack = null)
        where T : BaseBmobTable<D>, new()
        where D : BProtocolBase, new()
        where O : HttpBaseOperate
    {
        D sItem = objTable.GetItem();
        string strCmdName = sItem.GetType().Name;
        GameObject objCmd = new GameObject(strCmdName);
        // DontDestroyOnLoad keeps the command GameObject, and its HttpBaseCmd component, alive
        // when Unity loads another scene.
        GameObject.DontDestroyOnLoad(objCmd);
        HttpBaseCmd ptrBaseCmd = objCmd.AddComponent<HttpBaseCmd>();
        ptrBaseCmd.SetCallBack(CallBack);

        // The object ID is read for every operation, but only the update and delete branches pass
        // it on.
        string strObjID = sItem.m_strObjID;
        // O has no new() constraint, so Activator.CreateInstance<O> checks for a public
        // parameterless constructor only at run time and throws if O lacks one.
        O objOperate = System.Activator.CreateInstance<O>();
        // The branches compare short type names rather than types. A subclass of one of these
        // operations therefore matches none of them, and any unmatched O receives only the table
        // name.
        if (objOperate.GetType().Name == typeof(HttpInsertOperate).Name)
        {
            HttpInsertOperate objInsertOperate = objOperate as HttpInsertOperate;
            // The `as T` cast yields null if objTable is not a T; the CreateCmd paths in this
            // class always pass a table built from T.
            objInsertOperate.SetTable(objTable as T);
        }
        else if(objOperate.GetType().Name == typeof(HttpUpdateOperate).Name)
        {
            HttpUpdateOperate objUpdateOperate = objOperate as HttpUpdateOperate;
            objUpdateOperate.SetTable(objTable as T);
            // An update needs both the row contents and the ID of the existing object.
            objUpdateOperate.SetObjID(strObjID);
        }
        else if (objOperate.GetType().Name == typeof(HttpDeleteOperate).Name)
        {
            HttpDeleteOperate objDeleteOperate = objOperate as HttpDeleteOperate;
            // A delete needs only the object ID, so no table is set.
            objDeleteOperate.SetObjID(strObjID);
        }
        // Every operation, matched or not, gets the table name before it is handed to the command
        // component.
        objOperate.SetTableName(strCmdName);
        ptrBaseCmd.Set(objOperate);

        return ptrBaseCmd;
    }

    /// <summary>
    /// Instantiates the concrete table type T through its parameterless constructor and stores the
    /// item in it.
    /// </summary>
    protected static BaseBmobTable<D> NewTable<T, D>(D dData)
        where T : BaseBmobTable<D>, new()
        where D : BProtocolBase, new()
    {
        BaseBmobTable<D> table = System.Activator.CreateInstance<T>();
        table.SetItem(dData);
        return table;
    }

    /// <summary>
    /// The related-row variant needs T to derive from RelBmobTable&lt;D,T2,D2&gt;.
    /// </summary>
    protected static BaseBmobTable<D> NewTable<T, D, T2, D2>(D dData, List<T2> dRelTable)
        where T : BaseBmobTable<D>, new()
        where D : BProtocolBase, new()
        where T2 : BaseBmobTable<D2>, new()
        where D2 : BProtocolBase, new()
    {
        // If T is not that relation type, `as` yields null and SetItem on the next line throws a
        // NullReferenceException.
        RelBmobTable<D,T2, D2> table = System.Activator.CreateInstance<T>() as RelBmobTable<D,T2,D2>;
        table.SetItem(dData);

        // A null list leaves the relation created but empty.
        table.SetRelItem(dRelTable);
        return table;
    }

    /// <summary>
    /// 创建一个多指令集
    /// </summary>
    /// <param name="ListCmd">操作的一组Cmd</param>
    /// <param name="CallBack">返回一组结构体</param>
    public static HttpListCmd CreateListCmd(List<HttpBaseCmd> ListCmd, Action<List<stRetData>> CallBack = null)
    {
        // An empty list returns null without creating a GameObject; a null list throws at the
        // Count access.
        if (ListCmd.Count < 1)
            return null;

        // The name joins the first command's table name with the count, so three "FishingRecord"
        // commands give "FishingRecord3".
        string szName = ListCmd[0].m_objOperate.m_strTableName + ListCmd.Count.ToString();
        GameObject objCmd = new GameObject(szName);
        GameObject.DontDestroyOnLoad(objCmd);
        HttpListCmd ptrCmd = objCmd.AddComponent<HttpListCmd>();
        ptrCmd.Set(ListCmd);
        ptrCmd.SetCallBack(CallBack);
        return ptrCmd;
    }

    public static HttpBaseCmd CreateCmd<O, T, D>(D dData = null, Action<stRetData> CallBack = null)
         where T : BaseBmobTable<D>, new()
        where D : BProtocolBase, new()
        where O : HttpBaseOperate
    {
        // A null item is replaced by a default-constructed D, so the command always carries an
        // item.
        if (dData == null)
            dData = System.Activator.CreateInstance<D>();
        BaseBmobTable<D> objTable = NewTable<T, D>(dData);
        return CMD_Base<O, T, D>(objTable, CallBack);
    }

    public static HttpBaseCmd CreateCmd<O, T, D, T2, D2>(D dData = null, List<T2> dRelData=null, Action<stRetData> CallBack = null)
        where T : BaseBmobTable<D>, new()
        where D : BProtocolBase, new()
        where T2 : BaseBmobTable<D2>, new()
        where D2 : BProtocolBase, new()
        where O : HttpBaseOperate
    {
        // Same defaulting as the single-table overload; the related list may stay null.
        if (dData == null)
            dData = System.Activator.CreateInstance<D>();
        BaseBmobTable<D> objTable = NewTable<T, D, T2, D2>(dData, dRelData);
        return CMD_Base<O, T, D>(objTable, CallBack);
    }

    public static HttpListCmd InsertCmd<T, D>(List<D> ListData, Action<List<stRetData>> CallBack = null)
        where T : BaseBmobTable<D>, new()
        where D : BProtocolBase, new()

    {
        // A null or empty list returns null before any GameObject is made.
        if (ListData == null || ListData.Count < 1)
            return null;

        List<HttpBaseCmd> ListCmd = new List<HttpBaseCmd> { };
        for (int i = 0; i < ListData.Count; ++i)
        {
            // Each command gets its own GameObject and a null callback; results reach the caller
            // only through the list callback.
            HttpBaseCmd ptrCmd = BaseCmdIntance.CreateCmd<HttpInsertOperate, T, D>(ListData[i], null);
            ListCmd.Add(ptrCmd);
        }

        return BaseCmdIntance.CreateListCmd(ListCmd, CallBack);
    }

    /// <summary>
    /// Same as the List overload, but the items come from a BCryptList accessed through its Count
    /// and indexer.
    /// </summary>
    public static HttpListCmd InsertCmd<T, D>(BCryptList<D> ListData, Action<List<stRetData>> CallBack = null)
        where T : BaseBmobTable<D>, new()
        where D : BProtocolBase, new()
    {
        if (ListData == null || ListData.Count < 1)
            return null;

        List<HttpBaseCmd> ListCmd = new List<HttpBaseCmd> { };
        for (int i = 0; i < ListData.Count; ++i)
        {
            HttpBaseCmd ptrCmd = BaseCmdIntance.CreateCmd<HttpInsertOperate, T, D>(ListData[i], null);
            ListCmd.Add(ptrCmd);
        }

        return BaseCmdIntance.CreateListCmd(ListCmd, CallBack);
    }
}
