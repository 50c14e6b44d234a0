/// <summary>
/// One option rolled onto a rod or reel: the option key and its value.
/// </summary>
public class RodOptionValue
{
	public string m_strKey;
	public float m_fValue;
}
