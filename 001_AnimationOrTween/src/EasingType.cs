/// <summary>
/// Curve shapes EasingHelper eases with.
/// </summary>
public enum EasingType
{
	Step,
	None,
	Sine,
	Quad,
	Cubic,
	Quartic,
	Quintic,
}
