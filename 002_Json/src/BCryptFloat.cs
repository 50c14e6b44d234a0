/// <summary>A float value kept by a record; SetCrypt keeps it as it is.</summary>
public class BCryptFloat
{
	public float val;
	public BCryptFloat(bool crypt = false, float v = 0f) { val = v; }
	public void SetCrypt() { }
}
