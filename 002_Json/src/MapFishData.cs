/*
 * Holds one fish entry of a map, read from a JSON object. The entry has the map and fish IDs, a
 * size range, a float constant and a cash price, each in its own BCrypt holder. It also has a
 * plain FishData field that the constructor leaves unset.
 */
using Json;

public class MapFishData
{
    private BCryptInt m_cryptNO = new BCryptInt(true);
    private BCryptString m_cryptMapID = new BCryptString(true);
    private BCryptString m_cryptFishID = new BCryptString(true);
    private BCryptFloat m_cryptFishMinSize = new BCryptFloat(true);
    private BCryptFloat m_cryptFishMaxSize = new BCryptFloat(true);
    private BCryptFloat m_cryptFleeDistConst = new BCryptFloat(true);
    private BCryptInt m_cryptRetryCashPrice = new BCryptInt(true);
    
    /// <summary>
    /// This field is null after construction because the constructor never assigns it. Other code
    /// must set it before anything reads through it.
    /// </summary>
    public FishData m_fishData;
    public MapFishData(Value value)
    {
        this.m_iNO = value["m_iNO"].asInt();
        this.m_strMapID = value["m_strMapID"].asString();
        this.m_strFishID = value["m_strFishID"].asString();
        // The minimum and maximum sizes come from two separate keys and are stored as given.
        // Nothing in this class orders them or derives one from the other.
        this.m_fFishMinSize = value["m_fFishMinSize"].asFloat();
        this.m_fFishMaxSize = value["m_fFishMaxSize"].asFloat();
        this.m_fFleeDistConst = value["m_fFleeDistConst"].asFloat();
        this.m_iRetryCashPrice = value["m_iRetryCashPrice"].asInt();
    }

    public float m_fFishMaxSize
    {
        get { return m_cryptFishMaxSize.val; }
        set { m_cryptFishMaxSize.val = value; }
    }

    public float m_fFishMinSize
    {
        get { return m_cryptFishMinSize.val; }
        set { m_cryptFishMinSize.val = value; }
    }

    public float m_fFleeDistConst
    {
        get { return m_cryptFleeDistConst.val; }
        set { m_cryptFleeDistConst.val = value; }
    }

    public int m_iNO
    {
        get { return m_cryptNO.val; }
        set { m_cryptNO.val = value; }
    }

    public int m_iRetryCashPrice
    {
        get { return m_cryptRetryCashPrice.val; }
        set { m_cryptRetryCashPrice.val = value; }
    }

    public string m_strFishID
    {
        get { return m_cryptFishID.val; }
        set { m_cryptFishID.val = value; }
    }

    public string m_strMapID
    {
        get { return m_cryptMapID.val; }
        set { m_cryptMapID.val = value; }
    }
}
