using UnityEngine;

/// <summary>
/// Debug switch component: scales the cast distance while it is on the scene object.
/// </summary>
public class TestFishingData : MonoBehaviour
{
	public static float m_fCastFactor = 1f;

	void Awake()
	{
		m_fCastFactor = 1f;
	}
}
