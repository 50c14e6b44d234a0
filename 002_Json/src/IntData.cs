/// <summary>
/// Converts an int to and from its text with ToString and int.Parse.
/// </summary>
public class IntData : UnitData<int>
{
	public override string Data2String(int Data)
	{
		return Data.ToString();
	}

	public override int String2Data(string strData)
	{
		return int.Parse(strData);
	}
}
