using System.Collections.Generic;

/// <summary>
/// Named timers for the lesson fight. Creating a name that already runs keeps the running one, so
/// a timer can be asked for every frame; once its time is up the callback runs on every Update
/// until the timer is released.
/// </summary>
public class MyTimerManager
{
	public static readonly MyTimerManager Instance = new MyTimerManager();

	private List<MyTimer> m_listTimer = new List<MyTimer>();

	public void CreateTimer(string strTimerID, float fTime, System.Action delTimeOver)
	{
		if (m_listTimer.Exists(t => t.m_strTimerID == strTimerID))
		{
			return;
		}
		MyTimer timer = new MyTimer();
		timer.m_strTimerID = strTimerID;
		timer.m_fTimer = fTime;
		timer.m_delTimeOver = new MyTimer.DelegateTimeOver(delTimeOver);
		timer.Reset();
		m_listTimer.Add(timer);
	}

	public void ReleaseTimer(string strTimerID, System.Action delReleased)
	{
		m_listTimer.RemoveAll(t => t.m_strTimerID == strTimerID);
		delReleased();
	}

	/// <summary>
	/// A timer released by an earlier callback in the same pass is skipped.
	/// </summary>
	public void Update()
	{
		foreach (MyTimer timer in m_listTimer.ToArray())
		{
			if (m_listTimer.Contains(timer))
			{
				timer.Update();
			}
		}
	}
}
