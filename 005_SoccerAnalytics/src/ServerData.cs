using System;

/// <summary>
/// One game server this build may connect to, and the presets it is the default for.
/// </summary>
[Serializable]
public class ServerData
{
	public enum ServerCategory
	{
		LIVE,
		TEST,
		DEVELOPMENT
	}

	public ServerCategory category;
	public string url;
	public BuildConfigurationPredefinedSet defaultForSet1;
	public BuildConfigurationPredefinedSet defaultForSet2;
	public BuildConfigurationPredefinedSet defaultForSet3;
}
