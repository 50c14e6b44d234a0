/*
 * Carries the reply to a move-aqua-fish request, which holds only a return code. It travels as
 * stream tag 1 or JSON key m1, and PacketID reports it as packet 66.
 */
using UnityEngine;

public class FishingResMoveAquaFish2 : BProtocolBase
{
	public const int ReturnCode_Fail_DB = -1;
	private BCryptInt __iReturnCode = new BCryptInt();
	public static ushort PACKET_ID
	{
		get
		{
			return 66;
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
	public FishingResMoveAquaFish2()
	{
	}
	public override ushort PacketID()
	{
		return FishingResMoveAquaFish2.PACKET_ID;
	}
	public override int ReturnCode()
	{
		return this.m_iReturnCode;
	}
	/// <summary>
	/// Copies the return code from v, then runs SetCrypt on it when the base reports IsCrypt.
	/// </summary>
	public void Set(FishingResMoveAquaFish2 v)
	{
		this.__iReturnCode.val = v.m_iReturnCode;
		if (base.IsCrypt)
		{
			this.SetCrypt();
		}
	}
	public override void SetCrypt()
	
	{
		base.SetCrypt();
		this.__iReturnCode.SetCrypt();
	}
	/// <summary>
	/// Returns false when tag 1 cannot be read, leaving the previous code in place.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		if (!s.Read(this.__iReturnCode, 1))
		{
			return false;
		}
		return true;
	}
	public override void Read(JSONObject json)
	{
		this.m_iReturnCode = (int)json["m1"].n;
	}
	public override bool Write(BProtocolStreamWrite s)
	{
		if (!s.Write(this.__iReturnCode, 1))
		{
			return false;
		}
		return true;
	}
	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
	}
}
