/// <summary>
/// Float Pi constants and a linear interpolation.
/// </summary>
public static class MathHelper
{
	public const float Pi = 3.141593f;

	public const float HalfPi = 1.570796f;

	/// <summary>
	/// The step is not clamped; e.g. from 2 to 10, step 0.25 gives 4 and step 1.5 gives 14.
	/// </summary>
	public static float Lerp(float from, double to, double step)
	{
		return (float)((to - (double)from) * step) + from;
	}
}
