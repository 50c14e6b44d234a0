/*
 * Holds the reply to selling aqua fish: a return code, the list of sold FishingAquaFish entries,
 * the cash and gold totals, and the gold and cash added. The scalars sit in wrapper fields behind
 * m_ properties, while the list is exposed directly and filled in place. The stream tags are 1, 3,
 * 7, 8, 9 and 10, so tags 2 and 4 to 6 never appear. The JSON keys use the same numbers, as m1, m3
 * and m7 to m10.
 */
using System;
using UnityEngine;

public class FishingResSellAquaFish2 : BProtocolBase
{
	public const int ReturnCode_Fail_DB = -1;
	public const int ReturnCode_Fail_NotExists = -2;
	private BCryptInt __iAddCash = new BCryptInt();
	private BCryptInt __iAddGold = new BCryptInt();
	private BCryptInt __iCash = new BCryptInt();
	private BCryptInt __iGold = new BCryptInt();
	private BCryptInt __iReturnCode = new BCryptInt();
	/// <summary>
	/// Created once with the object. The property below has no setter, so Set, both Read paths and
	/// SetCrypt all work on this same list instance.
	/// </summary>
	private BCryptList<FishingAquaFish> __listSellAquaFish = new BCryptList<FishingAquaFish>();
	public static ushort PACKET_ID
	{
		get
		{
			return 26;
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
	public int m_iCash
	{
		get
		{
			return this.__iCash.val;
		}
		set
		{
			this.__iCash.val = value;
		}
	}
	public int m_iGold
	{
		get
		{
			return this.__iGold.val;
		}
		set
		{
			this.__iGold.val = value;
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
	public BCryptList<FishingAquaFish> m_listSellAquaFish
	{
		get
		{
			return this.__listSellAquaFish;
		}
	}
	public FishingResSellAquaFish2()
	{
	}
	public override ushort PacketID()
	{
		return FishingResSellAquaFish2.PACKET_ID;
	}
	public override int ReturnCode()
	{
		return this.m_iReturnCode;
	}
	public void Set(FishingResSellAquaFish2 v)
	{
		this.__iReturnCode.val = v.m_iReturnCode;
		// Calls the list's own Set instead of replacing the reference, so the instance handed out
		// by m_listSellAquaFish stays the same.
		this.__listSellAquaFish.Set(v.m_listSellAquaFish);
		this.__iCash.val = v.m_iCash;
		this.__iGold.val = v.m_iGold;
		this.__iAddGold.val = v.m_iAddGold;
		this.__iAddCash.val = v.m_iAddCash;
		if (base.IsCrypt)
		{
			this.SetCrypt();
		}
	}
	public override void SetCrypt()
	
	{
		base.SetCrypt();
		this.__iReturnCode.SetCrypt();
		this.__listSellAquaFish.SetCrypt();
		this.__iCash.SetCrypt();
		this.__iGold.SetCrypt();
		this.__iAddGold.SetCrypt();
		this.__iAddCash.SetCrypt();
	}
	public override bool Read(BProtocolStreamRead s)
	{
		if (!s.Read(this.__iReturnCode, 1))
		{
			return false;
		}
		// The whole list is read as one array under tag 3, between the return code and the cash
		// value. Its place in this sequence must match Write as well as its tag.
		if (!s.ReadArray<FishingAquaFish>(this.m_listSellAquaFish, 3))
		{
			return false;
		}
		if (!s.Read(this.__iCash, 7))
		{
			return false;
		}
		if (!s.Read(this.__iGold, 8))
		{
			return false;
		}
		if (!s.Read(this.__iAddGold, 9))
		{
			return false;
		}
		if (!s.Read(this.__iAddCash, 10))
		{
			return false;
		}
		return true;
	}
	public override void Read(JSONObject json)
	{
		this.m_iReturnCode = (int)json["m1"].n;
		// If m3 is not an array, the list stays as it was. Otherwise each object element becomes a
		// new FishingAquaFish that is appended, and non-object elements are skipped and logged
		// only while DebugSwitch.bOn is set. For example, the elements [object, 5, object] add two
		// fish.
		if (json["m3"].type == JSONObject.Type.ARRAY)
		{
			foreach (JSONObject current in json["m3"].list)
			{
				if (current.type != JSONObject.Type.OBJECT)
				{
					if (DebugSwitch.bOn)
					{
						Debug.LogError("json is not object," + current.type);
					}
				}
				else
				{
					FishingAquaFish fishingAquaFish = new FishingAquaFish();
					fishingAquaFish.Read(current);
					this.m_listSellAquaFish.Add(fishingAquaFish);
				}
			}
		}
		this.m_iCash = (int)json["m7"].n;
		this.m_iGold = (int)json["m8"].n;
		this.m_iAddGold = (int)json["m9"].n;
		this.m_iAddCash = (int)json["m10"].n;
	}
	public override bool Write(BProtocolStreamWrite s)
	{
		if (!s.Write(this.__iReturnCode, 1))
		{
			return false;
		}
		if (!s.WriteArray<FishingAquaFish>(this.m_listSellAquaFish, 3))
		{
			return false;
		}
		if (!s.Write(this.__iCash, 7))
		{
			return false;
		}
		if (!s.Write(this.__iGold, 8))
		{
			return false;
		}
		if (!s.Write(this.__iAddGold, 9))
		{
			return false;
		}
		if (!s.Write(this.__iAddCash, 10))
		{
			return false;
		}
		return true;
	}
	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
		// Builds a new JSON array from each fish's own Write. An empty list still writes m3 as an
		// empty array.
		JSONObject jSONObject = JSONObject.arr;
		foreach (FishingAquaFish current in this.m_listSellAquaFish)
		{
			JSONObject jSONObject2 = JSONObject.obj;
			current.Write(jSONObject2);
			jSONObject.Add(jSONObject2);
		}
		json.SetField("m3", jSONObject);
		json.SetField("m7", m_iCash);
		json.SetField("m8", m_iGold);
		json.SetField("m9", m_iAddGold);
		json.SetField("m10", m_iAddCash);
	}
}
