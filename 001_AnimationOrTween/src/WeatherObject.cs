using UnityEngine;

/// <summary>
/// Rain over the water; while it rains, lightning flashes for m_fFlashTime seconds every
/// m_fFlashPeriod seconds.
/// </summary>
public class WeatherObject : MonoBehaviour
{
	public float m_fFlashPeriod = 8f;
	public float m_fFlashTime = 0.2f;

	private bool m_bRain;
	private float m_fRainTime;

	public void SetRain(bool bRain)
	{
		m_bRain = bRain;
		m_fRainTime = 0f;
	}

	public bool IsLightningFlash()
	{
		return m_bRain && m_fRainTime % m_fFlashPeriod > m_fFlashPeriod - m_fFlashTime;
	}

	void Update()
	{
		if (m_bRain)
		{
			m_fRainTime += Time.deltaTime;
		}
	}
}
