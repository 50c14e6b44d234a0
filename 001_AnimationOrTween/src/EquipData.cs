/// <summary>
/// Tackle tension and power tuning. No data file gives these values: they are chosen so the rules
/// they feed run (power is clamped to fSecPowerMin..fSecPowerMax, and the gear ratios and tension
/// constants are interpolated between their Min and Max by power or tension ratio).
/// </summary>
public class EquipData
{
	public const float fTensionConst = 1f;
	public const float fSecPowerMin = 10f;
	public const float fSecPowerMax = 100f;
	public const float fGearRatioMin = 0.5f;
	public const float fGearRatioMax = 1.5f;
	public const float fInvGearRatioMin = 0.7f;
	public const float fInvGearRatioMax = 2f;
	public const float F1MinTensionConst = 0.5f;
	public const float F1MaxTensionConst = 1f;
	public const float fGroggyMinTensionConst = 0.2f;
	public const float fGroggyMaxTensionConst = 0.5f;
}
