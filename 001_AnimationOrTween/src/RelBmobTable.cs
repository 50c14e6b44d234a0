/*
 * Adds a "Rel" relation column to a base table of D1 rows. write sends the _ListItem relation,
 * while readFields loads the "Rel" value into the separate m_data list. A value read in is
 * therefore not what a later write sends. SetRelItem rebuilds the relation from a list of tables
 * or pointers.
 */
using cn.bmob.io;
using System.Collections.Generic;
using UnityEngine;

public class RelBmobTable<D1, T2, D2> : BaseBmobTable <D1> where D1 : BProtocolBase, new() where T2 : BaseBmobTable<D2>, new() where D2 : BProtocolBase, new()
{
    /// <summary>
    /// Created on demand by InitList and sent as "Rel" on every write.
    /// </summary>
    private BmobRelation<T2> _ListItem = null;
    public List<T2> m_data;
    public RelBmobTable()
		:base()
	{
       
	}

    public override void readFields(BmobInput input)
    {
        base.readFields(input);

        // Filled only on read; write does not consult this list.
        m_data = input.getList<T2>("Rel");
    }

    public override void write(BmobOutput output, bool all)
    {
        base.write(output, all);

        output.Put("Rel", _ListItem);
    }

    public virtual void SetRelItem(List<T2> listTable)
    {
        // InitList clears the relation, so each SetRelItem call replaces the earlier contents
        // instead of appending.
        InitList();
        if (listTable != null)
        {
            foreach (var data in listTable)
                _ListItem.Add(data);
        }
    }

    /// <summary>
    /// Same replacement behaviour as the table overload, for pointer entries.
    /// </summary>
    public virtual void SetRelItem(List<BmobPointer<T2>> listTable)
    {
        InitList();
        if (listTable != null)
        {
            foreach (var data in listTable)
                _ListItem.Add(data);
        }
    }

    private void InitList()
    {
        if(_ListItem == null)
            _ListItem = new BmobRelation<T2>();
        _ListItem.Clear();
    }

    /// <summary>
    /// The getter creates the relation on first access. The setter ignores its value, so relation
    /// contents can be changed only through SetRelItem or by mutating the returned object.
    /// </summary>
    public BmobRelation<T2> m_ListItem
    {
        get
        {
            if (_ListItem == null)
                InitList();
            return _ListItem;
        }
        

        set
        {
            
        }
    }
}
