/// <summary>
/// Treasure-chest request: the chest, its price in gold, cash or keys, and the item drawn.
/// </summary>
public class FishingReqGacha : BProtocolBase
{
	/// <summary>
	/// The gacha id names the chest being opened. The next five fields are its price, one each for
	/// gold, cash and the three ticket kinds.
	/// </summary>
	BCryptString __strGachaID = new BCryptString();
	BCryptInt __iGoldPrice = new BCryptInt();
	BCryptInt __iCashPrice = new BCryptInt();
	BCryptInt __iGachaTicketPrice = new BCryptInt();
	/// <summary>
	/// The gold-ticket and cash-ticket prices are separate fields from the plain ticket price, with
	/// tags 5 and 6.
	/// </summary>
	BCryptInt __iGachaGoldTicketPrice = new BCryptInt();
	BCryptInt __iGachaCashTicketPrice = new BCryptInt();
	BCryptString __strItemID = new BCryptString();
	BCryptInt __iItemCount = new BCryptInt();
	/// <summary>
	/// The item id, count and attribute string describe the item drawn, under tags 7 to 9.
	/// </summary>
	BCryptString __strItemAttr = new BCryptString();

	public string m_strGachaID { get { return __strGachaID.val; } set { __strGachaID.val = value; } }
	public int m_iGoldPrice { get { return __iGoldPrice.val; } set { __iGoldPrice.val = value; } }
	public int m_iCashPrice { get { return __iCashPrice.val; } set { __iCashPrice.val = value; } }
	public int m_iGachaTicketPrice { get { return __iGachaTicketPrice.val; } set { __iGachaTicketPrice.val = value; } }
	public int m_iGachaGoldTicketPrice { get { return __iGachaGoldTicketPrice.val; } set { __iGachaGoldTicketPrice.val = value; } }
	public int m_iGachaCashTicketPrice { get { return __iGachaCashTicketPrice.val; } set { __iGachaCashTicketPrice.val = value; } }
	public string m_strItemID { get { return __strItemID.val; } set { __strItemID.val = value; } }
	public int m_iItemCount { get { return __iItemCount.val; } set { __iItemCount.val = value; } }
	public string m_strItemAttr { get { return __strItemAttr.val; } set { __strItemAttr.val = value; } }

	/// <summary>
	/// Reads tags 1 to 9 in order. A false result leaves every field from the failing one onward as
	/// it was.
	/// </summary>
	public override bool Read(BProtocolStreamRead s)
	{
		return s.Read(__strGachaID, 1)
			&& s.Read(__iGoldPrice, 2)
			&& s.Read(__iCashPrice, 3)
			&& s.Read(__iGachaTicketPrice, 4)
			&& s.Read(__iGachaGoldTicketPrice, 5)
			&& s.Read(__iGachaCashTicketPrice, 6)
			&& s.Read(__strItemID, 7)
			&& s.Read(__iItemCount, 8)
			&& s.Read(__strItemAttr, 9);
	}

	/// <summary>
	/// Keys "m1" to "m9" follow the stream tags, and each int price is cast from the JSON number,
	/// dropping any fraction.
	/// </summary>
	public override void Read(JSONObject json)
	{
		m_strGachaID = json["m1"].str;
		m_iGoldPrice = (int)json["m2"].n;
		m_iCashPrice = (int)json["m3"].n;
		m_iGachaTicketPrice = (int)json["m4"].n;
		m_iGachaGoldTicketPrice = (int)json["m5"].n;
		m_iGachaCashTicketPrice = (int)json["m6"].n;
		m_strItemID = json["m7"].str;
		m_iItemCount = (int)json["m8"].n;
		m_strItemAttr = json["m9"].str;
	}

	/// <summary>
	/// Same tags and order as Read, so both ends agree on which value each tag carries.
	/// </summary>
	public override bool Write(BProtocolStreamWrite s)
	{
		return s.Write(__strGachaID, 1)
			&& s.Write(__iGoldPrice, 2)
			&& s.Write(__iCashPrice, 3)
			&& s.Write(__iGachaTicketPrice, 4)
			&& s.Write(__iGachaGoldTicketPrice, 5)
			&& s.Write(__iGachaCashTicketPrice, 6)
			&& s.Write(__strItemID, 7)
			&& s.Write(__iItemCount, 8)
			&& s.Write(__strItemAttr, 9);
	}

	/// <summary>
	/// Writes the same keys that Read(JSONObject) expects.
	/// </summary>
	public override void Write(JSONObject json)
	{
		json.SetField("m1", m_strGachaID);
		json.SetField("m2", m_iGoldPrice);
		json.SetField("m3", m_iCashPrice);
		json.SetField("m4", m_iGachaTicketPrice);
		json.SetField("m5", m_iGachaGoldTicketPrice);
		json.SetField("m6", m_iGachaCashTicketPrice);
		json.SetField("m7", m_strItemID);
		json.SetField("m8", m_iItemCount);
		json.SetField("m9", m_strItemAttr);
	}
}
