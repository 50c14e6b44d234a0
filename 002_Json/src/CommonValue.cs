/// <summary>
/// Collects shared constants: keys for first-visit flags and intro dialogs, key, currency and item
/// IDs, default equipment IDs with matching UIDs, and booster IDs. It also holds six mutable static
/// limits that the static constructor sets before the class is first used.
/// </summary>
public class CommonValue
{
	// Fields
	public const string FirstEnter_Upgrade = "First_Upgrade";
	public const string FirstEnter_Aquarium = "First_Aquarium";
	public const string FirstEnter_TreasureChest = "First_TreasureChest";
	public const string FirstDialog_Upgrade = "_Intro_Upgrade";
	public const string FirstDialog_Aquarium = "_Intro_Aquarium";
	public const string FirstDialog_TreasureChest = "_Intro_TreasureChest";
	public const string FirstEnter_GotKey = "First_GotKey";
	public const string FirstEnter_KeyArrow = "First_KeyArrow";
	public const string FirstEnter_BossFail = "BossFail";
	public const string FirstDialog_BossFail = "_Intro_BossFail";
	/// <summary>
	/// The member names and values run in opposite order: Copper maps to "Key_Third" and King maps
	/// to "Key_First".
	/// </summary>
	public const string Key_Copper_ID = "Key_Third";
	public const string Key_Silver_ID = "Key_Second";
	public const string Key_King_ID = "Key_First";
	public const string GOLD_ID = "Shit_01";
	public const string CASH_ID = "Stone_01";
	public const int BAIT_TYPE_NORMAL = 1;
	public const int BAIT_TYPE_NAMED = 2;
	/// <summary>
	/// Each default slot gets its own negative UID, from -1 to -4, and pairs with the matching
	/// DEFAULT_*_ID string below.
	/// </summary>
	public const long DEFAULT_ROD_UID = -1;
	public const long DEFAULT_LINE_UID = -2;
	public const long DEFAULT_LURE_UID = -3;
	public const long DEFAULT_REEL_UID = -4;
	public const string DEFAULT_ROD_ID = "Rod_01";
	public const string DEFAULT_LINE_ID = "FishLine_01";
	public const string DEFAULT_LURE_ID = "Stosh_01";
	public const string DEFAULT_REEL_ID = "Reel_01";
	public const string EMPTY_BOOSTER_ID = "Drink_0000_01";
	public const string EXP_BOOSTER_ID = "Drink_01";
	public const string GOLD_BOOSTER_ID = "Drink_02";
	public const string RARE_BOOSTER_ID = "Drink_03";
	public const string DAMAGE_BOOSTER_ID = "Drink_04";
	public const string EXP_BOOSTER2_ID = "Drink_1001_01";
	public const string GOLD_BOOSTER2_ID = "Drink_1002_01";
	public const string DAMAGE_BOOSTER2_ID = "Drink_1003_01";
	public const string SIZE_BOOSTER_ID = "Drink_05";
	public const string STUN_BOOSTER_ID = "Drink_06";
	public const string NAMED_BOOSTER_ID = "Drink_0007_01";
	public const string ENERGY_ID = "Ie_vit_01";
	public const string EXP_ID = "Ie_exp_01";
	public const string RESET_RODOPTION_ID = "Ie_9001_01";
	/// <summary>
	/// These are plain static fields rather than const, so any code can change them at runtime.
	/// </summary>
	public static int MaxBaitRare;
	public static int MaxBaitSize;
	public static float MaxLineLength;
	public static int MaxLineTension;
	public static float MaxRodLength;
	public static int MaxRodShopStrength;

	// Methods

	static CommonValue()
	{
		MaxBaitRare = 5;
		MaxBaitSize = 5;
		// The length, tension and strength limits start at zero and read as zero until other code
		// assigns them.
		MaxLineLength = 0f;
		MaxLineTension = 0;
		MaxRodLength = 0f;
		MaxRodShopStrength = 0;
	}
}
