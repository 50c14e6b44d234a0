/// <summary>
/// Declares nothing itself; every member comes from PayBaseParam.
/// </summary>
public class CczsParam : PayBaseParam
{
}
