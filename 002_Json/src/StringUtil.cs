/*
 * Builds strings in a single static StringBuilder, created on first use with capacity 1024, which
 * each method empties and refills, so all calls share that buffer. Format fills a composite format
 * string and yields null on any exception. String and StringCopy join their arguments' text and
 * yield an empty string on failure, logging the exception only while DebugSwitch.bOn is set.
 */
using System;
using System.Text;
using UnityEngine;

public class StringUtil
{
	private static StringBuilder builder;

	private static StringBuilder stringBuilder
	{
		get
		{
			if (StringUtil.builder == null)
			{
				StringUtil.builder = new StringBuilder(1024);
			}
			return StringUtil.builder;
		}
	}

	private static void Clear()
	{
		// Emptying the shared buffer first keeps text from the previous call out of the next
		// result.
		StringUtil.stringBuilder.Remove(0, StringUtil.stringBuilder.Length);
	}

	public static string Format(string strFormat, params object[] objs)
	{
		string result;
		try
		{
			StringUtil.Clear();
			StringUtil.stringBuilder.AppendFormat(strFormat, objs);
			result = string.Copy(StringUtil.stringBuilder.ToString());
		}
		catch (Exception)
		{
			result = null;
		}
		return result;
	}

	public static string String(params object[] objs)
	{
		string result = string.Empty;
		try
		{
			StringUtil.Clear();
			object[] array = objs;
			for (int i = 0; i < array.Length; i++)
			{
				object target = array[i];
				StringUtil.stringBuilder.Append(target);
			}
			result = StringUtil.stringBuilder.ToString();
		}
		catch (Exception ex)
		{
			if (DebugSwitch.bOn)
			{
				Debug.LogError(ex);
			}
		}
		return result;
	}

	public static string StringCopy(params object[] objs)
	{
		string result = string.Empty;
		try
		{
			StringUtil.Clear();
			object[] array = objs;
			for (int i = 0; i < array.Length; i++)
			{
				object target = array[i];
				StringUtil.stringBuilder.Append(target);
			}
			result = string.Copy(StringUtil.stringBuilder.ToString());
		}
		catch (Exception ex)
		{
			if (DebugSwitch.bOn)
			{
				Debug.LogError(ex);
			}
		}
		return result;
	}
}
