/// <summary>
/// Column names of the tables that DataClass.cs reads.
/// </summary>
public class Constant
{
	/// <summary>
	/// Every value here is a const, so the compiler copies the string into each place that uses it;
	/// code built against an old value keeps that value until it is rebuilt.
	/// </summary>
	public const string FIELD_ID = "ID";
	public const string FIELD_NO = "NO";
	public const string FIELD_FISHID = "FishID";
	public const string FIELD_ITEMID = "ItemID";
	public const string FIELD_COUNT = "Count";
	public const string FIELD_LEVEL = "Level";
	public const string FIELD_BOUSCOUNT = "BousCount";
	/// <summary>
	/// Only the string reaches the data: the underscore in this identifier is not in the value, so
	/// the column read is UIType, and the same holds for the other identifiers below with an extra
	/// underscore.
	/// </summary>
	public const string FIELD_UI_TYPE = "UIType";
	public const string FIELD_FISHMAXSIZE = "FishMaxSize";
	public const string FIELD_BUY_GOLD = "BuyGold";
	public const string FIELD_BUY_CASH = "BuyCash";
	public const string FIELD_BASEID = "BaseID";
	public const string FIELD_CONSOMABLE = "Consomable";
	public const string FIELD_GROWTHOPTION = "GrowthOption";
	public const string FIELD_SWIMTYPE = "SwimType";
	/// <summary>
	/// Columns that come as a Min and a Max get one constant each; nothing here links the two of a
	/// pair or says which must be the smaller.
	/// </summary>
	public const string FIELD_NEXTROTATETIMEMIN = "NextRotateTimeMin";
	public const string FIELD_NEXTROTATETIMEMAX = "NextRotateTimeMax";
	public const string FIELD_RIGHTMIN = "RightMin";
	public const string FIELD_RIGHTMAX = "RightMax";
	public const string FIELD_LEFTMIN = "LeftMin";
	public const string FIELD_LEFTMAX = "LeftMax";
	public const string FIELD_ROTATEDURATIONTIMEMIN = "RotateDurationTimeMin";
	public const string FIELD_ROTATEDURATIONTIMEMAX = "RotateDurationTimeMax";
	public const string FIELD_BASEVELOCITYMIN = "BaseVelocityMin";
	public const string FIELD_BASEVELOCITYMAX = "BaseVelocityMax";
	public const string FIELD_SCALE = "Scale";
	public const string FIELD_FISHCENTERPOS = "FishCenterPos";
	public const string FIELD_RANGE = "Range";
	public const string FIELD_SPEEDDURATIONTIMEMIN = "SpeedDurationTimeMin";
	public const string FIELD_SPEEDDURATIONTIMEMAX = "SpeedDurationTimeMax";
	public const string FIELD_DEFAULTVELOCITY = "DefaultVelocity";
	public const string FIELD_ESCAPEVELOCITYSCALE = "EscapeVelocityScale";
	public const string FIELD_ANIMATION_SPEED = "AnimationSpeed";
	public const string FIELD_UISCALE = "UIScale";
	/// <summary>
	/// The position takes three columns, one per axis, and the rotation below takes three more in
	/// the same X, Y, Z order.
	/// </summary>
	public const string FIELD_UIPOSX = "UIPosX";
	public const string FIELD_UIPOSY = "UIPosY";
	public const string FIELD_UIPOSZ = "UIPosZ";
	public const string FIELD_UIROTX = "UIRotX";
	public const string FIELD_UIROTY = "UIRotY";
	public const string FIELD_UIROTZ = "UIRotZ";
	public const string FIELD_BASE_LENGTH = "BaseLength";
	public const string FIELD_CURRATIO = "CurRatio";
	/// <summary>
	/// Rare1 to Rare5 are five separate constants; code that walks them must name each one, as no
	/// list of them is kept here.
	/// </summary>
	public const string FIELD_RARE1 = "Rare1";
	public const string FIELD_RARE2 = "Rare2";
	public const string FIELD_RARE3 = "Rare3";
	public const string FIELD_RARE4 = "Rare4";
	public const string FIELD_RARE5 = "Rare5";
}
