/// <summary>
/// Phase of the fishing flow; each state sets it on entry and InGameProc sets it for the phases
/// that have no state object.
/// </summary>
public class FishingManager
{
	public static FISHING_STATE eFishingState;
}
