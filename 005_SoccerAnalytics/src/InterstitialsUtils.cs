public static class InterstitialsUtils
{
	/// <summary>
	/// Goes back to the page saved when the ad break began.
	/// </summary>
	public static void GoToSavedPage()
	{
		throw new System.NotImplementedException();
	}
}
