/*
 * Init sets the log flag and quits the app unless it is given a fixed key string; Log writes
 * through Debug.LogError only while the flag is on.
 */
using UnityEngine;

public class TFLog
{
	public static bool m_sbLog = false;

	public static void Init(string strLog, bool bLog)
	{
		TFLog.m_sbLog = bLog;
		if (strLog != "6835CC12-6F42-425B-B6F7-CD7F0EE56F46")
		{
			Application.Quit();
		}
	}

	public static void Log(string strLog, params object[] args)
	{
		if (TFLog.m_sbLog)
		{
			Debug.LogError(args.Length > 0 ? string.Format(strLog, args) : strLog);
		}
	}
}
