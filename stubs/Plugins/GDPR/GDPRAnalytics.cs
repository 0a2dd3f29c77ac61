// Stands in for the maker's GDPR SDK: GDPRAnalytics, the game's tracking of the consent flow.
public interface GDPRAnalytics
{
    void TrackUserSawPrivacyPolicyPopup();

    void TrackPrivacyPolicyAdPermission(bool adConsentIsGiven);

    void TrackOptionsTargetedAdsAllowed();

    void TrackUserSawTargetedAdsPopup(bool isRevokingConsent);

    void TrackAdConsentPopupChoice(bool isRevokingConsent, bool adConsentIsGiven);
}
