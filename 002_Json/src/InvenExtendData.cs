/*
 * Builds one inventory-extension record from a JSON object. It reads five values by StringTable
 * key index into properties that are named like fields but are backed by wrappers constructed with
 * true. The constructor fills them through the setters, and afterwards each property only reads or
 * writes its wrapper's val.
 */
using Json;
using UnityEngine;

public class InvenExtendData
{
    // Constructor
    public InvenExtendData(Json.Value value)
    {
        // The ID string and the four ints use the first five StringTable indices that GiftData
        // also uses, mapped here to different properties.
        m_strID = value[StringTable.Get(4764)].asString();
        m_iBeforeBagSize = value[StringTable.Get(4772)].asInt();
        m_iAfterBagSize = value[StringTable.Get(4780)].asInt();
        m_iGoldPrice = value[StringTable.Get(4788)].asInt();
        m_iCashPrice = value[StringTable.Get(4796)].asInt();
    }

    #region Private member-variables

    private BCryptString m_cryptID = new BCryptString(true);

    private BCryptInt m_cryptBeforeBagSize = new BCryptInt(true);

    private BCryptInt m_cryptAfterBagSize = new BCryptInt(true);

    private BCryptInt m_cryptGoldPrice = new BCryptInt(true);

    private BCryptInt m_cryptCashPrice = new BCryptInt(true);

    #endregion Private member-variables

    #region Public properties

    public int m_iAfterBagSize
    {
        get { return m_cryptAfterBagSize.val; }
        set { m_cryptAfterBagSize.val = value; }
    }

    public int m_iBeforeBagSize
    {
        get { return m_cryptBeforeBagSize.val; }
        set { m_cryptBeforeBagSize.val = value; }
    }

    public int m_iCashPrice
    {
        get { return m_cryptCashPrice.val; }
        set { m_cryptCashPrice.val = value; }
    }

    public int m_iGoldPrice
    {
        get { return m_cryptGoldPrice.val; }
        set { m_cryptGoldPrice.val = value; }
    }

    public string m_strID
    {
        get { return m_cryptID.val; }
        set { m_cryptID.val = value; }
    }

    #endregion Public properties
}
