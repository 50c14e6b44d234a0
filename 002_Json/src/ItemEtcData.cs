/*
 * Builds one item record from a parsed Json.Value and keeps every value inside a BCryptInt,
 * BCryptString or BCryptFloat wrapper rather than in a plain field. The constructor first creates
 * all nineteen wrappers, then assigns each JSON key through the matching public property, whose
 * setter writes the wrapper's val. Later reads go back through the same getters, so callers only
 * ever see ordinary int, string and float properties while the wrappers stay private to this
 * class.
 */
using UnityEngine;

public class ItemEtcData
{
	/// <summary>
	/// Each private wrapper backs exactly one public property below and is reached only through it;
	/// a property whose wrapper was never created throws a NullReferenceException on first get or
	/// set.
	/// </summary>
	private BCryptInt m_encNO;
	private BCryptString m_encID;
	private BCryptInt m_encLevel;
	private BCryptInt m_encCount;
	private BCryptInt m_encShopOrder;
	private BCryptInt m_encDisplayOrder;
	private BCryptString m_encModel;
	private BCryptString m_encIcon;
	private BCryptInt m_encBuyGold;
	private BCryptInt m_encBuyCash;
	private BCryptInt m_encGrade;
	private BCryptFloat m_encExpBooster;
	private BCryptFloat m_encGoldBooster;
	private BCryptFloat m_encRareBooster;
	private BCryptFloat m_encDamageBooster;
	private BCryptFloat m_encSizeBooster;
	private BCryptFloat m_encStunBooster;
	private BCryptFloat m_encNamedDamageBooster;
	private BCryptInt m_encOpenLevel;
	private BCryptInt m_encBoosterType;

	/// <summary>
	/// Takes one JSON object and reads each value by its exact key string, for example
	/// value["BuyGold"] fills m_iBuyGold and value["ExpBooster"] fills m_fExpBooster, so a renamed
	/// key in the data must be renamed here too.
	/// </summary>
	public ItemEtcData( Json.Value value )
	{
		// Every wrapper is created before any property is assigned, because each setter
		// dereferences its wrapper; moving an assignment above its matching new would throw a
		// NullReferenceException.
		m_encNO = new BCryptInt( true );
		m_encID = new BCryptString( true );
		m_encLevel = new BCryptInt( true );
		m_encCount = new BCryptInt( true );
		m_encShopOrder = new BCryptInt( true );
		m_encDisplayOrder = new BCryptInt( true );
		m_encModel = new BCryptString( true );
		m_encIcon = new BCryptString( true );
		m_encBuyGold = new BCryptInt( true );
		m_encBuyCash = new BCryptInt( true );
		m_encGrade = new BCryptInt( true );
		m_encExpBooster = new BCryptFloat( true );
		m_encGoldBooster = new BCryptFloat( true );
		m_encRareBooster = new BCryptFloat( true );
		m_encDamageBooster = new BCryptFloat( true );
		m_encSizeBooster = new BCryptFloat( true );
		m_encStunBooster = new BCryptFloat( true );
		m_encNamedDamageBooster = new BCryptFloat( true );
		m_encOpenLevel = new BCryptInt( true );
		m_encBoosterType = new BCryptInt( true );

		m_iNO = value["NO"].asInt();
		m_strID = value["ID"].asString();
		m_iLevel = value["Level"].asInt();
		m_iCount = value["Count"].asInt();
		m_iShopOrder = value["ShopOrder"].asInt();
		m_iDisplayOrder = value["DisplayOrder"].asInt();
		m_strModel = value["Model"].asString();
		m_strIcon = value["Icon"].asString();
		m_iBuyGold = value["BuyGold"].asInt();
		m_iBuyCash = value["BuyCash"].asInt();
		m_iGrade = value["Grade"].asInt();
		// The seven booster values are read with asFloat, so fractional numbers in the data keep
		// their decimals, while every other number in this record goes through asInt.
		m_fExpBooster = value["ExpBooster"].asFloat();
		m_fGoldBooster = value["GoldBooster"].asFloat();
		m_fRareBooster = value["RareBooster"].asFloat();
		m_fDamageBooster = value["DamageBooster"].asFloat();
		m_fSizeBooster = value["SizeBooster"].asFloat();
		m_fStunBooster = value["StunBooster"].asFloat();
		m_fNamedDamageBooster = value["NamedDamageBooster"].asFloat();
		m_iOpenLevel = value["OpenLevel"].asInt();

		// BoosterType is an int read after the float boosters; the order of these reads has no
		// dependency, since each setter writes only its own wrapper.
		m_iBoosterType = value["BoosterType"].asInt();
	}

	/// <summary>
	/// None of these properties holds state of its own: get returns the wrapper's val and set
	/// replaces it, so a value changed here is what every later reader of the same instance sees.
	/// </summary>
	public int m_iNO { get { return m_encNO.val; } set { m_encNO.val = value; } }
	public string m_strID { get { return m_encID.val; } set { m_encID.val = value; } }
	public int m_iLevel { get { return m_encLevel.val; } set { m_encLevel.val = value; } }
	public int m_iCount { get { return m_encCount.val; } set { m_encCount.val = value; } }
	public int m_iShopOrder { get { return m_encShopOrder.val; } set { m_encShopOrder.val = value; } }
	public int m_iDisplayOrder { get { return m_encDisplayOrder.val; } set { m_encDisplayOrder.val = value; } }
	public string m_strModel { get { return m_encModel.val; } set { m_encModel.val = value; } }
	public string m_strIcon { get { return m_encIcon.val; } set { m_encIcon.val = value; } }
	public int m_iBuyGold { get { return m_encBuyGold.val; } set { m_encBuyGold.val = value; } }
	public int m_iBuyCash { get { return m_encBuyCash.val; } set { m_encBuyCash.val = value; } }
	public int m_iGrade { get { return m_encGrade.val; } set { m_encGrade.val = value; } }
	public float m_fExpBooster { get { return m_encExpBooster.val; } set { m_encExpBooster.val = value; } }
	public float m_fGoldBooster { get { return m_encGoldBooster.val; } set { m_encGoldBooster.val = value; } }
	public float m_fRareBooster { get { return m_encRareBooster.val; } set { m_encRareBooster.val = value; } }
	public float m_fDamageBooster { get { return m_encDamageBooster.val; } set { m_encDamageBooster.val = value; } }
	public float m_fSizeBooster { get { return m_encSizeBooster.val; } set { m_encSizeBooster.val = value; } }
	public float m_fStunBooster { get { return m_encStunBooster.val; } set { m_encStunBooster.val = value; } }
	public float m_fNamedDamageBooster { get { return m_encNamedDamageBooster.val; } set { m_encNamedDamageBooster.val = value; } }
	/// <summary>
	/// m_iBoosterType and m_iOpenLevel appear in the reverse order of their fields, which changes
	/// nothing because each property is tied to its wrapper by name, not by position.
	/// </summary>
	public int m_iBoosterType { get { return m_encBoosterType.val; } set { m_encBoosterType.val = value; } }
	public int m_iOpenLevel { get { return m_encOpenLevel.val; } set { m_encOpenLevel.val = value; } }
}
