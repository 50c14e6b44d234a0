/// <summary>
/// Payment channel parameters that override nothing, so every PayBaseParam default applies.
/// </summary>
public class LeshiGameParam : PayBaseParam
{
}
