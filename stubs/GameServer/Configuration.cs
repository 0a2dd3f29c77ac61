// Stand-in for the game's server: the game's configuration file, the one the client ships with.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

public static class Configuration
{
	private static JObject root;

	public static JObject Root
	{
		get
		{
			if (root == null)
				root = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "configuration.json")));
			return root;
		}
	}

	// The entry of a section keyed by id, or null.
	public static JToken Entry(string section, object id)
	{
		JToken entries = Root[section];
		return entries != null ? entries[id.ToString()] : null;
	}
}
