/*
 * Holds one mail entry and converts it to and from a tagged binary stream and JSON. The entry has
 * 64-bit mail and sender IDs, name, contents, date and detail strings, an attached item's ID,
 * attribute, count and upgrade, and a creation type. Every value lives in a BCrypt wrapper behind
 * a plain property. Binary tags 1 to 11 and JSON keys m1 to m11 follow one order, starting with
 * the mail ID, and Read, Write and Set all share it.
 */
using cn.bmob.io;


public class FishingMail : BProtocolBase
{
	/// <summary>
	/// These are the two named values of m_iCreateType; nothing in this class checks that the
	/// stored type is one of them.
	/// </summary>
	public const int CreateType_FriendEnergy = 1;
	public const int CreateType_Normal = 0;

	private BCryptInt __iCreateType = new BCryptInt();
	private BCryptInt __iItemCount = new BCryptInt();
	private BCryptInt __iItemUpgrade = new BCryptInt();
	/// <summary>
	/// The two IDs use 64-bit wrappers, while the counts, upgrade and type use 32-bit ones.
	/// </summary>
	private BCryptInt64 __nFromID = new BCryptInt64();
	private BCryptInt64 __nMailID = new BCryptInt64();
	private BCryptString __strContents = new BCryptString();
	private BCryptString __strDate = new BCryptString();
	private BCryptString __strDetail = new BCryptString();
	private BCryptString __strItemAttr = new BCryptString();
	private BCryptString __strItemID = new BCryptString();
	private BCryptString __strName = new BCryptString();


	public int m_iCreateType { get { return __iCreateType.val; } set { __iCreateType.val = value; } }
	public int m_iItemCount { get { return __iItemCount.val; } set { __iItemCount.val = value; } }
	public int m_iItemUpgrade { get { return __iItemUpgrade.val; } set { __iItemUpgrade.val = value; } }
	public long m_nFromID { get { return __nFromID.val; } set { __nFromID.val = value; } }
	public long m_nMailID { get { return __nMailID.val; } set { __nMailID.val = value; } }
	public string m_strContents { get { return __strContents.val; } set { __strContents.val = value; } }
	public string m_strDate { get { return __strDate.val; } set { __strDate.val = value; } }
	public string m_strDetail { get { return __strDetail.val; } set { __strDetail.val = value; } }
	public string m_strItemAttr { get { return __strItemAttr.val; } set { __strItemAttr.val = value; } }
	public string m_strItemID { get { return __strItemID.val; } set { __strItemID.val = value; } }
	public string m_strName { get { return __strName.val; } set { __strName.val = value; } }


	public override ushort PacketID()
	{
		return 0;
	}

	/// <summary>
	/// Reads tags 1 to 11 in order and returns false at the first failure, leaving the fields read
	/// before it already updated; the order must match Write.
	/// </summary>
	public override bool Read( BProtocolStreamRead s )
	{
		if(!s.Read(__nMailID, 1)) return false;
		if(!s.Read(__strName, 2)) return false;
		if(!s.Read(__strContents, 3)) return false;
		if(!s.Read(__strItemID, 4)) return false;
		if(!s.Read(__strItemAttr, 5)) return false;
		if(!s.Read(__iItemCount, 6)) return false;
		if(!s.Read(__strDate, 7)) return false;
		if(!s.Read(__iCreateType, 8)) return false;
		if(!s.Read(__nFromID, 9)) return false;
		if(!s.Read(__strDetail, 10)) return false;
		if(!s.Read(__iItemUpgrade, 11)) return false;

		return true;
	}

	public override void Read( JSONObject json )
	{
		// The IDs are cast to long and the counts and type to int, so fractional JSON numbers are
		// truncated.
		m_nMailID = (long)json["m1"].n;
		m_strName = json["m2"].str;
		m_strContents = json["m3"].str;
		m_strItemID = json["m4"].str;
		m_strItemAttr = json["m5"].str;
		m_iItemCount = (int)json["m6"].n;
		m_strDate = json["m7"].str;
		m_iCreateType = (int)json["m8"].n;
		m_nFromID = (long)json["m9"].n;
		m_strDetail = json["m10"].str;
		m_iItemUpgrade = (int)json["m11"].n;
	}

	/// <summary>
	/// Copies every field from v, then reruns SetCrypt when this object is in crypt mode.
	/// </summary>
	public void Set(FishingMail v)
	{
		this.__nMailID.val = v.m_nMailID;
		this.__strName.val = v.m_strName;
		this.__strContents.val = v.m_strContents;
		this.__strItemID.val = v.m_strItemID;
		this.__strItemAttr.val = v.m_strItemAttr;
		this.__iItemCount.val = v.m_iItemCount;
		this.__strDate.val = v.m_strDate;
		this.__iCreateType.val = v.m_iCreateType;
		this.__nFromID.val = v.m_nFromID;
		this.__strDetail.val = v.m_strDetail;
		this.__iItemUpgrade.val = v.m_iItemUpgrade;
		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	/// <summary>
	/// Calls the base first, then each of the eleven wrappers; a new field must be added here as
	/// well as in Read, Write and Set.
	/// </summary>
	public override void SetCrypt()
	{
		base.SetCrypt();
		this.__nMailID.SetCrypt();
		this.__strName.SetCrypt();
		this.__strContents.SetCrypt();
		this.__strItemID.SetCrypt();
		this.__strItemAttr.SetCrypt();
		this.__iItemCount.SetCrypt();
		this.__strDate.SetCrypt();
		this.__iCreateType.SetCrypt();
		this.__nFromID.SetCrypt();
		this.__strDetail.SetCrypt();
		this.__iItemUpgrade.SetCrypt();
	}

	public override bool Write( BProtocolStreamWrite s )
	{
		if(!s.Write(__nMailID, 1)) return false;
		if(!s.Write(__strName, 2)) return false;
		if(!s.Write(__strContents, 3)) return false;
		if(!s.Write(__strItemID, 4)) return false;
		if(!s.Write(__strItemAttr, 5)) return false;
		if(!s.Write(__iItemCount, 6)) return false;
		if(!s.Write(__strDate, 7)) return false;
		if(!s.Write(__iCreateType, 8)) return false;
		if(!s.Write(__nFromID, 9)) return false;
		if(!s.Write(__strDetail, 10)) return false;
		if(!s.Write(__iItemUpgrade, 11)) return false;

		return true;
	}

	public override void Write( JSONObject json )
	{
		// Writes the same eleven keys that Read(JSONObject) consumes, so output from here can be
		// fed back to it.
		json.SetField("m1", m_nMailID);
		json.SetField("m2", m_strName);
		json.SetField("m3", m_strContents);
		json.SetField("m4", m_strItemID);
		json.SetField("m5", m_strItemAttr);
		json.SetField("m6", m_iItemCount);
		json.SetField("m7", m_strDate);
		json.SetField("m8", m_iCreateType);
		json.SetField("m9", m_nFromID);
		json.SetField("m10", m_strDetail);
		json.SetField("m11", m_iItemUpgrade);
	}
}
