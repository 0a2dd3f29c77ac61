public interface IPersistentData
{
	/// <summary>
	/// defaultValue is what GetString gives for a key that is not stored.
	/// </summary>
	string GetString(string key, string defaultValue);

	void SetString(string key, string value);

	void DeleteKey(string key);

	void Save();
}
