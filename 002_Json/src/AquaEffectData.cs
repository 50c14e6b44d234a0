/// <summary>
/// Holds water-scene effect settings: an ambient color, a fog color and three bubble positions,
/// with setters that build opaque colors and fixed-depth positions from raw components.
/// </summary>
public class AquaEffectData
{
	public UnityEngine.Color m_ambient;

	public UnityEngine.Vector3[] m_arrBubbleUpPos;

	public UnityEngine.Color m_fogColor;

	public void SetAmbient(float r, float g, float b)
	{
		UnityEngine.Color m_ambient = new UnityEngine.Color(r, g, b, 1f);
		this.m_ambient = m_ambient;
	}

	public void SetBubbleUpPos(int idx, float x, float y)
	{
		// idx must be 0 to 2, and z is always 5.
		this.m_arrBubbleUpPos[idx] = new UnityEngine.Vector3(x, y, 5f);
	}

	public void SetFogColor(float r, float g, float b)
	{
		UnityEngine.Color m_fogColor = new UnityEngine.Color(r, g, b, 1f);
		this.m_fogColor = m_fogColor;
	}

	public AquaEffectData()
	{
		this.m_arrBubbleUpPos = new UnityEngine.Vector3[3];
	}
}
