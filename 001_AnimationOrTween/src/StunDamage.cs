/// <summary>
/// Stun gauge points each fight message adds, indexed by its FIGHTING_MSG value: combos and
/// power-zone grades add more the better they are, a hit adds a little, the rest nothing.
/// </summary>
public class StunDamage
{
	public static readonly float[] fValue = new float[(int)FIGHTING_MSG.MSG_MAX]
	{
		0f,                              // OverTensionGage
		5f, 10f, 15f, 20f, 30f,          // ReelingCombo01..05
		0f, 0f, 0f, 0f,                  // LongRun..LongRun4
		0f, 0f, 0f, 0f, 0f,              // GrabOK, JustMissedOne, Groggy, RotatationCombo, TurnOverHPPotion
		2f,                              // HITTING
		10f, 20f, 30f, 40f,              // POWER_ZONE_GOOD..PERFECT
	};
}
