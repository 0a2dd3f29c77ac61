/*
 * Tracks one video-ad offer for analytics: showing the popup resets it and snapshots both player
 * currencies, a request re-snapshots them, and the result call stores the outcome.
 */
namespace SoccerAnalytics.EventsData
{
    public class VideoAdsEventData{
        public enum VideoResult{
            Success,
                Skipped,
                NotAvailable,
                NotProposable
        }

        public VideoAdsEventData(){
            Clear();
        }

        public bool VideoWasRequested{get;private set;}
        public OuLong WalletHardCurrency{get;private set;}
        public OuLong WalletSoftCurrency{get;private set;}

        public VideoResult Result{get;private set;}

        public void OnVideoAdsPopupShown(){
            // Clearing first drops the last offer's request flag and result.
            Clear();

            WalletHardCurrency = PlayerData.Instance.userData.hardCurrency;
            WalletSoftCurrency = PlayerData.Instance.userData.softCurrency;
        }

        private void Clear(){
            VideoWasRequested = false;
            WalletHardCurrency = (OuLong)0ul;
            WalletSoftCurrency = (OuLong)0ul;
            // Success is the default until OnVideoResult reports otherwise.
            Result = VideoResult.Success;
        }

        public void OnVideoRequested(){
            VideoWasRequested = true;
            WalletHardCurrency = PlayerData.Instance.userData.hardCurrency;
            WalletSoftCurrency = PlayerData.Instance.userData.softCurrency;
        }

        public void OnVideoResult(VideoResult result){
            // Also set here, so a result arriving without OnVideoRequested still reads as
            // requested.
            VideoWasRequested = true;
            Result = result;
        }
    }
}
