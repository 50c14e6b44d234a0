/// <summary>
/// Static debug flags for separate areas; every property here returns false, so anything guarded by
/// them stays off.
/// </summary>
public class DebugSwitch
{
	/// <summary>
	/// bOn also gates the language-count warning in _LocalizationData.LoadFontFromResources.
	/// </summary>
	public static bool bOn
	{
		get
		{
			return false;
		}
	}

	public static bool CastingLog
	{
		get
		{
			return false;
		}
	}

	public static bool UserLog
	{
		get
		{
			return false;
		}
	}

	public static bool QuestLog
	{
		get
		{
			return false;
		}
	}

	public static bool FishBookLog
	{
		get
		{
			return false;
		}
	}

	public static bool LessonLog
	{
		get
		{
			return false;
		}
	}

	public static bool BagLog
	{
		get
		{
			return false;
		}
	}

	public static bool UIParticle
	{
		get
		{
			return false;
		}
	}

	public static bool MapLog
	{
		get
		{
			return false;
		}
	}

	public static bool DialogLog
	{
		get
		{
			return false;
		}
	}
}
