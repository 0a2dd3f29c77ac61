// Stands in for the maker's GDPR SDK: GDPRUserInterface, the game's popups that the SDK shows and dismisses.
public interface GDPRUserInterface
{
    void ShowPrivacyPolicyPopup();

    void DismissPrivacyPolicyPopup();

    void ShowTargetedAdsPopup(bool isRevokingConsent);

    void DismissTargetedAdsPopup();

    void ShowAdCannotBeTriggeredPopup();
}
