using System.Collections.Generic;

/// <summary>
/// The game's Google analytics reports: purchases, lives, guide steps, level-ups and tanks. This
/// build sends nothing; each event is kept in Events.
/// </summary>
public static class GoogleData
{
	public static readonly List<string> Events = new List<string>();

	static void Keep(params object[] parts)
	{
		Events.Add(string.Join(" ", parts));
	}

	public static void buy_life(EBuyLifType eType, int nCash) { Keep("buy_life", eType, nCash); }

	public static void buy_prop(EBuyPropType eType, string strPayType, bool bCash, int nPrice) { Keep("buy_prop", eType, strPayType, bCash, nPrice); }

	public static void Guide(EGuideType eType, EGuideStageType eStage = EGuideStageType.None) { Keep("Guide", eType, eStage); }

	public static void LevelUp(int nLevel, int nEnergy, int nGold, int nCash) { Keep("LevelUp", nLevel, nEnergy, nGold, nCash); }

	public static void ulock_aquarium(EAquaType eType, string strAquaID, bool bCash, int nPrice) { Keep("ulock_aquarium", eType, strAquaID, bCash, nPrice); }
}
