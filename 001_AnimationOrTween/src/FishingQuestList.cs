/*
 * Groups three FishingQuestParam entries and serialises each one as a nested class, under binary
 * tags 1 to 3 and JSON keys m1 to m3. The three slots are created once and kept: the getters
 * return the held instances, and every setter copies into them.
 */
using cn.bmob.io;


public class FishingQuestList : BProtocolBase
{

	private FishingQuestParam __quest1 = new FishingQuestParam();
	private FishingQuestParam __quest2 = new FishingQuestParam();
	private FishingQuestParam __quest3 = new FishingQuestParam();


	public FishingQuestParam m_quest1{ get { return __quest1; } }
	public FishingQuestParam m_quest2{ get { return __quest2; } }
	public FishingQuestParam m_quest3{ get { return __quest3; } }
	/// <summary>
	/// Copies v into the existing slot instead of replacing it, so a reference taken earlier from
	/// m_quest1 sees the new values.
	/// </summary>
	public void m_quest1_Set(FishingQuestParam v){
		this.__quest1.Set(v);
	}
	public void m_quest2_Set(FishingQuestParam v){
		this.__quest2.Set(v);
	}
	public void m_quest3_Set(FishingQuestParam v){
		this.__quest3.Set(v);
	}

	public override ushort PacketID()
	{
		return 0;
	}

	public override bool Read( BProtocolStreamRead s )
	{
		if(!s.ReadClass(__quest1, 1)) return false;
		if(!s.ReadClass(__quest2, 2)) return false;
		if(!s.ReadClass(__quest3, 3)) return false;

		return true;
	}

	/// <summary>
	/// Passes each key's value straight to that quest's own Read as a nested object.
	/// </summary>
	public override void Read( JSONObject json )
	{
		this.__quest1.Read(json["m1"]);
		this.__quest2.Read(json["m2"]);
		this.__quest3.Read(json["m3"]);
	}

	public void Set(FishingQuestList v)
	{
		this.__quest1.Set(v.m_quest1);
		this.__quest2.Set(v.m_quest2);
		this.__quest3.Set(v.m_quest3);
		if(IsCrypt)
		{
			SetCrypt();
		}
	}

	public override void SetCrypt()
	{
		base.SetCrypt();
		this.__quest1.SetCrypt();
		this.__quest2.SetCrypt();
		this.__quest3.SetCrypt();
	}

	public override bool Write( BProtocolStreamWrite s )
	{
		if(!s.WriteClass(__quest1, 1)) return false;
		if(!s.WriteClass(__quest2, 2)) return false;
		if(!s.WriteClass(__quest3, 3)) return false;

		return true;
	}

	/// <summary>
	/// Each quest is written into a new JSON object, which is then stored as that key's value,
	/// mirroring the nested read.
	/// </summary>
	public override void Write( JSONObject json )
	{
		JSONObject jsonm1 = JSONObject.obj;
		this.__quest1.Write(jsonm1);
		json.SetField("m1", jsonm1);
		JSONObject jsonm2 = JSONObject.obj;
		this.__quest2.Write(jsonm2);
		json.SetField("m2", jsonm2);
		JSONObject jsonm3 = JSONObject.obj;
		this.__quest3.Write(jsonm3);
		json.SetField("m3", jsonm3);
	}
}
