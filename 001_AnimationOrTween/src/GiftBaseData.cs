/*
 * Builds a gift's shop item list lazily from eight item-name and count pairs in m_data, asking
 * MsgManager to create each entry and skipping any it returns as null. Init fills the list only
 * while it is empty, so GetShopItemData builds it once and then returns the same live list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class GiftBaseData : _GiftBaseData
{
    
    private List<ShopItemData> m_ListItemData = new List<ShopItemData>();

    public GiftBaseData( PayType eType, GiftData data ) : base( eType, data )
    {

    }

    private void AddItemToList(string strItem, int nCount, ref List<ShopItemData> ListItemData)
    {
        ShopItemData itemData = Singleton<MsgManager>.Instance.CreateShopData(strItem, nCount);
        if (itemData != null)
        {
            ListItemData.Add(itemData);
        }
    }

    public override void Init()
    {
        // If all eight pairs produce null the list stays empty, and every later call tries the
        // build again.
        if (m_ListItemData.Count < 1)
        {
            m_ListItemData.Clear();

            AddItemToList(m_data.StrItem6, m_data.NItem7, ref m_ListItemData);

            AddItemToList(m_data.StrItem8, m_data.NItem9, ref m_ListItemData);

            AddItemToList(m_data.StrItem10, m_data.NItem11, ref m_ListItemData);

            AddItemToList(m_data.StrItem12, m_data.NItem13, ref m_ListItemData);

            AddItemToList(m_data.StrItem14, m_data.NItem15, ref m_ListItemData);

            AddItemToList(m_data.StrItem16, m_data.NItem17, ref m_ListItemData);

            AddItemToList(m_data.StrItem18, m_data.NItem19, ref m_ListItemData);

            AddItemToList(m_data.StrItem20, m_data.NItem21, ref m_ListItemData);
        }
    }
    
    public List<ShopItemData> GetShopItemData()
    {
        Init();
        return m_ListItemData;
    }
}
