/*
 * Accepts definitions and string entries but stores none of them, so every definition query
 * returns false and every string lookup returns null.
 */
using UnityEngine;

public class RuntimeConfigurationHolderManager : Manager<RuntimeConfigurationHolderManager>
{
	public void Define(string definition) {}

	public void Undefine(string definition) {}

	public bool GetDefinition(string definition)
	{
		return false;	
	}

	public void SetString(string key, string value) {}

	public void RemoveString(string key) {}

	public string GetString(string key)
	{
		return null;
	}
}
