/// <summary>
/// Reply to FishingReqFishReward: only its return code.
/// </summary>
public class FishingResFishReward : BProtocolBase
{
	BCryptInt __iReturnCode = new BCryptInt();

	public int m_iReturnCode { get { return __iReturnCode.val; } set { __iReturnCode.val = value; } }

	/// <summary>
	/// Gives the base type the reply's only field, the return code under tag 1 or key "m1".
	/// </summary>
	public override int ReturnCode() { return m_iReturnCode; }

	public override bool Read(BProtocolStreamRead s)
	{
		return s.Read(__iReturnCode, 1);
	}

	public override void Read(JSONObject json)
	{
		m_iReturnCode = (int)json["m1"].n;
	}

	public override bool Write(BProtocolStreamWrite s)
	{
		return s.Write(__iReturnCode, 1);
	}

	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_iReturnCode);
	}
}
