/// <summary>
/// In-game switches and fight tuning. No data file gives these values: they are chosen so the rules
/// they feed run (seconds of over-tension before the line breaks, the tension ratio of the power
/// zone, the camera's underwater height and its soft vertical chase speed).
/// </summary>
public class InGameData
{
	public static bool bInputLock;
	public const float fLineBreakTime = 2f;
	public const float fPowerZoneRatio = 0.8f;
	public const float fUnderWaterDepth = -1f;
	public const float fChaseSoftVSpeed = 2f;
}
