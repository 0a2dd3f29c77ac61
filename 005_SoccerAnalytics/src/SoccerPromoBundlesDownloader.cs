/*
 * Loads promo asset bundles into RAM for two promo systems, sending each request by system id to
 * the downloads manager registered for it and ignoring unknown ids. Loading is requested at once,
 * but unloading is deferred: bundles are queued and released from RAM only when the UI manager
 * raises its page-change event. A download request for a queued bundle takes it back out of the
 * queue. Setup is lazy and happens on the first trigger call.
 */
using Mit_PromotionSystem;
using System.Collections.Generic;

public class SoccerPromoBundlesDownloader : PromoBundlesDownloader
{
    private Dictionary<string, AssetBundleDownloadsManager> allDownloadsManagers = null;
    private Dictionary<string, List<string>> bundlesToBeUnloaded = null;
    private bool attachedToUIManager = false;

    private void Initialize()
    {
        bundlesToBeUnloaded = new Dictionary<string, List<string>>();

        allDownloadsManagers = new Dictionary<string, AssetBundleDownloadsManager>();
        allDownloadsManagers.Add("Promotion", PromoDownloadsManager.Get());
        allDownloadsManagers.Add("Pom", PomDownloadsManager.Get());
    }

    private void AttachToUIManager()
    {
        // If the UI manager doesn't exist yet, the flag stays false, so the next trigger call
        // tries to attach again.
        if (attachedToUIManager || Manager<UIManager>.Get() == null)
            return;

        Manager<UIManager>.Get().OnChangingPage += UIManager_OnChangingPage;
        attachedToUIManager = true;
    }

    protected override void TriggerDownload(string promoSystemId, string bundleId)
    {
        if (allDownloadsManagers == null)
            Initialize();

        if (!attachedToUIManager)
            AttachToUIManager();

        if (!allDownloadsManagers.ContainsKey(promoSystemId))
            return;

        // A pending unload for this bundle is cancelled so that the next page change won't drop it
        // from RAM after it has been requested again.
        if (bundlesToBeUnloaded.HasElement(promoSystemId, bundleId))
        {
            bundlesToBeUnloaded.RemoveElement(promoSystemId, bundleId , false);
            allDownloadsManagers[promoSystemId].SetRequestLoadInRam(bundleId, false, false);
        }

        allDownloadsManagers[promoSystemId].LoadRequest(new List<string>() { bundleId });
        allDownloadsManagers[promoSystemId].SetRequestAsDownloadable(bundleId, true);
        allDownloadsManagers[promoSystemId].SetRequestLoadInRam(bundleId, true, false);
    }

    protected override void TriggerUnload(string promoSystemId, string bundleId)
    {
        if (allDownloadsManagers == null)
            Initialize();

        if (!attachedToUIManager)
            AttachToUIManager();

        if (!allDownloadsManagers.ContainsKey(promoSystemId))
            return;

        // Only queued here; the actual RAM release waits for UIManager_OnChangingPage.
        bundlesToBeUnloaded.AddElement(promoSystemId, bundleId, true);
    }

    public void UIManager_OnChangingPage(object sender, UIManager.OnChangingPageEventArgs e)
    {
        foreach(var allBundlesInSystem in bundlesToBeUnloaded)
        {
            foreach(var bundleId in allBundlesInSystem.Value)
            {
                allDownloadsManagers[allBundlesInSystem.Key].SetRequestLoadInRam(bundleId, false, false);
            }
        }
        // Cleared after the loops because changing the dictionary inside the foreach would throw.
        bundlesToBeUnloaded.Clear();
    }
}
