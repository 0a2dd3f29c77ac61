// Stands in for the maker's Unity Ads SDK (Mit_UnityAds): UnityAdsManager; every placement has a video ready, and a shown video completes at once.
using System;
using Mit_VideoAds.Utils;

namespace Mit_UnityAds
{
    public class UnityAdsManager
    {
        private static UnityAdsManager instance = new UnityAdsManager();

        private EnvironmentGetter environmentGetter = null;

        public static UnityAdsManager Instance
        {
            get { return instance; }
        }

        public void SetEnvironmentGetter(EnvironmentGetter getter)
        {
            environmentGetter = getter;
        }

        public bool IsReady(string placement)
        {
            return true;
        }

        public void Show(string placement, string gamerSid, Action<VideoPlayResult> onFinished)
        {
            onFinished(VideoPlayResult.COMPLETED);
        }
    }
}
