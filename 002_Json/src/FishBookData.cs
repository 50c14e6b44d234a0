/*
 * Builds one record from a parsed JSON object of the Json library's Value type. The constructor
 * first creates one BCryptInt or BCryptString holder per field. It then reads each named key with
 * asInt or asString and stores the result through the matching public property. Every property
 * forwards to its holder's val, so reads and writes after construction reach the same holders. The
 * holders must exist before any setter runs, and the constructor's order makes sure they do.
 */
using Json;
using UnityEngine;

/// <summary>
/// Each instance holds an ID, an index, an icon, a fish count, three fish IDs, an open level, one
/// base reward pair and seven numbered reward pairs, where each pair is a reward ID string and a
/// count.
/// </summary>
public class FishBookData
{
	/// <summary>
	/// The getter and setter both dereference fishCount, which is null until the constructor
	/// assigns it, so neither may be used before that assignment.
	/// </summary>
	public int m_iFishCount
	{
		get
		{
			return this.fishCount.val;
		}
		set
		{
			this.fishCount.val = value;
		}
	}

	public int m_iIdx
	{
		get
		{
			return this.idx.val;
		}
		set
		{
			this.idx.val = value;
		}
	}

	public int m_iOpenLevel
	{
		get
		{
			return this.openLevel.val;
		}
		set
		{
			this.openLevel.val = value;
		}
	}

	public int m_iRewardCount
	{
		get
		{
			return this.rewardCount.val;
		}
		set
		{
			this.rewardCount.val = value;
		}
	}

	/// <summary>
	/// The _1 to _7 counts match the _1 to _7 reward IDs by number. For example, REWARD_COUNT_FIRST
	/// lands here and pairs with m_strRewardID_1, which is read from REWARD_IDX_FIRST.
	/// </summary>
	public int m_iRewardCount_1
	{
		get
		{
			return this.rewardCount1.val;
		}
		set
		{
			this.rewardCount1.val = value;
		}
	}

	public int m_iRewardCount_2
	{
		get
		{
			return this.rewardCount2.val;
		}
		set
		{
			this.rewardCount2.val = value;
		}
	}

	public int m_iRewardCount_3
	{
		get
		{
			return this.rewardCount3.val;
		}
		set
		{
			this.rewardCount3.val = value;
		}
	}

	public int m_iRewardCount_4
	{
		get
		{
			return this.rewardCount4.val;
		}
		set
		{
			this.rewardCount4.val = value;
		}
	}

	public int m_iRewardCount_5
	{
		get
		{
			return this.rewardCount5.val;
		}
		set
		{
			this.rewardCount5.val = value;
		}
	}

	public int m_iRewardCount_6
	{
		get
		{
			return this.rewardCount6.val;
		}
		set
		{
			this.rewardCount6.val = value;
		}
	}

	public int m_iRewardCount_7
	{
		get
		{
			return this.rewardCount7.val;
		}
		set
		{
			this.rewardCount7.val = value;
		}
	}

	public string m_strFishBookID
	{
		get
		{
			return this.fishBookID.val;
		}
		set
		{
			this.fishBookID.val = value;
		}
	}

	public string m_strFishID1
	{
		get
		{
			return this.fishID1.val;
		}
		set
		{
			this.fishID1.val = value;
		}
	}

	public string m_strFishID2
	{
		get
		{
			return this.fishID2.val;
		}
		set
		{
			this.fishID2.val = value;
		}
	}

	public string m_strFishID3
	{
		get
		{
			return this.fishID3.val;
		}
		set
		{
			this.fishID3.val = value;
		}
	}

	public string m_strIconID
	{
		get
		{
			return this.iconID.val;
		}
		set
		{
			this.iconID.val = value;
		}
	}

	/// <summary>
	/// Read from the REWARD_IDX key with asString, while IDX is read with asInt, so the two keys
	/// end up in holders of different types.
	/// </summary>
	public string m_strRewardID
	{
		get
		{
			return this.rewardID.val;
		}
		set
		{
			this.rewardID.val = value;
		}
	}

	public string m_strRewardID_1
	{
		get
		{
			return this.rewardID1.val;
		}
		set
		{
			this.rewardID1.val = value;
		}
	}

	public string m_strRewardID_2
	{
		get
		{
			return this.rewardID2.val;
		}
		set
		{
			this.rewardID2.val = value;
		}
	}

	public string m_strRewardID_3
	{
		get
		{
			return this.rewardID3.val;
		}
		set
		{
			this.rewardID3.val = value;
		}
	}

	public string m_strRewardID_4
	{
		get
		{
			return this.rewardID4.val;
		}
		set
		{
			this.rewardID4.val = value;
		}
	}

	public string m_strRewardID_5
	{
		get
		{
			return this.rewardID5.val;
		}
		set
		{
			this.rewardID5.val = value;
		}
	}

	public string m_strRewardID_6
	{
		get
		{
			return this.rewardID6.val;
		}
		set
		{
			this.rewardID6.val = value;
		}
	}

	public string m_strRewardID_7
	{
		get
		{
			return this.rewardID7.val;
		}
		set
		{
			this.rewardID7.val = value;
		}
	}

	/// <summary>
	/// value is indexed by 24 key names, one per holder. These key spellings are the only link
	/// between the JSON data and the properties, so renaming a key in the data needs the same
	/// change here.
	/// </summary>
	public FishBookData(Value value)
	{
		// Every holder is created with true before any value is read. Moving a property assignment
		// from below above this block would make its setter dereference a null field.
		this.fishBookID = new BCryptString(true);
		this.idx = new BCryptInt(true);
		this.iconID = new BCryptString(true);
		this.fishCount = new BCryptInt(true);
		this.fishID1 = new BCryptString(true);
		this.fishID2 = new BCryptString(true);
		this.fishID3 = new BCryptString(true);
		this.rewardID = new BCryptString(true);
		this.rewardCount = new BCryptInt(true);
		this.openLevel = new BCryptInt(true);
		this.rewardID1 = new BCryptString(true);
		this.rewardCount1 = new BCryptInt(true);
		this.rewardID2 = new BCryptString(true);
		this.rewardCount2 = new BCryptInt(true);
		this.rewardID3 = new BCryptString(true);
		this.rewardCount3 = new BCryptInt(true);
		this.rewardID4 = new BCryptString(true);
		this.rewardCount4 = new BCryptInt(true);
		this.rewardID5 = new BCryptString(true);
		this.rewardCount5 = new BCryptInt(true);
		this.rewardID6 = new BCryptString(true);
		this.rewardCount6 = new BCryptInt(true);
		this.rewardID7 = new BCryptString(true);
		this.rewardCount7 = new BCryptInt(true);
		// Each key is read once and written through its property, so the value lands in that
		// holder's val. The order of these reads is free, because no read depends on another.
		this.m_strFishBookID = value["FISHEXP_ID"].asString();
		this.m_iIdx = value["IDX"].asInt();
		this.m_strIconID = value["ICON"].asString();
		this.m_iFishCount = value["FISH_COUNT"].asInt();
		this.m_strFishID1 = value["FISH_1"].asString();
		this.m_strFishID2 = value["FISH_2"].asString();
		this.m_strFishID3 = value["FISH_3"].asString();
		this.m_strRewardID = value["REWARD_IDX"].asString();
		this.m_iRewardCount = value["REWARD_COUNT"].asInt();
		this.m_iOpenLevel = value["OPEN_LEVEL"].asInt();
		// The ordinal suffixes FIRST through SEVENTH in the keys map to the digits 1 through 7 in
		// the property and field names.
		this.m_strRewardID_1 = value["REWARD_IDX_FIRST"].asString();
		this.m_iRewardCount_1 = value["REWARD_COUNT_FIRST"].asInt();
		this.m_strRewardID_2 = value["REWARD_IDX_SECOND"].asString();
		this.m_iRewardCount_2 = value["REWARD_COUNT_SECOND"].asInt();
		this.m_strRewardID_3 = value["REWARD_IDX_THIRD"].asString();
		this.m_iRewardCount_3 = value["REWARD_COUNT_THIRD"].asInt();
		this.m_strRewardID_4 = value["REWARD_IDX_FOURTH"].asString();
		this.m_iRewardCount_4 = value["REWARD_COUNT_FOURTH"].asInt();
		this.m_strRewardID_5 = value["REWARD_IDX_FIFTH"].asString();
		this.m_iRewardCount_5 = value["REWARD_COUNT_FIFTH"].asInt();
		this.m_strRewardID_6 = value["REWARD_IDX_SIXTH"].asString();
		this.m_iRewardCount_6 = value["REWARD_COUNT_SIXTH"].asInt();
		this.m_strRewardID_7 = value["REWARD_IDX_SEVENTH"].asString();
		this.m_iRewardCount_7 = value["REWARD_COUNT_SEVENTH"].asInt();
	}

	/// <summary>
	/// These private holders back the properties. They have no initializer and stay null until the
	/// constructor runs.
	/// </summary>
	private BCryptInt fishCount;

	private BCryptInt idx;

	private BCryptInt openLevel;

	private BCryptInt rewardCount;

	private BCryptInt rewardCount1;

	private BCryptInt rewardCount2;

	private BCryptInt rewardCount3;

	private BCryptInt rewardCount4;

	private BCryptInt rewardCount5;

	private BCryptInt rewardCount6;

	private BCryptInt rewardCount7;

	private BCryptString fishBookID;

	private BCryptString fishID1;

	private BCryptString fishID2;

	private BCryptString fishID3;

	private BCryptString iconID;

	private BCryptString rewardID;

	private BCryptString rewardID1;

	private BCryptString rewardID2;

	private BCryptString rewardID3;

	private BCryptString rewardID4;

	private BCryptString rewardID5;

	private BCryptString rewardID6;

	private BCryptString rewardID7;
}
