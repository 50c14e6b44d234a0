/*
 * Builds one item record from a parsed JSON object and exposes its twenty-five values as public
 * properties. Each value lives in its own BCrypt holder object, which is created by a field
 * initializer. Each property only forwards to that holder's val, so the class keeps no second
 * plain copy of any value. The constructor reads one key per property from the Value and assigns
 * it through the setters. Parsed values therefore go into the same holders that later reads use.
 */
using Json;

public class ItemRodData
{
	/// <summary>
	/// C# runs field initializers before the constructor body. The property setters called from the
	/// constructor rely on this, because a holder that was still null would make the first
	/// assignment throw a NullReferenceException. Every holder is built with the same true
	/// argument. Any new value added to the class needs a matching holder here and a property that
	/// forwards to it.
	/// </summary>
	private BCryptInt m_cryptNO = new BCryptInt(true);
	private BCryptString m_cryptID = new BCryptString(true);
	private BCryptInt m_cryptLevel = new BCryptInt(true);
	private BCryptFloat m_cryptTension = new BCryptFloat(true);
	private BCryptFloat m_cryptLength = new BCryptFloat(true);
	private BCryptInt m_cryptShopOrder = new BCryptInt(true);
	private BCryptInt m_cryptDisplayOrder = new BCryptInt(true);
	private BCryptString m_cryptModel = new BCryptString(true);
	private BCryptString m_cryptIcon = new BCryptString(true);
	private BCryptInt m_cryptBuyGold = new BCryptInt(true);
	private BCryptInt m_cryptSellGold = new BCryptInt(true);
	private BCryptInt m_cryptBuyCash = new BCryptInt(true);
	private BCryptInt m_cryptGrade = new BCryptInt(true);
	private BCryptFloat m_cryptDamage = new BCryptFloat(true);
	private BCryptInt m_cryptRepairGoldPrice = new BCryptInt(true);
	private BCryptInt m_cryptMaxDuration = new BCryptInt(true);
	private BCryptBool m_cryptRepairable = new BCryptBool(true);
	private BCryptInt m_cryptUpgradeGoldPrice = new BCryptInt(true);
	private BCryptInt m_cryptUpgradeCashPrice = new BCryptInt(true);
	private BCryptBool m_cryptConnectGacha = new BCryptBool(true);
	private BCryptInt m_cryptOpenLevel = new BCryptInt(true);
	private BCryptBool m_cryptEquipInit = new BCryptBool(true);
	private BCryptInt m_cryptEquipInitCount = new BCryptInt(true);
	private BCryptInt m_cryptEquipInitGold = new BCryptInt(true);
    private BCryptInt m_cryptEquipInitCash = new BCryptInt(true);

	/// <summary>
	/// Each key is read by a literal name equal to the property name. It is converted with the
	/// asInt, asFloat, asString or asBool call that matches the property type. The steps are
	/// independent of one another, so their order does not matter. The compiler does not tie the
	/// key strings to the property names, so renaming a property leaves the key it reads unchanged.
	/// </summary>
	public ItemRodData(Value value)
	{
		// 0.낙시대 번호
		this.m_iNO = value["m_iNO"].asInt();

		// 1.낙시대 아이디
		this.m_strID = value["m_strID"].asString();

		// 2.낙시대 레벨
		this.m_iLevel = value["m_iLevel"].asInt();

		// 3.낙시대 장력
		this.m_fTension = value["m_fTension"].asFloat();

		// 4.낙시대 길이
		this.m_fLength = value["m_fLength"].asFloat();

		// 5.상점 출력 순서
		this.m_iShopOrder = value["m_iShopOrder"].asInt();

		// 6.낙시대 제작 출력 순서
		this.m_iDisplayOrder = value["m_iDisplayOrder"].asInt();

		// 7.낙시대 모델
		this.m_strModel = value["m_strModel"].asString();

		// 8.낙시대 아이콘
		this.m_strIcon = value["m_strIcon"].asString();

		// 9.구입 골드
		this.m_iBuyGold = value["m_iBuyGold"].asInt();

		// 10.판매 골드
		this.m_iSellGold = value["m_iSellGold"].asInt();

		// 11.구입 캐시
		this.m_iBuyCash = value["m_iBuyCash"].asInt();

		// 12.낙시대 등급
		this.m_iGrade = value["m_iGrade"].asInt();

		// 13.낙시대 데미지배율
		this.m_fDamage = value["m_fDamage"].asFloat();

		// 14.수리가격
		this.m_iRepairGoldPrice = value["m_iRepairGoldPrice"].asInt();

		// 15.최대내구도
		this.m_iMaxDuration = value["m_iMaxDuration"].asInt();

		// 16.수리가능여부
		this.m_bRepairable = value["m_bRepairable"].asBool();

		// 17.강화가격-골드
		this.m_iUpgradeGoldPrice = value["m_iUpgradeGoldPrice"].asInt();

		// 18.강화가격-캐시
		this.m_iUpgradeCashPrice = value["m_iUpgradeCashPrice"].asInt();

		// 19.가챠연동여부
		this.m_bConnectGacha = value["m_bConnectGacha"].asBool();

		// 20.오픈레벨(감성도연동)
		this.m_iOpenLevel = value["m_iOpenLevel"].asInt();

		// 21.초기장비 여부
		this.m_bEquipInit = value["m_bEquipInit"].asBool();

		// 22.초기장비 개수
		this.m_iEquipInitCount = value["m_iEquipInitCount"].asInt();

		// 23.초기장비 골드
		this.m_iEquipInitGold = value["m_iEquipInitGold"].asInt();

		// 24.초기장비 캐시
        this.m_iEquipInitCash = value["m_iEquipInitCash"].asInt();

	}

	/// <summary>
	/// This getter and setter, like every property below, only forward to the matching holder's
	/// val. There is no range check or conversion, so any value, including a negative one, is
	/// stored as given.
	/// </summary>
	public int m_iNO
	{
		get { return m_cryptNO.val; }
		set { m_cryptNO.val = value; }
	}

	public string m_strID
	{
		get { return m_cryptID.val; }
		set { m_cryptID.val = value; }
	}

	public int m_iLevel
	{
		get { return m_cryptLevel.val; }
		set { m_cryptLevel.val = value; }
	}

	/// <summary>
	/// Float values such as this one go through a BCryptFloat holder; the JSON number is converted
	/// by asFloat before it reaches the setter.
	/// </summary>
	public float m_fTension
	{
		get { return m_cryptTension.val; }
		set { m_cryptTension.val = value; }
	}

	public float m_fLength
	{
		get { return m_cryptLength.val; }
		set { m_cryptLength.val = value; }
	}

	public int m_iShopOrder
	{
		get { return m_cryptShopOrder.val; }
		set { m_cryptShopOrder.val = value; }
	}

	public int m_iDisplayOrder
	{
		get { return m_cryptDisplayOrder.val; }
		set { m_cryptDisplayOrder.val = value; }
	}

	public string m_strModel
	{
		get { return m_cryptModel.val; }
		set { m_cryptModel.val = value; }
	}

	public string m_strIcon
	{
		get { return m_cryptIcon.val; }
		set { m_cryptIcon.val = value; }
	}

	/// <summary>
	/// No price in this class is derived from another. Each gold and cash amount is exactly the
	/// number the JSON gave for its own key.
	/// </summary>
	public int m_iBuyGold
	{
		get { return m_cryptBuyGold.val; }
		set { m_cryptBuyGold.val = value; }
	}

	public int m_iSellGold
	{
		get { return m_cryptSellGold.val; }
		set { m_cryptSellGold.val = value; }
	}

	public int m_iBuyCash
	{
		get { return m_cryptBuyCash.val; }
		set { m_cryptBuyCash.val = value; }
	}

	public int m_iGrade
	{
		get { return m_cryptGrade.val; }
		set { m_cryptGrade.val = value; }
	}

	public float m_fDamage
	{
		get { return m_cryptDamage.val; }
		set { m_cryptDamage.val = value; }
	}

	public int m_iRepairGoldPrice
	{
		get { return m_cryptRepairGoldPrice.val; }
		set { m_cryptRepairGoldPrice.val = value; }
	}

	public int m_iMaxDuration
	{
		get { return m_cryptMaxDuration.val; }
		set { m_cryptMaxDuration.val = value; }
	}

	/// <summary>
	/// Boolean flags use a BCryptBool holder and are read with asBool, the same way the numeric
	/// values are read.
	/// </summary>
	public bool m_bRepairable
	{
		get { return m_cryptRepairable.val; }
		set { m_cryptRepairable.val = value; }
	}

	public int m_iUpgradeGoldPrice
	{
		get { return m_cryptUpgradeGoldPrice.val; }
		set { m_cryptUpgradeGoldPrice.val = value; }
	}

	public int m_iUpgradeCashPrice
	{
		get { return m_cryptUpgradeCashPrice.val; }
		set { m_cryptUpgradeCashPrice.val = value; }
	}

	public bool m_bConnectGacha
	{
		get { return m_cryptConnectGacha.val; }
		set { m_cryptConnectGacha.val = value; }
	}

	public int m_iOpenLevel
	{
		get { return m_cryptOpenLevel.val; }
		set { m_cryptOpenLevel.val = value; }
	}

	public bool m_bEquipInit
	{
		get { return m_cryptEquipInit.val; }
		set { m_cryptEquipInit.val = value; }
	}

	public int m_iEquipInitCount
	{
		get { return m_cryptEquipInitCount.val; }
		set { m_cryptEquipInitCount.val = value; }
	}

	public int m_iEquipInitGold
	{
		get { return m_cryptEquipInitGold.val; }
		set { m_cryptEquipInitGold.val = value; }
	}

	public int m_iEquipInitCash
	{
		get { return m_cryptEquipInitCash.val; }
		set { m_cryptEquipInitCash.val = value; }
	}
}
