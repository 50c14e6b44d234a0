using UnityEngine;

/// <summary>
/// Result of the last cast, judged from the casting pointer's angle when the player hit it: within
/// 3° of upright is perfect, within 8° nice, within 15° a success, anything wider a miss. The
/// additions are the bonus a perfect or nice cast gives.
/// </summary>
public class CastingResultData
{
	public static bool bSuccess;
	public static bool bPerfect;
	public static bool bNice;

	public static float fPerfectAddition = 0.15f;
	public static float fGreatAddition = 0.05f;

	public static void SetResult(float fAngle)
	{
		float fAbs = Mathf.Abs(fAngle);
		bSuccess = fAbs <= 15f;
		bPerfect = fAbs <= 3f;
		bNice = !bPerfect && fAbs <= 8f;
	}
}
