/*
 * Holds one mission row read from a JSON object: its ID and ten fish ID strings numbered 1 to 10.
 * Each ID is in a separate BCrypt holder behind a forwarding property.
 */
using Json;

public class MissionData
{
	/// <summary>
	/// The holders are declared in the text order of their names: 1, 10, then 2 to 9. Since each
	/// one is a separate field, this order has no effect on behavior.
	/// </summary>
	private BCryptString m_cryptID = new BCryptString(true);

	private BCryptString m_cryptRandomFishID1 = new BCryptString(true);

	private BCryptString m_cryptRandomFishID10 = new BCryptString(true);

	private BCryptString m_cryptRandomFishID2 = new BCryptString(true);

	private BCryptString m_cryptRandomFishID3 = new BCryptString(true);

	private BCryptString m_cryptRandomFishID4 = new BCryptString(true);

	private BCryptString m_cryptRandomFishID5 = new BCryptString(true);

	private BCryptString m_cryptRandomFishID6 = new BCryptString(true);

	private BCryptString m_cryptRandomFishID7 = new BCryptString(true);

	private BCryptString m_cryptRandomFishID8 = new BCryptString(true);

	private BCryptString m_cryptRandomFishID9 = new BCryptString(true);

	/// <summary>
	/// Reads the ten fish keys in the same 1, 10, 2 to 9 order. Each key fills one property, so the
	/// order of reads changes nothing. No list or array collects the ten IDs, so code that wants
	/// all of them must read the ten properties one by one, from m_strRandomFishID1 through
	/// m_strRandomFishID10.
	/// </summary>
	public MissionData(Value value)
	{
		// 0.미션 아이디
		this.m_strID = value["m_strID"].asString();

		// 미션 물고기1
		this.m_strRandomFishID1 = value["m_strRandomFishID1"].asString();

		// 미션 물고기10
		this.m_strRandomFishID10 = value["m_strRandomFishID10"].asString();

		// 미션 물고기2
		this.m_strRandomFishID2 = value["m_strRandomFishID2"].asString();

		// 미션 물고기3
		this.m_strRandomFishID3 = value["m_strRandomFishID3"].asString();

		// 미션 물고기4
		this.m_strRandomFishID4 = value["m_strRandomFishID4"].asString();

		// 미션 물고기5
		this.m_strRandomFishID5 = value["m_strRandomFishID5"].asString();

		// 미션 물고기6
		this.m_strRandomFishID6 = value["m_strRandomFishID6"].asString();

		// 미션 물고기7
		this.m_strRandomFishID7 = value["m_strRandomFishID7"].asString();

		// 미션 물고기8
		this.m_strRandomFishID8 = value["m_strRandomFishID8"].asString();

		// 미션 물고기9
		this.m_strRandomFishID9 = value["m_strRandomFishID9"].asString();

	}

	public string m_strID
	{
		get { return m_cryptID.val; }
		set { m_cryptID.val = value; }
	}

	public string m_strRandomFishID1
	{
		get { return m_cryptRandomFishID1.val; }
		set { m_cryptRandomFishID1.val = value; }
	}

	/// <summary>
	/// This property sits after 1 rather than after 9 in the class. It still holds the tenth fish
	/// ID, read from the key m_strRandomFishID10.
	/// </summary>
	public string m_strRandomFishID10
	{
		get { return m_cryptRandomFishID10.val; }
		set { m_cryptRandomFishID10.val = value; }
	}

	public string m_strRandomFishID2
	{
		get { return m_cryptRandomFishID2.val; }
		set { m_cryptRandomFishID2.val = value; }
	}

	public string m_strRandomFishID3
	{
		get { return m_cryptRandomFishID3.val; }
		set { m_cryptRandomFishID3.val = value; }
	}

	public string m_strRandomFishID4
	{
		get { return m_cryptRandomFishID4.val; }
		set { m_cryptRandomFishID4.val = value; }
	}

	public string m_strRandomFishID5
	{
		get { return m_cryptRandomFishID5.val; }
		set { m_cryptRandomFishID5.val = value; }
	}

	public string m_strRandomFishID6
	{
		get { return m_cryptRandomFishID6.val; }
		set { m_cryptRandomFishID6.val = value; }
	}

	public string m_strRandomFishID7
	{
		get { return m_cryptRandomFishID7.val; }
		set { m_cryptRandomFishID7.val = value; }
	}

	public string m_strRandomFishID8
	{
		get { return m_cryptRandomFishID8.val; }
		set { m_cryptRandomFishID8.val = value; }
	}

	public string m_strRandomFishID9
	{
		get { return m_cryptRandomFishID9.val; }
		set { m_cryptRandomFishID9.val = value; }
	}
}
