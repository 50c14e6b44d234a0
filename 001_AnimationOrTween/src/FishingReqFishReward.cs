/// <summary>
/// Request to book a landed fish: where and how it was caught, its rewards and its stamps.
/// </summary>
public class FishingReqFishReward : BProtocolBase
{
	/// <summary>
	/// Each value sits in a wrapper field of its own. The public properties below only read and
	/// write that wrapper's val, so callers work with plain strings, numbers and flags, while the
	/// stream methods pass the wrappers themselves.
	/// </summary>
	BCryptString __strMapID = new BCryptString();
	BCryptString __strFishID = new BCryptString();
	BCryptFloat __fFightingTime = new BCryptFloat();
	BCryptFloat __fFishLength = new BCryptFloat();
	BCryptFloat __fFishPoint = new BCryptFloat();
	BCryptInt __iAddExp = new BCryptInt();
	BCryptInt __iAddGold = new BCryptInt();
	BCryptString __strAddItemID = new BCryptString();
	/// <summary>
	/// The four stamp flags, the new-fish stamp and the gold booster flag are separate booleans
	/// with tags 9 to 14, so any mix of them can be set and sent.
	/// </summary>
	BCryptBool __bStampBoss = new BCryptBool();
	BCryptBool __bStampSpecial = new BCryptBool();
	BCryptBool __bStampBigFish = new BCryptBool();
	BCryptBool __bStampNewRecord = new BCryptBool();
	BCryptBool __bStampNewFish = new BCryptBool();
	BCryptBool __bBoosterGold = new BCryptBool();
	BCryptInt __iFishGrade = new BCryptInt();
	BCryptBool __bMissionFish = new BCryptBool();
	/// <summary>
	/// The contest id is the last field, with tag 17 and JSON key "m17". A new field needs the next
	/// free tag, and the same number in all four methods.
	/// </summary>
	BCryptString __strContestID = new BCryptString();

	/// <summary>
	/// Setting a property changes what the next Write sends, and a Read overwrites it.
	/// </summary>
	public string m_strMapID { get { return __strMapID.val; } set { __strMapID.val = value; } }
	public string m_strFishID { get { return __strFishID.val; } set { __strFishID.val = value; } }
	public float m_fFightingTime { get { return __fFightingTime.val; } set { __fFightingTime.val = value; } }
	public float m_fFishLength { get { return __fFishLength.val; } set { __fFishLength.val = value; } }
	public float m_fFishPoint { get { return __fFishPoint.val; } set { __fFishPoint.val = value; } }
	public int m_iAddExp { get { return __iAddExp.val; } set { __iAddExp.val = value; } }
	public int m_iAddGold { get { return __iAddGold.val; } set { __iAddGold.val = value; } }
	public string m_strAddItemID { get { return __strAddItemID.val; } set { __strAddItemID.val = value; } }
	public bool m_bStampBoss { get { return __bStampBoss.val; } set { __bStampBoss.val = value; } }
	public bool m_bStampSpecial { get { return __bStampSpecial.val; } set { __bStampSpecial.val = value; } }
	public bool m_bStampBigFish { get { return __bStampBigFish.val; } set { __bStampBigFish.val = value; } }
	public bool m_bStampNewRecord { get { return __bStampNewRecord.val; } set { __bStampNewRecord.val = value; } }
	public bool m_bStampNewFish { get { return __bStampNewFish.val; } set { __bStampNewFish.val = value; } }
	public bool m_bBoosterGold { get { return __bBoosterGold.val; } set { __bBoosterGold.val = value; } }
	public int m_iFishGrade { get { return __iFishGrade.val; } set { __iFishGrade.val = value; } }
	public bool m_bMissionFish { get { return __bMissionFish.val; } set { __bMissionFish.val = value; } }
	public string m_strContestID { get { return __strContestID.val; } set { __strContestID.val = value; } }

	/// <summary>
	/// Fills the fields in tag order, 1 to 17. The &amp;&amp; chain stops at the first read that
	/// returns false, so the fields after it keep their earlier values and the method returns
	/// false.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		// Each tag must match the one Write uses for the same field. If two tags were swapped
		// between the methods, one field's value would land in the other.
		return s.Read(__strMapID, 1)
			&& s.Read(__strFishID, 2)
			&& s.Read(__fFightingTime, 3)
			&& s.Read(__fFishLength, 4)
			&& s.Read(__fFishPoint, 5)
			&& s.Read(__iAddExp, 6)
			&& s.Read(__iAddGold, 7)
			&& s.Read(__strAddItemID, 8)
			&& s.Read(__bStampBoss, 9)
			&& s.Read(__bStampSpecial, 10)
			&& s.Read(__bStampBigFish, 11)
			&& s.Read(__bStampNewRecord, 12)
			&& s.Read(__bStampNewFish, 13)
			&& s.Read(__bBoosterGold, 14)
			&& s.Read(__iFishGrade, 15)
			&& s.Read(__bMissionFish, 16)
			&& s.Read(__strContestID, 17);
	}

	/// <summary>
	/// The JSON form keys each field as "m" plus its stream tag, so "m1" is the map id and "m17"
	/// the contest id. This overload returns nothing, so a bad row cannot be reported from here.
	/// </summary>
	public override void Read(JSONObject json)
	{
		m_strMapID = json["m1"].str;
		m_strFishID = json["m2"].str;
		m_fFightingTime = (float)json["m3"].n;
		m_fFishLength = (float)json["m4"].n;
		m_fFishPoint = (float)json["m5"].n;
		// A cast to int drops any fraction, toward zero, so 12.9 experience becomes 12.
		m_iAddExp = (int)json["m6"].n;
		m_iAddGold = (int)json["m7"].n;
		m_strAddItemID = json["m8"].str;
		m_bStampBoss = json["m9"].b;
		m_bStampSpecial = json["m10"].b;
		m_bStampBigFish = json["m11"].b;
		m_bStampNewRecord = json["m12"].b;
		m_bStampNewFish = json["m13"].b;
		m_bBoosterGold = json["m14"].b;
		m_iFishGrade = (int)json["m15"].n;
		m_bMissionFish = json["m16"].b;
		m_strContestID = json["m17"].str;
	}

	/// <summary>
	/// Writes the same 17 fields, with the same tags and in the same order as Read. It stops at the
	/// first write that returns false and reports false.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		return s.Write(__strMapID, 1)
			&& s.Write(__strFishID, 2)
			&& s.Write(__fFightingTime, 3)
			&& s.Write(__fFishLength, 4)
			&& s.Write(__fFishPoint, 5)
			&& s.Write(__iAddExp, 6)
			&& s.Write(__iAddGold, 7)
			&& s.Write(__strAddItemID, 8)
			&& s.Write(__bStampBoss, 9)
			&& s.Write(__bStampSpecial, 10)
			&& s.Write(__bStampBigFish, 11)
			&& s.Write(__bStampNewRecord, 12)
			&& s.Write(__bStampNewFish, 13)
			&& s.Write(__bBoosterGold, 14)
			&& s.Write(__iFishGrade, 15)
			&& s.Write(__bMissionFish, 16)
			&& s.Write(__strContestID, 17);
	}

	/// <summary>
	/// Uses the same keys as Read(JSONObject), so writing a request and reading it back gives the
	/// same field values, with the number casts applied.
	/// </summary>
	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_strMapID);
		json.SetField("m2", m_strFishID);
		json.SetField("m3", m_fFightingTime);
		json.SetField("m4", m_fFishLength);
		json.SetField("m5", m_fFishPoint);
		json.SetField("m6", m_iAddExp);
		json.SetField("m7", m_iAddGold);
		json.SetField("m8", m_strAddItemID);
		json.SetField("m9", m_bStampBoss);
		json.SetField("m10", m_bStampSpecial);
		json.SetField("m11", m_bStampBigFish);
		json.SetField("m12", m_bStampNewRecord);
		json.SetField("m13", m_bStampNewFish);
		json.SetField("m14", m_bBoosterGold);
		json.SetField("m15", m_iFishGrade);
		json.SetField("m16", m_bMissionFish);
		json.SetField("m17", m_strContestID);
	}
}
