/// <summary>
/// Parabola through three points.
/// </summary>
public class CurveFunction : Function
{
	/// <summary>
	/// The three x values must all differ, or GetValue divides by zero.
	/// </summary>
	private float[] m_arrX;
	private float[] m_arrY;

	public static CurveFunction GetFunction(float x0, float y0, float x1, float y1, float x2, float y2)
	{
		CurveFunction func = new CurveFunction();
		func.m_arrX = new float[] { x0, x1, x2 };
		func.m_arrY = new float[] { y0, y1, y2 };
		return func;
	}

	/// <summary>
	/// Each y is weighted by a product that is 1 at its own x and 0 at the other two; (0,0), (1,1),
	/// (2,4) at t = 3 give 9.
	/// </summary>
	public override float GetValue(float t)
	{
		float fValue = 0f;
		for (int i = 0; i < 3; i++)
		{
			float fTerm = m_arrY[i];
			for (int j = 0; j < 3; j++)
			{
				if (j != i)
				{
					fTerm *= (t - m_arrX[j]) / (m_arrX[i] - m_arrX[j]);
				}
			}
			fValue += fTerm;
		}
		return fValue;
	}
}
