/// <summary>
/// Declares nothing of its own beyond what PayBaseParam provides.
/// </summary>
public class HaimaParam : PayBaseParam
{
}
