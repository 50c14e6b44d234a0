/*
 * Holds one purchase row read from a JSON object: a platform, an index, a float price, three
 * counts and a name ID. Each value is in its own BCrypt holder behind a forwarding property.
 */
using Json;

public class PayData
{
	/// <summary>
	/// The index is kept in a string holder. It holds whatever text the JSON gives for m_sIndex
	/// rather than a number.
	/// </summary>
	private BCryptString m_cryptIndex = new BCryptString(true);

	private BCryptFloat m_cryptConsumerPrices = new BCryptFloat(true);

	private BCryptInt m_cryptGetNumberPurchase = new BCryptInt(true);

	private BCryptInt m_cryptGiveNumber = new BCryptInt(true);

	private BCryptInt m_cryptKingNumber = new BCryptInt(true);

	private BCryptString m_cryptPlatform = new BCryptString(true);

	private BCryptString m_cryptNameID = new BCryptString(true);

	/// <summary>
	/// Reads the platform first and the name ID last. The reads are independent, so their order is
	/// free.
	/// </summary>
	public PayData(Value value)
	{
		// 0.플랫폼종류
		this.m_strPlatform = value["m_strPlatform"].asString();

		// 1.인덱스
		this.m_sIndex = value["m_sIndex"].asString();

		// 2.가격설정
		this.m_fConsumerPrices = value["m_fConsumerPrices"].asFloat();

		// 3.보내주는개수
		this.m_iGiveNumber = value["m_iGiveNumber"].asInt();

		// 4.얻어가는개수
		this.m_iGetNumberPurchase = value["m_iGetNumberPurchase"].asInt();

		// 5.킹개수
		this.m_iKingNumber = value["m_iKingNumber"].asInt();

		// 6.가격아이디
		this.m_strNameID = value["m_strNameID"].asString();

	}

	public string m_sIndex
	{
		get { return m_cryptIndex.val; }
		set { m_cryptIndex.val = value; }
	}

	/// <summary>
	/// The price is a float, unlike the three int counts. A fractional amount in the JSON is
	/// therefore kept rather than cut to a whole number.
	/// </summary>
	public float m_fConsumerPrices
	{
		get { return m_cryptConsumerPrices.val; }
		set { m_cryptConsumerPrices.val = value; }
	}

	public int m_iGetNumberPurchase
	{
		get { return m_cryptGetNumberPurchase.val; }
		set { m_cryptGetNumberPurchase.val = value; }
	}

	public int m_iGiveNumber
	{
		get { return m_cryptGiveNumber.val; }
		set { m_cryptGiveNumber.val = value; }
	}

	public int m_iKingNumber
	{
		get { return m_cryptKingNumber.val; }
		set { m_cryptKingNumber.val = value; }
	}

	public string m_strPlatform
	{
		get { return m_cryptPlatform.val; }
		set { m_cryptPlatform.val = value; }
	}

	public string m_strNameID
	{
		get { return m_cryptNameID.val; }
		set { m_cryptNameID.val = value; }
	}
}
