/*
 * Holds one entry of a gacha's item table, read from a JSON object with snake_case keys: the gacha
 * id, the item id, a count range and a ratio. All of these values go through private wrappers, and
 * a second constructor builds a copy that has its own wrappers.
 */
using Json;
using UnityEngine;

public class GachaItemData
{
	// -------------------------------------------------- //
	// 변수
	// -------------------------------------------------- //
	private BCryptFloat m_cryptRatio = new BCryptFloat(true);
	private BCryptInt m_cryptMaxCount = new BCryptInt(true);
	private BCryptInt m_cryptMinCount = new BCryptInt(true);
	private BCryptString m_cryptGachaID = new BCryptString(true);
	private BCryptString m_cryptItemID = new BCryptString(true);
	
	
	// -------------------------------------------------- //
	// 프로퍼티
	// -------------------------------------------------- //
	public float m_fRatio { get { return m_cryptRatio.val; } set { m_cryptRatio.val = value; } }
	public int m_iMaxCount { get { return m_cryptMaxCount.val; } set { m_cryptMaxCount.val = value; } }
	public int m_iMinCount { get { return m_cryptMinCount.val; } set { m_cryptMinCount.val = value; } }
	public string m_strGachaID { get { return m_cryptGachaID.val; } set { m_cryptGachaID.val = value; } }
	public string m_strItemID { get { return m_cryptItemID.val; } set { m_cryptItemID.val = value; } }
	
	// -------------------------------------------------- //
	// 함수
	// -------------------------------------------------- //
	public GachaItemData(Value value)
	{
		m_strGachaID = value["gacha_id"].asString();
		m_strItemID = value["item_id"].asString();
		// min_count and max_count are copied as read, with no check that the minimum is not
		// greater than the maximum.
		m_iMinCount = value["min_count"].asInt();
		m_iMaxCount = value["max_count"].asInt();
		m_fRatio = value["ratio"].asFloat();
	}

	/// <summary>
	/// A copy whose counts can be merged without changing the table's entry.
	/// </summary>
	public GachaItemData(GachaItemData data)
	{
		// Copying through the properties writes each value into this instance's own wrappers. For
		// example, a copy of a row with min_count 1 and max_count 3 can be set to 2 and 6, and the
		// source still reads 1 and 3.
		m_strGachaID = data.m_strGachaID;
		m_strItemID = data.m_strItemID;
		m_iMinCount = data.m_iMinCount;
		m_iMaxCount = data.m_iMaxCount;
		m_fRatio = data.m_fRatio;
	}
}
