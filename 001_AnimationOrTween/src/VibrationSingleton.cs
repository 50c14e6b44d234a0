/// <summary>
/// Adds no members; all its behaviour comes from _VibrationSingleton.
/// </summary>
public class VibrationSingleton : _VibrationSingleton
{
}
