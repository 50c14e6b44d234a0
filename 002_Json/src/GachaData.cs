/*
 * Holds the settings of one gacha, read from a single JSON object: an id, a type, a minimum level,
 * three prices and a total ratio. Each property reads and writes only its private wrapper's val,
 * and the constructor fills every wrapped value by key.
 */
using Json;
using UnityEngine;
using System.Collections.Generic;

public class GachaData
{
	// -------------------------------------------------- //
	// 변수
	// -------------------------------------------------- //
	private BCryptFloat m_cryptTotalRatio = new BCryptFloat(true);
	private BCryptInt m_cryptCashPrice = new BCryptInt(true);
	private BCryptInt m_cryptGoldPrice = new BCryptInt(true);
	private BCryptInt m_cryptMinLevel = new BCryptInt(true);
	private BCryptInt m_cryptTicketPrice = new BCryptInt(true);
	private BCryptInt m_cryptType = new BCryptInt(true);
	private BCryptString m_cryptID = new BCryptString(true);
	/// <summary>
	/// m_listItem is a plain public list of GachaItemData. The constructor does not set it, so it
	/// is null right after construction.
	/// </summary>
	public List<GachaItemData> m_listItem;
	
	
	// -------------------------------------------------- //
	// 프로퍼티
	// -------------------------------------------------- //
	public float m_fTotalRatio { get { return m_cryptTotalRatio.val; } set { m_cryptTotalRatio.val = value; } }
	public int m_iCashPrice { get { return m_cryptCashPrice.val; } set { m_cryptCashPrice.val = value; } }
	public int m_iGoldPrice { get { return m_cryptGoldPrice.val; } set { m_cryptGoldPrice.val = value; } }
	public int m_iMinLevel { get { return m_cryptMinLevel.val; } set { m_cryptMinLevel.val = value; } }
	public int m_iTicketPrice { get { return m_cryptTicketPrice.val; } set { m_cryptTicketPrice.val = value; } }
	public int m_iType { get { return m_cryptType.val; } set { m_cryptType.val = value; } }
	public string m_strID { get { return m_cryptID.val; } set { m_cryptID.val = value; } }
	
	// -------------------------------------------------- //
	// 함수
	// -------------------------------------------------- //
	public GachaData(Value value)
	{
		// Keys here are camelCase, so minLevel, cashPrice and the others have to match the table
		// columns exactly.
		m_strID = value["id"].asString();
		m_iType = value["type"].asInt();
		m_iMinLevel = value["minLevel"].asInt();
		m_iCashPrice = value["cashPrice"].asInt();
		m_iTicketPrice = value["ticketPrice"].asInt();
		m_iGoldPrice = value["goldPrice"].asInt();
		// totalRatio is taken from the row as given. It is not summed from any item ratios.
		m_fTotalRatio = value["totalRatio"].asFloat();
	}
}
