/// <summary>
/// Members take 0 to 4 by order; inserting one shifts the values after it.
/// </summary>
public enum BuildConfigurationPredefinedSet
{
	EDITOR,
	DEVELOPMENT,
	TEST_CONFIG,
	TEST_BUNDLES,
	LIVE
}
