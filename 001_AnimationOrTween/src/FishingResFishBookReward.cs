/// <summary>
/// Reply to a fish-book reward request: return code and the gold and cash granted.
/// </summary>
public class FishingResFishBookReward : BProtocolBase
{
	/// <summary>
	/// Tag 1 is the return code, tag 2 the gold added and tag 3 the cash added.
	/// </summary>
	BCryptInt __iReturnCode = new BCryptInt();
	BCryptInt __iAddGold = new BCryptInt();
	BCryptInt __iAddCash = new BCryptInt();

	public int m_iReturnCode { get { return __iReturnCode.val; } set { __iReturnCode.val = value; } }
	public int m_iAddGold { get { return __iAddGold.val; } set { __iAddGold.val = value; } }
	public int m_iAddCash { get { return __iAddCash.val; } set { __iAddCash.val = value; } }

	/// <summary>
	/// Gives the base type the return code, so callers read the outcome without knowing this class.
	/// </summary>
	public override int ReturnCode() { return m_iReturnCode; }

	/// <summary>
	/// Reads the three tags in order and stops with false at the first failing read.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		return s.Read(__iReturnCode, 1)
			&& s.Read(__iAddGold, 2)
			&& s.Read(__iAddCash, 3);
	}

	public override void Read(JSONObject json)
	{
		m_iReturnCode = (int)json["m1"].n;
		m_iAddGold = (int)json["m2"].n;
		m_iAddCash = (int)json["m3"].n;
	}

	public override bool Write(BProtocolStreamWrite s)
	{
		return s.Write(__iReturnCode, 1)
			&& s.Write(__iAddGold, 2)
			&& s.Write(__iAddCash, 3);
	}

	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
		json.SetField("m2", m_iAddGold);
		json.SetField("m3", m_iAddCash);
	}
}
