/// <summary>
/// EventManager channel names of the in-game UI actors.
/// </summary>
public class UIEvent_Actor
{
	public const string COMBO = "UIEvent_Actor.COMBO";
	public const string INGAME_MAIN = "UIEvent_Actor.INGAME_MAIN";
}
