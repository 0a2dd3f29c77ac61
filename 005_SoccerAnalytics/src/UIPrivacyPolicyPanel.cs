using UnityEngine;
using UnityEngine.UI;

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

	public Text tfTitle;
	public Text tfDescription;
	public Text tfAccept;
	public Text tfDecline;

	/// <summary>
	/// The policy alone is only accepted; the other kinds can be declined, which keeps the ads
	/// untargeted.
	/// </summary>
	private void OnShow(PrivacyPolicyType policyType)
	{
		tfTitle.text = LocalizationManager.Instance.GetLocaleString("privacy_policy_title");
		tfDescription.text = LocalizationManager.Instance.GetLocaleString("privacy_policy_" + policyType.ToString().ToLower());
		tfAccept.text = LocalizationManager.Instance.GetLocaleString("privacy_policy_accept");
		tfDecline.text = LocalizationManager.Instance.GetLocaleString("privacy_policy_decline");
		tfDecline.gameObject.SetActive(policyType != PrivacyPolicyType.JustPrivacyPolicy);
	}

	public void Signal_OnAcceptRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		SoccerGDPR.Instance.OnPrivacyPolicyAccepted(true);
	}

	public void Signal_OnDeclineRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		SoccerGDPR.Instance.OnPrivacyPolicyAccepted(false);
	}

	public void Signal_OnPrivacyPolicyRelease()
	{
		SoccerGDPR.Instance.OpenLinkToPrivacyPolicy();
	}

	public void DismissPanel()
	{
		gameObject.SetActive(false);
	}
}
