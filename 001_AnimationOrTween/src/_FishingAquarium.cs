/*
 * Wire and JSON form of an aquarium: its ID, name, upgrade level and a list of FishingAquaFish.
 * Each field is kept in a BCrypt wrapper and read or written through .val. Binary Read and Write
 * use tag 1 for the ID, tag 2 for the fish list and tag 4 for the upgrade; the name travels only
 * in JSON. Set copies from a FishingAquarium and reapplies SetCrypt when IsCrypt is set.
 */
using System;

public class _FishingAquarium : BProtocolBase
{
	private BCryptList<FishingAquaFish> __listAquaFish = new BCryptList<FishingAquaFish>();
	private BCryptInt __nAquariumUpgrade = new BCryptInt();
	private BCryptString __strAquariumID = new BCryptString();
	private BCryptString __strAquariumName = new BCryptString();

	public _FishingAquarium()
	{
	}

	public string Key
	{
		get
		{
			return this.m_strAquariumID;
		}
	}

	public BCryptList<FishingAquaFish> m_listAquaFish
	{
		get
		{
			return this.__listAquaFish;
		}
	}

	public int m_nAquariumUpgrade
	{
		get
		{
			return this.__nAquariumUpgrade.val;
		}
		set
		{
			this.__nAquariumUpgrade.val = value;
		}
	}

	public string m_strAquariumID
	{
		get
		{
			return this.__strAquariumID.val;
		}
		set
		{
			this.__strAquariumID.val = value;
		}
	}

	public string m_strAquariumName
	{
		get
		{
			return this.__strAquariumName.val;
		}
		set
		{
			this.__strAquariumName.val = value;
		}
	}

	public override ushort PacketID()
	{
		return 0;
	}

	/// <summary>
	/// Fields are read in tag order. The first failure returns false and leaves earlier fields
	/// already set.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		if (!s.Read(this.__strAquariumID, 1))
		{
			return false;
		}
		if (!s.ReadArray<FishingAquaFish>(this.m_listAquaFish, 2))
		{
			return false;
		}
		if (!s.Read(this.__nAquariumUpgrade, 4))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// JSON keys m1, m3, m2 and m4 hold the ID, name, fish list and upgrade. Fish are appended to
	/// the current list and non-object entries are skipped. m4 is truncated to int.
	/// </summary>
	public override void Read(JSONObject json)
	{
		this.m_strAquariumID = json["m1"].str;
		this.m_strAquariumName = json["m3"].str;
		if (json["m2"].type == JSONObject.Type.Array)
		{
			JSONObject jsonFishList = json["m2"];
			foreach (JSONObject jsonFish in jsonFishList.list)
			{
				if (jsonFish.type != JSONObject.Type.Object)
				{
					continue;
				}
				FishingAquaFish fishingAquaFish = new FishingAquaFish();
				((BProtocolBase)fishingAquaFish).Read(jsonFish);
				this.m_listAquaFish.Add(fishingAquaFish);
			}
		}
		this.m_nAquariumUpgrade = (int)json["m4"].n;
	}

	public void Set(FishingAquarium v)
	{
		this.__strAquariumName.val = v.m_strAquariumName;
		this.__strAquariumID.val = v.m_strAquariumID;
		this.__listAquaFish.Set(v.m_listAquaFish);
		this.__nAquariumUpgrade.val = v.m_nAquariumUpgrade;
		if (base.IsCrypt)
		{
			this.SetCrypt();
		}
	}

	/// <summary>
	/// Switches the base object and every wrapped field, including the fish list, so they stay in
	/// step.
	/// </summary>
	public override void SetCrypt()
	{
		base.SetCrypt();
		this.__strAquariumName.SetCrypt();
		this.__strAquariumID.SetCrypt();
		this.__listAquaFish.SetCrypt();
		this.__nAquariumUpgrade.SetCrypt();
	}

	public override bool Write(BProtocolStreamWrite s)
	{
		if (!s.Write(this.__strAquariumID, 1))
		{
			return false;
		}
		if (!s.WriteArray<FishingAquaFish>(this.m_listAquaFish, 2))
		{
			return false;
		}
		if (!s.Write(this.__nAquariumUpgrade, 4))
		{
			return false;
		}
		return true;
	}

	public override void Write(JSONObject json)
	{
		json.SetField("m1", this.m_strAquariumID);
		json.SetField("m3", this.m_strAquariumName);
		JSONObject jsonFishList = JSONObject.arr;
		foreach (FishingAquaFish mListAquaFish in this.m_listAquaFish)
		{
			JSONObject jsonFish = JSONObject.obj;
			((BProtocolBase)mListAquaFish).Write(jsonFish);
			jsonFishList.Add(jsonFish);
		}
		json.SetField("m2", jsonFishList);
		json.SetField("m4", this.m_nAquariumUpgrade);
	}
}
