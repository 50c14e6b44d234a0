/// <summary>
/// Clip names of the fish models, indexed by FISH_ANI_TYPE; the golden turtle has its own clip
/// after them.
/// </summary>
public class FishAni
{
	public enum Type
	{
		Idle = (int)FISH_ANI_TYPE.Swim,
	}

	public enum AnimationName
	{
		isJinggui = (int)FISH_ANI_TYPE.MAX,
	}

	public static readonly string[] strAni = { "Swim", "Jump", "Splash", "Struggling", "Jump_high", "isJinggui" };
}
