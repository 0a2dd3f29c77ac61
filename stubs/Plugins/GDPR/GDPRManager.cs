// Stands in for the maker's GDPR SDK: GDPRManager, the base of the game's SoccerGDPR; it treats the player as one whose consent is already settled.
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

    public static GDPRManager Instance
    {
        get { return instance; }
    }

    // The privacy policy variation that asks for ad consent is an experiment the settled player is not part of.
    public bool ShouldUseVariationPolicyWithAdConsent
    {
        get { return false; }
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

    public void Initialize(string userId, string countryCode, string palsToken)
    {
        // Consent is settled, so the game is told targeted ads are allowed the first time the SDK learns who the player is.
        if (!isInitialized && gameInteractions != null)
        {
            gameInteractions.UpdateTargetedAdsConsentChoice(true);
        }
        isInitialized = true;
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
