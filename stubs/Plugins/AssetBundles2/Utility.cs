// Stands in for AssetBundles2 (a fork of the engine's asset-bundle sample): Utility, the platform folder of the bundles.
using UnityEngine;

namespace AssetBundles2
{
    public static class Utility
    {
        public static string GetPlatformName()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.Android: return "Android";
                case RuntimePlatform.IPhonePlayer: return "iOS";
                default: return "StandaloneLinux64";
            }
        }
    }
}
