/// <summary>A int value kept by a record; SetCrypt keeps it as it is.</summary>
public class BCryptInt
{
	public int val;
	public BCryptInt(bool crypt = false, int v = 0) { val = v; }
	public void SetCrypt() { }
}
