using UnityEngine;

/// <summary>
/// The page shown after a match, with its rewards and the rematch offer.
/// </summary>
public class UIRewardPage : MonoBehaviour {
	/// <summary>
	/// Cleared when a popup that still needs the page's bundles opens over it.
	/// </summary>
	public static bool CanUnloadBundles = true;

	public void SetupElements(bool animate)
	{
		throw new System.NotImplementedException();
	}

	public void OnRematchOpponentRequested()
	{
		throw new System.NotImplementedException();
	}

	public void OnRematchOpponentRefused()
	{
		throw new System.NotImplementedException();
	}

	public void Signal_OnBackReleaseNew()
	{
		throw new System.NotImplementedException();
	}
}
