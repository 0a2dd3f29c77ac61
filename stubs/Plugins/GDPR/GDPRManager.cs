// Stands in for the maker's GDPR SDK: GDPRManager, the base of the game's SoccerGDPR; it asks a new player to accept the privacy policy, with or without ad consent, and keeps the answer.
using System;
using UnityEngine;

public abstract class GDPRManager : MonoBehaviour
{
    protected static GDPRManager instance = null;

    private GDPRAnalytics analytics = null;
    private GDPRUserInterface userInterface = null;
    private GDPRGameInteractions gameInteractions = null;
    private EnvironmentGetter environmentGetter = null;

    private bool isInitialized = false;

    private const string PolicyAcceptedKey = "gdpr_policy_accepted";
    private const string AdConsentKey = "gdpr_ad_consent";

    public static GDPRManager Instance
    {
        get { return instance; }
    }

    // The privacy policy asks for ad consent along with it.
    public bool ShouldUseVariationPolicyWithAdConsent
    {
        get { return true; }
    }

    protected void Awake()
    {
        instance = this;
    }

    protected void SetImplementations(GDPRAnalytics analytics, GDPRUserInterface userInterface, GDPRGameInteractions gameInteractions)
    {
        this.analytics = analytics;
        this.userInterface = userInterface;
        this.gameInteractions = gameInteractions;
    }

    protected void SetEnvironmentGetter(EnvironmentGetter environmentGetter)
    {
        this.environmentGetter = environmentGetter;
    }

    // The first time the SDK learns who the player is: a player who answered before has the kept answer handed to the game; any other is asked.
    public void Initialize(string userId, string countryCode, string palsToken)
    {
        if (isInitialized)
            return;
        isInitialized = true;

        if (PlayerPrefs.GetInt(PolicyAcceptedKey, 0) == 1)
        {
            gameInteractions.UpdateTargetedAdsConsentChoice(PlayerPrefs.GetInt(AdConsentKey, 0) == 1);
            return;
        }

        analytics.TrackUserSawPrivacyPolicyPopup();
        userInterface.ShowPrivacyPolicyPopup();
    }

    // The player accepted the privacy policy, giving ad consent or not.
    public void OnPrivacyPolicyAccepted(bool adConsentIsGiven)
    {
        PlayerPrefs.SetInt(PolicyAcceptedKey, 1);
        PlayerPrefs.SetInt(AdConsentKey, adConsentIsGiven ? 1 : 0);
        PlayerPrefs.Save();

        userInterface.DismissPrivacyPolicyPopup();
        analytics.TrackPrivacyPolicyAdPermission(adConsentIsGiven);
        gameInteractions.UpdateTargetedAdsConsentChoice(adConsentIsGiven);
    }

    public void HandleVideoRequest(Action onRequestHandled)
    {
        if (gameInteractions != null && !gameInteractions.GetVideoAdsAreEnabled())
        {
            userInterface.ShowAdCannotBeTriggeredPopup();
            return;
        }

        onRequestHandled();
    }
}
