/*
 * Logs only the first argument as a string; a non-string first argument logs null.
 */
using UnityEngine;

public class DebugCtrl : MonoBehaviour
{
	public static void Log(params object[] objs)
	{
		Debug.Log(objs[0] as string);
	}

	public static void LogError(params object[] objs)
	{
		Debug.LogError(objs[0] as string);
	}
}
