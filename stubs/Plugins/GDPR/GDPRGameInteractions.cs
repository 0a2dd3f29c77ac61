// Stands in for the maker's GDPR SDK: GDPRGameInteractions, what the SDK asks of and tells the game about ads.
public interface GDPRGameInteractions
{
    void UpdateTargetedAdsConsentChoice(bool adConsentIsGiven);

    bool GetVideoAdsAreEnabled();

    bool GetInterstitialsAreEnabled();
}
