/*
 * Collects the stat inputs of one fishing loadout (rod, reel, line, lure and active boosters) into
 * a single object that other code reads through plain float and int properties. Each Set method
 * pulls numbers from an item record through BaseGameData or GameData and writes them into private
 * fields held in BCryptInt and BCryptFloat wrappers. SetRod and SetReel also pass this object and
 * an option string to GameData.ParsingEquipOption, with true for the rod and false for the reel.
 * SetBooster adds to the booster totals rather than replacing them, so each call stacks on top of
 * earlier ones. SetLure depends on the current main map.
 */
using UnityEngine;


public class EquipAbilityInfo
{
	/// <summary>
	/// Two-character option codes in three groups: common effects (gold, exp, big, rare, stun
	/// gauge), damage modifiers (plain, stun, jerking, sea water, fresh water, large fish, small
	/// fish) and five per-map codes. The rod and reel option fields below have one field for each
	/// damage and map code, and the common option fields have one for each common code.
	/// </summary>
	public const string Key_Gold = "G_";
	public const string Key_Exp = "X_";
	public const string Key_Big = "B_";
	public const string Key_Rare = "R_";
	public const string Key_StunGaugeBonus = "U_";

	public const string Key_Damage = "D_";
	public const string Key_DamageStun = "Du";
	public const string Key_DamageJerking = "DJ";
	public const string Key_SeaWater = "MS";
	public const string Key_FreshWater = "MR";
	public const string Key_LargeFish = "Dl";
	public const string Key_SmallFish = "Ds";

	public const string Key_Map1 = "M1";
	public const string Key_Map2 = "M2";
	public const string Key_Map3 = "M3";
	public const string Key_Map4 = "M4";
	public const string Key_Map5 = "M5";
	
	/// <summary>
	/// Integer stats are kept only inside BCryptInt wrappers built with true; every int property
	/// reads and writes the wrapper's val, so nothing outside it holds a raw copy.
	/// </summary>
	private BCryptInt __iBaseReelDamage = new BCryptInt(true);
	private BCryptInt __iBaseReelDamageNoUpgrade = new BCryptInt(true);
	private BCryptInt __iBaseReelTension = new BCryptInt(true);
	private BCryptInt __iBaseRodDamage = new BCryptInt(true);
	private BCryptInt __iBaseRodDamageNoUpgrade = new BCryptInt(true);
	private BCryptInt __iBaseRodTension = new BCryptInt(true);
	private BCryptInt __iReelUpgrade = new BCryptInt(true);
	private BCryptInt __iRodUpgrade = new BCryptInt(true);
	private BCryptInt __iBaseLineLength = new BCryptInt(true);
	
	/// <summary>
	/// Running booster totals; SetBooster only adds to them, so they start from whatever a new
	/// BCryptFloat(true) holds and are never reset to zero in this class.
	/// </summary>
	private BCryptFloat __fBoosterDamageAdd = new BCryptFloat(true);
	private BCryptFloat __fBoosterNamedDamageAdd = new BCryptFloat(true);
	private BCryptFloat __fBoosterStrunGaugeBonus = new BCryptFloat(true);
	private BCryptFloat __fBoosterRare = new BCryptFloat(true);
	private BCryptFloat __fBoosterBig = new BCryptFloat(true);
	private BCryptFloat __fBoosterGold = new BCryptFloat(true);
	private BCryptFloat __fBoosterExp = new BCryptFloat(true);
	
	/// <summary>
	/// One rod-side field per damage and map option code; SetRod passes this object to
	/// ParsingEquipOption with true.
	/// </summary>
	private BCryptFloat __fRodOptionDamageAdd = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageStun = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageJerking = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageSeaWater = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageFreshWater = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageLargeFish = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageSmallFish = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageMap1 = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageMap2 = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageMap3 = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageMap4 = new BCryptFloat(true);
	private BCryptFloat __fRodOptionDamageMap5 = new BCryptFloat(true);
	
	/// <summary>
	/// Reel-side counterpart of the rod option group, with the same twelve codes; SetReel passes
	/// false.
	/// </summary>
	private BCryptFloat __fReelOptionDamageAdd = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageStun = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageJerking = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageSeaWater = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageFreshWater = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageLargeFish = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageSmallFish = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageMap1 = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageMap2 = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageMap3 = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageMap4 = new BCryptFloat(true);
	private BCryptFloat __fReelOptionDamageMap5 = new BCryptFloat(true);

	/// <summary>
	/// Set only by SetLure: size always comes from the lure, and rarity only when the lure fits the
	/// current main map.
	/// </summary>
	private BCryptFloat __fBaseFishRare = new BCryptFloat(true);
	private BCryptFloat __fBaseFishSize = new BCryptFloat(true);

	/// <summary>
	/// Common effects that are not tied to the rod or the reel, one per common option code.
	/// </summary>
	private BCryptFloat __fCommonOptionRare = new BCryptFloat(true);
	private BCryptFloat __fCommonOptionBig = new BCryptFloat(true);
	private BCryptFloat __fCommonOptionGold = new BCryptFloat(true);
	private BCryptFloat __fCommonOptionExp = new BCryptFloat(true);
	private BCryptFloat __fCommonOptionStunGaugeBonus = new BCryptFloat(true);

	private BCryptFloat __fBaseLineTension = new BCryptFloat(true);

	/// <summary>
	/// Each property is a pass-through to its wrapper's val, so compound assignments such as += in
	/// SetBooster read the wrapper, add, then write it back.
	/// </summary>
	public float BoosterDamageAdd
	{
		get { return this.__fBoosterDamageAdd.val; }
		set { this.__fBoosterDamageAdd.val = value; }
	}

	public float BoosterNamedDamageAdd
	{
		get { return this.__fBoosterNamedDamageAdd.val; }
		set { this.__fBoosterNamedDamageAdd.val = value; }
	}

	public float BoosterStrunGaugeBonus
	{
		get { return this.__fBoosterStrunGaugeBonus.val; }
		set { this.__fBoosterStrunGaugeBonus.val = value; }
	}

	public float BoosterRare
	{
		get { return this.__fBoosterRare.val; }
		set { this.__fBoosterRare.val = value; }
	}

	public float BoosterBig
	{
		get { return this.__fBoosterBig.val; }
		set { this.__fBoosterBig.val = value; }
	}

	public float BoosterGold
	{
		get { return this.__fBoosterGold.val; }
		set { this.__fBoosterGold.val = value; }
	}

	public float BoosterExp
	{
		get { return this.__fBoosterExp.val; }
		set { this.__fBoosterExp.val = value; }
	}

	public int BaseLineLength
	{
		get { return this.__iBaseLineLength.val; }
		set { this.__iBaseLineLength.val = value; }
	}

	public float BaseLineTension
	{
		get { return this.__fBaseLineTension.val; }
		set { this.__fBaseLineTension.val = value; }
	}

	public float BaseFishSize
	{
		get { return this.__fBaseFishSize.val; }
		set { this.__fBaseFishSize.val = value; }
	}

	public float BaseFishRare
	{
		get { return this.__fBaseFishRare.val; }
		set { this.__fBaseFishRare.val = value; }
	}

	public int BaseReelDamage
	{
		get { return this.__iBaseReelDamage.val; }
		set { this.__iBaseReelDamage.val = value; }
	}

	public int BaseReelDamageNoUpgrade
	{
		get { return this.__iBaseReelDamageNoUpgrade.val; }
		set { this.__iBaseReelDamageNoUpgrade.val = value; }
	}
	
	public int BaseRodDamage
	{
		get { return this.__iBaseRodDamage.val; }
		set { this.__iBaseRodDamage.val = value; }
	}

	public int BaseRodDamageNoUpgrade
	{
		get { return this.__iBaseRodDamageNoUpgrade.val; }
		set { this.__iBaseRodDamageNoUpgrade.val = value; }
	}
	
	public int BaseRodTension
	{
		get { return this.__iBaseRodTension.val; }
		set { this.__iBaseRodTension.val = value; }
	}

	public int ReelUpgrade
	{
		get { return this.__iReelUpgrade.val; }
		set { this.__iReelUpgrade.val = value; }
	}

	public int RodUpgrade
	{
		get { return this.__iRodUpgrade.val; }
		set { this.__iRodUpgrade.val = value; }
	}

	public float RodOptionDamageAdd
	{
		get { return this.__fRodOptionDamageAdd.val; }
		set { this.__fRodOptionDamageAdd.val = value; }
	}

	public float RodOptionDamageStun
	{
		get { return this.__fRodOptionDamageStun.val; }
		set { this.__fRodOptionDamageStun.val = value; }
	}

	public float RodOptionDamageJerking
	{
		get { return this.__fRodOptionDamageJerking.val; }
		set { this.__fRodOptionDamageJerking.val = value; }
	}

	public float RodOptionDamageSeaWater
	{
		get { return this.__fRodOptionDamageSeaWater.val; }
		set { this.__fRodOptionDamageSeaWater.val = value; }
	}

	public float RodOptionDamageFreshWater
	{
		get { return this.__fRodOptionDamageFreshWater.val; }
		set { this.__fRodOptionDamageFreshWater.val = value; }
	}

	public float RodOptionDamageLargeFish
	{
		get { return this.__fRodOptionDamageLargeFish.val; }
		set { this.__fRodOptionDamageLargeFish.val = value; }
	}

	public float RodOptionDamageSmallFish
	{
		get { return this.__fRodOptionDamageSmallFish.val; }
		set { this.__fRodOptionDamageSmallFish.val = value; }
	}

	public float RodOptionDamageMap1
	{
		get { return this.__fRodOptionDamageMap1.val; }
		set { this.__fRodOptionDamageMap1.val = value; }
	}

	public float RodOptionDamageMap2
	{
		get { return this.__fRodOptionDamageMap2.val; }
		set { this.__fRodOptionDamageMap2.val = value; }
	}

	public float RodOptionDamageMap3
	{
		get { return this.__fRodOptionDamageMap3.val; }
		set { this.__fRodOptionDamageMap3.val = value; }
	}

	public float RodOptionDamageMap4
	{
		get { return this.__fRodOptionDamageMap4.val; }
		set { this.__fRodOptionDamageMap4.val = value; }
	}

	public float RodOptionDamageMap5
	{
		get { return this.__fRodOptionDamageMap5.val; }
		set { this.__fRodOptionDamageMap5.val = value; }
	}

	public float ReelOptionDamageAdd
	{
		get { return this.__fReelOptionDamageAdd.val; }
		set { this.__fReelOptionDamageAdd.val = value; }
	}
	
	public float ReelOptionDamageStun
	{
		get { return this.__fReelOptionDamageStun.val; }
		set { this.__fReelOptionDamageStun.val = value; }
	}
	
	public float ReelOptionDamageJerking
	{
		get { return this.__fReelOptionDamageJerking.val; }
		set { this.__fReelOptionDamageJerking.val = value; }
	}
	
	public float ReelOptionDamageSeaWater
	{
		get { return this.__fReelOptionDamageSeaWater.val; }
		set { this.__fReelOptionDamageSeaWater.val = value; }
	}
	
	public float ReelOptionDamageFreshWater
	{
		get { return this.__fReelOptionDamageFreshWater.val; }
		set { this.__fReelOptionDamageFreshWater.val = value; }
	}
	
	public float ReelOptionDamageLargeFish
	{
		get { return this.__fReelOptionDamageLargeFish.val; }
		set { this.__fReelOptionDamageLargeFish.val = value; }
	}
	
	public float ReelOptionDamageSmallFish
	{
		get { return this.__fReelOptionDamageSmallFish.val; }
		set { this.__fReelOptionDamageSmallFish.val = value; }
	}
	
	public float ReelOptionDamageMap1
	{
		get { return this.__fReelOptionDamageMap1.val; }
		set { this.__fReelOptionDamageMap1.val = value; }
	}
	
	public float ReelOptionDamageMap2
	{
		get { return this.__fReelOptionDamageMap2.val; }
		set { this.__fReelOptionDamageMap2.val = value; }
	}
	
	public float ReelOptionDamageMap3
	{
		get { return this.__fReelOptionDamageMap3.val; }
		set { this.__fReelOptionDamageMap3.val = value; }
	}
	
	public float ReelOptionDamageMap4
	{
		get { return this.__fReelOptionDamageMap4.val; }
		set { this.__fReelOptionDamageMap4.val = value; }
	}
	
	public float ReelOptionDamageMap5
	{
		get { return this.__fReelOptionDamageMap5.val; }
		set { this.__fReelOptionDamageMap5.val = value; }
	}

	public float CommonOptionRare
	{
		get { return this.__fCommonOptionRare.val; }
		set { this.__fCommonOptionRare.val = value; }
	}

	public float CommonOptionBig
	{
		get { return this.__fCommonOptionBig.val; }
		set { this.__fCommonOptionBig.val = value; }
	}

	public float CommonOptionGold
	{
		get { return this.__fCommonOptionGold.val; }
		set { this.__fCommonOptionGold.val = value; }
	}

	public float CommonOptionExp
	{
		get { return this.__fCommonOptionExp.val; }
		set { this.__fCommonOptionExp.val = value; }
	}

	public float CommonOptionStunGaugeBonus
	{
		get { return this.__fCommonOptionStunGaugeBonus.val; }
		set { this.__fCommonOptionStunGaugeBonus.val = value; }
	}

	/**
	 * Set the booster.
	 * @param boosters, booster data.
	 * */
	public void SetBooster(ItemEtcData[] boosters)
	{
		
        // A null array throws before any total changes; an empty array leaves every total as it
        // was.
        foreach(ItemEtcData booster in boosters)
        {
        	// Example: boosters with m_fDamageBooster 0.1 and 0.2 raise BoosterDamageAdd by 0.3,
        	// and calling SetBooster again with the same array raises it by another 0.3.
        	BoosterDamageAdd += booster.m_fDamageBooster;
        	BoosterNamedDamageAdd += booster.m_fNamedDamageBooster;
        	BoosterStrunGaugeBonus += booster.m_fStunBooster;
        	BoosterRare += booster.m_fRareBooster;
        	BoosterBig += booster.m_fSizeBooster;
        	BoosterGold += booster.m_fGoldBooster;
        	BoosterExp += booster.m_fExpBooster;
        }
	}

	/**
	 * Set the line.
	 * @param line, line data.
	 * */ 
	public void SetLine(ItemLineData line)
	{
		// Attribute 1 of the line gives tension and attribute 2 gives length; both overwrite
		// earlier values, so calling SetLine again replaces the old line.
		BaseLineTension = BaseGameData.GetLineAttr1Val(line);
		BaseLineLength = BaseGameData.GetLineAttr2Val(line);
	}
	
	/**
	 * Set the lure.
	 * @param lure, lure data.
	 * */ 
	public void SetLure(ItemBaitData lure)
	{
		BaseFishSize = BaseGameData.GetLureAttr1Val(lure);

		// Cleared first so that a lure that does not fit the current main map leaves rarity at 0
		// instead of keeping the previous lure's value.
		BaseFishRare = 0;
		if(GameData.IsBaitFitCurMainMap(lure) == true)
		{
			BaseFishRare = BaseGameData.GetLureAttr2Val(lure);
		}
	}

	public void SetReel(ItemReelData data, string option, int upgrade)
	{
		// The damage is read twice, once at the given upgrade and once at 0, so callers can use
		// both the upgraded and the base value; ReelUpgrade keeps the level itself.
		BaseReelDamage = BaseGameData.GetReelAttr1Val(data, upgrade);
		BaseReelDamageNoUpgrade = BaseGameData.GetReelAttr1Val(data, 0);
		ReelUpgrade = upgrade;

		// Runs after the base fields are set; the parser receives this object, so anything it
		// writes lands on top of the values above.
		GameData.ParsingEquipOption(this, option, false);
	}

	public void SetRod(ItemRodData data, string option, int upgrade)
	{
		// Same pattern as SetReel: the damage is read at the given upgrade and at 0, and the level
		// is kept in RodUpgrade.
		BaseRodDamage = BaseGameData.GetRodAttr1Val(data, upgrade);
		BaseRodDamageNoUpgrade = BaseGameData.GetRodAttr1Val(data, 0);
		RodUpgrade = upgrade;

		// Passing true here and false in SetReel is the only difference between the two
		// option-parsing calls.
		GameData.ParsingEquipOption(this, option, true);
	}
}
