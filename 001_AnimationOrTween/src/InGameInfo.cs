/// <summary>
/// Exposes the play mode: during a lesson ePlayMode reads NONE, so IsDefaultMode stays false until
/// UserInfo.LessonEnd is true.
/// </summary>
public class InGameInfo : _InGameInfo
{
	public static INGAME_MODE ePlayMode
	{
		get
		{
			if (InGameInfo.IsLessonMode)
			{
				return INGAME_MODE.NONE;
			}
			return _InGameInfo.m_ePlayMode;
		}
	}

	public static bool IsLessonMode
	{
		get
		{
			return !UserInfo.LessonEnd;
		}
	}

	public static bool IsDefaultMode
	{
		get
		{
			return InGameInfo.ePlayMode == INGAME_MODE.DEFAULT;
		}
	}
}
