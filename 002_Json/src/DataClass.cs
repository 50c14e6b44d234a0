/*
 * Holds game table rows read from JSON. Each class takes one Json.Value object in its constructor,
 * reads a fixed set of keys named by Constant fields, and stores each value through a public
 * property. Every property passes straight through to a private BCrypt wrapper field whose val
 * member holds the value, so callers read and write plain bool, int, float and string. The
 * wrappers are created by field initializers, which C# runs before any constructor body, so the
 * constructors can assign properties right away. BattleRewardData can also be built by copying
 * another instance.
 */
using UnityEngine;

/// <summary>
/// One AcvaristData row with seven values. Several key names differ from their property names:
/// FIELD_FISHMAXSIZE feeds m_iMaxSize, FIELD_BUY_GOLD feeds m_iGoldPrice and FIELD_BUY_CASH feeds
/// m_iCashPrice, so renaming a property does not change which key it is read from.
/// </summary>
public class AcvaristData
{
	/// <summary>
	/// Backing wrappers, one per property below. Creating them here rather than in the constructor
	/// means they already exist when the constructor's first setter runs; without them every setter
	/// would throw NullReferenceException.
	/// </summary>
	BCryptBool m_bConsumableCrypt = new BCryptBool(true);
	BCryptFloat m_fGrowthOptionCrypt = new BCryptFloat(true);
	BCryptInt m_iCashPriceCrypt = new BCryptInt(true);
	BCryptInt m_iGoldPriceCrypt = new BCryptInt(true);
	BCryptInt m_iMaxSizeCrypt = new BCryptInt(true);
	BCryptString m_strBaseIDCrypt = new BCryptString(true);
	BCryptString m_strIDCrypt = new BCryptString(true);

	/// <summary>
	/// Reads each key with no presence or type check, so a missing or mistyped key gives whatever
	/// Json.Value's indexer and as* conversion return for it.
	/// </summary>
	public AcvaristData (Json.Value value)
	{
		m_strID = value[Constant.FIELD_ID].asString();
		m_iMaxSize = value[Constant.FIELD_FISHMAXSIZE].asInt();
		m_iGoldPrice = value[Constant.FIELD_BUY_GOLD].asInt();
		m_iCashPrice = value[Constant.FIELD_BUY_CASH].asInt();
		m_strBaseID = value[Constant.FIELD_BASEID].asString ();
		// The key constant is spelled FIELD_CONSOMABLE, while the property it fills is
		// m_bConsumable.
		m_bConsumable = value[Constant.FIELD_CONSOMABLE].asBool();
		m_fGrowthOption = value[Constant.FIELD_GROWTHOPTION].asFloat();
	}

	/// <summary>
	/// Setters do no range checks. Assigning after construction overwrites the JSON value held in
	/// the wrapper for as long as the object lives.
	/// </summary>
	public bool	m_bConsumable {
		get { return this.m_bConsumableCrypt.val; }
		set { this.m_bConsumableCrypt.val = value; }
	}
	public float	m_fGrowthOption {
		get { return this.m_fGrowthOptionCrypt.val; }
		set { this.m_fGrowthOptionCrypt.val = value; }
	}
	public int	m_iCashPrice {
		get { return this.m_iCashPriceCrypt.val; }
		set { this.m_iCashPriceCrypt.val = value; }
	}
	public int	m_iGoldPrice {
		get { return this.m_iGoldPriceCrypt.val; }
		set { this.m_iGoldPriceCrypt.val = value; }
	}
	public int	m_iMaxSize {
		get { return this.m_iMaxSizeCrypt.val; }
		set { this.m_iMaxSizeCrypt.val = value; }
	}
	public string	m_strBaseID {
		get { return this.m_strBaseIDCrypt.val; }
		set { this.m_strBaseIDCrypt.val = value; }
	}
	public string	m_strID {
		get { return this.m_strIDCrypt.val; }
		set { this.m_strIDCrypt.val = value; }
	}
}
/// <summary>
/// One fish's tuning row: a number and ID, a swim type, turn timing and turn angle ranges, speed
/// ranges, scale, animation speed, base length and a set of UI position, rotation and scale values,
/// all read from one JSON object.
/// </summary>
public class AquaFishData
{
	/// <summary>
	/// Swim type is kept as a raw int in a BCryptInt. No enum conversion or range check happens in
	/// this class.
	/// </summary>
	BCryptInt m_eSwimTypeCrypt = new BCryptInt(true);
	BCryptFloat m_fAnimationSpeedCrypt = new BCryptFloat(true);
	BCryptFloat m_fDefaultVelocityCrypt = new BCryptFloat(true);
	BCryptFloat m_fEscapeVelocityRatioCrypt = new BCryptFloat(true);
	/// <summary>
	/// The only field in this class that is not in a wrapper. It is public, read and written
	/// directly, and is not filled from JSON.
	/// </summary>
	public Vector3 m_v3FishCenterPos;
	BCryptFloat m_fFishBaseLengthCrypt = new BCryptFloat(true);
	BCryptFloat m_fFishInfoPosXCrypt = new BCryptFloat(true);
	BCryptFloat m_fFishInfoPosYCrypt = new BCryptFloat(true);
	BCryptFloat m_fFishInfoPosZCrypt = new BCryptFloat(true);
	BCryptFloat m_fFishInfoRotXCrypt = new BCryptFloat(true);
	BCryptFloat m_fFishInfoRotYCrypt = new BCryptFloat(true);
	BCryptFloat m_fFishInfoRotZCrypt = new BCryptFloat(true);
	BCryptFloat m_fFishInfoScaleCrypt = new BCryptFloat(true);
	BCryptFloat m_fFishScaleCrypt = new BCryptFloat(true);

	BCryptFloat m_fLeftMaxCrypt = new BCryptFloat(true);
	BCryptFloat m_fLeftMinCrypt = new BCryptFloat(true);
	BCryptFloat m_fNextRotateTimeMaxCrypt = new BCryptFloat(true);
	BCryptFloat m_fNextRotateTimeMinCrypt = new BCryptFloat(true);
	BCryptFloat m_fRangeCrypt = new BCryptFloat(true);
	BCryptFloat m_fRightMaxCrypt = new BCryptFloat(true);
	BCryptFloat m_fRightMinCrypt = new BCryptFloat(true);
	BCryptFloat m_fRotateDurationTimeMaxCrypt = new BCryptFloat(true);
	BCryptFloat m_fRotateDurationTimeMinCrypt = new BCryptFloat(true);
	BCryptFloat m_fSpeedDurationTimeMaxCrypt = new BCryptFloat(true);
	BCryptFloat m_fSpeedDurationTimeMinCrypt = new BCryptFloat(true);
	BCryptFloat m_fVelocityMaxCrypt = new BCryptFloat(true);
	BCryptFloat m_fVelocityMinCrypt = new BCryptFloat(true);
	BCryptInt m_iNOCrypt = new BCryptInt(true);
	/// <summary>
	/// Holds the center position as the text read from JSON, separately from the Vector3 above.
	/// </summary>
	BCryptString m_strFishCenterPosCrypt = new BCryptString(true);
	BCryptString m_strFishIDCrypt = new BCryptString(true);

	/// <summary>
	/// Sets m_v3FishCenterPos to zero first. The FIELD_FISHCENTERPOS text is stored only in
	/// m_strFishCenterPos and is never parsed into the vector here, so the vector stays at zero
	/// until something assigns it.
	/// </summary>
	public AquaFishData (Json.Value value)
	{
		m_v3FishCenterPos = Vector3.zero;
		m_iNO = value[Constant.FIELD_NO].asInt();
		m_strFishID = value[Constant.FIELD_FISHID].asString ();
		m_eSwimType = value [Constant.FIELD_SWIMTYPE].asInt();
		// Each Min/Max pair is stored exactly as read. Nothing here checks that Min is not above
		// Max or swaps the two, so a row with Min 3 and Max 1 keeps those values.
		m_fNextRotateTimeMin = value[Constant.FIELD_NEXTROTATETIMEMIN].asFloat();
		m_fNextRotateTimeMax = value[Constant.FIELD_NEXTROTATETIMEMAX].asFloat();
		m_fRightMin = value[Constant.FIELD_RIGHTMIN].asFloat();
		m_fRightMax = value[Constant.FIELD_RIGHTMAX].asFloat();
		m_fLeftMin = value[Constant.FIELD_LEFTMIN].asFloat();
		m_fLeftMax = value[Constant.FIELD_LEFTMAX].asFloat();
		m_fRotateDurationTimeMin = value[Constant.FIELD_ROTATEDURATIONTIMEMIN].asFloat();
		m_fRotateDurationTimeMax = value[Constant.FIELD_ROTATEDURATIONTIMEMAX].asFloat();
		// From here on, key names and property names drift apart. FIELD_BASEVELOCITYMIN and
		// FIELD_BASEVELOCITYMAX feed m_fVelocityMin and m_fVelocityMax, and FIELD_SCALE feeds
		// m_fFishScale.
		m_fVelocityMin = value[Constant.FIELD_BASEVELOCITYMIN].asFloat();
		m_fVelocityMax = value[Constant.FIELD_BASEVELOCITYMAX].asFloat();
		m_fFishScale = value[Constant.FIELD_SCALE].asFloat();
		m_strFishCenterPos = value[Constant.FIELD_FISHCENTERPOS].asString();
		m_fRange = value[Constant.FIELD_RANGE].asFloat();
		m_fSpeedDurationTimeMin = value[Constant.FIELD_SPEEDDURATIONTIMEMIN].asFloat();
		m_fSpeedDurationTimeMax = value[Constant.FIELD_SPEEDDURATIONTIMEMAX].asFloat();
		m_fDefaultVelocity = value[Constant.FIELD_DEFAULTVELOCITY].asFloat();
		// FIELD_ESCAPEVELOCITYSCALE is read into m_fEscapeVelocityRatio.
		m_fEscapeVelocityRatio = value[Constant.FIELD_ESCAPEVELOCITYSCALE].asFloat();
		m_fAnimationSpeed = value[Constant.FIELD_ANIMATION_SPEED].asFloat();
		// The FIELD_UI* keys feed the m_fFishInfo* properties. Position and rotation stay as six
		// separate floats; nothing here builds a Vector3 or Quaternion from them.
		m_fFishInfoScale = value[Constant.FIELD_UISCALE].asFloat();
		m_fFishInfoPosX = value[Constant.FIELD_UIPOSX].asFloat();
		m_fFishInfoPosY = value[Constant.FIELD_UIPOSY].asFloat();
		m_fFishInfoPosZ = value[Constant.FIELD_UIPOSZ].asFloat();
		m_fFishInfoRotX = value[Constant.FIELD_UIROTX].asFloat();
		m_fFishInfoRotY = value[Constant.FIELD_UIROTY].asFloat();
		m_fFishInfoRotZ = value[Constant.FIELD_UIROTZ].asFloat();
		m_fFishBaseLength = value[Constant.FIELD_BASE_LENGTH].asFloat();
	}

	public int	m_eSwimType {
		get { return this.m_eSwimTypeCrypt.val; }
		set { this.m_eSwimTypeCrypt.val = value; }
	}
	public float	m_fAnimationSpeed {
		get { return this.m_fAnimationSpeedCrypt.val; }
		set { this.m_fAnimationSpeedCrypt.val = value; }
	}
	public float	m_fDefaultVelocity {
		get { return this.m_fDefaultVelocityCrypt.val; }
		set { this.m_fDefaultVelocityCrypt.val = value; }
	}
	public float	m_fEscapeVelocityRatio {
		get { return this.m_fEscapeVelocityRatioCrypt.val; }
		set { this.m_fEscapeVelocityRatioCrypt.val = value; }
	}
	public float	m_fFishBaseLength {
		get { return this.m_fFishBaseLengthCrypt.val; }
		set { this.m_fFishBaseLengthCrypt.val = value; }
	}
	public float	m_fFishInfoPosX {
		get { return this.m_fFishInfoPosXCrypt.val; }
		set { this.m_fFishInfoPosXCrypt.val = value; }
	}
	public float	m_fFishInfoPosY {
		get { return this.m_fFishInfoPosYCrypt.val; }
		set { this.m_fFishInfoPosYCrypt.val = value; }
	}
	public float	m_fFishInfoPosZ {
		get { return this.m_fFishInfoPosZCrypt.val; }
		set { this.m_fFishInfoPosZCrypt.val = value; }
	}
	public float	m_fFishInfoRotX {
		get { return this.m_fFishInfoRotXCrypt.val; }
		set { this.m_fFishInfoRotXCrypt.val = value; }
	}
	public float	m_fFishInfoRotY {
		get { return this.m_fFishInfoRotYCrypt.val; }
		set { this.m_fFishInfoRotYCrypt.val = value; }
	}
	public float	m_fFishInfoRotZ {
		get { return this.m_fFishInfoRotZCrypt.val; }
		set { this.m_fFishInfoRotZCrypt.val = value; }
	}
	public float	m_fFishInfoScale {
		get { return this.m_fFishInfoScaleCrypt.val; }
		set { this.m_fFishInfoScaleCrypt.val = value; }
	}
	public float	m_fFishScale {
		get { return this.m_fFishScaleCrypt.val; }
		set { this.m_fFishScaleCrypt.val = value; }
	}
	public float	m_fLeftMax {
		get { return this.m_fLeftMaxCrypt.val; }
		set { this.m_fLeftMaxCrypt.val = value; }
	}
	public float	m_fLeftMin {
		get { return this.m_fLeftMinCrypt.val; }
		set { this.m_fLeftMinCrypt.val = value; }
	}
	public float	m_fNextRotateTimeMax {
		get { return this.m_fNextRotateTimeMaxCrypt.val; }
		set { this.m_fNextRotateTimeMaxCrypt.val = value; }
	}
	public float	m_fNextRotateTimeMin {
		get { return this.m_fNextRotateTimeMinCrypt.val; }
		set { this.m_fNextRotateTimeMinCrypt.val = value; }
	}
	public float	m_fRange {
		get { return this.m_fRangeCrypt.val; }
		set { this.m_fRangeCrypt.val = value; }
	}
	public float	m_fRightMax {
		get { return this.m_fRightMaxCrypt.val; }
		set { this.m_fRightMaxCrypt.val = value; }
	}
	public float	m_fRightMin {
		get { return this.m_fRightMinCrypt.val; }
		set { this.m_fRightMinCrypt.val = value; }
	}
	public float	m_fRotateDurationTimeMax {
		get { return this.m_fRotateDurationTimeMaxCrypt.val; }
		set { this.m_fRotateDurationTimeMaxCrypt.val = value; }
	}
	public float	m_fRotateDurationTimeMin {
		get { return this.m_fRotateDurationTimeMinCrypt.val; }
		set { this.m_fRotateDurationTimeMinCrypt.val = value; }
	}
	public float	m_fSpeedDurationTimeMax {
		get { return this.m_fSpeedDurationTimeMaxCrypt.val; }
		set { this.m_fSpeedDurationTimeMaxCrypt.val = value; }
	}
	public float	m_fSpeedDurationTimeMin {
		get { return this.m_fSpeedDurationTimeMinCrypt.val; }
		set { this.m_fSpeedDurationTimeMinCrypt.val = value; }
	}
	public float	m_fVelocityMax {
		get { return this.m_fVelocityMaxCrypt.val; }
		set { this.m_fVelocityMaxCrypt.val = value; }
	}
	public float	m_fVelocityMin {
		get { return this.m_fVelocityMinCrypt.val; }
		set { this.m_fVelocityMinCrypt.val = value; }
	}
	public int	m_iNO {
		get { return this.m_iNOCrypt.val; }
		set { this.m_iNOCrypt.val = value; }
	}
	public string	m_strFishCenterPos {
		get { return this.m_strFishCenterPosCrypt.val; }
		set { this.m_strFishCenterPosCrypt.val = value; }
	}
	public string	m_strFishID {
		get { return this.m_strFishIDCrypt.val; }
		set { this.m_strFishIDCrypt.val = value; }
	}
}
/// <summary>
/// Links a fish ID to an item ID and an item count. It is the only class here with two
/// constructors: one reads JSON, the other copies an existing instance.
/// </summary>
public class BattleRewardData
{
	BCryptInt m_iItemCountCrypt = new BCryptInt(true);
	BCryptString m_strFishIDCrypt = new BCryptString(true);
	BCryptString m_strItemIDCrypt = new BCryptString(true);

	/// <summary>
	/// Copies the three values through the source's getters into this object's own wrappers, which
	/// its field initializers have already created. Later changes to either object therefore leave
	/// the other unchanged. A null argument throws NullReferenceException on the first assignment.
	/// Only this constructor calls LoadSecond; the JSON constructor does not.
	/// </summary>
	public BattleRewardData (BattleRewardData data)
	{
		this.m_strFishID = data.m_strFishID;
		this.m_strItemID = data.m_strItemID;
		this.m_iItemCount = data.m_iItemCount;
		this.LoadSecond ();
	}

	public BattleRewardData (Json.Value value)
	{
		this.m_strFishID = value[Constant.FIELD_FISHID].asString ();
		this.m_strItemID = value[Constant.FIELD_ITEMID].asString ();
		// The count comes from FIELD_BOUSCOUNT, not from the FIELD_COUNT key that BoxData and
		// DailyQuestResetData use for their counts.
		this.m_iItemCount = value[Constant.FIELD_BOUSCOUNT].asInt ();
	}

	/// <summary>
	/// Has an empty body, so calling it leaves every value as it was.
	/// </summary>
	public void LoadSecond ()
	{
	}

	public int	m_iItemCount {
		get { return this.m_iItemCountCrypt.val; }
		set { this.m_iItemCountCrypt.val = value; }
	}
	public string	m_strFishID {
		get { return this.m_strFishIDCrypt.val; }
		set { this.m_strFishIDCrypt.val = value; }
	}
	public string	m_strItemID {
		get { return this.m_strItemIDCrypt.val; }
		set { this.m_strItemIDCrypt.val = value; }
	}
}
/// <summary>
/// One box row: its ID, a UI type stored as an int, and a single item ID with its count read from
/// FIELD_COUNT.
/// </summary>
public class BoxData
{
	BCryptInt m_iItemCountCrypt = new BCryptInt(true);
	/// <summary>
	/// The UI type is kept as a raw int. This class does not map it to any enum or check its range.
	/// </summary>
	BCryptInt m_iUITypeCrypt = new BCryptInt(true);
	BCryptString m_strIDCrypt = new BCryptString(true);
	BCryptString m_strItemIdCrypt = new BCryptString(true);

	/// <summary>
	/// Reads the four keys in a fixed order with no presence checks. Each property is set once here
	/// and can be overwritten later through its public setter.
	/// </summary>
	public BoxData (Json.Value value)
	{
		m_strID = value[Constant.FIELD_ID].asString();
		m_iUIType = value[Constant.FIELD_UI_TYPE].asInt();
		m_strItemId = value[Constant.FIELD_ITEMID].asString();
		m_iItemCount = value[Constant.FIELD_COUNT].asInt();
	}

	public int	m_iItemCount {
		get { return this.m_iItemCountCrypt.val; }
		set { this.m_iItemCountCrypt.val = value; }
	}
	public int	m_iUIType {
		get { return this.m_iUITypeCrypt.val; }
		set { this.m_iUITypeCrypt.val = value; }
	}
	public string	m_strID {
		get { return this.m_strIDCrypt.val; }
		set { this.m_strIDCrypt.val = value; }
	}
	public string	m_strItemId {
		get { return this.m_strItemIdCrypt.val; }
		set { this.m_strItemIdCrypt.val = value; }
	}
}
/// <summary>
/// Holds one int ratio and five float values read from keys FIELD_RARE1 to FIELD_RARE5. The five
/// floats are separate properties rather than an array, so selecting one by number means choosing
/// the property by name. Nothing here sums, orders or normalizes them.
/// </summary>
public class CreateFishRareData
{
	BCryptInt m_iCurRatioCrypt = new BCryptInt(true);
	BCryptFloat m_fRare1Crypt = new BCryptFloat(true);
	BCryptFloat m_fRare2Crypt = new BCryptFloat(true);
	BCryptFloat m_fRare3Crypt = new BCryptFloat(true);
	BCryptFloat m_fRare4Crypt = new BCryptFloat(true);
	BCryptFloat m_fRare5Crypt = new BCryptFloat(true);

	/// <summary>
	/// Each float is stored exactly as read. For example, a row with values 50, 30, 15, 4 and 1
	/// keeps those five numbers unchanged, and m_iCurRatio is read as an int, not a float.
	/// </summary>
	public CreateFishRareData (Json.Value value)
	{
		m_iCurRatio = value[Constant.FIELD_CURRATIO].asInt();
		m_fRare1 = value[Constant.FIELD_RARE1].asFloat();
		m_fRare2 = value[Constant.FIELD_RARE2].asFloat();
		m_fRare3 = value[Constant.FIELD_RARE3].asFloat();
		m_fRare4 = value[Constant.FIELD_RARE4].asFloat();
		m_fRare5 = value[Constant.FIELD_RARE5].asFloat();
	}

	public int	m_iCurRatio {
		get { return this.m_iCurRatioCrypt.val; }
		set { this.m_iCurRatioCrypt.val = value; }
	}
	public float	m_fRare1 {
		get { return this.m_fRare1Crypt.val; }
		set { this.m_fRare1Crypt.val = value; }
	}
	public float	m_fRare2 {
		get { return this.m_fRare2Crypt.val; }
		set { this.m_fRare2Crypt.val = value; }
	}
	public float	m_fRare3 {
		get { return this.m_fRare3Crypt.val; }
		set { this.m_fRare3Crypt.val = value; }
	}
	public float	m_fRare4 {
		get { return this.m_fRare4Crypt.val; }
		set { this.m_fRare4Crypt.val = value; }
	}
	public float	m_fRare5 {
		get { return this.m_fRare5Crypt.val; }
		set { this.m_fRare5Crypt.val = value; }
	}
}
/// <summary>
/// One row keyed by ID, holding a level, an item ID and a count read from FIELD_LEVEL, FIELD_ITEMID
/// and FIELD_COUNT.
/// </summary>
public class DailyQuestResetData
{
	BCryptInt m_iCountCrypt = new BCryptInt(true);
	BCryptInt m_iLevelCrypt = new BCryptInt(true);
	BCryptString m_strIDCrypt = new BCryptString(true);
	BCryptString m_strItemIDCrypt = new BCryptString(true);

	/// <summary>
	/// Like the other JSON constructors, it assigns through the properties, so the wrappers created
	/// by the field initializers above must exist first. No key is checked for presence.
	/// </summary>
	public DailyQuestResetData (Json.Value value)
	{
		m_strID = value[Constant.FIELD_ID].asString();
		m_iLevel = value[Constant.FIELD_LEVEL].asInt();
		m_strItemID = value[Constant.FIELD_ITEMID].asString();
		m_iCount = value[Constant.FIELD_COUNT].asInt();
	}

	public int	m_iCount {
		get { return this.m_iCountCrypt.val; }
		set { this.m_iCountCrypt.val = value; }
	}
	public int	m_iLevel {
		get { return this.m_iLevelCrypt.val; }
		set { this.m_iLevelCrypt.val = value; }
	}
	public string	m_strID {
		get { return this.m_strIDCrypt.val; }
		set { this.m_strIDCrypt.val = value; }
	}
	public string	m_strItemID {
		get { return this.m_strItemIDCrypt.val; }
		set { this.m_strItemIDCrypt.val = value; }
	}
}
