using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using DALTETEC.JSON;

/// <summary>
/// Serves the game's strings in the chosen language. The strings ship with the game in one plain
/// data file, Data/localization.json next to the game's assembly: an object with one object per
/// language id ("en", "pt", "pt-BR", ...) that maps each string id to its text.
/// </summary>
public class LocalizationManager : MonoBehaviour
{
	public static LocalizationManager Instance;

	private const string DEFAULT_LANG_ID = "en";
	private const string SYSTEM_LANG_ID = "system";
	private const string LANG_PREFS_KEY = "language_id";

	private Dictionary<string, object> allStrings = new Dictionary<string, object>();
	private Dictionary<string, object> currentStrings;
	private Dictionary<string, object> defaultStrings;

	public string CurrentLangId { get; private set; }

	public string CurrentLangID_TwoChars
	{
		get { return CurrentLangId.Substring(0, 2); }
	}

	public string SavedLangId
	{
		get { return PlayerPrefs.GetString(LANG_PREFS_KEY, SYSTEM_LANG_ID); }
	}

	public string SystemLangId
	{
		get
		{
			string name = CultureInfo.CurrentUICulture.Name;
			return string.IsNullOrEmpty(name) ? DEFAULT_LANG_ID : name;
		}
	}

	private void Awake()
	{
		Instance = this;

		string path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), "localization.json");
		if (File.Exists(path))
			allStrings = (Dictionary<string, object>)Json.Deserialize(File.ReadAllText(path));

		SelectLanguage(SavedLangId);
	}

	/// <summary>
	/// Without exactMatch, a language counts as defined when its first two characters name one
	/// (so "pt-PT" is defined by "pt").
	/// </summary>
	public bool LanguageIsDefined(string langId, bool exactMatch = false)
	{
		if (allStrings.ContainsKey(langId))
			return true;
		return !exactMatch && langId.Length > 2 && allStrings.ContainsKey(langId.Substring(0, 2));
	}

	public void ChangeLanguage(string langId)
	{
		PlayerPrefs.SetString(LANG_PREFS_KEY, langId);
		PlayerPrefs.Save();
		SelectLanguage(langId);

		foreach (LocalizedText localizedText in FindObjectsOfType<LocalizedText>())
			localizedText.Refresh();
	}

	private void SelectLanguage(string langId)
	{
		if (langId == SYSTEM_LANG_ID)
			langId = SystemLangId;

		if (allStrings.ContainsKey(langId))
			CurrentLangId = langId;
		else if (LanguageIsDefined(langId))
			CurrentLangId = langId.Substring(0, 2);
		else
			CurrentLangId = DEFAULT_LANG_ID;

		currentStrings = GetStrings(CurrentLangId);
		defaultStrings = GetStrings(DEFAULT_LANG_ID);
	}

	private Dictionary<string, object> GetStrings(string langId)
	{
		object strings;
		return allStrings.TryGetValue(langId, out strings) ? (Dictionary<string, object>)strings : new Dictionary<string, object>();
	}

	/// <summary>
	/// A string missing in the current language falls back to English.
	/// </summary>
	public bool TryGetLocaleString(string id, out string localeString)
	{
		object value;
		if (currentStrings.TryGetValue(id, out value) || defaultStrings.TryGetValue(id, out value))
		{
			localeString = (string)value;
			return true;
		}
		localeString = null;
		return false;
	}

	/// <summary>
	/// An id with no string in any language is shown as it is.
	/// </summary>
	public string GetLocaleString(string id)
	{
		string localeString;
		return TryGetLocaleString(id, out localeString) ? localeString : id;
	}
}
