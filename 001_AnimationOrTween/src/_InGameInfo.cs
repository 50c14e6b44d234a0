/// <summary>
/// The mode of the fishing round being played; InGameInfo adds the lesson rule on top.
/// </summary>
public class _InGameInfo
{
	public static INGAME_MODE m_ePlayMode = INGAME_MODE.Normal;
	public static bool m_bStunDamaged;
	public static bool bHasNamedMode;

	public static bool IsBattleMode { get { return m_ePlayMode == INGAME_MODE.Battle; } }
	public static bool IsContestMode { get { return m_ePlayMode == INGAME_MODE.Contest; } }

	/// <summary>Turning it off goes back to the normal mode.</summary>
	public static bool IsNamedMode
	{
		get { return m_ePlayMode == INGAME_MODE.Named; }
		set { m_ePlayMode = value ? INGAME_MODE.Named : INGAME_MODE.Normal; }
	}
}
