/// <summary>
/// The main camera script the scene carries; all of its behaviour comes from _MainCamObject.
/// </summary>
public class MainCamObject : _MainCamObject
{
}
