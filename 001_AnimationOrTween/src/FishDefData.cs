/// <summary>
/// Fish fight tuning. The arrays are indexed by FIGHTING_LOOPSTATE (0..13). No data file gives these
/// values: they are chosen so the rules they feed run (lengths in metres, reel and release
/// distances and tension gain per state). The net-breaking states, which the fight code handles
/// beside the stun, take the stun's values; the tight-rod states take the steady pull's.
/// </summary>
public class FishDefData
{
	public const string DefaultMapID = "BattleFront_11";
	public const float fSmallFishLen = 0.3f;
	public const float fLargeFishLen = 1f;
	public static readonly float[] fReelingDistConst = { 1f, 0.8f, 0.6f, 0f, 1f, 1f, 0.5f, 0.5f, 0f, 0.7f, 1f, 1f, 1f, 1f };
	public static readonly float[] fRealZoneReelingDistConst = { 1.2f, 1f, 0.8f, 1.5f, 1.2f, 1.2f, 0.6f, 0.6f, 0f, 0.9f, 1.2f, 1.2f, 1.2f, 1.2f };
	public static readonly float[] fReleasingDistConst = { 1f, 1.2f, 1.5f, 0.5f, 0.5f, 0.5f, 2f, 2f, 3f, 1.5f, 0.5f, 0.5f, 1f, 1f };
	public static readonly float[] fReelingTensionConst = { 0.2f, 0.3f, 0.4f, 0.05f, 0.1f, 0.1f, 0.5f, 0.5f, 0.6f, 0.3f, 0.1f, 0.1f, 0.2f, 0.2f };
}
