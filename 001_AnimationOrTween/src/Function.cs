/// <summary>
/// A curve over one time segment, read at t from 0 (segment start) to 1 (segment end).
/// </summary>
public abstract class Function
{
	public abstract float GetValue(float t);
}
