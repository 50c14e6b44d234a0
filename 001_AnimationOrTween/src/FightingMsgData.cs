/// <summary>
/// Localization key of each fight message, indexed by its FIGHTING_MSG value.
/// </summary>
public class FightingMsgData
{
	public static readonly string[] m_strMsg = MakeKeys();

	private static string[] MakeKeys()
	{
		string[] keys = new string[(int)FIGHTING_MSG.MSG_MAX];
		for (int i = 0; i < keys.Length; i++)
		{
			keys[i] = string.Format("_FightingMsg_{0:00}", i);
		}
		return keys;
	}
}
