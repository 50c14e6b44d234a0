/*
 * Builds one gift record from a parsed JSON object. Each value is copied into a property that
 * stores it in a BCryptString, BCryptInt or BCryptFloat wrapper rather than in a plain field. The
 * constructor is the only code here that reads JSON, and every property forwards to its wrapper's
 * val, so later reads and writes go through the same wrapper the constructor filled. Key names
 * come from StringTable by index, not from literals in this class.
 */
using UnityEngine;
using Json;

public class GiftData
{
    // Constructor
    public GiftData(Json.Value value)
    {
        // InvenExtendData, ItemBaitData and ItemBoxData open their constructors with the same
        // StringTable.Get indices in the same order, starting at 4764, but map them to different
        // properties. Which key feeds a property depends only on the index on its line, so editing
        // an index here changes which JSON entry this property reads.
        ChannelType = value[StringTable.Get(4764)].asString();
        GiftType = value[StringTable.Get(4772)].asString();
        // CurPrice is converted with asFloat while SrcPrice below uses asInt, so only the current
        // price can carry a fraction. Each conversion must match the type of the property it
        // assigns.
        CurPrice = value[StringTable.Get(4780)].asFloat();
        SrcPrice = value[StringTable.Get(4788)].asInt();
        StoneValue = value[StringTable.Get(4796)].asInt();
        // From here to the end the keys alternate between a string read into a StrItem property
        // and an int read into an NItem property. The properties below keep the same alternation.
        StrItem6 = value[StringTable.Get(4804)].asString();
        NItem7 = value[StringTable.Get(4812)].asInt();
        StrItem8 = value[StringTable.Get(4820)].asString();
        NItem9 = value[StringTable.Get(4828)].asInt();
        StrItem10 = value[StringTable.Get(4836)].asString();
        NItem11 = value[StringTable.Get(4846)].asInt();
        StrItem12 = value[StringTable.Get(4856)].asString();
        NItem13 = value[StringTable.Get(4866)].asInt();
        StrItem14 = value[StringTable.Get(4876)].asString();
        NItem15 = value[StringTable.Get(4886)].asInt();
        StrItem16 = value[StringTable.Get(4896)].asString();
        NItem17 = value[StringTable.Get(4906)].asInt();
        StrItem18 = value[StringTable.Get(4916)].asString();
        NItem19 = value[StringTable.Get(4926)].asInt();
        StrItem20 = value[StringTable.Get(4936)].asString();
        NItem21 = value[StringTable.Get(4946)].asInt();
    }

    #region Private member-variables

    /// <summary>
    /// Every wrapper here is built with the parameterless constructor, whereas the other three
    /// classes pass true. No code in this class reassigns these fields, so each property always
    /// reads and writes the same wrapper and only its val changes.
    /// </summary>
    private BCryptString m_channelType = new BCryptString();

    private BCryptString m_giftType = new BCryptString();

    private BCryptFloat m_curPrice = new BCryptFloat();

    private BCryptInt m_srcPrice = new BCryptInt();

    private BCryptInt m_stoneValue = new BCryptInt();

    private BCryptString m_strItem6 = new BCryptString();

    private BCryptInt m_nItem7 = new BCryptInt();

    private BCryptString m_strItem8 = new BCryptString();

    private BCryptInt m_nItem9 = new BCryptInt();

    private BCryptString m_strItem10 = new BCryptString();

    private BCryptInt m_nItem11 = new BCryptInt();

    private BCryptString m_strItem12 = new BCryptString();

    private BCryptInt m_nItem13 = new BCryptInt();

    private BCryptString m_strItem14 = new BCryptString();

    private BCryptInt m_nItem15 = new BCryptInt();

    private BCryptString m_strItem16 = new BCryptString();

    private BCryptInt m_nItem17 = new BCryptInt();

    private BCryptString m_strItem18 = new BCryptString();

    private BCryptInt m_nItem19 = new BCryptInt();

    private BCryptString m_strItem20 = new BCryptString();

    private BCryptInt m_nItem21 = new BCryptInt();

    #endregion Private member-variables

    #region Public properties

    /// <summary>
    /// Each property in this region passes straight through to one wrapper's val with no validation
    /// or conversion. Setting a property after construction overwrites the value the constructor
    /// read from JSON.
    /// </summary>
    public string ChannelType
    {
        get { return m_channelType.val; }
        set { m_channelType.val = value; }
    }

    public string GiftType
    {
        get { return m_giftType.val; }
        set { m_giftType.val = value; }
    }

    public float CurPrice
    {
        get { return m_curPrice.val; }
        set { m_curPrice.val = value; }
    }

    public int SrcPrice
    {
        get { return m_srcPrice.val; }
        set { m_srcPrice.val = value; }
    }

    public int StoneValue
    {
        get { return m_stoneValue.val; }
        set { m_stoneValue.val = value; }
    }

    public string StrItem6
    {
        get { return m_strItem6.val; }
        set { m_strItem6.val = value; }
    }

    public int NItem7
    {
        get { return m_nItem7.val; }
        set { m_nItem7.val = value; }
    }

    public string StrItem8
    {
        get { return m_strItem8.val; }
        set { m_strItem8.val = value; }
    }

    public int NItem9
    {
        get { return m_nItem9.val; }
        set { m_nItem9.val = value; }
    }

    public string StrItem10
    {
        get { return m_strItem10.val; }
        set { m_strItem10.val = value; }
    }

    public int NItem11
    {
        get { return m_nItem11.val; }
        set { m_nItem11.val = value; }
    }

    public string StrItem12
    {
        get { return m_strItem12.val; }
        set { m_strItem12.val = value; }
    }

    public int NItem13
    {
        get { return m_nItem13.val; }
        set { m_nItem13.val = value; }
    }

    public string StrItem14
    {
        get { return m_strItem14.val; }
        set { m_strItem14.val = value; }
    }

    public int NItem15
    {
        get { return m_nItem15.val; }
        set { m_nItem15.val = value; }
    }

    public string StrItem16
    {
        get { return m_strItem16.val; }
        set { m_strItem16.val = value; }
    }

    public int NItem17
    {
        get { return m_nItem17.val; }
        set { m_nItem17.val = value; }
    }

    public string StrItem18
    {
        get { return m_strItem18.val; }
        set { m_strItem18.val = value; }
    }

    public int NItem19
    {
        get { return m_nItem19.val; }
        set { m_nItem19.val = value; }
    }

    public string StrItem20
    {
        get { return m_strItem20.val; }
        set { m_strItem20.val = value; }
    }

    /// <summary>
    /// NItem21 is filled from index 4946, the last index this class reads. ItemBaitData reads one
    /// more index after it.
    /// </summary>
    public int NItem21
    {
        get { return m_nItem21.val; }
        set { m_nItem21.val = value; }
    }

    #endregion Public properties
}
