/*
 * Holds one map row read from a JSON object. The row has identifiers, a file name, entry
 * requirements, related fish and book IDs, and the ID of another map. Scalar values sit in BCrypt
 * holders behind forwarding properties. The list of fish entries is a plain public field that the
 * constructor never fills.
 */
using System.Collections.Generic;

using Json;

public class MapData
{
    private BCryptInt m_cryptNO = new BCryptInt(true);
    private BCryptString m_cryptID = new BCryptString(true);
    private BCryptInt m_cryptReqCash = new BCryptInt(true);

    private BCryptString m_cryptFileName = new BCryptString(true);

    private BCryptInt m_cryptRequiresLevel = new BCryptInt(true);
    private BCryptInt m_cryptRequiresCastingEnergy = new BCryptInt(true);

    private BCryptString m_cryptBossFishBookID = new BCryptString(true);
    private BCryptString m_cryptMainFishBookID = new BCryptString(true);

    private BCryptString m_cryptBossFishID = new BCryptString(true);
    private BCryptString m_cryptPreOpenMapID = new BCryptString(true);

    /// <summary>
    /// This field starts as null because the constructor does not assign it. Code that walks a
    /// map's fish must assign a List&lt;MapFishData&gt; here first. Unlike the other values, the
    /// list is not kept in a holder.
    /// </summary>
    public List<MapFishData> m_fishes;

    /// <summary>
    /// Fills only the ten holder-backed values. Each key is read by its literal name and converted
    /// by the call matching the property type. The reads are independent, so their order is free.
    /// </summary>
    public MapData(Value value)
    {
        this.m_iNO = value["m_iNO"].asInt();
        this.m_strID = value["m_strID"].asString();
        this.m_iReqCash = value["m_iReqCash"].asInt();

        this.m_strFileName = value["m_strFileName"].asString();

        this.m_iRequiresLevel = value["m_iRequiresLevel"].asInt();
        this.m_iRequiresCastingEnergy = value["m_iRequiresCastingEnergy"].asInt();

        // The two book IDs and the boss fish ID are stored as plain strings. This class does not
        // resolve them to other records.
        this.m_strBossFishBookID = value["m_strBossFishBookID"].asString();
        this.m_strMainFishBookID = value["m_strMainFishBookID"].asString();

        this.m_strBossFishID = value["m_strBossFishID"].asString();
        // The map ID is stored exactly as read. Nothing here looks up the map it names or checks
        // that it exists.
        this.m_strPreOpenMapID = value["m_strPreOpenMapID"].asString();
    }

    public int m_iNO
    {
        get { return m_cryptNO.val; }
        set { m_cryptNO.val = value; }
    }

    public int m_iReqCash
    {
        get { return m_cryptReqCash.val; }
        set { m_cryptReqCash.val = value; }
    }

    public int m_iRequiresCastingEnergy
    {
        get { return m_cryptRequiresCastingEnergy.val; }
        set { m_cryptRequiresCastingEnergy.val = value; }
    }

    public int m_iRequiresLevel
    {
        get { return m_cryptRequiresLevel.val; }
        set { m_cryptRequiresLevel.val = value; }
    }

    public string m_strBossFishBookID
    {
        get { return m_cryptBossFishBookID.val; }
        set { m_cryptBossFishBookID.val = value; }
    }

    public string m_strBossFishID
    {
        get { return m_cryptBossFishID.val; }
        set { m_cryptBossFishID.val = value; }
    }

    public string m_strFileName
    {
        get { return m_cryptFileName.val; }
        set { m_cryptFileName.val = value; }
    }

    public string m_strID
    {
        get { return m_cryptID.val; }
        set { m_cryptID.val = value; }
    }

    public string m_strMainFishBookID
    {
        get { return m_cryptMainFishBookID.val; }
        set { m_cryptMainFishBookID.val = value; }
    }

    public string m_strPreOpenMapID
    {
        get { return m_cryptPreOpenMapID.val; }
        set { m_cryptPreOpenMapID.val = value; }
    }
}
