/*
 * A payment message whose pay type, source string and cash, gold, energy and cost amounts are kept
 * in BCrypt wrappers. Only the binary Write sends data: pay type and the three amounts under tags
 * 1 to 4. Both Read methods and the JSON Write leave everything unchanged.
 */
using UnityEngine;
public class TPayMsg : BProtocolBase
{
	private BCryptString		__strSrc = new BCryptString();
	private BCryptInt			__iPayType = new BCryptInt();
	private BCryptInt			__iAddCash = new BCryptInt();
	private BCryptInt			__iAddGold = new BCryptInt();
	private BCryptInt			__iAddEnergy = new BCryptInt();
	private BCryptInt			__iCostMoney = new BCryptInt();

	public TPayMsg ()
	{
	}
	
	/// <summary>
	/// Returns true without reading anything from s.
	/// </summary>
	public override bool Read (BProtocolStreamRead s)
	{
		return true;
	}
	
	public override ushort PacketID ()
	{
		return 0;
	}

	public override void Read (JSONObject json)
	{
	}
	
	/// <summary>
	/// Copies pay type, the three amounts and the source string from v, then runs SetCrypt if
	/// IsCrypt is set, so the copied values pass through the crypt step.
	/// </summary>
	public void Set (TPayMsg v)
	{
		this.__iPayType.val = v.m_nPayType;
		this.__iAddCash.val = v.m_nAddCash;
		this.__iAddGold.val = v.m_nAddGold;
		this.__iAddEnergy.val = v.m_nAddEnergy;
		this.__strSrc.val = v.m_strSrc;
		
		if (base.IsCrypt)
		{
			SetCrypt();
		}
	}
	
	public override void SetCrypt ()
	{
		base.SetCrypt ();
		
		this.__iPayType.SetCrypt ();
		this.__iAddCash.SetCrypt();
		this.__iAddGold.SetCrypt();
		this.__iAddEnergy.SetCrypt();
		this.__strSrc .SetCrypt();
		this.__iCostMoney.SetCrypt();
	}
	
	/// <summary>
	/// Writes in tag order 1 to 4 and returns false at the first write that fails; the source
	/// string and the cost are not sent.
	/// </summary>
	public override bool Write (BProtocolStreamWrite s)
	{
		if (!s.Write (__iPayType, 1))
		{
			return false;
		}
		if (!s.Write (__iAddCash, 2))
		{
			return false;
		}
		if (!s.Write (__iAddGold, 3))
		{
			return false;
		}
		if (!s.Write (__iAddEnergy, 4))
		{
			return false;
		}
		return true;
	}

	public override void Write (JSONObject json)
	{
	}
	
	public int m_nPayType
	{
		get
		{
			return this.__iPayType.val;
		}
		set
		{
			this.__iPayType.val = value;
		}
	}
	public int m_nAddCash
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
	public int m_nAddGold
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
	public int m_nAddEnergy
	{
		get
		{
			return __iAddEnergy.val;
		}
		set
		{
			this.__iAddEnergy.val = value;
		}
	}

	public int m_nCostMoney
	{
		get
		{
			return this.__iCostMoney.val;
		}
		set
		{
			this.__iCostMoney.val = value;
		}
	}
	public string m_strSrc
	{
		get
		{
			return this.__strSrc.val;
		}
		set
		{
			this.__strSrc.val = value;
		}
	}
}
