public static class InterstitialsUtils
{
	private static string savedPage;

	/// <summary>
	/// An interstitial is shown on its way to a page: the page is saved and the ad break begins.
	/// </summary>
	public static void ShowAdBreak(string pageName)
	{
		savedPage = pageName;
		UIRoot.Instance.AdBreakPanel.OnShow();
	}

	/// <summary>
	/// Goes back to the page saved when the ad break began.
	/// </summary>
	public static void GoToSavedPage()
	{
		if (string.IsNullOrEmpty(savedPage))
			return;

		string page = savedPage;
		savedPage = null;
		GameManager.Instance.OnChangingToPage(page, false);
		UIManager.Instance.GoToPage(page);
	}
}
