/*
 * Builds one item box record from a JSON object and keeps it in properties backed by wrappers
 * constructed with true. The constructor reads thirteen values, but the class declares seventeen
 * wrapper-backed properties plus a public list. m_iBoxType, m_iLevel, m_iUIType and m_strKeyID are
 * not read from JSON. They keep whatever val their wrappers start with until a caller sets them.
 */
using System.Collections.Generic;
using Json;
using UnityEngine;

public class ItemBoxData
{
    // Constructor
    public ItemBoxData(Json.Value value)
    {
        m_strID = value[StringTable.Get(4764)].asString();
        m_iCount = value[StringTable.Get(4772)].asInt();
        m_iTotalCash = value[StringTable.Get(4780)].asInt();
        m_iShopOrder = value[StringTable.Get(4788)].asInt();
        m_strIcon = value[StringTable.Get(4796)].asString();
        m_iBuyCash = value[StringTable.Get(4804)].asInt();
        m_iBuyGold = value[StringTable.Get(4812)].asInt();
        // The two alternative cash prices are each followed by a discount rate, and all four are
        // read as ints and kept as read. This class computes no price from a rate.
        m_iBuyCash1 = value[StringTable.Get(4820)].asInt();
        m_iBuyDiscountRate1 = value[StringTable.Get(4828)].asInt();
        m_iBuyCash2 = value[StringTable.Get(4836)].asInt();
        m_iBuyDiscountRate2 = value[StringTable.Get(4846)].asInt();
        m_iGrade = value[StringTable.Get(4856)].asInt();
        // m_iBestLevel is the last value read, at index 4866. The four properties without a
        // constructor line come after it in no particular position.
        m_iBestLevel = value[StringTable.Get(4866)].asInt();
    }

    #region Private member-variables

    /// <summary>
    /// The wrappers are declared in an order that matches neither the constructor nor the property
    /// list. Each field pairs with its property by name only.
    /// </summary>
    private BCryptString m_cryptID = new BCryptString(true);

    private BCryptInt m_cryptLevel = new BCryptInt(true);

    private BCryptInt m_cryptCount = new BCryptInt(true);

    private BCryptInt m_cryptBoxType = new BCryptInt(true);

    private BCryptString m_cryptIcon = new BCryptString(true);

    private BCryptInt m_cryptBuyCash = new BCryptInt(true);

    private BCryptInt m_cryptBuyGold = new BCryptInt(true);

    private BCryptInt m_cryptBuyCash1 = new BCryptInt(true);

    private BCryptInt m_cryptBuyDiscountRate1 = new BCryptInt(true);

    private BCryptInt m_cryptBuyCash2 = new BCryptInt(true);

    private BCryptInt m_cryptBuyDiscountRate2 = new BCryptInt(true);

    private BCryptInt m_cryptGrade = new BCryptInt(true);

    private BCryptInt m_cryptBestLevel = new BCryptInt(true);

    private BCryptInt m_cryptShopOrder = new BCryptInt(true);

    private BCryptInt m_cryptTotalCash = new BCryptInt(true);

    private BCryptString m_cryptKeyID = new BCryptString(true);

    private BCryptInt m_cryptUIType = new BCryptInt(true);

    #endregion Private member-variables

    #region Public properties

    public int m_iBestLevel
    {
        get { return m_cryptBestLevel.val; }
        set { m_cryptBestLevel.val = value; }
    }

    public int m_iBoxType
    {
        get { return m_cryptBoxType.val; }
        set { m_cryptBoxType.val = value; }
    }

    public int m_iBuyCash
    {
        get { return m_cryptBuyCash.val; }
        set { m_cryptBuyCash.val = value; }
    }

    public int m_iBuyCash1
    {
        get { return m_cryptBuyCash1.val; }
        set { m_cryptBuyCash1.val = value; }
    }

    public int m_iBuyCash2
    {
        get { return m_cryptBuyCash2.val; }
        set { m_cryptBuyCash2.val = value; }
    }

    public int m_iBuyDiscountRate1
    {
        get { return m_cryptBuyDiscountRate1.val; }
        set { m_cryptBuyDiscountRate1.val = value; }
    }

    public int m_iBuyDiscountRate2
    {
        get { return m_cryptBuyDiscountRate2.val; }
        set { m_cryptBuyDiscountRate2.val = value; }
    }

    public int m_iBuyGold
    {
        get { return m_cryptBuyGold.val; }
        set { m_cryptBuyGold.val = value; }
    }

    public int m_iCount
    {
        get { return m_cryptCount.val; }
        set { m_cryptCount.val = value; }
    }

    public int m_iGrade
    {
        get { return m_cryptGrade.val; }
        set { m_cryptGrade.val = value; }
    }

    public int m_iLevel
    {
        get { return m_cryptLevel.val; }
        set { m_cryptLevel.val = value; }
    }

    public int m_iShopOrder
    {
        get { return m_cryptShopOrder.val; }
        set { m_cryptShopOrder.val = value; }
    }

    public int m_iTotalCash
    {
        get { return m_cryptTotalCash.val; }
        set { m_cryptTotalCash.val = value; }
    }

    public int m_iUIType
    {
        get { return m_cryptUIType.val; }
        set { m_cryptUIType.val = value; }
    }

    public string m_strIcon
    {
        get { return m_cryptIcon.val; }
        set { m_cryptIcon.val = value; }
    }

    public string m_strID
    {
        get { return m_cryptID.val; }
        set { m_cryptID.val = value; }
    }

    public string m_strKeyID
    {
        get { return m_cryptKeyID.val; }
        set { m_cryptKeyID.val = value; }
    }

    #endregion Public properties

    #region Public member-variables

    /// <summary>
    /// m_listItem is a plain public field, not a wrapper-backed property, so it holds the BoxData
    /// objects directly. It has no initializer and nothing in this class assigns it, so it is null
    /// after construction, and callers must assign it before adding items or reading its Count.
    /// </summary>
    public List<BoxData> m_listItem;

    #endregion Public member-variables
}
