/// <summary>
/// Groups four string constants used as timer identifiers; the class has no state or behaviour.
/// </summary>
public class MyTimerID
{
	public const string ID_GACHA_ARROW = "GACHA_GUIDE_ARROW";

	public const string ID_GACHA_EFFECT = "GACHA_ITEM_EFFECT";

	public const string ID_MORETHAN_40PERCENT = "MoreThan40PerTimer1";

	public const string ID_CHANGE_CYCLE3 = "ChangeCycle3Timer1";
}
