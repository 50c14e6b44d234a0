/*
 * Holds the reply message with packet id 109: a return code, three fish ID and catch-flag pairs, a
 * finish date kept as a string, a reward item ID and count, reward-complete and new-mission flags,
 * a mission ID, and an event ID and option. Each value sits in a BCrypt wrapper that its public
 * property forwards to. The binary and JSON forms both use tags 1 to 7 and 9 to 16 in one fixed
 * order. Set copies all fifteen values, then calls SetCrypt under IsCrypt. Unlike the gacha reply,
 * there are no BmobInt views and no list.
 */
using cn.bmob.io;


public class FishingResMissionFish : BProtocolBase
{
	//-1=db 예외
	public const int ReturnCode_Fail_DB = -1;
	//-2=캐시 부족
	public const int ReturnCode_Fail_NotEnoughCash = -2;

	public static ushort PACKET_ID {
		get {
			return 109;
		}
	}

	/// <summary>
	/// The three fish and catch pairs are separate numbered fields rather than a list, so each slot
	/// has a fixed tag: fish 1 is 2 and 3, fish 2 is 4 and 5, fish 3 is 6 and 7.
	/// </summary>
	private BCryptBool __bCatch_1 = new BCryptBool ();
	private BCryptBool __bCatch_2 = new BCryptBool ();
	private BCryptBool __bCatch_3 = new BCryptBool ();
	private BCryptBool __bNewMission = new BCryptBool ();
	private BCryptBool __bRewardComplete = new BCryptBool ();
	private BCryptString __dateFinish = new BCryptString ();
	private BCryptInt __iEventID = new BCryptInt ();
	private BCryptInt __iEventOption = new BCryptInt ();
	private BCryptInt __iItemCount = new BCryptInt ();
	private BCryptInt __iReturnCode = new BCryptInt ();
	private BCryptString __strFishID_1 = new BCryptString ();
	private BCryptString __strFishID_2 = new BCryptString ();
	private BCryptString __strFishID_3 = new BCryptString ();
	private BCryptString __strItemID = new BCryptString ();
	private BCryptString __strMissionID = new BCryptString ();

	


	public override ushort PacketID()
	{
		return PACKET_ID;
	}

	/// <summary>
	/// Reads fifteen values in tag order and returns false at the first failure, leaving the fields
	/// after it untouched.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		if(!s.Read(__iReturnCode, 1))
		{
			return false;
		}

		if(!s.Read(__strFishID_1, 2))
		{
			return false;
		}

		if(!s.Read(__bCatch_1, 3))
		{
			return false;
		}

		if(!s.Read(__strFishID_2, 4))
		{
			return false;
		}

		if(!s.Read(__bCatch_2, 5))
		{
			return false;
		}

		if(!s.Read(__strFishID_3, 6))
		{
			return false;
		}

		if(!s.Read(__bCatch_3, 7))
		{
			return false;
		}

		// Tag 8 is never used. Read, Write and both JSON methods go straight from 7 to 9, so any
		// new field must not reuse 8 unless every side changes together.
		if(!s.Read(__dateFinish, 9))
		{
			return false;
		}

		if(!s.Read(__strItemID, 10))
		{
			return false;
		}

		if(!s.Read(__iItemCount, 11))
		{
			return false;
		}

		if(!s.Read(__bRewardComplete, 12))
		{
			return false;
		}

		if(!s.Read(__strMissionID, 13))
		{
			return false;
		}

		if(!s.Read(__bNewMission, 14))
		{
			return false;
		}

		if(!s.Read(__iEventID, 15))
		{
			return false;
		}

		if(!s.Read(__iEventOption, 16))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Keys follow the binary tags, with "m8" absent. Booleans come from the node's b value,
	/// numbers are cast to int, and the date is taken as a plain string.
	/// </summary>
	public override void Read(JSONObject json)
	{
		m_iReturnCode = (int)json["m1"].n;
		m_strFishID_1 = json["m2"].str;
		m_bCatch_1 = json["m3"].b;
		m_strFishID_2 = json["m4"].str;
		m_bCatch_2 = json["m5"].b;
		m_strFishID_3 = json["m6"].str;
		m_bCatch_3 = json["m7"].b;
		m_dateFinish = json["m9"].str;
		m_strItemID = json["m10"].str;
		m_iItemCount = (int)json["m11"].n;
		m_bRewardComplete = json["m12"].b;
		m_strMissionID = json["m13"].str;
		m_bNewMission = json["m14"].b;
		m_iEventID = (int)json["m15"].n;
		m_iEventOption = (int)json["m16"].n;

	}

	public override int ReturnCode()
	{
		return m_iReturnCode;
	}

	/// <summary>
	/// Copies the fifteen values in tag order; nothing is checked or converted along the way.
	/// </summary>
	public void Set(FishingResMissionFish v)
	{
		__iReturnCode.val = v.m_iReturnCode;
		__strFishID_1.val = v.m_strFishID_1;
		__bCatch_1.val = v.m_bCatch_1;
		__strFishID_2.val = v.m_strFishID_2;
		__bCatch_2.val = v.m_bCatch_2;
		__strFishID_3.val = v.m_strFishID_3;
		__bCatch_3.val = v.m_bCatch_3;
		__dateFinish.val = v.m_dateFinish;
		__strItemID.val = v.m_strItemID;
		__iItemCount.val = v.m_iItemCount;
		__bRewardComplete.val = v.m_bRewardComplete;
		__strMissionID.val = v.m_strMissionID;
		__bNewMission.val = v.m_bNewMission;
		__iEventID.val = v.m_iEventID;
		__iEventOption.val = v.m_iEventOption;

		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	/// <summary>
	/// Calls the base version first, then SetCrypt on all fifteen wrappers in tag order.
	/// </summary>
	public override void SetCrypt()
	{
		base.SetCrypt();

		__iReturnCode.SetCrypt();
		__strFishID_1.SetCrypt();
		__bCatch_1.SetCrypt();
		__strFishID_2.SetCrypt();
		__bCatch_2.SetCrypt();
		__strFishID_3.SetCrypt();
		__bCatch_3.SetCrypt();
		__dateFinish.SetCrypt();
		__strItemID.SetCrypt();
		__iItemCount.SetCrypt();
		__bRewardComplete.SetCrypt();
		__strMissionID.SetCrypt();
		__bNewMission.SetCrypt();
		__iEventID.SetCrypt();
		__iEventOption.SetCrypt();
	}

	/// <summary>
	/// Writes the same fifteen tags as Read, in the same order, and fails on the first write that
	/// returns false.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		if(!s.Write(__iReturnCode, 1))
		{
			return false;
		}

		if(!s.Write(__strFishID_1, 2))
		{
			return false;
		}

		if(!s.Write(__bCatch_1, 3))
		{
			return false;
		}

		if(!s.Write(__strFishID_2, 4))
		{
			return false;
		}

		if(!s.Write(__bCatch_2, 5))
		{
			return false;
		}

		if(!s.Write(__strFishID_3, 6))
		{
			return false;
		}

		if(!s.Write(__bCatch_3, 7))
		{
			return false;
		}

		if(!s.Write(__dateFinish, 9))
		{
			return false;
		}

		if(!s.Write(__strItemID, 10))
		{
			return false;
		}

		if(!s.Write(__iItemCount, 11))
		{
			return false;
		}

		if(!s.Write(__bRewardComplete, 12))
		{
			return false;
		}

		if(!s.Write(__strMissionID, 13))
		{
			return false;
		}

		if(!s.Write(__bNewMission, 14))
		{
			return false;
		}

		if(!s.Write(__iEventID, 15))
		{
			return false;
		}

		if(!s.Write(__iEventOption, 16))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Produces the same keys that Read(JSONObject) expects, so an instance written here can be
	/// read back as-is.
	/// </summary>
	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
		json.SetField("m2", m_strFishID_1);
		json.SetField("m3", m_bCatch_1);
		json.SetField("m4", m_strFishID_2);
		json.SetField("m5", m_bCatch_2);
		json.SetField("m6", m_strFishID_3);
		json.SetField("m7", m_bCatch_3);
		json.SetField("m9", m_dateFinish);
		json.SetField("m10", m_strItemID);
		json.SetField("m11", m_iItemCount);
		json.SetField("m12", m_bRewardComplete);
		json.SetField("m13", m_strMissionID);
		json.SetField("m14", m_bNewMission);
		json.SetField("m15", m_iEventID);
		json.SetField("m16", m_iEventOption);
	}


	/// <summary>
	/// Catch flag for the fish in m_strFishID_1; each flag pairs with the fish ID of the same
	/// number.
	/// </summary>
	public bool m_bCatch_1
	{
		set{
			__bCatch_1.val = value;
		}
		get{
			return __bCatch_1.val;
		}
	}

	public bool m_bCatch_2
	{
		set{
			__bCatch_2.val = value;
		}
		get{
			return __bCatch_2.val;
		}
	}

	public bool m_bCatch_3
	{
		set{
			__bCatch_3.val = value;
		}
		get{
			return __bCatch_3.val;
		}
	}

	public bool m_bNewMission
	{
		set{
			__bNewMission.val = value;
		}
		get{
			return __bNewMission.val;
		}
	}

	public bool m_bRewardComplete
	{
		set{
			__bRewardComplete.val = value;
		}
		get{
			return __bRewardComplete.val;
		}
	}

	/// <summary>
	/// Kept as a string end to end; no date parsing happens in this class.
	/// </summary>
	public string m_dateFinish
	{
		set{
			__dateFinish.val = value;
		}
		get{
			return __dateFinish.val;
		}
	}

	//0 = 기본, 1 = 보물상자
	public int m_iEventID
	{
		// The comment above lists 0 and 1; the property itself accepts any int.
		set{
			__iEventID.val = value;
		}
		get{
			return __iEventID.val;
		}
	}

	//미션 옵션값 부활조약서등의 이벤트 사용아이템의 경우 0 또는 1
	public int m_iEventOption
	{
		set{
			__iEventOption.val = value;
		}
		get{
			return __iEventOption.val;
		}
	}

	//아이템 수량
	public int m_iItemCount
	{
		set{
			__iItemCount.val = value;
		}
		get{
			return __iItemCount.val;
		}
	}

	//db에서 받은 리턴코드
	//-1 = db 예외
	//-2 = 캐시 부족
	public int m_iReturnCode
	{
		set{
			__iReturnCode.val = value;
		}
		get{
			return __iReturnCode.val;
		}
	}

	public string m_strFishID_1
	{
		set{
			__strFishID_1.val = value;
		}
		get{
			return __strFishID_1.val;
		}
	}

	public string m_strFishID_2
	{
		set{
			__strFishID_2.val = value;
		}
		get{
			return __strFishID_2.val;
		}
	}

	public string m_strFishID_3
	{
		set{
			__strFishID_3.val = value;
		}
		get{
			return __strFishID_3.val;
		}
	}

	//아이템ID
	public string m_strItemID
	{
		set{
			__strItemID.val = value;
		}
		get{
			return __strItemID.val;
		}
	}

	//미션ID
	public string m_strMissionID
	{
		set{
			__strMissionID.val = value;
		}
		get{
			return __strMissionID.val;
		}
	}

}
