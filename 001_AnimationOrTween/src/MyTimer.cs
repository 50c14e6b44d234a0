/*
 * Adds frame time toward m_fTimer while the timer is not stopped. Once that time is reached, it
 * calls m_delTimeOver on each later Update until Stop or Reset. A zero m_fTimer turns the timer
 * off.
 */
using UnityEngine;

public class MyTimer
{
	public delegate void DelegateTimeOver();

	public string m_strTimerID = string.Empty;

	public int m_iIdx;

	private float m_fElapsedTime;

	public float m_fTimer;

	public bool m_bStop;

	public DelegateTimeOver m_delTimeOver;

	public void Reset()
	{
		m_fElapsedTime = 0f;
		m_bStop = false;
	}

	public void Start()
	{
		m_bStop = false;
	}

	public void Stop()
	{
		m_bStop = true;
	}

	public void Update()
	{
		if (m_fTimer != 0f && !m_bStop)
		{
			if (m_fElapsedTime < m_fTimer)
			{
				m_fElapsedTime += Time.deltaTime;
			}
			else if (m_delTimeOver != null)
			{
				m_delTimeOver();
			}
		}
	}
}
