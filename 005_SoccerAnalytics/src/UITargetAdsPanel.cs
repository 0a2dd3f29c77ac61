using UnityEngine;
using UnityEngine.UI;

public class UITargetAdsPanel : MonoBehaviour
{
	public Text tfMessage;

	/// <summary>
	/// A video was asked for while video ads are off.
	/// </summary>
	private void OnShowNegativeFeedback()
	{
		tfMessage.text = LocalizationManager.Instance.GetLocaleString("video_ads_not_available_text");
	}

	public void Signal_OnCloseRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		DismissPanel();
	}

	public void DismissPanel()
	{
		gameObject.SetActive(false);
	}
}
