/// <summary>
/// Boss fight state: the fish's hit points, the summed loss sent by the client and whether the fight is over. Tags and keys start at 2, as _FishingReqFishRewardGod stores them.
/// </summary>
public class FishingReqFishRewardGod : BProtocolBase
{
	BCryptFloat __fMaxHp = new BCryptFloat();
	BCryptFloat __fCurHp = new BCryptFloat();
	BCryptFloat __fDecHp = new BCryptFloat();
	BCryptBool __bCatch = new BCryptBool();

	public float m_fMaxHp { get { return __fMaxHp.val; } set { __fMaxHp.val = value; } }
	public float m_fCurHp { get { return __fCurHp.val; } set { __fCurHp.val = value; } }
	public float m_fDecHp { get { return __fDecHp.val; } set { __fDecHp.val = value; } }
	public bool m_bCatch { get { return __bCatch.val; } set { __bCatch.val = value; } }

	public override bool Read(BProtocolStreamRead s)
	{
		return s.Read(__fMaxHp, 2)
			&& s.Read(__fCurHp, 3)
			&& s.Read(__fDecHp, 4)
			&& s.Read(__bCatch, 5);
	}

	public override void Read(JSONObject json)
	{
		m_fMaxHp = (float)json["m2"].n;
		m_fCurHp = (float)json["m3"].n;
		m_fDecHp = (float)json["m4"].n;
		m_bCatch = json["m5"].b;
	}

	public override bool Write(BProtocolStreamWrite s)
	{
		return s.Write(__fMaxHp, 2)
			&& s.Write(__fCurHp, 3)
			&& s.Write(__fDecHp, 4)
			&& s.Write(__bCatch, 5);
	}

	public override void Write(JSONObject json)
	{
		json.SetField("m2", m_fMaxHp);
		json.SetField("m3", m_fCurHp);
		json.SetField("m4", m_fDecHp);
		json.SetField("m5", m_bCatch);
	}
}
