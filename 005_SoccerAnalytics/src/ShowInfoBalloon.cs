using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A balloon with a short localized text, shown and hidden by the same call.
/// </summary>
public class ShowInfoBalloon : MonoBehaviour
{
	public GameObject balloon;
	public Text tfInfo;

	public void Toggle(string localizationId)
	{
		bool show = !balloon.activeSelf;
		if (show)
			tfInfo.text = LocalizationManager.Instance.GetLocaleString(localizationId);
		balloon.SetActive(show);
	}
}
