/*
 * Holds one inventory item and converts it to and from a tagged binary stream and JSON keyed m1 to
 * m5. The item has an ID, a count, an attribute string, a 64-bit UID and an upgrade level, all
 * kept in BCrypt wrappers. The underscore properties give Bmob-typed views of the count, upgrade
 * and UID. They read and write through the same plain properties, so both views always agree.
 */
using cn.bmob.io;


public class FishingItem : BProtocolBase
{

	private BCryptInt __iCount = new BCryptInt();
	private BCryptInt __iUpgrade = new BCryptInt();
	private BCryptInt64 __nItemUID = new BCryptInt64();
	private BCryptString __strAttr = new BCryptString();
	private BCryptString __strItemID = new BCryptString();


	/// <summary>
	/// These three views convert through the m_ properties rather than touching the wrappers, so
	/// every value still passes through the wrapper's val.
	/// </summary>
	public cn.bmob.io.BmobInt _m_iCount {
		get{ return (cn.bmob.io.BmobInt)this.m_iCount; }
		set{ this.m_iCount = value.Get();}
	}
	public cn.bmob.io.BmobInt _m_iUpgrade {
		get{ return (cn.bmob.io.BmobInt)this.m_iUpgrade; }
		set{ this.m_iUpgrade = value.Get();}
	}
	public cn.bmob.io.BmobLong _m_nItemUID {
		get{ return (cn.bmob.io.BmobLong)this.m_nItemUID; }
		set{ this.m_nItemUID = value.Get();}
	}

	/// <summary>
	/// The item's identity is its UID, the full 64-bit value.
	/// </summary>
	public long Key{
		get{ return m_nItemUID; }
	}

	public int m_iCount { get { return __iCount.val; } set { __iCount.val = value; } }
	public int m_iUpgrade { get { return __iUpgrade.val; } set { __iUpgrade.val = value; } }
	public long m_nItemUID { get { return __nItemUID.val; } set { __nItemUID.val = value; } }
	public string m_strAttr { get { return __strAttr.val; } set { __strAttr.val = value; } }
	public string m_strItemID { get { return __strItemID.val; } set { __strItemID.val = value; } }


	public override ushort PacketID()
	{
		return 0;
	}

	/// <summary>
	/// The field order is item ID, count, attribute, UID, upgrade (tags 1 to 5), and Write uses the
	/// same order. A failure at any tag returns false, with the earlier fields already read.
	/// </summary>
	public override bool Read( BProtocolStreamRead s )
	{
		if(!s.Read(__strItemID, 1)) return false;
		if(!s.Read(__iCount, 2)) return false;
		if(!s.Read(__strAttr, 3)) return false;
		if(!s.Read(__nItemUID, 4)) return false;
		if(!s.Read(__iUpgrade, 5)) return false;

		return true;
	}

	public override void Read( JSONObject json )
	{
		m_strItemID = json["m1"].str;
		m_iCount = (int)json["m2"].n;
		m_strAttr = json["m3"].str;
		// The UID comes from the JSON number through a (long) cast, so any fractional part is
		// dropped.
		m_nItemUID = (long)json["m4"].n;
		m_iUpgrade = (int)json["m5"].n;
	}

	public void Set(FishingItem v)
	{
		this.__strItemID.val = v.m_strItemID;
		this.__iCount.val = v.m_iCount;
		this.__strAttr.val = v.m_strAttr;
		this.__nItemUID.val = v.m_nItemUID;
		this.__iUpgrade.val = v.m_iUpgrade;
		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	public override void SetCrypt()
	{
		base.SetCrypt();
		this.__strItemID.SetCrypt();
		this.__iCount.SetCrypt();
		this.__strAttr.SetCrypt();
		this.__nItemUID.SetCrypt();
		this.__iUpgrade.SetCrypt();
	}

	public override bool Write( BProtocolStreamWrite s )
	{
		if(!s.Write(__strItemID, 1)) return false;
		if(!s.Write(__iCount, 2)) return false;
		if(!s.Write(__strAttr, 3)) return false;
		if(!s.Write(__nItemUID, 4)) return false;
		if(!s.Write(__iUpgrade, 5)) return false;

		return true;
	}

	public override void Write( JSONObject json )
	{
		json.SetField("m1", m_strItemID);
		json.SetField("m2", m_iCount);
		json.SetField("m3", m_strAttr);
		json.SetField("m4", m_nItemUID);
		json.SetField("m5", m_iUpgrade);
	}
}
