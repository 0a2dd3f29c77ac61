using UnityEngine;

public class UIPrivacyPolicyPanel : MonoBehaviour
{
	/// <summary>
	/// What the panel asks for: the privacy policy alone, the policy with ad consent (mentioning
	/// rewarded videos or just interstitials), or consent to targeted ads.
	/// </summary>
	public enum PrivacyPolicyType
	{
		JustPrivacyPolicy,
		AdConsentWithRewards,
		AdConsentJustInterstitials,
		TargetedAds
	}

	public void DismissPanel()
	{
		gameObject.SetActive(false);
	}
}
