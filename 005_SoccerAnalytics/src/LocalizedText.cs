using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A Text that shows the string of its localization id in the current language.
/// </summary>
public class LocalizedText : Text
{
	public string localizationId;

	private bool toUpper;
	private string token;
	private string tokenValue;

	private void Awake()
	{
		if (!string.IsNullOrEmpty(localizationId))
			Refresh();
	}

	public void SetLocalizationId(string id, bool applyNow = true, bool toUpper = false)
	{
		localizationId = id;
		this.toUpper = toUpper;
		token = null;
		tokenValue = null;
		if (applyNow)
			Refresh();
	}

	/// <summary>
	/// Every occurrence of token in the string is replaced by value.
	/// </summary>
	public void SetLocalizationId(string id, string token, string value)
	{
		localizationId = id;
		toUpper = false;
		this.token = token;
		tokenValue = value;
		Refresh();
	}

	public void SetText(string content)
	{
		localizationId = null;
		text = content;
	}

	public void Refresh()
	{
		if (string.IsNullOrEmpty(localizationId))
			return;

		string localeString = LocalizationManager.Instance.GetLocaleString(localizationId);
		if (token != null)
			localeString = localeString.Replace(token, tokenValue);
		text = toUpper ? localeString.ToUpper() : localeString;
	}
}
