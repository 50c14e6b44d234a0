/// <summary>A bool value kept by a record; SetCrypt keeps it as it is.</summary>
public class BCryptBool
{
	public bool val;
	public BCryptBool(bool crypt = false, bool v = false) { val = v; }
	public void SetCrypt() { }
}
