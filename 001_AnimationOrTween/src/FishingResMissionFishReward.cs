/*
 * Holds the reply to a mission fish reward request. It carries a return code, one granted item
 * (UID, ID, count, attribute string and upgrade level), a new-mail flag, and the gold, cash and
 * energy added. Each value sits in its own wrapper field reached through an m_ property. The same
 * ten values travel either through the binary stream under tags 1 to 10 or through JSON under keys
 * m1 to m10. Set copies another instance and reapplies SetCrypt when the base reports IsCrypt.
 */
using UnityEngine;

public class FishingResMissionFishReward : BProtocolBase
{
	/// <summary>
	/// Named return-code values. Nothing in this class assigns or checks them, so they only matter
	/// to code that reads m_iReturnCode.
	/// </summary>
	public const int ReturnCode_Fail_AlreadyReward = -2;
	public const int ReturnCode_Fail_DB = -1;
	/// <summary>
	/// Backing wrappers. Every public m_ property reads and writes the wrapper's val, so all state,
	/// including values decoded from the stream or JSON, passes through these fields.
	/// </summary>
	private BCryptBool __bNewMail = new BCryptBool();
	private BCryptInt __iAddCash = new BCryptInt();
	private BCryptInt __iAddEnergy = new BCryptInt();
	private BCryptInt __iAddGold = new BCryptInt();
	private BCryptInt __iItemCount = new BCryptInt();
	private BCryptInt __iItemUpgrade = new BCryptInt();
	private BCryptInt __iReturnCode = new BCryptInt();
	private BCryptInt64 __nItemUID = new BCryptInt64();
	private BCryptString __strItemAttr = new BCryptString();
	private BCryptString __strItemID = new BCryptString();
	/// <summary>
	/// Fixed value 111, returned by the PacketID override so code holding only a BProtocolBase can
	/// tell this reply apart from the other packet classes.
	/// </summary>
	public static ushort PACKET_ID
	{
		get
		{
			return 111;
		}
	}
	public bool m_bNewMail
	{
		get
		{
			return this.__bNewMail.val;
		}
		set
		{
			this.__bNewMail.val = value;
		}
	}
	public int m_iAddCash
	{
		get
		{
			return this.__iAddCash.val;
		}
		set
		{
			this.__iAddCash.val = value;
		}
	}
	public int m_iAddEnergy
	{
		get
		{
			return this.__iAddEnergy.val;
		}
		set
		{
			this.__iAddEnergy.val = value;
		}
	}
	public int m_iAddGold
	{
		get
		{
			return this.__iAddGold.val;
		}
		set
		{
			this.__iAddGold.val = value;
		}
	}
	public int m_iItemCount
	{
		get
		{
			return this.__iItemCount.val;
		}
		set
		{
			this.__iItemCount.val = value;
		}
	}
	public int m_iItemUpgrade
	{
		get
		{
			return this.__iItemUpgrade.val;
		}
		set
		{
			this.__iItemUpgrade.val = value;
		}
	}
	public int m_iReturnCode
	{
		get
		{
			return this.__iReturnCode.val;
		}
		set
		{
			this.__iReturnCode.val = value;
		}
	}
	public long m_nItemUID
	{
		get
		{
			return this.__nItemUID.val;
		}
		set
		{
			this.__nItemUID.val = value;
		}
	}
	public string m_strItemAttr
	{
		get
		{
			return this.__strItemAttr.val;
		}
		set
		{
			this.__strItemAttr.val = value;
		}
	}
	public string m_strItemID
	{
		get
		{
			return this.__strItemID.val;
		}
		set
		{
			this.__strItemID.val = value;
		}
	}
	public FishingResMissionFishReward()
	{
	}
	public override ushort PacketID()
	{
		return FishingResMissionFishReward.PACKET_ID;
	}
	/// <summary>
	/// Lets code that only holds a BProtocolBase see the decoded return code.
	/// </summary>
	public override int ReturnCode()
	{
		return this.m_iReturnCode;
	}
	/// <summary>
	/// Copies every field from v. When IsCrypt is set, SetCrypt runs only after all ten new values
	/// are in place, so each wrapper receives it with its new value rather than the old one.
	/// </summary>
	public void Set(FishingResMissionFishReward v)
	{
		this.__iReturnCode.val = v.m_iReturnCode;
		this.__nItemUID.val = v.m_nItemUID;
		this.__strItemID.val = v.m_strItemID;
		this.__iItemCount.val = v.m_iItemCount;
		this.__strItemAttr.val = v.m_strItemAttr;
		this.__iItemUpgrade.val = v.m_iItemUpgrade;
		this.__bNewMail.val = v.m_bNewMail;
		this.__iAddGold.val = v.m_iAddGold;
		this.__iAddCash.val = v.m_iAddCash;
		this.__iAddEnergy.val = v.m_iAddEnergy;
		if (base.IsCrypt)
		{
			this.SetCrypt();
		}
	}
	/// <summary>
	/// Calls the base SetCrypt first, then each of the ten wrappers in the same order as their
	/// stream tags.
	/// </summary>
	public override void SetCrypt()
	
	{
		base.SetCrypt();
		this.__iReturnCode.SetCrypt();
		this.__nItemUID.SetCrypt();
		this.__strItemID.SetCrypt();
		this.__iItemCount.SetCrypt();
		this.__strItemAttr.SetCrypt();
		this.__iItemUpgrade.SetCrypt();
		this.__bNewMail.SetCrypt();
		this.__iAddGold.SetCrypt();
		this.__iAddCash.SetCrypt();
		this.__iAddEnergy.SetCrypt();
	}
	/// <summary>
	/// Reads the fields in tag order 1 to 10 and returns false at the first failing read. Fields
	/// read before the failure keep their new values and later ones keep their old ones. The tags
	/// and order here must stay matched with Write.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		if (!s.Read(this.__iReturnCode, 1))
		{
			return false;
		}
		if (!s.Read(this.__nItemUID, 2))
		{
			return false;
		}
		if (!s.Read(this.__strItemID, 3))
		{
			return false;
		}
		if (!s.Read(this.__iItemCount, 4))
		{
			return false;
		}
		if (!s.Read(this.__strItemAttr, 5))
		{
			return false;
		}
		if (!s.Read(this.__iItemUpgrade, 6))
		{
			return false;
		}
		if (!s.Read(this.__bNewMail, 7))
		{
			return false;
		}
		if (!s.Read(this.__iAddGold, 8))
		{
			return false;
		}
		if (!s.Read(this.__iAddCash, 9))
		{
			return false;
		}
		if (!s.Read(this.__iAddEnergy, 10))
		{
			return false;
		}
		return true;
	}
	/// <summary>
	/// Each JSON key is m plus the stream tag, so m2 is the item UID that the stream carries as tag
	/// 2. Numbers come from the n member and are cast to int or long.
	/// </summary>
	public override void Read(JSONObject json)
	{
		this.m_iReturnCode = (int)json["m1"].n;
		this.m_nItemUID = (long)json["m2"].n;
		this.m_strItemID = json["m3"].str;
		this.m_iItemCount = (int)json["m4"].n;
		this.m_strItemAttr = json["m5"].str;
		this.m_iItemUpgrade = (int)json["m6"].n;
		this.m_bNewMail = json["m7"].b;
		this.m_iAddGold = (int)json["m8"].n;
		this.m_iAddCash = (int)json["m9"].n;
		this.m_iAddEnergy = (int)json["m10"].n;
	}
	/// <summary>
	/// Mirrors Read with the same ten tags in the same order, returning false at the first write
	/// that fails.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		if (!s.Write(this.__iReturnCode, 1))
		{
			return false;
		}
		if (!s.Write(this.__nItemUID, 2))
		{
			return false;
		}
		if (!s.Write(this.__strItemID, 3))
		{
			return false;
		}
		if (!s.Write(this.__iItemCount, 4))
		{
			return false;
		}
		if (!s.Write(this.__strItemAttr, 5))
		{
			return false;
		}
		if (!s.Write(this.__iItemUpgrade, 6))
		{
			return false;
		}
		if (!s.Write(this.__bNewMail, 7))
		{
			return false;
		}
		if (!s.Write(this.__iAddGold, 8))
		{
			return false;
		}
		if (!s.Write(this.__iAddCash, 9))
		{
			return false;
		}
		if (!s.Write(this.__iAddEnergy, 10))
		{
			return false;
		}
		return true;
	}
	public override void Write(JSONObject json)
	{
		// The explicit casts pick the int and long SetField overloads, so the UID goes through the
		// long one.
		json.SetField("m1", (int)this.m_iReturnCode);
		json.SetField("m2", (long)this.m_nItemUID);
		json.SetField("m3", this.m_strItemID);
		json.SetField("m4", m_iItemCount);
		json.SetField("m5", this.m_strItemAttr);
		json.SetField("m6", m_iItemUpgrade);
		json.SetField("m7", m_bNewMail);
		json.SetField("m8", m_iAddGold);
		json.SetField("m9", m_iAddCash);
		json.SetField("m10", m_iAddEnergy);
	}
}
