/*
 * Keeps the active string table, language, font and material in static fields and resolves keys
 * against them. Get either fills a table template through Format or, for keys that begin with "|"
 * and get no arguments, assembles text from a LocalizationFormatList parse. SetUILabel applies the
 * font and the resolved text to a UILabel. ExecuteInEditMode lets the component run in the editor
 * as well.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

[ExecuteInEditMode]
public class LocalizationInEditorMode : MonoBehaviour
{
	private static Dictionary<string, string> s_dic;

	private static LANGUAGE_OPTION s_language;

	private static UIFont s_textFont;

	private static Material s_textMaterial;

	public static bool IsEmpty
	{
		get
		{
			return LocalizationInEditorMode.s_dic == null;
		}
	}

	public static bool IsSupportSP
	{
		get
		{
			return LocalizationInEditorMode.s_language == LANGUAGE_OPTION.ENGLISH;
		}
	}

	public LocalizationInEditorMode()
	{
	}

	/// <summary>
	/// Text outside braces is copied as is. A brace part whose first inner character is a digit,
	/// such as "{0}" or "{1:00}", goes through string.Format with args. Any other brace part names
	/// a nested key, so "{Fish} x{0}" with args 3 gives the table text for Fish followed by " x3".
	/// A missing nested key throws, which Get catches. A "{" with no "}" logs and returns the text
	/// built so far.
	/// </summary>
	private static string Format(Dictionary<string, string> dic, string format, params object[] args)
	{
		int next;
		string str = string.Empty;
		for (int i = 0; i < format.Length; i = next)
		{
			string part;
			int open = format.IndexOf("{", i);
			if (open < 0)
			{
				part = format.Substring(i);
				return string.Concat(str, part);
			}
			part = format.Substring(i, open - i);
			str = string.Concat(str, part);
			next = format.IndexOf("}", open);
			if (next < 0)
			{
				UnityEngine.Debug.LogError(string.Concat("LocalizationInEditorMode.Format: fail, not found '}', format=", format));
				return str;
			}
			next++;
			part = format.Substring(open, next - open);
			if (part[1] < '0' || part[1] > '9')
			{
				part = part.Substring(1, part.Length - 2);
				str = string.Concat(str, dic[part]);
			}
			else
			{
				part = string.Format(part, args);
				str = string.Concat(str, part);
			}
		}
		return str;
	}

	public static string Get(string key, params object[] args)
	{
		string result = string.Empty;
		// Empty keys, keys not starting with '|' and any call with arguments take the template
		// path. A key missing from the table becomes its own template, and with no table the key
		// itself is returned.
		if (key.Length <= 0 || key[0] != '|' || args.Length != 0)
		{
			string template = null;
			try
			{
				if (LocalizationInEditorMode.s_dic == null || !LocalizationInEditorMode.s_dic.ContainsKey(key))
				{
					template = key;
				}
				else
				{
					template = LocalizationInEditorMode.s_dic[key];
				}
			}
			catch (Exception)
			{
				template = key;
				UnityEngine.Debug.Log(string.Concat("nil Excep:", template));
			}
			string format = template;
			try
			{
				if (LocalizationInEditorMode.s_dic != null)
				{
					return LocalizationInEditorMode.Format(LocalizationInEditorMode.s_dic, format, args);
				}
				return key;
			}
			catch (Exception)
			{
				UnityEngine.Debug.LogError(string.Concat("LocalizationFish Fail key=", key, ", format=", format));
				return key;
			}
		}
		// Only English and simplified Chinese get a language code for the parse. The first
		// resolved entry is the format and the rest are its arguments, each replaced by table text
		// when the table has it.
		LocalizationFormatList localizationFormatList = new LocalizationFormatList();
		localizationFormatList.Parsing(key);
		string empty = string.Empty;
		if (LocalizationInEditorMode.s_language == LANGUAGE_OPTION.ENGLISH)
		{
			empty = "ENG";
		}
		else if (LocalizationInEditorMode.s_language == LANGUAGE_OPTION.ZH_HANS)
		{
			empty = "ZHS";
		}
		List<string> keys = localizationFormatList.Get(empty);
		if (keys == null || keys.Count < 1)
		{
			UnityEngine.Debug.Log(string.Concat("Not Find Key:", key));
			return string.Empty;
		}
		try
		{
			string item = keys[0];
			string text = (!LocalizationInEditorMode.s_dic.ContainsKey(item) ? item : LocalizationInEditorMode.s_dic[item]);
			List<string> strs = new List<string>();
			for (int i = 1; i < keys.Count; i++)
			{
				item = keys[i];
				strs.Add((!LocalizationInEditorMode.s_dic.ContainsKey(item) ? item : LocalizationInEditorMode.s_dic[item]));
			}
			result = string.Format(text, strs.ToArray());
		}
		catch (Exception)
		{
			// Any failure above, including having no table, returns the parsed keys joined with
			// '|'.
			result = string.Empty;
			for (int j = 0; j < keys.Count; j++)
			{
				if (j > 0)
				{
					result = string.Concat(result, "|");
				}
				result = string.Concat(result, keys[j]);
			}
		}
		return result;
	}

	public static bool IsExists(string key)
	{
		if (key == string.Empty)
		{
			return false;
		}
		if (LocalizationInEditorMode.s_dic == null)
		{
			return false;
		}
		return LocalizationInEditorMode.s_dic.ContainsKey(key);
	}

	/// <summary>
	/// Finds two adjacent 9-character colour tags and deletes the first, so "[#AABBCC][#112233]x"
	/// becomes "[#112233]x". Stepping i back rechecks the same spot, so a run of tags collapses to
	/// the last one. The scan stops once fewer than 18 characters remain.
	/// </summary>
	public static string RemoveDuplicateColorTag(string s)
	{
		for (int i = 0; i < s.Length; i++)
		{
			if (s.Length - i < 18)
			{
				break;
			}
			if (s[i] != '[')
			{
				continue;
			}
			if (s[i + 1] != '#')
			{
				continue;
			}
			if (!(s.Substring(i + 8, 3) == "][#") || s[i + 17] != ']')
			{
				continue;
			}
			s = s.Remove(i, 9);
			i--;
		}
		return s;
	}

	public static void SetDictionary(Dictionary<string, string> dic, UIFont font, Material mat, LANGUAGE_OPTION language)
	{
		LocalizationInEditorMode.s_dic = dic;
		LocalizationInEditorMode.s_textFont = font;
		LocalizationInEditorMode.s_textMaterial = mat;
		LocalizationInEditorMode.s_language = language;
	}

	/// <summary>
	/// Font and material are left as they were; only the four-argument overload sets the font that
	/// SetUILabel requires.
	/// </summary>
	public static void SetDictionary(Dictionary<string, string> dic, LANGUAGE_OPTION language)
	{
		LocalizationInEditorMode.s_dic = dic;
		LocalizationInEditorMode.s_language = language;
	}

	public static void SetUILabel(UILabel spr)
	{
		if (LocalizationInEditorMode.s_textFont != null)
		{
			spr.bitmapFont = LocalizationInEditorMode.s_textFont;
		}
	}

	public static void SetUILabel(UILabel spr, string key, params object[] args)
	{
		if (LocalizationInEditorMode.s_textFont == null)
		{
			UnityEngine.Debug.LogError(string.Concat(">>>>>>>>>>>>>>>>>>>>>>> ", key));
			return;
		}
		spr.bitmapFont = LocalizationInEditorMode.s_textFont;
		string str = LocalizationInEditorMode.RemoveDuplicateColorTag(LocalizationInEditorMode.Get(key, args));
		spr.text = str;
	}
}
