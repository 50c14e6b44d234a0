/// <summary>
/// Adds no members of its own beyond those of PayBaseParam.
/// </summary>
public class AnZhiParam : PayBaseParam
{
}
