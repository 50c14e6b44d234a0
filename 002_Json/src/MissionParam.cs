/// <summary>
/// Four message types carry fishing game data: a mission with three fish slots and an item reward,
/// one achievement's progress, a fish kept in an aquarium, and a per-fish length record. Every
/// field is held in a BCrypt wrapper object, and the public m_ properties only pass values through
/// that wrapper's val member. Each type fills itself from a JSONObject and writes itself back under
/// fixed string keys. The last three types also read and write a binary stream by numeric field
/// tags, and copy another instance with Set, which afterwards calls SetCrypt when IsCrypt is true.
/// PacketID is 0 for all four.
/// </summary>
public class MissionParam : BProtocolBase
{
	/// <summary>
	/// Ten wrapped values: a mission id and date, three pairs of fish id and catch flag, and an
	/// item id with its count.
	/// </summary>
	BCryptString	m_cryptMissionId = new BCryptString();
	BCryptString	m_cryptMissionDate = new BCryptString();
	BCryptString	m_cryptFishID_1 = new BCryptString();
	BCryptBool	m_cryptCatch_1 = new BCryptBool();
	BCryptString	m_cryptFishID_2 = new BCryptString();
	BCryptBool	m_cryptCatch_2 = new BCryptBool();
	BCryptString	m_cryptFishID_3 = new BCryptString();
	BCryptBool	m_cryptCatch_3 = new BCryptBool();
	BCryptString	m_cryptItemID = new BCryptString();
	BCryptInt	m_cryptItemCount = new BCryptInt();

	/// <summary>
	/// Each property reads and writes only the wrapper's val, so callers never handle the wrappers;
	/// the same pattern repeats for every wrapped field in this document.
	/// </summary>
	public string m_strMissionId
	{
		get{return m_cryptMissionId.val;}
		set{m_cryptMissionId.val = value;}
	}
	public string m_strMissionDate
	{
		get{return m_cryptMissionDate.val;}
		set{m_cryptMissionDate.val = value;}
	}
	public string m_strFishID_1
	{
		get{return m_cryptFishID_1.val;}
		set{m_cryptFishID_1.val = value;}
	}
	public string m_strFishID_2
	{
		get{return m_cryptFishID_2.val;}
		set{m_cryptFishID_2.val = value;}
	}
	public string m_strFishID_3
	{
		get{return m_cryptFishID_3.val;}
		set{m_cryptFishID_3.val = value;}
	}
	public string m_strItemID
	{
		get{return m_cryptItemID.val;}
		set{m_cryptItemID.val = value;}
	}
	public bool m_bCatch_1
	{
		get{return m_cryptCatch_1.val;}
		set{m_cryptCatch_1.val = value;}
	}
	public bool m_bCatch_2
	{
		get{return m_cryptCatch_2.val;}
		set{m_cryptCatch_2.val = value;}
	}
	public bool m_bCatch_3
	{
		get{return m_cryptCatch_3.val;}
		set{m_cryptCatch_3.val = value;}
	}
	public int m_iItemCount
	{
		get{return m_cryptItemCount.val;}
		set{m_cryptItemCount.val = value;}
	}

	/// <summary>
	/// Returns 0 here and in the other three types, so this value does not tell them apart.
	/// </summary>
	public override ushort PacketID()	{	return 0;	}

	/// <summary>
	/// The binary path returns false at once and reads nothing from s, so only the JSON overload
	/// fills this type.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		return false;
	}

	/// <summary>
	/// Reads all ten fields by exact key. The keys must match Write character for character for a
	/// JSON round trip. The count is cast from the JSON number with (int), which drops any fraction
	/// toward zero, so 2.7 becomes 2.
	/// </summary>
	public override void Read(JSONObject json)
	{
		m_strMissionId = json[	"RMGtnKdUWy"].str;
		m_strMissionDate = json[	"UpatV6gmbO"].str;
		m_strFishID_1 = json[	"GNIt9VjPMP"].str;
		m_bCatch_1 = json[	"uHRtLWtSB3"].b;
		m_strFishID_2 = json[	"KV4t4noEb2"].str;
		m_bCatch_2 = json[	"OAHtRL9Ray"].b;
		m_strFishID_3 = json[	"YmStkoaeWW"].str;
		m_bCatch_3 = json[	"ogktKIhWOX"].b;
		m_strItemID = json[	"fTQt7ILJkd"].str;
		m_iItemCount = (int)json[	"AYBtov9iIp"].n;
	}

	/// <summary>
	/// Like the stream Read, writes nothing and reports false.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		return false;
	}

	/// <summary>
	/// Writes the same keys in the same order that the JSON Read expects. This type has no Set or
	/// SetCrypt override.
	/// </summary>
	public override void Write(JSONObject json)
	{
		json.SetField(	"RMGtnKdUWy",m_strMissionId);
		json.SetField(	"UpatV6gmbO",m_strMissionDate);
		json.SetField(	"GNIt9VjPMP",m_strFishID_1);
		json.SetField(	"uHRtLWtSB3",m_bCatch_1);
		json.SetField(	"KV4t4noEb2",m_strFishID_2);
		json.SetField(	"OAHtRL9Ray",m_bCatch_2);
		json.SetField(	"YmStkoaeWW",m_strFishID_3);
		json.SetField(	"ogktKIhWOX",m_bCatch_3);
		json.SetField(	"fTQt7ILJkd",m_strItemID);
		json.SetField(	"AYBtov9iIp",m_iItemCount);
	}
};

/// <summary>
/// Progress for one achievement, looked up by its integer id.
/// </summary>
public class __FishingAchievement : BProtocolBase
{
	BCryptString	m_cryptDate = new BCryptString();
	BCryptFloat	m_cryptProgress = new BCryptFloat();
	BCryptInt	m_cryptAchievementID = new BCryptInt();


	/// <summary>
	/// Exposes the achievement id as the lookup key, so two instances with the same id have equal
	/// keys.
	/// </summary>
	public int Key { get{return m_iAchievementID;} }

	public float m_fPrgress
	{
		get{return m_cryptProgress.val;}
		set{m_cryptProgress.val = value;}
	}
	
	public int m_iAchievementID
	{
		get{return m_cryptAchievementID.val;}
		set{m_cryptAchievementID.val = value;}
	}
	
	public string m_strDate
	{
		get{return m_cryptDate.val;}
		set{m_cryptDate.val = value;}
	}

	public override ushort PacketID()	{	return 0;	}

	/// <summary>
	/// Reads id, date and progress under tags 1, 2 and 3 in that order. It stops at the first call
	/// that returns false, so fields read before that call keep their new values and later fields
	/// keep their old ones.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		if (false == s.Read(m_cryptAchievementID, 1))	return false;
		if (false == s.Read(m_cryptDate, 2))	return false;
		if (false == s.Read(m_cryptProgress	, 3))	return false;
		return true;
	}

	public override void Read(JSONObject json)
	{
		// These keys are the same strings MissionParam uses for its first three fields, but here
		// they map to different fields; a key only has meaning within its own type.
		m_iAchievementID = (int)json[	"RMGtnKdUWy"].n;
		m_strDate = json[	"UpatV6gmbO"].str;
		m_fPrgress = (float)json[	"GNIt9VjPMP"].n;
	}

	/// <summary>
	/// Copies the three values from v through the wrappers' val, then calls SetCrypt when this
	/// instance's IsCrypt is true.
	/// </summary>
	public void Set( __FishingAchievement v )
	{
		m_cryptAchievementID.val = v.m_iAchievementID;
		m_cryptDate.val = v.m_strDate;
		m_cryptProgress.val = v.m_fPrgress;
		
		if( IsCrypt )
			SetCrypt();
	}
	
	/// <summary>
	/// Runs the base class step first, then SetCrypt on each of the three wrappers. A field added
	/// to this type needs a matching line here, in Set, and in both Read and both Write overloads.
	/// </summary>
	public override void SetCrypt()
	{
		base.SetCrypt();
		m_cryptAchievementID.SetCrypt();
		m_cryptDate.SetCrypt();
		m_cryptProgress.SetCrypt();
	}
	
	/// <summary>
	/// The tags must stay paired with Read's, 1 to 3, in the same order.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		if (false == s.Write(m_cryptAchievementID, 1))	return false;
		if (false == s.Write(m_cryptDate, 2))	return false;
		if (false == s.Write(m_cryptProgress, 3))	return false;
		return true;
	}

	public override void Write(JSONObject json)
	{
		json.SetField(	"RMGtnKdUWy",m_cryptAchievementID.val);
		json.SetField(	"UpatV6gmbO",m_cryptDate.val);
		json.SetField(	"GNIt9VjPMP", m_cryptProgress.val);
	}
};

/// <summary>
/// One fish placed in an aquarium, keyed by a 64-bit unique id, with its catch data, stamp flags,
/// gold, grade and growth totals.
/// </summary>
public class __FishingAquaFish : BProtocolBase
{
	BCryptInt64	m_cryptAquaFishUID = new BCryptInt64();
	BCryptString	m_cryptAquariumID = new BCryptString();
	BCryptString	m_cryptDate = new BCryptString();
	BCryptString	m_cryptFishID = new BCryptString();
	BCryptString	m_cryptFishMoveDate = new BCryptString();
	BCryptString	m_cryptMapID = new BCryptString();
	BCryptBool	m_cryptStampBoss = new BCryptBool();
	BCryptBool	m_cryptStampBigFish = new BCryptBool();
	BCryptBool	m_cryptStampSpecial = new BCryptBool();
	BCryptBool	m_cryptStampNewFish = new BCryptBool();
	BCryptBool	m_cryptStampNewRecord = new BCryptBool();
	BCryptBool	m_cryptBoosterGold = new BCryptBool();
	BCryptFloat	m_cryptFishLength = new BCryptFloat();
	BCryptInt	m_cryptFishGold = new BCryptInt();
	BCryptInt	m_cryptFishGrade = new BCryptInt();	// 등급
	BCryptInt	m_cryptTotalGrowGold = new BCryptInt();
	BCryptInt	m_cryptTotalGrowTime = new BCryptInt();
	/// <summary>
	/// Letter order does not follow numeric order: S, SS and SSS sit above A. Compare grades by
	/// value, for example Grade_S (5) is greater than Grade_A (4).
	/// </summary>
	public const int Grade_A = 4;		// 4성 물고기
	public const int Grade_B = 3;		// 3성 물고기
	public const int Grade_C = 2;		// 2성 물고기
	public const int Grade_D = 1;		// 1성 물고기
	public const int Grade_S = 5;		// 5성 물고기
	public const int Grade_SS = 6;		// 6성 물고기
	public const int Grade_SSS = 7;		// 7성 물고기
	/// <summary>
	/// Plain int, not wrapped. It is left out of the stream format, Set and SetCrypt, and is only
	/// read and written through JSON under the key growMax.
	/// </summary>
	public int m_iGrowMax = 0;


	/// <summary>
	/// The key is the long unique id rather than the fish id, so several entries with the same fish
	/// id still have distinct keys.
	/// </summary>
	public long Key { get{return m_nAquaFishUID;} }
	
	public bool m_bBoosterGold
	{
		get{return m_cryptBoosterGold.val;}
		set{m_cryptBoosterGold.val = value;}
	}
	
	public bool m_bStampBigFish
	{
		get{return m_cryptStampBigFish.val;}
		set{m_cryptStampBigFish.val = value;}
	}
	
	public bool m_bStampBoss
	{
		get{return m_cryptStampBoss.val;}
		set{m_cryptStampBoss.val = value;}
	}
	
	public bool m_bStampNewFish
	{
		get{return m_cryptStampNewFish.val;}
		set{m_cryptStampNewFish.val = value;}
	}
	
	public bool m_bStampNewRecord
	{
		get{return m_cryptStampNewRecord.val;}
		set{m_cryptStampNewRecord.val = value;}
	}
	
	public bool m_bStampSpecial
	{
		get{return m_cryptStampSpecial.val;}
		set{m_cryptStampSpecial.val = value;}
	}
	
	public float m_fFishLength
	{
		get{return m_cryptFishLength.val;}
		set{m_cryptFishLength.val = value;}
	}
	
	public int m_iFishGold
	{
		get{return m_cryptFishGold.val;}
		set{m_cryptFishGold.val = value;}
	}
	
	public int m_iFishGrade
	{
		get{return m_cryptFishGrade.val;}
		set{m_cryptFishGrade.val = value;}
	}
	
	public int m_iTotalGrowGold
	{
		get{return m_cryptTotalGrowGold.val;}
		set{m_cryptTotalGrowGold.val = value;}
	}
	
	public int m_iTotalGrowTime
	{
		get{return m_cryptTotalGrowTime.val;}
		set{m_cryptTotalGrowTime.val = value;}
	}
	
	public long m_nAquaFishUID
	{
		get{return m_cryptAquaFishUID.val;}
		set{m_cryptAquaFishUID.val = value;}
	}
	
	public string m_strAquariumID
	{
		get{return m_cryptAquariumID.val;}
		set{m_cryptAquariumID.val = value;}
	}
	
	public string m_strDate
	{
		get{return m_cryptDate.val;}
		set{m_cryptDate.val = value;}
	}
	
	public string m_strFishID
	{
		get{return m_cryptFishID.val;}
		set{m_cryptFishID.val = value;}
	}
	
	public string m_strFishMoveDate
	{
		get{return m_cryptFishMoveDate.val;}
		set{m_cryptFishMoveDate.val = value;}
	}
	
	public string m_strMapID
	{
		get{return m_cryptMapID.val;}
		set{m_cryptMapID.val = value;}
	}
	
	public override ushort PacketID()	{	return 0;	}
	
	/// <summary>
	/// Tags run 1, 2, 3, 8, 9, then 12 to 23; the numbers in between are not used by this type.
	/// Read and Write must list the same field under each tag. The first false return stops reading
	/// and leaves the later fields unchanged.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		if (false == s.Read(m_cryptFishID, 1))	return false;
		if (false == s.Read(m_cryptFishLength, 2))	return false;
		if (false == s.Read(m_cryptDate, 3))	return false;
		if (false == s.Read(m_cryptAquariumID, 8))	return false;
		if (false == s.Read(m_cryptAquaFishUID, 9))	return false;
		if (false == s.Read(m_cryptMapID, 12))	return false;
		if (false == s.Read(m_cryptStampBoss, 13))	return false;
		if (false == s.Read(m_cryptStampBigFish, 14))	return false;
		if (false == s.Read(m_cryptStampSpecial, 15))	return false;
		if (false == s.Read(m_cryptStampNewFish, 16))	return false;
		if (false == s.Read(m_cryptStampNewRecord, 17))	return false;
		if (false == s.Read(m_cryptBoosterGold, 18))	return false;
		if (false == s.Read(m_cryptFishGold, 19))	return false;
		if (false == s.Read(m_cryptFishGrade, 20))	return false;
		if (false == s.Read(m_cryptFishMoveDate, 21))	return false;
		if (false == s.Read(m_cryptTotalGrowTime, 22))	return false;
		if (false == s.Read(m_cryptTotalGrowGold, 23))	return false;		
		return true;
	}
	
	/// <summary>
	/// JSON order mirrors the stream order. Numbers are cast from the JSON value: gold, grade and
	/// grow totals to int, the unique id to long, and the length to float.
	/// </summary>
	public override void Read(JSONObject json)
	{
		m_strFishID = json[	"RMGtnKdUWy"].str;
		m_fFishLength = (float)json[	"UpatV6gmbO"].n;
		m_strDate = json[	"GNIt9VjPMP"].str;
		m_strAquariumID = json[	"ogktKIhWOX"].str;
		m_nAquaFishUID = (long)json[	"fTQt7ILJkd"].n;
		m_strMapID = json[	"JgJth8OMbl"].str;
		m_bStampBoss = json[	"dJmtj6BrHQ"].b;
		m_bStampBigFish = json[	"YCItvMllJN"].b;
		m_bStampSpecial = json[	"HhstMulUSV"].b;
		m_bStampNewFish = json[	"rFTtF9u7Xe"].b;
		m_bStampNewRecord = json[	"jC6tQt7uka"].b;
		m_bBoosterGold = json[	"VratflBs9G"].b;
		m_iFishGold = (int)json[	"xFmtHUMuyy"].n;
		// The key string includes its trailing space, and Write uses the identical string, so a
		// round trip through this class finds the value.
		m_iFishGrade = (int)json[	"x5xt0h2yXv "].n;
		m_strFishMoveDate = json[	"Wmwt1EaKit"].str;
		m_iTotalGrowTime = (int)json[	"CxItJ4CXID "].n;
		m_iTotalGrowGold = (int)json[	"SR9t60yPII "].n;
		// Read with the plain key growMax, which Write also uses.
		m_iGrowMax = (int)json["growMax"].n;
	}
	
	/// <summary>
	/// Copies the seventeen wrapped values in stream-tag order. m_iGrowMax is not copied and keeps
	/// this instance's own value.
	/// </summary>
	public void Set( __FishingAquaFish v )
	{
		m_cryptFishID.val = v.m_strFishID;
		m_cryptFishLength.val = v.m_fFishLength;
		m_cryptDate.val = v.m_strDate;
		m_cryptAquariumID.val = v.m_strAquariumID;
		m_cryptAquaFishUID.val = v.m_nAquaFishUID;
		m_cryptMapID.val = v.m_strMapID;
		m_cryptStampBoss.val = v.m_bStampBoss;
		m_cryptStampBigFish.val = v.m_bStampBigFish;
		m_cryptStampSpecial.val = v.m_bStampSpecial;
		m_cryptStampNewFish.val = v.m_bStampNewFish;
		m_cryptStampNewRecord.val = v.m_bStampNewRecord;
		m_cryptBoosterGold.val = v.m_bBoosterGold;
		m_cryptFishGold.val = v.m_iFishGold;
		m_cryptFishGrade.val = v.m_iFishGrade;
		m_cryptFishMoveDate.val = v.m_strFishMoveDate;
		m_cryptTotalGrowTime.val = v.m_iTotalGrowTime;
		m_cryptTotalGrowGold.val = v.m_iTotalGrowGold;
		if( IsCrypt )
			SetCrypt();
	}
	
	/// <summary>
	/// Runs the base step, then SetCrypt on each of the seventeen wrappers in the same order as
	/// Set.
	/// </summary>
	public override void SetCrypt()
	{
		base.SetCrypt();
		m_cryptFishID.SetCrypt();
		m_cryptFishLength.SetCrypt();
		m_cryptDate.SetCrypt();
		m_cryptAquariumID.SetCrypt();
		m_cryptAquaFishUID.SetCrypt();
		m_cryptMapID.SetCrypt();
		m_cryptStampBoss.SetCrypt();
		m_cryptStampBigFish.SetCrypt();
		m_cryptStampSpecial.SetCrypt();
		m_cryptStampNewFish.SetCrypt();
		m_cryptStampNewRecord.SetCrypt();
		m_cryptBoosterGold.SetCrypt();
		m_cryptFishGold.SetCrypt();
		m_cryptFishGrade.SetCrypt();
		m_cryptFishMoveDate.SetCrypt();
		m_cryptTotalGrowTime.SetCrypt();
		m_cryptTotalGrowGold.SetCrypt();
	}
	
	/// <summary>
	/// Mirrors Read tag by tag. A failed write returns false, and the fields after it are not
	/// written.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		if (false == s.Write(m_cryptFishID, 1))	return false;
		if (false == s.Write(m_cryptFishLength, 2))	return false;
		if (false == s.Write(m_cryptDate, 3))	return false;
		if (false == s.Write(m_cryptAquariumID, 8))	return false;
		if (false == s.Write(m_cryptAquaFishUID, 9))	return false;
		if (false == s.Write(m_cryptMapID, 12))	return false;
		if (false == s.Write(m_cryptStampBoss, 13))	return false;
		if (false == s.Write(m_cryptStampBigFish, 14))	return false;
		if (false == s.Write(m_cryptStampSpecial, 15))	return false;
		if (false == s.Write(m_cryptStampNewFish, 16))	return false;
		if (false == s.Write(m_cryptStampNewRecord, 17))	return false;
		if (false == s.Write(m_cryptBoosterGold, 18))	return false;
		if (false == s.Write(m_cryptFishGold, 19))	return false;
		if (false == s.Write(m_cryptFishGrade, 20))	return false;
		if (false == s.Write(m_cryptFishMoveDate, 21))	return false;
		if (false == s.Write(m_cryptTotalGrowTime, 22))	return false;
		if (false == s.Write(m_cryptTotalGrowGold, 23))	return false;		
		return true;
	}
	
	/// <summary>
	/// Writes the keys the JSON Read consumes, plus growMax, so JSON is the only format here that
	/// carries m_iGrowMax.
	/// </summary>
	public override void Write(JSONObject json)
	{
		json.SetField(	"RMGtnKdUWy",m_cryptFishID.val);
		json.SetField(	"UpatV6gmbO", m_cryptFishLength.val);
		json.SetField(	"GNIt9VjPMP",m_cryptDate.val);
		json.SetField(	"ogktKIhWOX",m_cryptAquariumID.val);
		json.SetField(	"fTQt7ILJkd",m_cryptAquaFishUID.val);
		json.SetField(	"JgJth8OMbl",m_cryptMapID.val);
		json.SetField(	"dJmtj6BrHQ",m_cryptStampBoss.val);
		json.SetField(	"YCItvMllJN",m_cryptStampBigFish.val);
		json.SetField(	"HhstMulUSV",m_cryptStampSpecial.val);
		json.SetField(	"rFTtF9u7Xe",m_cryptStampNewFish.val);
		json.SetField(	"jC6tQt7uka",m_cryptStampNewRecord.val);
		json.SetField(	"VratflBs9G",m_cryptBoosterGold.val);
		json.SetField(	"xFmtHUMuyy",m_cryptFishGold.val);
		json.SetField(	"x5xt0h2yXv ",m_cryptFishGrade.val);
		json.SetField(	"Wmwt1EaKit",m_cryptFishMoveDate.val);
		json.SetField(	"CxItJ4CXID ",m_cryptTotalGrowTime.val);
		json.SetField(	"SR9t60yPII ",m_cryptTotalGrowGold.val);
		json.SetField("growMax",m_iGrowMax);
	}
};

/// <summary>
/// A fish id paired with a length and a date, keyed by the fish id.
/// </summary>
public class __FishingRecord : BProtocolBase
{
	BCryptString	m_cryptFishID = new BCryptString();
	BCryptString	m_cryptDate = new BCryptString();
	BCryptFloat	m_cryptFishLength = new BCryptFloat();
	
	/// <summary>
	/// The key is the fish id string, so two records for the same fish id have equal keys.
	/// </summary>
	public string Key { get{return m_strFishID;} }
	
	public float m_fFishLength
	{
		get{return m_cryptFishLength.val;}
		set{m_cryptFishLength.val = value;}
	}
	
	public string m_strDate
	{
		get{return m_cryptDate.val;}
		set{m_cryptDate.val = value;}
	}
	
	public string m_strFishID
	{
		get{return m_cryptFishID.val;}
		set{m_cryptFishID.val = value;}
	}
	
	public override ushort PacketID()	{	return 0;	}
	
	/// <summary>
	/// The date is under tag 4, not 3; this type does not use tag 3, and Write uses the same
	/// numbers.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		if (false == s.Read(m_cryptFishID, 1))	return false;
		if (false == s.Read(m_cryptFishLength, 2))	return false;
		if (false == s.Read(m_cryptDate, 4))	return false;
		return true;
	}
	
	/// <summary>
	/// The date is read from the key that MissionParam uses for its first catch flag; keys are only
	/// meaningful within their own type.
	/// </summary>
	public override void Read(JSONObject json)
	{
		m_strFishID = json[	"RMGtnKdUWy"].str;
		m_fFishLength = (float)json[	"UpatV6gmbO"].n;
		m_strDate = json[	"uHRtLWtSB3"].str;
	}
	
	/// <summary>
	/// Copies the three values from v, then calls SetCrypt when IsCrypt is true, the same pattern
	/// as in the other two types.
	/// </summary>
	public void Set( __FishingRecord v )
	{
		m_cryptFishID.val = v.m_strFishID;
		m_cryptFishLength.val = v.m_fFishLength;
		m_cryptDate.val = v.m_strDate;
		
		if( IsCrypt )
			SetCrypt();
	}
	
	public override void SetCrypt()
	{
		base.SetCrypt();
		m_cryptFishID.SetCrypt();
		m_cryptFishLength.SetCrypt();
		m_cryptDate.SetCrypt();
	}
	
	/// <summary>
	/// Writes under tags 1, 2 and 4, matching Read.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		if (false == s.Write(m_cryptFishID, 1))	return false;
		if (false == s.Write(m_cryptFishLength, 2))	return false;
		if (false == s.Write(m_cryptDate, 4))	return false;
		return true;
	}
	
	/// <summary>
	/// Writes the same three keys that the JSON Read expects.
	/// </summary>
	public override void Write(JSONObject json)
	{
		json.SetField(	"RMGtnKdUWy",m_cryptFishID.val);
		json.SetField(	"UpatV6gmbO", m_cryptFishLength.val);
		json.SetField(	"uHRtLWtSB3",m_cryptDate.val);
	}
};
