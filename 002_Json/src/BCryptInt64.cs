/// <summary>A long value kept by a record; SetCrypt keeps it as it is.</summary>
public class BCryptInt64
{
	public long val;
	public BCryptInt64(bool crypt = false, long v = 0) { val = v; }
	public void SetCrypt() { }
}
