/// <summary>
/// Adds no members, so it carries only what PayBaseParam holds.
/// </summary>
public class GooglePlayParam : PayBaseParam
{
}
