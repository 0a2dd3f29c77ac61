using UnityEngine;

/// <summary>
/// Where the game keeps small data between sessions; by default, PlayerPrefs.
/// </summary>
public class PersistentData : IPersistentData
{
	public static IPersistentData Implementation = new PersistentData();

	public string GetString(string key, string defaultValue)
	{
		return PlayerPrefs.GetString(key, defaultValue);
	}

	public void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	public void DeleteKey(string key)
	{
		PlayerPrefs.DeleteKey(key);
	}

	public void Save()
	{
		PlayerPrefs.Save();
	}
}
