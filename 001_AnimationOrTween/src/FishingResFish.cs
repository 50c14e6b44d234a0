/// <summary>
/// Reply to a fishing attempt: the fish caught, its grade and length, the rewards before and after bonuses, and any drop.
/// </summary>
public class FishingResFish : BProtocolBase
{
	/// <summary>
	/// The fish id, length and grade come first, under tags 1 to 3.
	/// </summary>
	BCryptString __strFishID = new BCryptString();
	BCryptFloat __fFishLength = new BCryptFloat();
	BCryptInt __iFishGrade = new BCryptInt();
	BCryptInt __iRewardExp = new BCryptInt();
	/// <summary>
	/// Experience and gold each come as two values, the reward and its "Before" twin, under tags 4
	/// to 7. Each is stored and sent on its own, and nothing here works out one from the other.
	/// </summary>
	BCryptInt __iRewardExpBefore = new BCryptInt();
	BCryptInt __iRewardGold = new BCryptInt();
	BCryptInt __iRewardGoldBefore = new BCryptInt();
	BCryptInt __iRewardPoint = new BCryptInt();
	/// <summary>
	/// The reward item id and the drop item id are separate strings. The drop has a count, tag 11,
	/// and the reward item has none.
	/// </summary>
	BCryptString __strRewardItemID = new BCryptString();
	BCryptString __strDropItemID = new BCryptString();
	BCryptInt __iDropItemCount = new BCryptInt();

	public string m_strFishID { get { return __strFishID.val; } set { __strFishID.val = value; } }
	public float m_fFishLength { get { return __fFishLength.val; } set { __fFishLength.val = value; } }
	public int m_iFishGrade { get { return __iFishGrade.val; } set { __iFishGrade.val = value; } }
	public int m_iRewardExp { get { return __iRewardExp.val; } set { __iRewardExp.val = value; } }
	public int m_iRewardExpBefore { get { return __iRewardExpBefore.val; } set { __iRewardExpBefore.val = value; } }
	public int m_iRewardGold { get { return __iRewardGold.val; } set { __iRewardGold.val = value; } }
	public int m_iRewardGoldBefore { get { return __iRewardGoldBefore.val; } set { __iRewardGoldBefore.val = value; } }
	public int m_iRewardPoint { get { return __iRewardPoint.val; } set { __iRewardPoint.val = value; } }
	public string m_strRewardItemID { get { return __strRewardItemID.val; } set { __strRewardItemID.val = value; } }
	public string m_strDropItemID { get { return __strDropItemID.val; } set { __strDropItemID.val = value; } }
	public int m_iDropItemCount { get { return __iDropItemCount.val; } set { __iDropItemCount.val = value; } }

	/// <summary>
	/// Reads tags 1 to 11 in order. A read that returns false ends the chain and makes the method
	/// return false.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		return s.Read(__strFishID, 1)
			&& s.Read(__fFishLength, 2)
			&& s.Read(__iFishGrade, 3)
			&& s.Read(__iRewardExp, 4)
			&& s.Read(__iRewardExpBefore, 5)
			&& s.Read(__iRewardGold, 6)
			&& s.Read(__iRewardGoldBefore, 7)
			&& s.Read(__iRewardPoint, 8)
			&& s.Read(__strRewardItemID, 9)
			&& s.Read(__strDropItemID, 10)
			&& s.Read(__iDropItemCount, 11);
	}

	/// <summary>
	/// Keys "m1" to "m11" follow the stream tags. The length is cast to float and the rewards to
	/// int, which drops any fraction.
	/// </summary>
	public override void Read(JSONObject json)
	{
		m_strFishID = json["m1"].str;
		m_fFishLength = (float)json["m2"].n;
		m_iFishGrade = (int)json["m3"].n;
		m_iRewardExp = (int)json["m4"].n;
		m_iRewardExpBefore = (int)json["m5"].n;
		m_iRewardGold = (int)json["m6"].n;
		m_iRewardGoldBefore = (int)json["m7"].n;
		m_iRewardPoint = (int)json["m8"].n;
		m_strRewardItemID = json["m9"].str;
		m_strDropItemID = json["m10"].str;
		m_iDropItemCount = (int)json["m11"].n;
	}

	/// <summary>
	/// Same tags and order as Read, so a value written under one tag is read back into the same
	/// field.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		return s.Write(__strFishID, 1)
			&& s.Write(__fFishLength, 2)
			&& s.Write(__iFishGrade, 3)
			&& s.Write(__iRewardExp, 4)
			&& s.Write(__iRewardExpBefore, 5)
			&& s.Write(__iRewardGold, 6)
			&& s.Write(__iRewardGoldBefore, 7)
			&& s.Write(__iRewardPoint, 8)
			&& s.Write(__strRewardItemID, 9)
			&& s.Write(__strDropItemID, 10)
			&& s.Write(__iDropItemCount, 11);
	}

	/// <summary>
	/// Sets the same keys that Read(JSONObject) reads.
	/// </summary>
	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_strFishID);
		json.SetField("m2", m_fFishLength);
		json.SetField("m3", m_iFishGrade);
		json.SetField("m4", m_iRewardExp);
		json.SetField("m5", m_iRewardExpBefore);
		json.SetField("m6", m_iRewardGold);
		json.SetField("m7", m_iRewardGoldBefore);
		json.SetField("m8", m_iRewardPoint);
		json.SetField("m9", m_strRewardItemID);
		json.SetField("m10", m_strDropItemID);
		json.SetField("m11", m_iDropItemCount);
	}
}
