/*
 * Sets up the build's configuration values and keeps them as static fields. SetupConfigs first
 * picks the DEVELOPMENT or LIVE predefined set, then builds each BuildConfigurationData from a
 * name key, a dictionary of labelled PredefinableString options and that set. Server options come
 * from the server list on ServerConnection.Instance; the other groups use fixed options. The
 * fields are null until SetupConfigs runs, so it must be called before RestorePredefinedDataSet or
 * SaveAllPrefs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

#region BuildConfiguration Constants
public static class BuildConfigurationHandling
{ 
	//Current configuration:
	public static BuildConfigurationPredefinedSet thisPlatformPredefinedSet;
	
	public static BuildConfigurationData ServerData;
	public static BuildConfigurationData ConfigurationData;
	public static BuildConfigurationData AssetBundlePathData;
	public static BuildConfigurationData AssetBundlePostfixData;
	public static BuildConfigurationData LatestFileNameData;
	public static BuildConfigurationData BTLData;
	public static BuildConfigurationData TimestampData;
	public static BuildConfigurationData ServicesData;
	
	public static void SetupConfigs()
	{
		// Only development and live are chosen here, although the options below also name EDITOR,
		// TEST_CONFIG and TEST_BUNDLES.
		if (PluginsUtils.IsDevelopmentBuild())
		{
			thisPlatformPredefinedSet = BuildConfigurationPredefinedSet.DEVELOPMENT;
		}
		else
		{
			thisPlatformPredefinedSet = BuildConfigurationPredefinedSet.LIVE;
		}

		// Options are built in ServerCategory enum order, not in the order of the server list.
		ServerData.ServerCategory[] categoryList = (ServerData.ServerCategory[])Enum.GetValues(typeof(ServerData.ServerCategory));
		Dictionary<string, PredefinableString> allOptions = new Dictionary<string, PredefinableString>();

		for (int i = 0; i < categoryList.Length; ++i)
		{
			// Needs ServerConnection.Instance and its serverDataList to exist when SetupConfigs
			// runs.
			for (int x = 0; x < ServerConnection.Instance.serverDataList.Count; x++)
			{
				if (ServerConnection.Instance.serverDataList[x].category == categoryList[i])
				{
					// The key is the category's enum name, and the entry's three defaultForSet
					// values are passed along with its url.
					allOptions.Add(categoryList[i].ToString(), new PredefinableString(ServerConnection.Instance.serverDataList[x].url, new BuildConfigurationPredefinedSet[] {ServerConnection.Instance.serverDataList[x].defaultForSet1, ServerConnection.Instance.serverDataList[x].defaultForSet2, ServerConnection.Instance.serverDataList[x].defaultForSet3}));
					// Keeps only the first server entry per category; without the break a second
					// entry with the same category would make Dictionary.Add throw on the
					// duplicate key. A category with no matching entry gets no option.
					break;
				}
			}
		}	
		ServerData = new BuildConfigurationData("bcd_server_data", allOptions, thisPlatformPredefinedSet);


		// "LIVE" carries the LIVE and TEST_BUNDLES sets while "LIVE https" carries none.
		ConfigurationData = new BuildConfigurationData("bcd_configuration_data", new Dictionary<string, PredefinableString>{
			{ "LIVE", new PredefinableString("http://cdn.game.example", BuildConfigurationPredefinedSet.LIVE, BuildConfigurationPredefinedSet.TEST_BUNDLES) },
			{ "LIVE https", new PredefinableString("https://cdn.game.example") }
		}, thisPlatformPredefinedSet);

		// Same two urls as ConfigurationData, but the http option carries TEST_CONFIG instead of
		// TEST_BUNDLES.
		AssetBundlePathData = new BuildConfigurationData("bcd_asset_bundle_path_data", new Dictionary<string, PredefinableString>{
			{ "LIVE", new PredefinableString("http://cdn.game.example", BuildConfigurationPredefinedSet.LIVE, BuildConfigurationPredefinedSet.TEST_CONFIG) },			
			{ "LIVE https", new PredefinableString("https://cdn.game.example") }
		}, thisPlatformPredefinedSet);

		// Every option holds the same "gfx-3" value, and only "GFX-3" carries any predefined sets.
		AssetBundlePostfixData = new BuildConfigurationData("bcd_asset_bundle_postfix_data", new Dictionary<string, PredefinableString>{
			{ "GFX-1", new PredefinableString("gfx-3") },
			{ "GFX-2", new PredefinableString("gfx-3") },
			{ "GFX-3", new PredefinableString("gfx-3", BuildConfigurationPredefinedSet.EDITOR, BuildConfigurationPredefinedSet.DEVELOPMENT, BuildConfigurationPredefinedSet.TEST_CONFIG, BuildConfigurationPredefinedSet.LIVE) },
			{ "GFX-TEST", new PredefinableString("gfx-3") }
		}, thisPlatformPredefinedSet);

		//Special:
		LatestFileNameData = new BuildConfigurationData("bcd_local_file_name_data", new Dictionary<string, PredefinableString>{
			{ "LATEST", new PredefinableString("latest.txt", BuildConfigurationPredefinedSet.EDITOR, BuildConfigurationPredefinedSet.DEVELOPMENT, BuildConfigurationPredefinedSet.TEST_BUNDLES, BuildConfigurationPredefinedSet.LIVE) },
			{ "LATEST_LOCAL", new PredefinableString("latest_local.txt") },
			{ "LATEST_LIVE_TEST", new PredefinableString("latest_live_test.txt", BuildConfigurationPredefinedSet.TEST_CONFIG) }
		}, thisPlatformPredefinedSet);
		
		// Has a single option, which carries all five sets.
		BTLData = new BuildConfigurationData("bcd_btl_data", new Dictionary<string, PredefinableString>{
			{ "STANDARD", new PredefinableString("STANDARD", BuildConfigurationPredefinedSet.EDITOR, BuildConfigurationPredefinedSet.DEVELOPMENT, BuildConfigurationPredefinedSet.TEST_CONFIG, BuildConfigurationPredefinedSet.TEST_BUNDLES, BuildConfigurationPredefinedSet.LIVE) }
		}, thisPlatformPredefinedSet);
		
		TimestampData = new BuildConfigurationData("bcd_timestamp_data", new Dictionary<string, PredefinableString>{
			{ "DEVICE", new PredefinableString("DEVICE", BuildConfigurationPredefinedSet.EDITOR, BuildConfigurationPredefinedSet.DEVELOPMENT, BuildConfigurationPredefinedSet.TEST_CONFIG, BuildConfigurationPredefinedSet.TEST_BUNDLES, BuildConfigurationPredefinedSet.LIVE) }
		}, thisPlatformPredefinedSet);

		// Only LIVE is named here, so a DEVELOPMENT build has no option in this group that carries
		// its set.
		ServicesData = new BuildConfigurationData("bcd_services_data", new Dictionary<string, PredefinableString>{
			{ "LIVE", new PredefinableString(ServiceEnvironment.Live.ToString(), BuildConfigurationPredefinedSet.LIVE) }
		}, thisPlatformPredefinedSet);
	}
	
	/// <summary>
	/// Passes predefinedSet to each group in turn, so every field must already be built.
	/// </summary>
	public static void RestorePredefinedDataSet(BuildConfigurationPredefinedSet predefinedSet)
	{
		ServerData.OverrideWithPredefinedSet(predefinedSet);
		ConfigurationData.OverrideWithPredefinedSet(predefinedSet);
		AssetBundlePathData.OverrideWithPredefinedSet(predefinedSet);
		AssetBundlePostfixData.OverrideWithPredefinedSet(predefinedSet);
		LatestFileNameData.OverrideWithPredefinedSet(predefinedSet);
		BTLData.OverrideWithPredefinedSet(predefinedSet);
		TimestampData.SavePrefs();
		ServicesData.OverrideWithPredefinedSet(predefinedSet);
	}
	
	/// <summary>
	/// Calls SavePrefs on all eight groups in the same order as their fields are declared.
	/// </summary>
	public static void SaveAllPrefs()
	{
		ServerData.SavePrefs();
		ConfigurationData.SavePrefs();
		AssetBundlePathData.SavePrefs();
		AssetBundlePostfixData.SavePrefs();
		LatestFileNameData.SavePrefs();
		BTLData.SavePrefs();
		TimestampData.SavePrefs();
		ServicesData.SavePrefs();
	}
}
#endregion
