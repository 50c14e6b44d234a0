/// <summary>
/// Adds no members; it carries only what PayBaseParam gives.
/// </summary>
public class AliPayParam : PayBaseParam
{
}
