/*
 * Holds the localized strings in a shared static list. OnDownLoadData parses downloaded JSON into
 * the list and marks loading complete. LoadFontFromResources reports through a callback whether
 * any strings are present.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class _LocalizationData
{
	public static List<StringData> ListString = new List<StringData>();

	private static bool isLoadCompleted = false;

	private static void ParseText(string strData, string strName)
	{
		float realtimeSinceStartup = Time.realtimeSinceStartup;
		JSONObject jsonobject = new JSONObject(strData);
		Dictionary<string, StringData> dictionary = new Dictionary<string, StringData>();
		// An entry with a repeated key replaces the earlier one, so the last occurrence wins.
		foreach (Json.Value value in jsonobject.GetList("StringData"))
		{
			StringData stringData = new StringData(value);
			if (dictionary.ContainsKey(stringData.m_strKey))
			{
				dictionary[stringData.m_strKey] = stringData;
			}
			else
			{
				dictionary.Add(stringData.m_strKey, stringData);
			}
		}
		// The list is replaced as a whole, not merged with earlier loads.
		_LocalizationData.ListString.Clear();
		using (Dictionary<string, StringData>.ValueCollection.Enumerator enumerator2 = dictionary.Values.GetEnumerator())
		{
			while (enumerator2.MoveNext())
			{
				StringData stringData2 = enumerator2.Current;
				_LocalizationData.ListString.Add(stringData2);
			}
		}
		// Logs a warning for parse times from 0.5 up to 1 second, and an error at 1 second or
		// more.
		float num = Time.realtimeSinceStartup - realtimeSinceStartup;
		if (num >= 0.5f && num < 1f)
		{
			Debug.LogWarning(string.Concat(new object[]
			{
				"ParseText() [상용화] 소요시간(초) ",
				num,
				" ",
				strName
			}));
		}
		if (num >= 1f)
		{
			Debug.LogError(string.Concat(new object[]
			{
				"ParseText() [상용화] 소요시간(초) ",
				num,
				" ",
				strName
			}));
		}
	}

	public static void LoadFontFromResources(Action<bool> CallBack)
	{
		// Once OnDownLoadData has run, the callback is never invoked; before that, it gets true if
		// the list has entries and false otherwise.
		if (!_LocalizationData.isLoadCompleted)
		{
			if (_LocalizationData.ListString.Count > 0)
			{
				if (DebugSwitch.bOn)
				{
					Debug.LogWarning("[상용화] 다운특정된 언어Count : " + _LocalizationData.ListString.Count);
				}
				CallBack.Invoke(true);
			}
			else
			{
				CallBack.Invoke(false);
			}
		}
	}

	public static void OnDownLoadData(string strText)
	{
		_LocalizationData.ParseText(strText, "_StdLanguage.txt");
		_LocalizationData.isLoadCompleted = true;
	}
}
