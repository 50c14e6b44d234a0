/*
 * Holds the reply to selling an item: a return code and a gold value, sent under stream tags 1 and
 * 2 and JSON keys m1 and m2. Besides the int properties, it offers BmobInt properties over the
 * same two fields for use with the cn.bmob.io library.
 */
using UnityEngine;
using cn.bmob.io;

public class FishingResSellItem : BProtocolBase
{
	public const int ReturnCode_Fail_DB = -1;
	private BCryptInt __iGold = new BCryptInt();
	private BCryptInt __iReturnCode = new BCryptInt();
	public static ushort PACKET_ID
	{
		get
		{
			return 68;
		}
	}
	/// <summary>
	/// Alias for m_iGold. The getter relies on an implicit conversion from int to BmobInt, and the
	/// setter stores value.Get(), so both views share the one wrapper field.
	/// </summary>
	public BmobInt _m_iGold
	{
		get
		{
			return this.m_iGold;
		}
		set
		{
			this.m_iGold = value.Get();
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
	/// <summary>
	/// Same aliasing for the return code: writes through value.Get() land in __iReturnCode, which
	/// ReturnCode also reads.
	/// </summary>
	public BmobInt _m_iReturnCode
	{
		get
		{
			return this.m_iReturnCode;
		}
		set
		{
			this.m_iReturnCode = value.Get();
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
	public FishingResSellItem()
	{
	}
	public override ushort PacketID()
	{
		return FishingResSellItem.PACKET_ID;
	}
	public override int ReturnCode()
	{
		return this.m_iReturnCode;
	}
	/// <summary>
	/// Copies both values, then reapplies SetCrypt when IsCrypt is set.
	/// </summary>
	public void Set(FishingResSellItem v)
	{
		this.__iReturnCode.val = v.m_iReturnCode;
		this.__iGold.val = v.m_iGold;
		if (base.IsCrypt)
		{
			this.SetCrypt();
		}
	}
	public override void SetCrypt()
	
	{
		base.SetCrypt();
		this.__iReturnCode.SetCrypt();
		this.__iGold.SetCrypt();
	}
	/// <summary>
	/// Reads the return code and then the gold, and stops with false at the first failure.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		if (!s.Read(this.__iReturnCode, 1))
		{
			return false;
		}
		if (!s.Read(this.__iGold, 2))
		{
			return false;
		}
		return true;
	}
	public override void Read(JSONObject json)
	{
		this.m_iReturnCode = (int)json["m1"].n;
		this.m_iGold = (int)json["m2"].n;
	}
	public override bool Write(BProtocolStreamWrite s)
	{
		if (!s.Write(this.__iReturnCode, 1))
		{
			return false;
		}
		if (!s.Write(this.__iGold, 2))
		{
			return false;
		}
		return true;
	}
	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
		json.SetField("m2", m_iGold);
	}
}
