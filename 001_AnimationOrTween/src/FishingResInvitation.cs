/*
 * Holds the reply message with packet id 93: a return code (tag 1, "m1") and a new-mail flag (tag
 * 2, "m2"). Read and Write keep this order, and Set copies both values before SetCrypt runs under
 * IsCrypt.
 */
using cn.bmob.io;


public class FishingResInvitation : BProtocolBase
{
	public static ushort PACKET_ID {
		get {
			return 93;
		}
	}

	private BCryptBool __bNewMail = new BCryptBool ();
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

		if(!s.Read(__bNewMail, 2))
		{
			return false;
		}

		return true;
	}

	public override void Read(JSONObject json)
	{
		m_iReturnCode = (int)json["m1"].n;
		// The flag is read from the JSON node's boolean value, while the code is cast from its
		// number.
		m_bNewMail = json["m2"].b;

	}

	public override int ReturnCode()
	{
		return m_iReturnCode;
	}

	public void Set(FishingResInvitation v)
	{
		__iReturnCode.val = v.m_iReturnCode;
		__bNewMail.val = v.m_bNewMail;

		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	public override void SetCrypt()
	{
		base.SetCrypt();

		__iReturnCode.SetCrypt();
		__bNewMail.SetCrypt();
	}

	public override bool Write(BProtocolStreamWrite s)
	{
		if(!s.Write(__iReturnCode, 1))
		{
			return false;
		}

		if(!s.Write(__bNewMail, 2))
		{
			return false;
		}

		return true;
	}

	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
		json.SetField("m2", m_bNewMail);
	}


	/// <summary>
	/// Stored in a BCryptBool, so it goes through SetCrypt along with the return code.
	/// </summary>
	public bool m_bNewMail
	{
		set{
			__bNewMail.val = value;
		}
		get{
			return __bNewMail.val;
		}
	}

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
