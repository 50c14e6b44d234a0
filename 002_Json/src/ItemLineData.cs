/*
 * Parses one line item record from a Json.Value into seventeen private BCryptInt, BCryptFloat and
 * BCryptString wrappers, each exposed through a typed public property. The constructor creates all
 * the wrappers first and then fills each one through its property setter, so the values live only
 * inside the wrappers. Compared with ItemEtcData it drops the booster values and adds the float
 * LineTension and Length values and the SellGold, LineColor and Priority integers.
 */
using UnityEngine;


public class ItemLineData
{
	/// <summary>
	/// One wrapper per public property; the property setters below fail if their wrapper is still
	/// null, so each field must be created before its property is used.
	/// </summary>
	private BCryptInt m_encNO;
	private BCryptString m_encID;
	private BCryptInt m_encLevel;
	private BCryptInt m_encCount;
	private BCryptFloat m_encLineTension;
	private BCryptFloat m_encLength;
	private BCryptInt m_encShopOrder;
	private BCryptInt m_encDisplayOrder;
	private BCryptString m_encModel;
	private BCryptString m_encIcon;
	private BCryptInt m_encBuyGold;
	private BCryptInt m_encSellGold;
	private BCryptInt m_encBuyCash;
	private BCryptInt m_encLineColor;
	private BCryptInt m_encGrade;
	private BCryptInt m_encPriority;
	private BCryptInt m_encOpenLevel;

	/// <summary>
	/// Reads each value by exact key name from a single JSON object; every key string must match
	/// the data's spelling for its property to be filled from it.
	/// </summary>
	public ItemLineData( Json.Value value )
	{
		// Wrapper creation comes before every assignment, since each setter writes through its
		// wrapper and would throw a NullReferenceException on a null one.
		m_encNO = new BCryptInt( true );
		m_encID = new BCryptString( true );
		m_encLevel = new BCryptInt( true );
		m_encCount = new BCryptInt( true );
		m_encLineTension = new BCryptFloat( true );
		m_encLength = new BCryptFloat( true );
		m_encShopOrder = new BCryptInt( true );
		m_encDisplayOrder = new BCryptInt( true );
		m_encModel = new BCryptString( true );
		m_encIcon = new BCryptString( true );
		m_encBuyGold = new BCryptInt( true );
		m_encSellGold = new BCryptInt( true );
		m_encBuyCash = new BCryptInt( true );
		m_encLineColor = new BCryptInt( true );
		m_encGrade = new BCryptInt( true );
		m_encPriority = new BCryptInt( true );
		m_encOpenLevel = new BCryptInt( true );

		m_iNO = value["NO"].asInt();
		m_strID = value["ID"].asString();
		m_iLevel = value["Level"].asInt();
		m_iCount = value["Count"].asInt();
		// LineTension and Length are read with asFloat, so a value such as 1.5 keeps its fraction;
		// the other numeric values in this record are read with asInt.
		m_fLineTension = value["LineTension"].asFloat();
		m_fLength = value["Length"].asFloat();
		m_iShopOrder = value["ShopOrder"].asInt();
		m_iDisplayOrder = value["DisplayOrder"].asInt();
		m_strModel = value["Model"].asString();
		m_strIcon = value["Icon"].asString();
		m_iBuyGold = value["BuyGold"].asInt();
		m_iSellGold = value["SellGold"].asInt();
		m_iBuyCash = value["BuyCash"].asInt();
		// LineColor is stored only as an int; this class does no conversion of it to a colour
		// type.
		m_iLineColor = value["LineColor"].asInt();
		m_iGrade = value["Grade"].asInt();
		m_iPriority = value["Priority"].asInt();
		m_iOpenLevel = value["OpenLevel"].asInt();
	}

	/// <summary>
	/// Each property forwards to its wrapper's val on both get and set, so there is no second copy
	/// of the value to keep in step.
	/// </summary>
	public int m_iNO { get { return m_encNO.val; } set { m_encNO.val = value; } }
	public string m_strID { get { return m_encID.val; } set { m_encID.val = value; } }
	public int m_iLevel { get { return m_encLevel.val; } set { m_encLevel.val = value; } }
	public int m_iCount { get { return m_encCount.val; } set { m_encCount.val = value; } }
	public float m_fLineTension { get { return m_encLineTension.val; } set { m_encLineTension.val = value; } }
	public float m_fLength { get { return m_encLength.val; } set { m_encLength.val = value; } }
	public int m_iShopOrder { get { return m_encShopOrder.val; } set { m_encShopOrder.val = value; } }
	public int m_iDisplayOrder { get { return m_encDisplayOrder.val; } set { m_encDisplayOrder.val = value; } }
	public string m_strModel { get { return m_encModel.val; } set { m_encModel.val = value; } }
	public string m_strIcon { get { return m_encIcon.val; } set { m_encIcon.val = value; } }
	public int m_iBuyGold { get { return m_encBuyGold.val; } set { m_encBuyGold.val = value; } }
	public int m_iSellGold { get { return m_encSellGold.val; } set { m_encSellGold.val = value; } }
	public int m_iBuyCash { get { return m_encBuyCash.val; } set { m_encBuyCash.val = value; } }
	public int m_iLineColor { get { return m_encLineColor.val; } set { m_encLineColor.val = value; } }
	public int m_iGrade { get { return m_encGrade.val; } set { m_encGrade.val = value; } }
	public int m_iPriority { get { return m_encPriority.val; } set { m_encPriority.val = value; } }
	public int m_iOpenLevel { get { return m_encOpenLevel.val; } set { m_encOpenLevel.val = value; } }
}
