/// <summary>A string value kept by a record; SetCrypt keeps it as it is.</summary>
public class BCryptString
{
	public string val;
	public BCryptString(bool crypt = false, string v = null) { val = v; }
	public void SetCrypt() { }
}
