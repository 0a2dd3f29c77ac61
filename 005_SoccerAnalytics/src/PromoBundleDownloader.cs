/*
 * Downloads promo asset bundles in the background and keeps retrying until they are loaded.
 * McPromoBundlesDownloadManager first waits for the promo and pom manifests to be initialized,
 * retrying once a second and waiting while the device is offline. Only then, and only with a
 * UIRoot present, does it advance the queued bundles each frame. Each McPromoBundle records which
 * manifest holds its asset, its preload operation and its started and finished flags; the manager
 * starts it when its retry time has passed, resets it on a download error and drops it from the
 * active list once its bundle is loaded. DownloadPromoBundle queues a bundle, and
 * UnloadPromoBundle removes it and frees its memory.
 */
using AssetBundles2;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Download state for one asset id. The manager drives it: BeginDownload once NextTryDownloadTime
/// has passed, ResetDownload after an error, FinishDownload once the bundle is loaded.
/// </summary>
public class McPromoBundle
{
    public readonly string AssetID;
    public bool SilentMode;

    public McPromoBundle(string assetID)
    {
        AssetID = assetID;
    }

    /// <summary>
    /// Null until BeginDownload has found the manifest that holds this asset.
    /// </summary>
    public AssetBundle LoadedBundle
    {
        get
        {
            string outError = string.Empty;
            return assetBundleManifestName != null ? AssetBundleManager2.GetLoadedAssetBundle(assetBundleManifestName, AssetID, out outError) : null;
        }
    }

    public string AssetBundleManifestName
    {
        get { return assetBundleManifestName; }
    }

    public float NextTryDownloadTime
    {
        get { return m_fNextDownloadTime; }
        set { m_fNextDownloadTime = value; }
    }

    public bool DownloadStarted
    {
        get { return m_DownloadStarted; }
    }

    public bool DownloadFinished
    {
        get { return m_DownloadFinished; }
    }


    /// <summary>
    /// Clears the operation and both flags so the manager's next Update treats the bundle as not
    /// started and calls BeginDownload again once its retry time passes.
    /// </summary>
    public void ResetDownload()
    {
        m_pDownloadOp = null;
        m_DownloadStarted = false;
        m_DownloadFinished = false;
    }

    public void BeginDownload()
    {
        // Manifests are searched in the order GetAllManifestNames returns them, promo before pom,
        // and the first one that lists the asset wins.
        assetBundleManifestName = null;
        string[] kAllManifestsName = McPromoBundlesDownloadManager.GetAllManifestNames();
        for (int i = 0; i < kAllManifestsName.Length; ++i)
            if (AssetBundleManager2.BundleBelongsToManifest(kAllManifestsName[i], AssetID))
            {
                assetBundleManifestName = kAllManifestsName[i];
                break;
            }

        // No manifest holds the asset: it is marked started and finished with no operation, so the
        // manager will not call BeginDownload for it again unless it is reset.
        if (assetBundleManifestName == null)
        {
            m_DownloadStarted = m_DownloadFinished = true;
            m_pDownloadOp = null;
            return;
        }

        // A null result from PreLoadAssetBundle leaves the bundle finished at once rather than
        // waiting on an operation.
        if (m_pDownloadOp == null)
        {
            m_pDownloadOp = AssetBundleManager2.PreLoadAssetBundle(assetBundleManifestName, AssetID);
            m_DownloadStarted = true;
            m_DownloadFinished = m_pDownloadOp == null;
        }
    }

    public void FinishDownload()
    {
        m_DownloadFinished = true;
        m_pDownloadOp = null;
    }

    public bool IsDownloadedCompleted()
    {
        return m_pDownloadOp != null && m_pDownloadOp.IsDone();
    }

    /// <summary>
    /// Returns true only on the call that sees the operation done; FinishDownload then clears the
    /// operation, so later calls return false.
    /// </summary>
    public bool UpdateDownload()
    {
        if (IsDownloadedCompleted())
        {
            FinishDownload();

            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Starts at -1 so a newly queued bundle is started on the manager's first eligible Update,
    /// since realtimeSinceStartup is never negative.
    /// </summary>
    private float m_fNextDownloadTime = -1;
    private AssetBundleDownloadOperation m_pDownloadOp;
    private string assetBundleManifestName;

    private bool m_DownloadStarted = false;
    private bool m_DownloadFinished = false;
}

public class McPromoBundlesDownloadManager : MonoBehaviour
{
    /// <summary>
    /// Built once from the platform name plus a suffix and cached for the rest of the run.
    /// </summary>
    public static string kManifestName
    {
        get
        {
            if (_kManifestName == null)
                _kManifestName = Utility.GetPlatformName() + "_promo";
            return _kManifestName;
        }
    }
    private static string _kManifestName = null;

    public static string kPomManifestName
    {
        get
        {
            if (_kPomManifestName == null)
                _kPomManifestName = Utility.GetPlatformName() + "_pom";
            return _kPomManifestName;
        }
    }
    private static string _kPomManifestName = null;

    public static string[] GetAllManifestNames()
    {
        return new string[] { kManifestName, kPomManifestName };
    }

    public static McPromoBundlesDownloadManager Instance;

    void Awake()
    {
        Instance = this;
        m_kDownloadedBundles = new Dictionary<string, McPromoBundle>();
        m_kActiveDownloads = new List<McPromoBundle>();
    }

    /// <summary>
    /// Runs in stages and returns early until each is ready: promo manifest, then pom manifest,
    /// then UIRoot, and only then the active downloads.
    /// </summary>
    void Update()
    {
        // The block is also entered while an init operation is pending, even if the manifest
        // already reports initialized, so the finished operation is always collected.
        if (!AssetBundleManager2.IsInitialized(kManifestName) || m_pInitOperation != null)
        {
            if (m_pInitOperation == null)
            {
                // Check Periodically to see if offers are initialized
                if (Time.realtimeSinceStartup >= m_fNextInitTime)
                {
                    // Offline, the next attempt is pushed back one second from the previous
                    // scheduled time rather than from now. For example, with the time at 10 and
                    // the schedule at 0, it becomes 1, still due, so reachability is checked again
                    // on the next frame.
                    if (Application.internetReachability != NetworkReachability.NotReachable)
                    {
                        m_pInitOperation = AssetBundleManager2.Initialize(kManifestName);   // Start initialization process
                    }
                    else
                    {
                        m_fNextInitTime += 1f;
                    }
                }
            }
            else if (m_pInitOperation.IsDone())
            {
                m_pInitOperation = null;
                // A finished operation that did not initialize the manifest schedules another try
                // one second later.
                if (!AssetBundleManager2.IsInitialized(kManifestName)) // Just retry until we get the init asset bundle
                {
                    m_fNextInitTime = Time.realtimeSinceStartup + 1f;
                }
            }

            if (!AssetBundleManager2.IsInitialized(kManifestName))    // Manifest files not loaded yet, just wait
            {
                return;
            }
        }

        if (!AssetBundleManager2.IsInitialized(kPomManifestName) || m_pPomInitOperation != null)
        {
            // The pom manifest shares m_fNextInitTime with the promo manifest, so a retry delay
            // set for one also holds back the other.
            if (m_pPomInitOperation == null)
            {
                // Check Periodically to see if offers are initialized
                if (Time.realtimeSinceStartup >= m_fNextInitTime)
                {
                    if (Application.internetReachability != NetworkReachability.NotReachable)
                    {
                        m_pPomInitOperation = AssetBundleManager2.Initialize(kPomManifestName);   // Start initialization process
                    }
                    else
                    {
                        m_fNextInitTime += 1f;
                    }
                }
            }
            else if (m_pPomInitOperation.IsDone())
            {
                m_pPomInitOperation = null;
                if (!AssetBundleManager2.IsInitialized(kPomManifestName)) // Just retry until we get the init asset bundle
                {
                    m_fNextInitTime = Time.realtimeSinceStartup + 1f;
                }
            }

            if (!AssetBundleManager2.IsInitialized(kPomManifestName))    // Manifest files not loaded yet, just wait
            {
                return;
            }
        }

        // Downloads only advance while the UI root exists; queued bundles wait otherwise.
        if ( UIRoot.Instance == null )
            return;

        int iCount = m_kActiveDownloads.Count;

        // Walks backwards so RemoveAt(i) does not shift entries that are still to be visited.
        for (int i = iCount - 1; i >= 0; --i)
        {
            McPromoBundle kBundle = m_kActiveDownloads[i];

            if (!kBundle.DownloadStarted)   // Asset Bundle still has not started the download, just try and check periodically
            {
                if (Time.realtimeSinceStartup > kBundle.NextTryDownloadTime)
                {
                    kBundle.BeginDownload();
                }
                continue;
            }

            string outError = string.Empty;
            if (AssetBundleManager2.GetAssetBundleError(kBundle.AssetBundleManifestName, kBundle.AssetID, out outError))  // Is there an error on the download
            {
                // Retry Download after failed. No need to set flag that we won't retry, since given that we didnt finish the download earlier on before this trial occurred, we should try further
                kBundle.ResetDownload();
                kBundle.NextTryDownloadTime = Time.realtimeSinceStartup + 2f;   // Try downloading again after 2 seconds
                continue;
            }

            // A loaded bundle is finished and leaves the active list but stays in
            // m_kDownloadedBundles, so UnloadPromoBundle and a repeated DownloadPromoBundle still
            // find it.
            if (AssetBundleManager2.IsAssetBundleLoaded(kBundle.AssetBundleManifestName, kBundle.AssetID))
            {
                AssetBundle bundle = AssetBundleManager2.GetLoadedAssetBundle(kBundle.AssetBundleManifestName, kBundle.AssetID, out outError);
                if (bundle != null)
                {
                    kBundle.FinishDownload();
                    m_kActiveDownloads.RemoveAt(i);
                    continue;
                }
            }
        }
    }

    public void UnloadPromoBundle(string strAssetID)
    {
        if (!m_kDownloadedBundles.ContainsKey(strAssetID))
            return;

        string assetBundleManifestName = m_kDownloadedBundles[strAssetID].AssetBundleManifestName;
        // The bundle is removed from the active list too, so an unload during a download stops
        // Update from working on it.
        m_kActiveDownloads.Remove(m_kDownloadedBundles[strAssetID]);
        m_kDownloadedBundles[strAssetID] = null;
        m_kDownloadedBundles.Remove(strAssetID);

        AssetBundleManager2.UnloadAssetBundle(assetBundleManifestName, strAssetID);
        // Asks for unused assets to be released once the bundle itself is unloaded.
        Manager<ResourcesUnloaderManager>.Get().RequestUnloadUnusedAssets();
    }

    /// <summary>
    /// Requesting an id that is already known resets its download and moves it to the end of the
    /// active list instead of adding a second entry, so each id appears there at most once.
    /// </summary>
    public void DownloadPromoBundle(string strAssetID, bool silentMode = false)
    {
        if (m_kDownloadedBundles.ContainsKey(strAssetID))
        {
            m_kDownloadedBundles[strAssetID].ResetDownload();
            m_kActiveDownloads.Remove(m_kDownloadedBundles[strAssetID]);
        }
        else
        {
            McPromoBundle kBundle = new McPromoBundle(strAssetID);
            m_kDownloadedBundles.Add(strAssetID, kBundle);
        }

        m_kDownloadedBundles[strAssetID].SilentMode = silentMode;
        m_kActiveDownloads.Add(m_kDownloadedBundles[strAssetID]);
    }

    /// <summary>
    /// Every bundle requested and not yet unloaded, by asset id; m_kActiveDownloads holds the ones
    /// still being worked on.
    /// </summary>
    private Dictionary<string, McPromoBundle> m_kDownloadedBundles;
    private List<McPromoBundle> m_kActiveDownloads;

    private AssetBundleLoadManifestOperation m_pInitOperation;
    private float m_fNextInitTime = 0;

    private AssetBundleLoadManifestOperation m_pPomInitOperation;
}
