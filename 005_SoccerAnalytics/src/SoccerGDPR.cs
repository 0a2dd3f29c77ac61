/*
 * Plugs game-specific behaviour into the GDPRManager base. Awake hands it three nested adapters,
 * for analytics, user interface and game interactions, and Start gives it an environment getter.
 * Each adapter method passes a consent step on to a game singleton: UIRoot panels,
 * SoccerAnalyticsEvents tracking or SoccerVideoAds settings. The static Instance casts the base
 * class's stored instance, so it yields null before one exists and throws if that instance is of
 * another type.
 */
using UnityEngine;

/// <summary>
/// Class that overrides methods of the <see cref="GDPRManager"/> <br>
/// </summary>
public class SoccerGDPR: GDPRManager
{	

	public static new SoccerGDPR Instance {
		get { return (SoccerGDPR)GDPRManager.instance; }
	}


	#region SETUP

	private void Awake()
	{
		base.Awake();
        base.SetImplementations(new Analytics(), new UserInterface(), new GameInteractions());
	}

    private void Start()
    {
        // Done in Start, which Unity calls after Awake, so the environment getter is set later
        // than the adapters.
        base.SetEnvironmentGetter(ServicesEnvironments.Instance);
    }

	#endregion
	#region ACTIONS
	public void OpenLinkToPrivacyPolicy()
	{
        Mit_McServices.CompanyInfo.CompanyInfoManager.Instance.DisplayPrivacyPolicy();
        SoccerAnalyticsEvents.Instance.TrackGdprPrivacyPolicyLink();
	}

	#endregion
	#region CLASSES

	#region UserInterface
	public class UserInterface : GDPRUserInterface
	{
		public void ShowPrivacyPolicyPopup()
		{			
            UIPrivacyPolicyPanel.PrivacyPolicyType popupType;
            // Chooses the panel variant. With ad consent in use, a setup where only interstitials
            // are on gets AdConsentJustInterstitials and any other gets AdConsentWithRewards.
            // Without it, the plain policy is shown.
            if (SoccerGDPR.Instance.ShouldUseVariationPolicyWithAdConsent)
            {
                popupType = SoccerVideoAds.Instance.JustInterstitialsAreEnabled ?
                    UIPrivacyPolicyPanel.PrivacyPolicyType.AdConsentJustInterstitials :
                    UIPrivacyPolicyPanel.PrivacyPolicyType.AdConsentWithRewards;
            }
            else
            {
                popupType = UIPrivacyPolicyPanel.PrivacyPolicyType.JustPrivacyPolicy;
            }

            UIRoot.Instance.ShowPrivacyPolicyPanel(popupType);
		}

		public void DismissPrivacyPolicyPopup()
		{
			if (UIRoot.Instance.privacyPolicyPanel != null && UIRoot.Instance.privacyPolicyPanel.gameObject.activeSelf)
			{
				UIRoot.Instance.privacyPolicyPanel.GetComponent<UIPrivacyPolicyPanel>().DismissPanel();
			}
		}

		public void ShowTargetedAdsPopup(bool isRevokingConsent)
		{
			// Revoking opens the dedicated targeted-ads panel, while granting reuses the privacy
			// policy panel in its TargetedAds mode.
			if (isRevokingConsent)
			{
				UIRoot.Instance.ShowTargetAdsPanel(isRevokingConsent);
			}
			else
			{
                UIRoot.Instance.ShowPrivacyPolicyPanel(UIPrivacyPolicyPanel.PrivacyPolicyType.TargetedAds);
			}		   
		}

		public void DismissTargetedAdsPopup()
		{
			// Guarded on null and active state, so calling this when no panel is open does
			// nothing.
			if (UIRoot.Instance.privacyPolicyPanel != null && UIRoot.Instance.privacyPolicyPanel.gameObject.activeSelf)
			{
				UIRoot.Instance.privacyPolicyPanel.GetComponent<UIPrivacyPolicyPanel>().DismissPanel();
			}

			// Both panels are checked because ShowTargetedAdsPopup may have opened either one.
			if (UIRoot.Instance.targetAdsPanel != null && UIRoot.Instance.targetAdsPanel.gameObject.activeSelf)
			{
				UIRoot.Instance.targetAdsPanel.GetComponent<UITargetAdsPanel>().DismissPanel();
			}
		}

		public void ShowAdCannotBeTriggeredPopup()
		{
			UIRoot.Instance.ShowTargetAdsNegativeFeedbackPanel();
		}

	}
	#endregion
		
	#region Analytics
	public class Analytics : GDPRAnalytics
	{
		public void TrackUserSawPrivacyPolicyPopup()
		{
			SoccerAnalyticsEvents.Instance.TrackGdprPrivacyPolicyPopupSeen();
		}

		public void TrackPrivacyPolicyAdPermission(bool adConsentIsGiven)
		{
			SoccerAnalyticsEvents.Instance.TrackGdprPrivacyPolicyAdPermission(adConsentIsGiven);
		}

		public void TrackOptionsTargetedAdsAllowed()
		{
			SoccerAnalyticsEvents.Instance.TrackGdprOptionsTargetedAdsAllowed();
		}

		public void TrackUserSawTargetedAdsPopup(bool isRevokingConsent)
		{
			SoccerAnalyticsEvents.Instance.TrackUserSawTargetedAdsPopup(isRevokingConsent);
		}

		public void TrackAdConsentPopupChoice(bool isRevokingConsent, bool adConsentIsGiven)
		{
			SoccerAnalyticsEvents.Instance.TrackAdConsentPopupChoice(isRevokingConsent, adConsentIsGiven);
		}
	}

	#endregion
	#region GameInteractions
	public class GameInteractions : GDPRGameInteractions
	{
		public void UpdateTargetedAdsConsentChoice(bool adConsentIsGiven)
		{	
			SoccerVideoAds.Instance.SetTargetedAdsConsentState(adConsentIsGiven);
		}

		public bool GetVideoAdsAreEnabled()
		{
			return SoccerVideoAds.Instance.VideoAdsAreEnabled;
		}

		public bool GetInterstitialsAreEnabled()
		{
			// Interstitials count as enabled only when the ad service allows them and the user has
			// not purchased; a purchaser gets false even with interstitials on.
			return  SoccerVideoAds.Instance.InterstitialsAreEnalbed && !SoccerInApps.Instance.UserIsPurchaser;
		}
	}
	#endregion

	#endregion
}
