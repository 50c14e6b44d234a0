/*
 * Logging methods that accept any arguments and produce no output.
 */
using UnityEngine;

public class DebugUtil
{
	public static void Log(params object[] objs)
	{
	}

	public static void LogError(params object[] objs)
	{
	}

	public static void LogWarning(params object[] objs)
	{
	}
}
