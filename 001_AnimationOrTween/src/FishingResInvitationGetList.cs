/*
 * Holds the reply message with packet id 113, which carries only a return code at tag 1 or JSON
 * key "m1". Its layout matches the other single-code replies; only the packet id differs.
 */
using cn.bmob.io;


public class FishingResInvitationGetList : BProtocolBase
{
	//-1=서버 DB 실패
	public const int ReturnCode_Fail_DB = -1;

	public static ushort PACKET_ID {
		get {
			return 113;
		}
	}

	private BCryptInt __iReturnCode = new BCryptInt ();

	


	public override ushort PacketID()
	{
		return PACKET_ID;
	}

	public override bool Read(BProtocolStreamRead s)
	{
		if(!s.Read(__iReturnCode, 1))
		{
			return false;
		}

		return true;
	}

	public override void Read(JSONObject json)
	{
		m_iReturnCode = (int)json["m1"].n;

	}

	public override int ReturnCode()
	{
		return m_iReturnCode;
	}

	/// <summary>
	/// Copies the one code, then runs SetCrypt only if the base flag IsCrypt is true.
	/// </summary>
	public void Set(FishingResInvitationGetList v)
	{
		__iReturnCode.val = v.m_iReturnCode;

		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	public override void SetCrypt()
	{
		base.SetCrypt();

		__iReturnCode.SetCrypt();
	}

	public override bool Write(BProtocolStreamWrite s)
	{
		if(!s.Write(__iReturnCode, 1))
		{
			return false;
		}

		return true;
	}

	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
	}


	//-1=서버 DB 실패
	public int m_iReturnCode
	{
		set{
			__iReturnCode.val = value;
		}
		get{
			return __iReturnCode.val;
		}
	}

}
