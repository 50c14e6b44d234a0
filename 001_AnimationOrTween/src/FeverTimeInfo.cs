/// <summary>
/// Fever state of the current fight; FeverDamagePercent multiplies reel damage, 1 when no fever
/// runs.
/// </summary>
public class FeverTimeInfo
{
	public static FeverTimeInfo instance = new FeverTimeInfo();

	public float FeverDamagePercent = 1f;
}
