/// <summary>
/// Reply to FishingReqBuyCashItem: the action done, the item it touched, the gold and cash spent and the new bag size.
/// </summary>
public class FishingResBuyCashItem : BProtocolBase
{
	/// <summary>
	/// The return code comes first, under tag 1 and key "m1", and ReturnCode() hands it out.
	/// </summary>
	BCryptInt __iReturnCode = new BCryptInt();
	BCryptString __strAction = new BCryptString();
	/// <summary>
	/// The item uid is the only 64-bit field here, read and written through a wrapper of its own
	/// type.
	/// </summary>
	BCryptInt64 __nItemUID = new BCryptInt64();
	BCryptString __strItemID = new BCryptString();
	BCryptInt __iItemCount = new BCryptInt();
	BCryptString __strItemAttr = new BCryptString();
	BCryptInt __iItemUpgrade = new BCryptInt();
	BCryptInt __iCash = new BCryptInt();
	BCryptInt __iGold = new BCryptInt();
	/// <summary>
	/// The slot size, tag 10, is the last field in all four methods.
	/// </summary>
	BCryptInt __iSlotSize = new BCryptInt();

	public int m_iReturnCode { get { return __iReturnCode.val; } set { __iReturnCode.val = value; } }
	public string m_strAction { get { return __strAction.val; } set { __strAction.val = value; } }
	public long m_nItemUID { get { return __nItemUID.val; } set { __nItemUID.val = value; } }
	public string m_strItemID { get { return __strItemID.val; } set { __strItemID.val = value; } }
	public int m_iItemCount { get { return __iItemCount.val; } set { __iItemCount.val = value; } }
	public string m_strItemAttr { get { return __strItemAttr.val; } set { __strItemAttr.val = value; } }
	public int m_iItemUpgrade { get { return __iItemUpgrade.val; } set { __iItemUpgrade.val = value; } }
	public int m_iCash { get { return __iCash.val; } set { __iCash.val = value; } }
	public int m_iGold { get { return __iGold.val; } set { __iGold.val = value; } }
	public int m_iSlotSize { get { return __iSlotSize.val; } set { __iSlotSize.val = value; } }

	/// <summary>
	/// Gives the base type this reply's return code, read from tag 1 or key "m1".
	/// </summary>
	public override int ReturnCode() { return m_iReturnCode; }

	/// <summary>
	/// Reads tags 1 to 10 in order. The &amp;&amp; chain stops at the first failing read and
	/// returns false, leaving the later fields untouched.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		return s.Read(__iReturnCode, 1)
			&& s.Read(__strAction, 2)
			&& s.Read(__nItemUID, 3)
			&& s.Read(__strItemID, 4)
			&& s.Read(__iItemCount, 5)
			&& s.Read(__strItemAttr, 6)
			&& s.Read(__iItemUpgrade, 7)
			&& s.Read(__iCash, 8)
			&& s.Read(__iGold, 9)
			&& s.Read(__iSlotSize, 10);
	}

	/// <summary>
	/// Each key is "m" plus the field's stream tag. The uid is cast to long, and the ints are cast
	/// to int.
	/// </summary>
	public override void Read(JSONObject json)
	{
		m_iReturnCode = (int)json["m1"].n;
		m_strAction = json["m2"].str;
		m_nItemUID = (long)json["m3"].n;
		m_strItemID = json["m4"].str;
		m_iItemCount = (int)json["m5"].n;
		m_strItemAttr = json["m6"].str;
		m_iItemUpgrade = (int)json["m7"].n;
		m_iCash = (int)json["m8"].n;
		m_iGold = (int)json["m9"].n;
		m_iSlotSize = (int)json["m10"].n;
	}

	/// <summary>
	/// Writes the same ten tags in the same order as Read.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		return s.Write(__iReturnCode, 1)
			&& s.Write(__strAction, 2)
			&& s.Write(__nItemUID, 3)
			&& s.Write(__strItemID, 4)
			&& s.Write(__iItemCount, 5)
			&& s.Write(__strItemAttr, 6)
			&& s.Write(__iItemUpgrade, 7)
			&& s.Write(__iCash, 8)
			&& s.Write(__iGold, 9)
			&& s.Write(__iSlotSize, 10);
	}

	/// <summary>
	/// Uses the keys Read(JSONObject) expects.
	/// </summary>
	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
		json.SetField("m2", m_strAction);
		json.SetField("m3", m_nItemUID);
		json.SetField("m4", m_strItemID);
		json.SetField("m5", m_iItemCount);
		json.SetField("m6", m_strItemAttr);
		json.SetField("m7", m_iItemUpgrade);
		json.SetField("m8", m_iCash);
		json.SetField("m9", m_iGold);
		json.SetField("m10", m_iSlotSize);
	}
}
