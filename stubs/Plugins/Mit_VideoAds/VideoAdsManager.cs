// Stands in for the maker's video ads SDK (Mit_VideoAds): VideoAdsManager, the base of the game's SoccerVideoAds.
using System;
using Mit_ServicesUtils;
using Mit_VideoAds.Logic;
using Mit_VideoAds.Utils;
using UnityEngine;

namespace Mit_VideoAds
{
    public abstract class VideoAdsManager : MonoBehaviour
    {
        public enum State
        {
            NOT_INITIALIZED,
            LOADING,
            READY,
            PLAY_STARTED
        }

        protected static VideoAdsManager instance = null;

        protected State state = State.NOT_INITIALIZED;

        private VideoAdsImplementation implementation = null;
        private bool targetedAdsConsent = false;

        public static VideoAdsManager Instance
        {
            get { return instance; }
        }

        protected void Awake()
        {
            instance = this;
        }

        public void Initialize(VideoAdsImplementation videoAdsImplementation)
        {
            implementation = videoAdsImplementation;
            state = State.LOADING;
            OnVideoLoadStart();
            implementation.Initialize(OnImplementationCacheChanged);
        }

        private void OnImplementationCacheChanged(bool videoIsCached)
        {
            if (state == State.LOADING)
            {
                state = State.READY;
                OnVideoLoadFinish();
            }
            OnCacheSituationChanged(videoIsCached);
        }

        public void SetTargetedAdsConsentState(bool consentIsGiven)
        {
            targetedAdsConsent = consentIsGiven;
        }

        public bool IsVideoAvailable(string placement)
        {
            return implementation != null && state == State.READY && implementation.IsVideoAvailable(placement);
        }

        public void ShowVideo(GenericParameters parameters, Action<VideoPlayResult> callback)
        {
            string placement = (string)parameters.TryGetParamterValue("placement", string.Empty);
            if (!IsVideoAvailable(placement))
            {
                OnNoVideosAvailable();
                return;
            }

            state = State.PLAY_STARTED;
            OnVideoStarted();
            implementation.ShowVideo(parameters, (result) =>
            {
                state = State.READY;
                OnVideoStopped();
                if (callback != null)
                {
                    callback(result);
                }
            });
        }

        protected virtual float GetTime()
        {
            return Time.realtimeSinceStartup;
        }

        public abstract void OnVideoStarted();

        public abstract void OnVideoStopped();

        protected abstract void OnCacheSituationChanged(bool videoIsCached);

        protected abstract void OnVideoLoadStart();

        protected abstract void OnVideoLoadFinish();

        protected abstract void OnNoVideosAvailable();
    }
}
