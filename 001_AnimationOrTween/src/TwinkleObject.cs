using UnityEngine;

/// <summary>
/// Short twinkle shown over the reel for a fight message; it stays up for m_fShowTime seconds.
/// </summary>
public class TwinkleObject : MonoBehaviour
{
	public float m_fShowTime = 0.5f;

	private float m_fLeftTime;

	public void StartTwinkleEffect(FIGHTING_MSG eMessage)
	{
		m_fLeftTime = m_fShowTime;
		gameObject.SetActive(true);
	}

	void Update()
	{
		m_fLeftTime -= Time.deltaTime;
		if (m_fLeftTime <= 0f)
		{
			gameObject.SetActive(false);
		}
	}
}
