using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A named set of options of which one is in use. The choice is kept in PlayerPrefs under the
/// data's key; without a saved choice, the option predefined for the build's preset is used, or
/// else the first one.
/// </summary>
public class BuildConfigurationData
{
	private string prefsKey;
	private Dictionary<string, PredefinableString> options;
	private string currentOption;

	public BuildConfigurationData(string prefsKey, Dictionary<string, PredefinableString> options, BuildConfigurationPredefinedSet predefinedSet)
	{
		this.prefsKey = prefsKey;
		this.options = options;

		currentOption = PlayerPrefs.GetString(prefsKey, string.Empty);
		if (!options.ContainsKey(currentOption))
		{
			foreach (string option in options.Keys)
			{
				currentOption = option;
				break;
			}
			OverrideWithPredefinedSet(predefinedSet);
		}
	}

	public string GetCurrentValue()
	{
		PredefinableString option;
		return options.TryGetValue(currentOption, out option) ? option.value : null;
	}

	/// <summary>
	/// Chooses the first option predefined for the preset; with none, the choice stays.
	/// </summary>
	public void OverrideWithPredefinedSet(BuildConfigurationPredefinedSet predefinedSet)
	{
		foreach (KeyValuePair<string, PredefinableString> option in options)
		{
			if (option.Value.IsPredefinedFor(predefinedSet))
			{
				currentOption = option.Key;
				return;
			}
		}
	}

	public void SavePrefs()
	{
		PlayerPrefs.SetString(prefsKey, currentOption);
	}
}
