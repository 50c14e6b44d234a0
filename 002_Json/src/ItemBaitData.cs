/*
 * Builds one bait item record from a JSON object. The constructor reads twenty-two values, looking
 * up each key name with StringTable.Get, and stores them through properties that forward to
 * BCryptInt, BCryptFloat and BCryptString wrappers constructed with true. The names carry m_
 * prefixes, but they are properties. Each assignment in the constructor therefore runs a setter
 * into a wrapper rather than setting a plain field.
 */
using Json;
using UnityEngine;

public class ItemBaitData
{
    // Constructor
    public ItemBaitData(Json.Value value)
    {
        // m_iNO is read as an int and m_strID below as a string. If the JSON stores either value
        // in the other form, the result depends on Json.Value's conversion, not on code here.
        m_iNO = value[StringTable.Get(4764)].asInt();
        m_strID = value[StringTable.Get(4772)].asString();
        m_iLevel = value[StringTable.Get(4780)].asInt();
        m_iCount = value[StringTable.Get(4788)].asInt();
        m_iShopOrder = value[StringTable.Get(4796)].asInt();
        m_iDisplayOrder = value[StringTable.Get(4804)].asInt();
        m_strModel = value[StringTable.Get(4812)].asString();
        m_strIcon = value[StringTable.Get(4820)].asString();
        m_iBuyGold = value[StringTable.Get(4828)].asInt();
        m_iSellGold = value[StringTable.Get(4836)].asInt();
        m_iBuyCash = value[StringTable.Get(4846)].asInt();
        // The four fish size values are read as floats from four consecutive indices into separate
        // properties. They are stored as given, with no range or ordering check.
        m_fFishSize25 = value[StringTable.Get(4856)].asFloat();
        m_fFishSize50 = value[StringTable.Get(4866)].asFloat();
        m_fFishSize75 = value[StringTable.Get(4876)].asFloat();
        m_fFishSize100 = value[StringTable.Get(4886)].asFloat();
        m_iGrade = value[StringTable.Get(4896)].asInt();
        // m_fBigFishRatio and m_fShopDisplayRareRatio are read with asFloat, while m_iRareRatio
        // below is read with asInt, so the three ratio-like values do not share one numeric type.
        m_fBigFishRatio = value[StringTable.Get(4906)].asFloat();
        m_fShopDisplayRareRatio = value[StringTable.Get(4916)].asFloat();
        m_iRareRatio = value[StringTable.Get(4926)].asInt();
        m_strMapHeadID = value[StringTable.Get(4936)].asString();
        m_iBaitType = value[StringTable.Get(4946)].asInt();
        m_iOpenLevel = value[StringTable.Get(4956)].asInt();
    }

    #region Private member-variables
    /// <summary>
    /// Each wrapper is built with the argument true, as in InvenExtendData and ItemBoxData and
    /// unlike GiftData. No code in this class reassigns these fields, so each property always talks
    /// to the same wrapper.
    /// </summary>
    private BCryptInt m_cryptNO = new BCryptInt(true);

    private BCryptString m_cryptID = new BCryptString(true);

    private BCryptInt m_cryptLevel = new BCryptInt(true);

    private BCryptInt m_cryptCount = new BCryptInt(true);

    private BCryptInt m_cryptShopOrder = new BCryptInt(true);

    private BCryptInt m_cryptDisplayOrder = new BCryptInt(true);

    private BCryptString m_cryptModel = new BCryptString(true);

    private BCryptString m_cryptIcon = new BCryptString(true);

    private BCryptInt m_cryptBuyGold = new BCryptInt(true);

    private BCryptInt m_cryptSellGold = new BCryptInt(true);

    private BCryptInt m_cryptBuyCash = new BCryptInt(true);

    private BCryptFloat m_cryptFishSize25 = new BCryptFloat(true);

    private BCryptFloat m_cryptFishSize50 = new BCryptFloat(true);

    private BCryptFloat m_cryptFishSize75 = new BCryptFloat(true);

    private BCryptFloat m_cryptFishSize100 = new BCryptFloat(true);

    private BCryptInt m_cryptGrade = new BCryptInt(true);

    private BCryptFloat m_cryptBigFishRatio = new BCryptFloat(true);

    private BCryptFloat m_cryptShopDisplayRareRatio = new BCryptFloat(true);

    private BCryptInt m_cryptRareRatio = new BCryptInt(true);

    private BCryptString m_cryptMapHeadID = new BCryptString(true);

    private BCryptInt m_cryptBaitType = new BCryptInt(true);

    private BCryptInt m_cryptOpenLevel = new BCryptInt(true);
    #endregion Private member-variables

    #region Public properties

    /// <summary>
    /// Properties are listed alphabetically by full name, which groups them into floats, ints and
    /// strings. This order differs from the constructor order, so match a property to its JSON key
    /// by its constructor line, not by its position here.
    /// </summary>
    public float m_fBigFishRatio
    {
        get { return m_cryptBigFishRatio.val; }
        set { m_cryptBigFishRatio.val = value; }
    }

    public float m_fFishSize100
    {
        get { return m_cryptFishSize100.val; }
        set { m_cryptFishSize100.val = value; }
    }

    public float m_fFishSize25
    {
        get { return m_cryptFishSize25.val; }
        set { m_cryptFishSize25.val = value; }
    }

    public float m_fFishSize50
    {
        get { return m_cryptFishSize50.val; }
        set { m_cryptFishSize50.val = value; }
    }

    public float m_fFishSize75
    {
        get { return m_cryptFishSize75.val; }
        set { m_cryptFishSize75.val = value; }
    }

    public float m_fShopDisplayRareRatio
    {
        get { return m_cryptShopDisplayRareRatio.val; }
        set { m_cryptShopDisplayRareRatio.val = value; }
    }

    public int m_iBaitType
    {
        get { return m_cryptBaitType.val; }
        set { m_cryptBaitType.val = value; }
    }

    public int m_iBuyCash
    {
        get { return m_cryptBuyCash.val; }
        set { m_cryptBuyCash.val = value; }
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

    public int m_iDisplayOrder
    {
        get { return m_cryptDisplayOrder.val; }
        set { m_cryptDisplayOrder.val = value; }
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

    public int m_iNO
    {
        get { return m_cryptNO.val; }
        set { m_cryptNO.val = value; }
    }

    public int m_iOpenLevel
    {
        get { return m_cryptOpenLevel.val; }
        set { m_cryptOpenLevel.val = value; }
    }

    public int m_iRareRatio
    {
        get { return m_cryptRareRatio.val; }
        set { m_cryptRareRatio.val = value; }
    }

    public int m_iSellGold
    {
        get { return m_cryptSellGold.val; }
        set { m_cryptSellGold.val = value; }
    }

    public int m_iShopOrder
    {
        get { return m_cryptShopOrder.val; }
        set { m_cryptShopOrder.val = value; }
    }

    /// <summary>
    /// The four string properties return exactly what asString produced in the constructor or what
    /// a later setter stored. No lookup or validation happens on them here.
    /// </summary>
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

    public string m_strMapHeadID
    {
        get { return m_cryptMapHeadID.val; }
        set { m_cryptMapHeadID.val = value; }
    }

    public string m_strModel
    {
        get { return m_cryptModel.val; }
        set { m_cryptModel.val = value; }
    }
    #endregion Public properties
}
