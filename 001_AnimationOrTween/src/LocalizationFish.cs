/*
 * Static front end for localized text and unit formatting. ChangeLocalization builds a key-to-text
 * table from _LocalizationData for the chosen language and installs it in
 * LocalizationInEditorMode, which Get and SetUILabel then read. SetLocale only records the
 * language and asks PatchLoader2 for that language's font. The stored language, English by
 * default, also switches length and distance output between metric and imperial units. Date
 * helpers print year, month and day joined by slashes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class LocalizationFish
{
	public const char JPY = '\uFFE5';

	public const char KRW = '\u20A9';

	public const char KRW_SS = '\uFFE6';

	public const char POINT = '\u00B7';

	private static LANGUAGE_OPTION language;

	public static LANGUAGE_OPTION currentLanguage
	{
		get
		{
			return LocalizationFish.language;
		}
	}

	public static bool IsDE
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.GERMAN;
		}
	}

	public static bool IsEN
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.ENGLISH;
		}
	}

	public static bool IsES
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.SPANISH;
		}
	}

	public static bool IsFR
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.FRENCH;
		}
	}

	public static bool IsJP
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.JAPANESE;
		}
	}

	public static bool IsKO
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.LANGUAGE_KOREAN;
		}
	}

	public static bool IsPR
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.PORTUGUESE;
		}
	}

	public static bool IsRU
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.RUSSIAN;
		}
	}

	public static bool IsZhHans
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.ZH_HANS;
		}
	}

	public static bool IsZhHant
	{
		get
		{
			return LocalizationFish.language == LANGUAGE_OPTION.ZH_HANT;
		}
	}

	static LocalizationFish()
	{
		LocalizationFish.language = LANGUAGE_OPTION.ENGLISH;
	}

	public LocalizationFish()
	{
	}

	/// <summary>
	/// Each language reads one column of every StringData row; Dictionary.Add throws if two rows
	/// share a key. A language with no branch here, such as Korean, installs an empty table while
	/// still becoming the current language.
	/// </summary>
	public static bool ChangeLocalization(LANGUAGE_OPTION lan)
	{
		List<StringData> listString = _LocalizationData.ListString;
		Dictionary<string, string> strs = new Dictionary<string, string>();
		if (lan == LANGUAGE_OPTION.ZH_HANS)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strZhHans);
			}
		}
		else if (lan == LANGUAGE_OPTION.ENGLISH)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strEnglish);
			}
		}
		else if (lan == LANGUAGE_OPTION.ZH_HANT)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strTraHans);
			}
		}
		else if (lan == LANGUAGE_OPTION.JAPANESE)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strJapanese);
			}
		}
		else if (lan == LANGUAGE_OPTION.RUSSIAN)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strRussian);
			}
		}
		else if (lan == LANGUAGE_OPTION.GERMAN)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strGerman);
			}
		}
		else if (lan == LANGUAGE_OPTION.FRENCH)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strFranch);
			}
		}
		else if (lan == LANGUAGE_OPTION.SPANISH)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strSpanish);
			}
		}
		else if (lan == LANGUAGE_OPTION.PORTUGUESE)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strPortuguese);
			}
		}
		else if (lan == LANGUAGE_OPTION.INDONESIA)
		{
			foreach (StringData data in listString)
			{
				strs.Add(data.m_strKey, data.m_strIndonesia);
			}
		}
		// This must come before SetDictionary, which is handed currentLanguage and would otherwise
		// receive the previous language.
		LocalizationFish.language = lan;
		LocalizationInEditorMode.SetDictionary(strs, LocalizationFish.currentLanguage);
		return true;
	}

	/// <summary>
	/// Rule "1" formats a count and rule "3" formats points, both truncated to int. Rule "2" treats
	/// the value as a fish length, so 0.5 in English gives "1.64 ft". Any other rule gives "---".
	/// </summary>
	public static string ContestRecord(string strRuleID, float fValue)
	{
		if (strRuleID == "1")
		{
			return LocalizationFish.Get("#ContestRecordRuleCount", new object[] { (int)fValue });
		}
		if (strRuleID == "2")
		{
			return LocalizationFish.GetLengthOfFish(fValue);
		}
		if (strRuleID == "3")
		{
			return LocalizationFish.Get("#ContestRecordRulePoint", new object[] { (int)fValue });
		}
		return "---";
	}

	/// <summary>
	/// When no table has been installed yet, this calls SetLocale for the current language before
	/// the lookup. The lookup rules, including the fallback to the key itself, are in
	/// LocalizationInEditorMode.Get.
	/// </summary>
	public static string Get(string key, params object[] args)
	{
		if (LocalizationInEditorMode.IsEmpty)
		{
			LocalizationFish.SetLocale(LocalizationFish.currentLanguage, null);
		}
		return LocalizationInEditorMode.Get(key, args);
	}

	public static string GetDate(DateTime d)
	{
		return string.Format("{0:0000}/{1:00}/{2:00}", d.Year, d.Month, d.Day);
	}

	/// <summary>
	/// Parsing is delegated to _UnityUtil.SafeDateParse, and the result is printed with zero
	/// padding.
	/// </summary>
	public static string GetDate(string str)
	{
		return LocalizationFish.GetDate(_UnityUtil.SafeDateParse(str));
	}

	public static string GetDateNow()
	{
		DateTime today = DateTime.Today;
		return string.Format("{0:0000}/{1:00}/{2:00}", today.Year, today.Month, today.Day);
	}

	public static float GetFontLengthRatio(UILabel text)
	{
		return 0f;
	}

	/// <summary>
	/// For English, metres are converted to feet and then truncated toward zero, so 10.0 becomes
	/// 32. Other languages simply truncate the metre value.
	/// </summary>
	public static int GetIntLengthOfLineDistanceInt(float fDist)
	{
		if (LocalizationFish.language != LANGUAGE_OPTION.ENGLISH)
		{
			return (int)fDist;
		}
		fDist *= 3.28084f;
		return (int)fDist;
	}

	public static string GetLengthOfFish(float length)
	{
		return LocalizationFish.GetLengthOfFish(length, true);
	}

	/// <summary>
	/// English switches unit at 0.3 m: above it, 0.5 gives "1.64 ft"; at or below it, 0.2 gives 20
	/// / 2.54 = "7.9 in". All other languages print centimetres with two decimals, so 0.2 gives
	/// "20.00 cm". Passing unit=false drops the suffix.
	/// </summary>
	public static string GetLengthOfFish(float length, bool unit)
	{
		LANGUAGE_OPTION eLanguage = LocalizationFish.language;
		if (eLanguage == LANGUAGE_OPTION.ENGLISH)
		{
			if (length > 0.3f)
			{
				float fFeet = length * 3.28084f;
				if (!unit)
				{
					return string.Format("{0:0.00}", fFeet);
				}
				return string.Format("{0:0.00} ft", fFeet);
			}
			// Dividing by 0.01 turns metres into centimetres, and dividing by 2.54 turns those
			// into inches.
			float fInches = length / 0.01f / 2.54f;
			if (unit)
			{
				return string.Format("{0:0.0} in", fInches);
			}
			return string.Format("{0:0.0}", fInches);
		}
		if (eLanguage == LANGUAGE_OPTION.ZH_HANS || eLanguage == LANGUAGE_OPTION.ZH_HANT || eLanguage == LANGUAGE_OPTION.JAPANESE || eLanguage == LANGUAGE_OPTION.RUSSIAN)
		{
			if (unit)
			{
				return string.Format("{0:0.00} cm", length * 100f);
			}
			return string.Format("{0:0.00}", length * 100f);
		}
		if (unit)
		{
			return string.Format("{0:0.00} cm", length * 100f);
		}
		return string.Format("{0:0.00}", length * 100f);
	}

	public static string GetLengthOfFishUnit(float length)
	{
		return "cm";
	}

	public static string GetLengthOfLineDistance(float fDist)
	{
		return LocalizationFish.GetLengthOfLineDistance(fDist, true);
	}

	/// <summary>
	/// The pattern groups thousands and keeps one decimal, with no space before the unit. So
	/// 1234.56 m prints "1,234.6m", and in English 100 m prints "328.1ft". Separators follow the
	/// current culture.
	/// </summary>
	public static string GetLengthOfLineDistance(float fDist, bool unit)
	{
		if (LocalizationFish.language == LANGUAGE_OPTION.ENGLISH)
		{
			fDist *= 3.28084f;
			if (unit)
			{
				return string.Format("{0:###,##0.0}ft", fDist);
			}
			return string.Format("{0:###,##0.0}", fDist);
		}
		if (unit)
		{
			return string.Format("{0:###,##0.0}m", fDist);
		}
		return string.Format("{0:###,##0.0}", fDist);
	}

	/// <summary>
	/// Uses the same grouping with no decimals, so the value is rounded rather than truncated: 10.6
	/// m prints "11m".
	/// </summary>
	public static string GetLengthOfLineDistanceInt(float fDist)
	{
		if (LocalizationFish.language != LANGUAGE_OPTION.ENGLISH)
		{
			return string.Format("{0:###,##0}m", fDist);
		}
		fDist *= 3.28084f;
		return string.Format("{0:###,##0}ft", fDist);
	}

	/// <summary>
	/// Map names are stored in the table under the map ID followed by "_Name".
	/// </summary>
	public static string GetMapName(MapData data)
	{
		return LocalizationFish.Get(string.Concat(data.m_strID, "_Name"), new object[0]);
	}

	public static string GetMapName(string strMapID)
	{
		return LocalizationFish.Get(string.Concat(strMapID, "_Name"), new object[0]);
	}

	public static string GetPercentInt(int percent)
	{
		return string.Format("{0:###}%", percent);
	}

	/// <summary>
	/// "n0" adds group separators and rounds to a whole number.
	/// </summary>
	public static string GetRealCurrency(int currency)
	{
		return string.Format("{0:n0}", currency);
	}

	public static string GetRealCurrency(float currency)
	{
		return string.Format("{0:n0}", currency);
	}

	public static string GetShortDate(DateTime date)
	{
		return string.Format("{0:0000}/{1:00}/{2:00}", date.Year, date.Month, date.Day);
	}

	/// <summary>
	/// An 8-character string is read as year, month and day digits and joined with slashes as plain
	/// text, because numeric format specifiers do not apply to strings. Anything else goes through
	/// DateTime.TryParse. Null or unparsable input returns an empty string and logs only when
	/// DebugSwitch.bOn is set.
	/// </summary>
	public static string GetShortDate(string date)
	{
		if (date == null)
		{
			if (DebugSwitch.bOn)
			{
				UnityEngine.Debug.LogError("GetShortDate: date is null");
			}
			return string.Empty;
		}
		if (date.Length == 8)
		{
			string year = date.Substring(0, 4);
			string month = date.Substring(4, 2);
			string day = date.Substring(6, 2);
			return string.Format("{0:0000}/{1:00}/{2:00}", year, month, day);
		}
		DateTime dateTime = new DateTime(0);
		if (DateTime.TryParse(date, out dateTime))
		{
			return string.Format("{0:0000}/{1:00}/{2:00}", dateTime.Year, dateTime.Month, dateTime.Day);
		}
		if (DebugSwitch.bOn)
		{
			UnityEngine.Debug.LogError(string.Concat("GetShortDate: parse fail, date=", date));
		}
		return string.Empty;
	}

	/// <summary>
	/// Whole seconds are truncated: 125.7 gives "2m 05s", 42 gives "42s" and 5 gives "05s".
	/// </summary>
	public static string GetTime(float time)
	{
		int totalSeconds = (int)time;
		int minutes = totalSeconds / 60;
		int seconds = totalSeconds % 60;
		if (minutes > 0)
		{
			return string.Format("{0}m {1:00}s", minutes, seconds);
		}
		return string.Format("{0:00}s", seconds);
	}

	public static bool IsExists(string key)
	{
		return LocalizationInEditorMode.IsExists(key);
	}

	public static bool ResizeMultilineLocalizedText(UILabel[] text)
	{
		return LocalizationFish.ResizeMultilineLocalizedText(text, 0.9f);
	}

	public static bool ResizeMultilineLocalizedText(UILabel[] text, float fRatio)
	{
		return true;
	}

	public static bool ResizeMultilineLocalizedText(UILabel text, string str)
	{
		return LocalizationFish.ResizeMultilineLocalizedText(text, str, 0.9f);
	}

	public static bool ResizeMultilineLocalizedText(UILabel text, string str, float fRatio)
	{
		return false;
	}

	public static bool ResizeToCustomLineLocalizedText(UILabel text, string str, int lineCnt)
	{
		return true;
	}

	private static float ResizeToSingleline(UILabel text, string str, bool isLocalizedText)
	{
		return 0f;
	}

	public static float ResizeToSinglelineLocalizeText(UILabel[] arrText, float fDefaultTextSize)
	{
		return 1f;
	}

	public static float ResizeToSinglelineLocalizeText(UILabel text, string str)
	{
		return LocalizationFish.ResizeToSingleline(text, str, true);
	}

	public static float ResizeToSinglelineText(UILabel text, string str)
	{
		return LocalizationFish.ResizeToSingleline(text, str, false);
	}

	public static void SetLocale(LANGUAGE_OPTION lan, LocalizationFish.DelegateLoad func = null)
	{
		LocalizationFish.SetLocale(lan, false, func);
	}

	/// <summary>
	/// Without forced, asking for the language that is already current only reports success to func
	/// and loads nothing. Otherwise the language is recorded and PatchLoader2 is asked for the
	/// matching font. This does not rebuild the string table; ChangeLocalization does that.
	/// </summary>
	public static void SetLocale(LANGUAGE_OPTION lan, bool forced, LocalizationFish.DelegateLoad func)
	{
		if (!forced && LocalizationFish.language == lan)
		{
			if (func != null)
			{
				func(true);
			}
			return;
		}
		LocalizationFish.language = lan;
		if (DebugSwitch.bOn)
		{
			UnityEngine.Debug.Log(string.Concat(new object[] { "SetLocale: lan=", lan, ", forced=", forced }));
		}
		// func is wrapped in a PatchLoader2.DelegateFont because the two delegate types are
		// distinct, even though both take a bool.
		PatchLoader2.ChangeLanguge(lan, (func != null ? new PatchLoader2.DelegateFont(func.Invoke) : null));
	}

	/// <summary>
	/// Font and text are applied in LocalizationInEditorMode.SetUILabel, which leaves the label
	/// unchanged when no font has been installed.
	/// </summary>
	public static void SetUILabel(UILabel spr, string key, params object[] args)
	{
		if (LocalizationInEditorMode.IsEmpty)
		{
			LocalizationFish.SetLocale(LocalizationFish.currentLanguage, null);
		}
		LocalizationInEditorMode.SetUILabel(spr, key, args);
	}

	public static void SetUILabel(UIButton btn, string key, params object[] args)
	{
		if (LocalizationInEditorMode.IsEmpty)
		{
			LocalizationFish.SetLocale(LocalizationFish.currentLanguage, null);
		}
	}

	public static void Show(Component com, LANGUAGE_OPTION lan)
	{
	}

	public static void ShowButton(UIButton btn, LANGUAGE_OPTION lan)
	{
	}

	/// <summary>
	/// Receives whether the locale or font request succeeded.
	/// </summary>
	public delegate void DelegateLoad(bool result);
}
