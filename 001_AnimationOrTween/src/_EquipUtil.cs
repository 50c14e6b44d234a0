using UnityEngine;

public class _EquipUtil
{
	/// <summary>
	/// Power is the rod, reel and level damage together. The line holds that power times the
	/// constant, more by its own tension, and a fight starts with the gauge half full.
	/// </summary>
	public static void GetTensionQuantity(float fTensionConst, float fRodDamage, float fReelDamage, float fLevelBonusDamage, float fLineTension, ref float fTensionQuantity, ref float fCurrTensionGage, ref float fPower)
	{
		fPower = fRodDamage + fReelDamage + fLevelBonusDamage;
		fTensionQuantity = fPower * fTensionConst * (1f + fLineTension);
		fCurrTensionGage = fTensionQuantity * 0.5f;
	}

	/// <summary>
	/// The ratio runs from fMin at fPowerMin to fMax at fPowerMax, kept inside that range.
	/// </summary>
	public static void GetTensionRatio(float fMax, float fMin, float fPower, float fPowerMax, float fPowerMin, ref float fRatio)
	{
		fRatio = Mathf.Lerp(fMin, fMax, (fPower - fPowerMin) / (fPowerMax - fPowerMin));
	}
}
