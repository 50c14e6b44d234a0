/*
 * Holds a cash amount and a gold amount in two BCryptInt wrappers, built either from a Json.Value
 * or from two ints passed in directly.
 */
using UnityEngine;

public class ItemMoneyData
{
	private BCryptInt m_encBuyCash;
	private BCryptInt m_encBuyGold;

	public ItemMoneyData( Json.Value value )
	{
		m_encBuyCash = new BCryptInt( true );
		m_encBuyGold = new BCryptInt( true );
	}

	/// <summary>
	/// Creates both wrappers first, then stores iAddCash and iAddGold through the setters, which
	/// write into those wrappers.
	/// </summary>
	public ItemMoneyData( int iAddCash, int iAddGold )
	{
		m_encBuyCash = new BCryptInt( true );
		m_encBuyGold = new BCryptInt( true );
		m_iBuyCash = iAddCash;
		m_iBuyGold = iAddGold;
	}

	public int m_iBuyCash { get { return m_encBuyCash.val; } set { m_encBuyCash.val = value; } }
	public int m_iBuyGold { get { return m_encBuyGold.val; } set { m_encBuyGold.val = value; } }
}
