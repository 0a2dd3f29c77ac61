// Stands in for the maker's video ads SDK (Mit_VideoAds): VideoAdsImplementation, the ad network behind VideoAdsManager.
using System;
using Mit_ServicesUtils;
using Mit_VideoAds.Utils;
using UnityEngine;

namespace Mit_VideoAds.Logic
{
    public abstract class VideoAdsImplementation : MonoBehaviour
    {
        public abstract void Initialize(Action<bool> onCacheChanged);

        public abstract bool IsVideoAvailable(string placement);

        public abstract void ShowVideo(GenericParameters parameters, Action<VideoPlayResult> onFinished);
    }
}
