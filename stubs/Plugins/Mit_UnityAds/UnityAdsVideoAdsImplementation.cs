// Stands in for the maker's Unity Ads SDK (Mit_UnityAds): UnityAdsVideoAdsImplementation, the VideoAdsManager implementation over UnityAdsManager.
using System;
using Mit_ServicesUtils;
using Mit_UnityAds;
using Mit_VideoAds.Logic;
using Mit_VideoAds.Utils;

namespace Mit_VideoAds.Implementations
{
    public class UnityAdsVideoAdsImplementation : VideoAdsImplementation
    {
        public override void Initialize(Action<bool> onCacheChanged)
        {
            onCacheChanged(true);
        }

        public override bool IsVideoAvailable(string placement)
        {
            return UnityAdsManager.Instance.IsReady(placement);
        }

        public override void ShowVideo(GenericParameters parameters, Action<VideoPlayResult> onFinished)
        {
            string placement = (string)parameters.TryGetParamterValue("placement", string.Empty);
            string gamerSid = (string)parameters.TryGetParamterValue("gamerSid", string.Empty);
            UnityAdsManager.Instance.Show(placement, gamerSid, onFinished);
        }
    }
}
