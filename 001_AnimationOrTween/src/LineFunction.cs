/// <summary>
/// Straight line through two points.
/// </summary>
public class LineFunction : Function
{
	private float m_fX0;
	private float m_fY0;
	private float m_fSlope;

	public static LineFunction GetFunction(float x0, float y0, float x1, float y1)
	{
		LineFunction func = new LineFunction();
		func.m_fX0 = x0;
		func.m_fY0 = y0;
		// When x0 equals x1 this float division gives infinity or NaN rather than throwing.
		func.m_fSlope = (y1 - y0) / (x1 - x0);
		return func;
	}

	public override float GetValue(float t)
	{
		// Point-slope form: through (0,1) and (2,5) the slope is 2, so GetValue(3) = 1 + 3 * 2 =
		// 7.
		return m_fY0 + (t - m_fX0) * m_fSlope;
	}
}
