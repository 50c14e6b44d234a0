/*
 * Reads one reel item record from a Json.Value into nineteen private BCryptString, BCryptInt,
 * BCryptFloat and BCryptBool wrappers, each exposed through a typed property. Unlike ItemEtcData
 * and ItemLineData it has no NO key, so ID is its first value, and it adds repair, durability,
 * upgrade price and gacha flag values. The constructor creates every wrapper before assigning any
 * property, since each setter writes into its wrapper, and all later reads and writes go through
 * the same properties.
 */
using UnityEngine;

public class ItemReelData
{
	private BCryptString m_encID;
	private BCryptInt m_encLevel;
	private BCryptInt m_encShopOrder;
	private BCryptInt m_encDisplayOrder;
	private BCryptString m_encIcon;
	private BCryptInt m_encBuyGold;
	private BCryptInt m_encSellGold;
	private BCryptInt m_encBuyCash;
	private BCryptInt m_encGrade;
	private BCryptFloat m_encDamage;
	private BCryptString m_encReelModel;
	private BCryptString m_encReelBtn;
	private BCryptInt m_encRepairGoldPrice;
	private BCryptInt m_encMaxDuration;
	/// <summary>
	/// Repairable and ConnectGacha are the only values in these item records held in BCryptBool
	/// wrappers; both are filled with asBool in the constructor.
	/// </summary>
	private BCryptBool m_encRepairable;
	private BCryptInt m_encUpgradeGoldPrice;
	private BCryptInt m_encUpgradeCashPrice;
	private BCryptBool m_encConnectGacha;
	private BCryptInt m_encOpenLevel;

	/// <summary>
	/// Looks up each value by exact key string in one JSON object, for example
	/// value["RepairGoldPrice"] fills m_iRepairGoldPrice, so the key names must match the data
	/// exactly.
	/// </summary>
	public ItemReelData( Json.Value value )
	{
		// All wrappers are created before the first assignment below; a setter run on a null
		// wrapper would throw a NullReferenceException.
		m_encID = new BCryptString( true );
		m_encLevel = new BCryptInt( true );
		m_encShopOrder = new BCryptInt( true );
		m_encDisplayOrder = new BCryptInt( true );
		m_encIcon = new BCryptString( true );
		m_encBuyGold = new BCryptInt( true );
		m_encSellGold = new BCryptInt( true );
		m_encBuyCash = new BCryptInt( true );
		m_encGrade = new BCryptInt( true );
		m_encDamage = new BCryptFloat( true );
		m_encReelModel = new BCryptString( true );
		m_encReelBtn = new BCryptString( true );
		m_encRepairGoldPrice = new BCryptInt( true );
		m_encMaxDuration = new BCryptInt( true );
		m_encRepairable = new BCryptBool( true );
		m_encUpgradeGoldPrice = new BCryptInt( true );
		m_encUpgradeCashPrice = new BCryptInt( true );
		m_encConnectGacha = new BCryptBool( true );
		m_encOpenLevel = new BCryptInt( true );

		m_strID = value["ID"].asString();
		m_iLevel = value["Level"].asInt();
		m_iShopOrder = value["ShopOrder"].asInt();
		m_iDisplayOrder = value["DisplayOrder"].asInt();
		m_strIcon = value["Icon"].asString();
		m_iBuyGold = value["BuyGold"].asInt();
		m_iSellGold = value["SellGold"].asInt();
		m_iBuyCash = value["BuyCash"].asInt();
		m_iGrade = value["Grade"].asInt();
		// Damage is the only float in this record, read with asFloat so fractional values survive.
		m_fDamage = value["Damage"].asFloat();
		m_strReelModel = value["ReelModel"].asString();
		m_strReelBtn = value["ReelBtn"].asString();
		// RepairGoldPrice, MaxDuration and Repairable are stored side by side, but this class
		// keeps them independent and enforces no link between them.
		m_iRepairGoldPrice = value["RepairGoldPrice"].asInt();
		m_iMaxDuration = value["MaxDuration"].asInt();
		// asBool turns the Repairable entry into a bool, which the property stores in its
		// BCryptBool wrapper.
		m_bRepairable = value["Repairable"].asBool();
		m_iUpgradeGoldPrice = value["UpgradeGoldPrice"].asInt();
		m_iUpgradeCashPrice = value["UpgradeCashPrice"].asInt();
		m_bConnectGacha = value["ConnectGacha"].asBool();
		m_iOpenLevel = value["OpenLevel"].asInt();
	}

	/// <summary>
	/// Every property forwards get and set to its wrapper's val, so the wrapper holds the only copy
	/// of each value.
	/// </summary>
	public string m_strID { get { return m_encID.val; } set { m_encID.val = value; } }
	public int m_iLevel { get { return m_encLevel.val; } set { m_encLevel.val = value; } }
	public int m_iShopOrder { get { return m_encShopOrder.val; } set { m_encShopOrder.val = value; } }
	public int m_iDisplayOrder { get { return m_encDisplayOrder.val; } set { m_encDisplayOrder.val = value; } }
	public string m_strIcon { get { return m_encIcon.val; } set { m_encIcon.val = value; } }
	public int m_iBuyGold { get { return m_encBuyGold.val; } set { m_encBuyGold.val = value; } }
	public int m_iSellGold { get { return m_encSellGold.val; } set { m_encSellGold.val = value; } }
	public int m_iBuyCash { get { return m_encBuyCash.val; } set { m_encBuyCash.val = value; } }
	public int m_iGrade { get { return m_encGrade.val; } set { m_encGrade.val = value; } }
	public float m_fDamage { get { return m_encDamage.val; } set { m_encDamage.val = value; } }
	public string m_strReelModel { get { return m_encReelModel.val; } set { m_encReelModel.val = value; } }
	public string m_strReelBtn { get { return m_encReelBtn.val; } set { m_encReelBtn.val = value; } }
	public int m_iRepairGoldPrice { get { return m_encRepairGoldPrice.val; } set { m_encRepairGoldPrice.val = value; } }
	public int m_iMaxDuration { get { return m_encMaxDuration.val; } set { m_encMaxDuration.val = value; } }
	public bool m_bRepairable { get { return m_encRepairable.val; } set { m_encRepairable.val = value; } }
	public int m_iUpgradeGoldPrice { get { return m_encUpgradeGoldPrice.val; } set { m_encUpgradeGoldPrice.val = value; } }
	public int m_iUpgradeCashPrice { get { return m_encUpgradeCashPrice.val; } set { m_encUpgradeCashPrice.val = value; } }
	public bool m_bConnectGacha { get { return m_encConnectGacha.val; } set { m_encConnectGacha.val = value; } }
	public int m_iOpenLevel { get { return m_encOpenLevel.val; } set { m_encOpenLevel.val = value; } }
}
