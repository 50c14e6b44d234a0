/*
 * Holds one fishing contest definition and converts it to and from a tagged binary stream and a
 * JSON object. The definition covers the schedule, map, fish and rule IDs, entry costs, level
 * range and reward list. Every value sits in a BCrypt wrapper, and the public m_ properties read
 * and write the wrapper's val, so callers see plain ints and strings. Binary tag N matches JSON
 * key "mN", and both Read/Write pairs must keep the same field order and numbers. Set copies
 * another contest in and then reapplies SetCrypt when this object is in crypt mode.
 */
using System;

using cn.bmob.io;


public class FishingContest : BProtocolBase
{

	/// <summary>
	/// These backing wrappers are created with the object and never reassigned, so anything holding
	/// m_listReward shares the same list.
	/// </summary>
	private BCryptInt __iCostCash = new BCryptInt();
	private BCryptInt __iCostGold = new BCryptInt();
	private BCryptInt __iLevelMax = new BCryptInt();
	private BCryptInt __iLevelMin = new BCryptInt();
	private BCryptInt __iTimeBegin = new BCryptInt();
	private BCryptInt __iTimeEnd = new BCryptInt();
	private BCryptList<FishingContestReward> __listReward = new BCryptList<FishingContestReward>();
	private BCryptString __strCash = new BCryptString();
	private BCryptString __strDateBegin = new BCryptString();
	private BCryptString __strDateEnd = new BCryptString();
	private BCryptString __strEventName = new BCryptString();
	private BCryptString __strFishID = new BCryptString();
	private BCryptString __strGold = new BCryptString();
	private BCryptString __strID = new BCryptString();
	private BCryptString __strMapID = new BCryptString();
	private BCryptString __strRuleID = new BCryptString();


	public int m_iCostCash { get { return __iCostCash.val; } set { __iCostCash.val = value; } }
	public int m_iCostGold { get { return __iCostGold.val; } set { __iCostGold.val = value; } }
	public int m_iLevelMax { get { return __iLevelMax.val; } set { __iLevelMax.val = value; } }
	public int m_iLevelMin { get { return __iLevelMin.val; } set { __iLevelMin.val = value; } }
	public int m_iTimeBegin { get { return __iTimeBegin.val; } set { __iTimeBegin.val = value; } }
	public int m_iTimeEnd { get { return __iTimeEnd.val; } set { __iTimeEnd.val = value; } }
	/// <summary>
	/// Returns the list itself rather than a copy and has no setter, so rewards change only by
	/// adding to it or through Set.
	/// </summary>
	public BCryptList<FishingContestReward> m_listReward { get { return __listReward; } }
	public string m_strCash { get { return __strCash.val; } set { __strCash.val = value; } }
	public string m_strDateBegin { get { return __strDateBegin.val; } set { __strDateBegin.val = value; } }
	public string m_strDateEnd { get { return __strDateEnd.val; } set { __strDateEnd.val = value; } }
	public string m_strEventName { get { return __strEventName.val; } set { __strEventName.val = value; } }
	public string m_strFishID { get { return __strFishID.val; } set { __strFishID.val = value; } }
	public string m_strGold { get { return __strGold.val; } set { __strGold.val = value; } }
	public string m_strID { get { return __strID.val; } set { __strID.val = value; } }
	public string m_strMapID { get { return __strMapID.val; } set { __strMapID.val = value; } }
	public string m_strRuleID { get { return __strRuleID.val; } set { __strRuleID.val = value; } }


	public override ushort PacketID()
	{
		return 0;
	}

	/// <summary>
	/// Reads tags 1, 3 to 14, then 27 to 29; this class uses neither tag 2 nor tags 15 to 26.
	/// Reading stops with false at the first failed field, and the fields read before it stay
	/// overwritten.
	/// </summary>
	public override bool Read( BProtocolStreamRead s )
	{
		if(!s.Read(__strID, 1)) return false;
		if(!s.Read(__iTimeBegin, 3)) return false;
		if(!s.Read(__iTimeEnd, 4)) return false;
		if(!s.Read(__strMapID, 5)) return false;
		if(!s.Read(__strFishID, 6)) return false;
		if(!s.Read(__strRuleID, 7)) return false;
		if(!s.Read(__iCostGold, 8)) return false;
		if(!s.Read(__iCostCash, 9)) return false;
		if(!s.Read(__iLevelMin, 10)) return false;
		if(!s.Read(__iLevelMax, 11)) return false;
		if(!s.ReadArray(__listReward, 12)) return false;
		if(!s.Read(__strCash, 13)) return false;
		if(!s.Read(__strGold, 14)) return false;
		if(!s.Read(__strDateBegin, 27)) return false;
		if(!s.Read(__strDateEnd, 28)) return false;
		if(!s.Read(__strEventName, 29)) return false;

		return true;
	}

	public override void Read( JSONObject json )
	{
		m_strID = json["m1"].str;
		// The (int) casts drop any fractional part, so 12.9 becomes 12.
		m_iTimeBegin = (int)json["m3"].n;
		m_iTimeEnd = (int)json["m4"].n;
		m_strMapID = json["m5"].str;
		m_strFishID = json["m6"].str;
		m_strRuleID = json["m7"].str;
		m_iCostGold = (int)json["m8"].n;
		m_iCostCash = (int)json["m9"].n;
		m_iLevelMin = (int)json["m10"].n;
		m_iLevelMax = (int)json["m11"].n;
		// Rewards are read only when m12 is an array. Entries that are not JSON objects are
		// skipped, and each parsed reward is appended to the existing list, so entries already
		// present remain.
		if(json["m12"].type == JSONObject.Type.ARRAY)
		{
			JSONObject js = json["m12"];
			for(int n=0; n<js.list.Count; ++n)
			{
				if(js.list[n].type != JSONObject.Type.OBJECT)
					continue;
				var reward = new FishingContestReward();
				reward.Read(js.list[n]);
				this.m_listReward.Add(reward);
			}
		}
		m_strCash = json["m13"].str;
		m_strGold = json["m14"].str;
		m_strDateBegin = json["m27"].str;
		m_strDateEnd = json["m28"].str;
		m_strEventName = json["m29"].str;
	}

	/// <summary>
	/// Copies every field through the wrappers' val, then reruns SetCrypt if this object is in
	/// crypt mode, so the copied values go through the same step as the rest.
	/// </summary>
	public void Set(FishingContest v)
	{
		this.__strID.val = v.m_strID;
		this.__iTimeBegin.val = v.m_iTimeBegin;
		this.__iTimeEnd.val = v.m_iTimeEnd;
		this.__strMapID.val = v.m_strMapID;
		this.__strFishID.val = v.m_strFishID;
		this.__strRuleID.val = v.m_strRuleID;
		this.__iCostGold.val = v.m_iCostGold;
		this.__iCostCash.val = v.m_iCostCash;
		this.__iLevelMin.val = v.m_iLevelMin;
		this.__iLevelMax.val = v.m_iLevelMax;
		// The reward list is copied through the list's own Set rather than assigned, so this
		// contest keeps its own list instance.
		this.__listReward.Set(v.m_listReward);
		this.__strCash.val = v.m_strCash;
		this.__strGold.val = v.m_strGold;
		this.__strDateBegin.val = v.m_strDateBegin;
		this.__strDateEnd.val = v.m_strDateEnd;
		this.__strEventName.val = v.m_strEventName;
		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	/// <summary>
	/// Calls the base first, then every wrapper including the reward list; a field added to the
	/// class must be added here too, or this step skips it.
	/// </summary>
	public override void SetCrypt()
	{
		base.SetCrypt();
		this.__strID.SetCrypt();
		this.__iTimeBegin.SetCrypt();
		this.__iTimeEnd.SetCrypt();
		this.__strMapID.SetCrypt();
		this.__strFishID.SetCrypt();
		this.__strRuleID.SetCrypt();
		this.__iCostGold.SetCrypt();
		this.__iCostCash.SetCrypt();
		this.__iLevelMin.SetCrypt();
		this.__iLevelMax.SetCrypt();
		this.__listReward.SetCrypt();
		this.__strCash.SetCrypt();
		this.__strGold.SetCrypt();
		this.__strDateBegin.SetCrypt();
		this.__strDateEnd.SetCrypt();
		this.__strEventName.SetCrypt();
	}

	/// <summary>
	/// Must mirror the stream Read: same tags in the same order. It returns false at the first
	/// failed write, by which point the stream may already hold the earlier fields.
	/// </summary>
	public override bool Write( BProtocolStreamWrite s )
	{
		if(!s.Write(__strID, 1)) return false;
		if(!s.Write(__iTimeBegin, 3)) return false;
		if(!s.Write(__iTimeEnd, 4)) return false;
		if(!s.Write(__strMapID, 5)) return false;
		if(!s.Write(__strFishID, 6)) return false;
		if(!s.Write(__strRuleID, 7)) return false;
		if(!s.Write(__iCostGold, 8)) return false;
		if(!s.Write(__iCostCash, 9)) return false;
		if(!s.Write(__iLevelMin, 10)) return false;
		if(!s.Write(__iLevelMax, 11)) return false;
		if(!s.WriteArray(__listReward, 12)) return false;
		if(!s.Write(__strCash, 13)) return false;
		if(!s.Write(__strGold, 14)) return false;
		if(!s.Write(__strDateBegin, 27)) return false;
		if(!s.Write(__strDateEnd, 28)) return false;
		if(!s.Write(__strEventName, 29)) return false;

		return true;
	}

	public override void Write( JSONObject json )
	{
		json.SetField("m1", m_strID);
		json.SetField("m3", m_iTimeBegin);
		json.SetField("m4", m_iTimeEnd);
		json.SetField("m5", m_strMapID);
		json.SetField("m6", m_strFishID);
		json.SetField("m7", m_strRuleID);
		json.SetField("m8", m_iCostGold);
		json.SetField("m9", m_iCostCash);
		json.SetField("m10", m_iLevelMin);
		json.SetField("m11", m_iLevelMax);
		// The m12 array is always written, and it is empty when there are no rewards; each reward
		// goes into its own new JSON object.
		JSONObject js = JSONObject.arr;
		foreach( FishingContestReward f in m_listReward)
		{
			JSONObject cjs= JSONObject.obj;
			f.Write(cjs);
			js.Add(cjs);
		}
		json.SetField("m12", js);
		json.SetField("m13", m_strCash);
		json.SetField("m14", m_strGold);
		json.SetField("m27", m_strDateBegin);
		json.SetField("m28", m_strDateEnd);
		json.SetField("m29", m_strEventName);
	}
}
