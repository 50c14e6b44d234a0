/// <summary>
/// Holds one static flag, Enable, which is false until it is assigned.
/// </summary>
public class MissionFishEventInfo
{
	public static bool Enable;
}
