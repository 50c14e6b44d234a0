/*
 * Splits a '|'-separated script into word lists keyed by the language tag after each '@' entry,
 * then serves them by tag, falling back to the empty-tag list.
 */
using System.Collections.Generic;

//================================================================
public class LocalizationFormatList
{
	public Dictionary<string, List<string>> langs = new Dictionary<string, List<string>>();

	//================================================================
	public LocalizationFormatList()
	{
	}

	//================================================================
	public List<string> Get(string lang_type)
	{
		if (langs.ContainsKey(lang_type))
		{
			return langs[lang_type];
		}
		else if (langs.ContainsKey(string.Empty))
		{
			return langs[string.Empty];
		}

		return null;
	}

	//================================================================
	public void Parsing(string script)
	{
		langs.Clear();

		int line_number = 0;
		string lang_type = string.Empty;
		List<string> lang_words = new List<string>();

		// split
		var lines = script.Split('|');

		// Index 0 is skipped, so text before the first '|' is ignored; "x|a|@en|b" maps "" to [a]
		// and "en" to [b].
		for (int i = 1; i < lines.Length; i++)
		{
			var line = lines[i];

			if (line.Length>0 && line[0]=='@')
			{
				UnityEngine.Debug.LogError("add lang=" + lang_type + ", cur=" + lang_words.Count);
				// The previous block is stored even when empty, so a leading marker maps "" to an
				// empty list.
				langs[lang_type] = lang_words;
				lang_words = new List<string>();

				lang_type = line.Substring(1); // remove '@'
				line_number = 0;
			}
			else
			{
				line_number++;
				lang_words.Add(line);
			}
		}

		// Unlike blocks closed by a marker, a final empty block is not stored.
		if (lang_words.Count > 0)
		{
			langs[lang_type] = lang_words;
		}
	}
}
