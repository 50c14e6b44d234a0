/*
 * Holds one contest reward (gold, cash, an item ID and count, and a ranking string) in BCrypt
 * wrappers behind plain int and string properties. It converts to and from a binary stream with
 * tags 1 to 6 and JSON with keys m1 to m6. FishingContest reads and writes each entry of its JSON
 * reward list through these methods.
 */
using cn.bmob.io;


public class FishingContestReward : BProtocolBase
{

	private BCryptInt __iCash = new BCryptInt();
	private BCryptInt __iGold = new BCryptInt();
	private BCryptInt __iItemCount = new BCryptInt();
	private BCryptString __strID = new BCryptString();
	private BCryptString __strItemID = new BCryptString();
	private BCryptString __strRanking = new BCryptString();


	public int m_iCash { get { return __iCash.val; } set { __iCash.val = value; } }
	public int m_iGold { get { return __iGold.val; } set { __iGold.val = value; } }
	public int m_iItemCount { get { return __iItemCount.val; } set { __iItemCount.val = value; } }
	public string m_strID { get { return __strID.val; } set { __strID.val = value; } }
	public string m_strItemID { get { return __strItemID.val; } set { __strItemID.val = value; } }
	public string m_strRanking { get { return __strRanking.val; } set { __strRanking.val = value; } }


	public override ushort PacketID()
	{
		return 0;
	}

	/// <summary>
	/// The tag order is ID, gold, cash, item ID, count, ranking, matching Write; a failed read
	/// stops at that field and returns false, with earlier fields already set.
	/// </summary>
	public override bool Read( BProtocolStreamRead s )
	{
		if(!s.Read(__strID, 1)) return false;
		if(!s.Read(__iGold, 2)) return false;
		if(!s.Read(__iCash, 3)) return false;
		if(!s.Read(__strItemID, 4)) return false;
		if(!s.Read(__iItemCount, 5)) return false;
		if(!s.Read(__strRanking, 6)) return false;

		return true;
	}

	public override void Read( JSONObject json )
	{
		m_strID = json["m1"].str;
		// The (int) casts drop any fractional part of the JSON numbers, while the ranking stays a
		// string exactly as given.
		m_iGold = (int)json["m2"].n;
		m_iCash = (int)json["m3"].n;
		m_strItemID = json["m4"].str;
		m_iItemCount = (int)json["m5"].n;
		m_strRanking = json["m6"].str;
	}

	/// <summary>
	/// Copies all six values, then reruns SetCrypt when in crypt mode.
	/// </summary>
	public void Set(FishingContestReward v)
	{
		this.__strID.val = v.m_strID;
		this.__iGold.val = v.m_iGold;
		this.__iCash.val = v.m_iCash;
		this.__strItemID.val = v.m_strItemID;
		this.__iItemCount.val = v.m_iItemCount;
		this.__strRanking.val = v.m_strRanking;
		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	/// <summary>
	/// Calls the base first, then each of the six wrappers in tag order.
	/// </summary>
	public override void SetCrypt()
	{
		base.SetCrypt();
		this.__strID.SetCrypt();
		this.__iGold.SetCrypt();
		this.__iCash.SetCrypt();
		this.__strItemID.SetCrypt();
		this.__iItemCount.SetCrypt();
		this.__strRanking.SetCrypt();
	}

	public override bool Write( BProtocolStreamWrite s )
	{
		if(!s.Write(__strID, 1)) return false;
		if(!s.Write(__iGold, 2)) return false;
		if(!s.Write(__iCash, 3)) return false;
		if(!s.Write(__strItemID, 4)) return false;
		if(!s.Write(__iItemCount, 5)) return false;
		if(!s.Write(__strRanking, 6)) return false;

		return true;
	}

	public override void Write( JSONObject json )
	{
		json.SetField("m1", m_strID);
		json.SetField("m2", m_iGold);
		json.SetField("m3", m_iCash);
		json.SetField("m4", m_strItemID);
		json.SetField("m5", m_iItemCount);
		json.SetField("m6", m_strRanking);
	}
}
