/*
 * Drives asset bundle packs through network download, cache loading and loading into RAM, all from
 * a Unity MonoBehaviour whose Update picks one branch of work per frame. Callers register pack
 * names with LoadRequest, then set each pack's priority and its download and load-in-RAM flags,
 * and query pack state by name. Each pack is an AssetBundlePackState held in allAssetBundlePacks
 * and found by index through assetBundlePacksByName. Update first waits for the bundle manifest to
 * be ready and runs a one-time reconciliation pass, then serves RAM work before cache work, cache
 * work before network work, and unloads only when nothing else applies. Listeners, kept sorted by
 * priority, get per-pack callbacks, and OnDownloadStateChanged reports transitions between Idle,
 * Background and MandatoryActivity.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using AssetBundles2;

/// <summary>
/// Subclasses plug in through the virtual hooks near the end (OnManifestInitialized, OnTimeouted,
/// FinalizePackageCacheHitAtInitialization and the listener notifiers) and may override
/// GetManifestName.
/// </summary>
public abstract class AssetBundleDownloadsManager : MonoBehaviour
{
	/// <summary>
	/// Static, so one flag is shared by every instance. It starts true, which keeps Update from
	/// starting any manifest or pack work until ResumeAssetBundles is called. GetState reports
	/// Paused while it is set and the state is not Idle.
	/// </summary>
	protected static bool pause = true;

	public float EmulateBadPerformanceNetworkDelay = 0.0f;
	public float EmulateBadDiskStatusDelay = 0.0f;

    ///////////////////////// enums and classes ///////////////////////

	public class OnDownloadStateChangedEventArgs : EventArgs
	{
		 /// <summary>
		 /// Carries the state just entered and the one left. Every raise site in this class fires
		 /// only when the value actually changes, so newState always differs from oldState.
		 /// </summary>
		 public OnDownloadStateChangedEventArgs(DownloadManagerState newState, DownloadManagerState oldState)
	    {
			this.newState = newState;
			this.oldState = oldState;
	    }
		
		public DownloadManagerState newState;
		public DownloadManagerState oldState;
	}

	/// <summary>
	/// Paused is never stored in myState; GetState derives it from the static pause flag.
	/// MandatoryActivity marks manifest setup or Foreground work, Background marks remaining
	/// lower-priority work, and Idle is set when the scheduler finds nothing left to start.
	/// </summary>
	public enum DownloadManagerState
	{
		Paused,
		Idle,
		Background,		//downloads todo but foreground assets avaialble, still reentry can happen (add to activity of new package)
		MandatoryActivity,
	}

	/// <summary>
	/// Declaration order matters: priorities are compared with &lt; and &lt;=, so NotDefined &lt;
	/// BackgroundSecondary &lt; BackgroundPrimary &lt; Foreground. GetPackPriority returns
	/// NotDefined for a Loaded pack, which ranks it below all others.
	/// </summary>
	public enum PackPriority
	{
		NotDefined,
		BackgroundSecondary,
		BackgroundPrimary,
		Foreground
	}

	public enum GettingCriteria //for loading in general, getting from cache, downloading, ...
	{
		Always,
		Never,
		OnDemand
	}

	/// <summary>
	/// Read by GetNextPackToUnloadFromRAM. Always applies no gate, Never blocks every non-forced
	/// unload, IfFull and IfFullAndOld check how many packs occupy RAM, IfOld and IfFullAndOld
	/// check idle time, and IfExceedMemoryBudget checks used RAM. Never also stops the load-in-RAM
	/// setters from clearing loadInRam and makes ApplicationOnLowMemory return early.
	/// </summary>
	public enum UnloadingCriteria
	{
		Always,
		IfOld,
		IfFull,
		IfFullAndOld,
		IfExceedMemoryBudget,
		Never,
	}

	[Serializable]
	public class LoadingRules
	{
		/// <summary>
		/// Always sets download on new packs. Never keeps SetRequestAsDownloadable and
		/// SetRequestsAsDownloadable from ever turning it on.
		/// </summary>
		public GettingCriteria	downloadingCriteria;
		/// <summary>
		/// Consulted only when a pack is created. Always sets loadFromCache, which lets
		/// GetNextPackToGetFromCache pick a Cached pack even when loadInRam is off.
		/// </summary>
		public GettingCriteria	gettingFromCacheCriteria;
		/// <summary>
		/// Always sets loadInRam on new packs and, in the unload setters, keeps loadInRam set on
		/// packs never loaded yet. Never keeps it from being turned on later.
		/// </summary>
		public GettingCriteria	loadingCriteria;		//getting from cache a package into ram (usually means caching in general)
	}

	[SerializeField]
	public LoadingRules			loadRule;

	[Serializable]
	public class UnloadingRules
	{
		public UnloadingCriteria criteria;
		/// <summary>
		/// Compared with NotUsedSince of the stalest Unloading pack under IfOld and IfFullAndOld.
		/// The default of -1 never blocks.
		/// </summary>
		public float oldTime				= -1;		//in seconds
		/// <summary>
		/// Ratio of Loading, Loaded and Unloading packs to all packs; a negative value disables it.
		/// With 50 packs and 0.2, 9 such packs give 0.18 and no unload, while 10 give 0.2 and allow
		/// one.
		/// </summary>
		public float fullPercentage			= -1;		//0..1
		/// <summary>
		/// Unloading is allowed only when the count strictly exceeds this value, so with 10 an
		/// eleventh in-RAM pack is needed; a negative value disables it. When both thresholds are
		/// set, both must be passed.
		/// </summary>
		public int fullAbsolutePackageNumber = -1;		//example: 50 packages, full or full and old option, percentage 0.2 => 10 packages
		/// <summary>
		/// Compared with MemoryInfo.GetUsedRam in that method's unit. GetNextPackToUnloadFromRAM
		/// ignores it when it is zero or negative.
		/// </summary>
		public int ramBudget				= -1;		//limit of threshold memory with unload old, algorithm: use memory level, if above budget unload old packs
	}

	[SerializeField]
	public UnloadingRules		unloadRule;

	///////////////////////// constants ///////////////////////

	protected string _kManifestName;

	///////////////////////// fields ///////////////////////

	public bool fakePause = false;
	
	/// <summary>
	/// Copied from EnableAssetBundles only in Initialize, so changing the public flag later has no
	/// effect until Initialize runs again.
	/// </summary>
	protected bool							enableAssetBundles;
	/// <summary>
	/// Set by Initialize. Awake, Update and several public entry points call Initialize lazily
	/// while this is still false.
	/// </summary>
	protected bool							initialized = false;

	/// <summary>
	/// The manifest initialization in progress. While it is non-null, Update treats the manifest as
	/// not ready and only polls IsDone.
	/// </summary>
	protected AssetBundleLoadManifestOperation initOp;
	/// <summary>
	/// Earliest Time.time for the next manifest initialization attempt; it is pushed one second
	/// ahead while the network is unreachable.
	/// </summary>
	protected float							nextInitTime;
	
	/// <summary>
	/// Earliest Time.time at which a new network download may start. It is set one second ahead
	/// after a download failure, a name missing from the manifest, or a RAM load that finds no
	/// bundle.
	/// </summary>
	protected float							retryTime;
	protected DownloadManagerState			myState;
	protected List<IListener>				allListeners;
	/// <summary>
	/// Baseline for the manifest timeout. Only InvalidateManifest sets it, so otherwise the timeout
	/// counts from time zero.
	/// </summary>
	protected float							lastManifestInitializationAttemptStartTime = 0;
	/// <summary>
	/// Set while the manifest is not ready, so the first frame after it becomes ready runs the
	/// reconciliation pass in Update.
	/// </summary>
	private bool							firstAfterManifestInitialization = false;

	/// <summary>
	/// Set once manifest setup has taken longer than assetBundleInitializationTimeout. While set,
	/// Update stops forcing MandatoryActivity; it is cleared when the manifest becomes ready.
	/// </summary>
	protected bool							timeouted;

	protected bool							attachedToUIManager;

	/// <summary>
	/// Counts calls to LoadRequest and SetNoNewRequests that pass the enable and simulation checks,
	/// including calls made with an empty list.
	/// </summary>
	protected int							requestsReceived = 0;

	/// <summary>
	/// Set when a download succeeds; passed to OnCurrentRequestsCompleted and then cleared.
	/// </summary>
	protected bool							newContentDownloaded;

	/// <summary>
	/// True from a request until Update reaches its idle branch, which then reports completion to
	/// listeners.
	/// </summary>
	protected bool							isFulfillingRequest;

	/// <summary>
	/// Nesting counter driven by SetUpdateListenersImmediately. While it is positive, Update calls
	/// UpdateListeners on any frame with a pending update instead of waiting for a page change.
	/// </summary>
	protected int							updateListenersImmediately = 0;
	/// <summary>
	/// Set when listeners have been told that requests completed. UpdateListeners clears it,
	/// triggered by a UI page change or by the immediate counter.
	/// </summary>
	protected bool							listenerUpdateToDoAtFirstPageChange = false;

	/// <summary>
	/// This class only appends to this list, or replaces it in Initialize. assetBundlePacksByName
	/// stores each pack's index here, so the two must stay in step.
	/// </summary>
	protected List<AssetBundlePackState> 	allAssetBundlePacks;
	protected Dictionary<string, int>		assetBundlePacksByName;

	/// <summary>
	/// Index into allAssetBundlePacks of the single pack in each in-flight stage, or -1 when there
	/// is none. At most one RAM load, one cache load and one download run at a time.
	/// </summary>
	protected int		 					packOnLoading;
	protected int							packOnLoadingFromCache;
	protected int		 					packOnDownloading;
	/// <summary>
	/// Fraction of new Foreground packs done, computed by ComputeMandatoryPercentage; reset to 0
	/// while the manifest is not ready.
	/// </summary>
	protected float							mandatoryDownloadPerc;

	/// <summary>
	/// Intrinsic priority of the last pack whose RAM load finished. Update treats a step from
	/// BackgroundPrimary to BackgroundSecondary work as the end of a phase; LoadRequest resets it.
	/// </summary>
	protected PackPriority					lastPackPriority;
	/// <summary>
	/// Whether the current background download was chosen while it already had error points. It
	/// lets Update report completion once, before the first such pack.
	/// </summary>
	protected bool							isDownloadingPackWithConsecutiveErrors;

	/// <summary>
	/// When true, RecomputeState forces Idle and the request entry points return early. This class
	/// only ever sets it to false.
	/// </summary>
	protected bool							simulationModeActivitiesCompleted;

	/// <summary>
	/// Packs moved from Unloading back to Loaded that are still owed OnPackageLoadInRAMEnded.
	/// Update drains this list; an unload before then just removes the entry, so listeners see
	/// neither event.
	/// </summary>
	protected List<AssetBundlePackState>	pendingFinalizeLoadingCallbacks;

	public bool		EnableAssetBundles				= true;
	public bool		CanInitializeManager			= true;
	/// <summary>
	/// When false, server sync requests and sends are skipped.
	/// </summary>
	public bool		SynchDownloadedBundlesIdsWithServer = true;
	/// <summary>
	/// How long Update waits after the first RequestSynchBundleIdsWithServer before sending.
	/// </summary>
	public float	MaxTimeBeforeServerSynch		= 2.0f;//seconds

	/// <summary>
	/// Seconds since the last unload request before Update performs an unload;
	/// minTimeBetweenUnloads is the minimum spacing between two scheduled unloads.
	/// </summary>
	public float	timeBeforeUnloads				= 2.0f;	//seconds
	public float	minTimeBetweenUnloads			= 0.3f;	//seconds
	
	/// <summary>
	/// Seconds without a ready manifest, counted from lastManifestInitializationAttemptStartTime,
	/// after which Update stops forcing MandatoryActivity and calls OnTimeouted.
	/// </summary>
	protected float	assetBundleInitializationTimeout = 25;	//seconds

	/// <summary>
	/// When false, Update skips all scheduling and only rechecks the RAM budget every 5 seconds.
	/// Every mutating entry point sets it back to true.
	/// </summary>
	protected bool	mightHaveSomethingToDo			= true;
	/// <summary>
	/// Time.time of the first pending sync request, or -1 when none is pending.
	/// </summary>
	protected float	serverSynchRequestTime			= -1;

	/// <summary>
	/// Both use realtimeSinceStartup; -1 means no unload or unload request has happened yet.
	/// </summary>
	protected float	lastUnloadTime					= -1;
	protected float	lastUnloadRequestTime			= -1;

	/// <summary>
	/// Countdown in seconds to the next RAM-budget check while idle.
	/// </summary>
	protected float ramCheckTimer					= 0;
	/// <summary>
	/// realtimeSinceStartup of the last low-memory handling. Update and ApplicationOnLowMemory both
	/// back off for 5 seconds after it.
	/// </summary>
	protected float	lastLowMemoryHandling			= 0;

    protected AssetBundleDownloadsManager()
    {
    }

	// Intercepting events
	public event EventHandler<OnDownloadStateChangedEventArgs> OnDownloadStateChanged;
    
    //////////////////////////////// API: lifecycle ////////////////////////
    
    public void Awake()
    {
		// Skipped when a Subscribe or query call has already initialized lazily, so listeners
		// registered before Awake are kept.
		if (!initialized)
		{
        	Initialize();
		}
    }
    
    /// <summary>
    /// One scheduler step. It runs manifest setup, then a one-time reconciliation, then a chain of
    /// else-if branches in which the first applicable one runs: owed load notifications, RAM loads,
    /// cache loads, downloads, unloads, and finally the idle transition.
    /// </summary>
    private void Update()
    {
		if (!enableAssetBundles)
		{
			return;
		}

		if (!initialized)
		{
			Initialize();
		}

		if (!mightHaveSomethingToDo)
		{
			// While idle, check every 5 seconds whether used RAM exceeds the budget and an
			// Unloading pack is available; if so, scheduling resumes. On the frame the timer
			// expires, the rest of Update runs as well.
			ramCheckTimer -= Time.deltaTime;

			if (ramCheckTimer <= 0)
			{
				ramCheckTimer = 5.0f;

				//check if low mem, and unload if necessary
				if (unloadRule != null &&
					unloadRule.criteria == UnloadingCriteria.IfExceedMemoryBudget &&
					MemoryInfo.GetUsedRam() > unloadRule.ramBudget &&
					GetNextPackToUnloadFromRAM() != null)
				{
					mightHaveSomethingToDo = true;
				}
			}
			else return;
		}

		// Subscribed once the UIManager exists, so content updates can wait for the next page
		// change.
		if (!attachedToUIManager && Manager<UIManager>.Get() != null)
		{
			Manager<UIManager>.Get().OnChangingPage += UIManager_OnChangingPage;
			attachedToUIManager = true;
		}

		// fakePause blocks the scheduler like pause does, but it is per instance and GetState does
		// not report it.
		if (pause || fakePause)
		{
			return;
		}
		
		// Manifest not ready or still initializing: keep MandatoryActivity unless timed out, start
		// or poll initialization, and do nothing else this frame.
		if (!AssetBundleManager2.IsInitialized(GetManifestName()) || initOp != null)
		{
			firstAfterManifestInitialization = true;

			if (!timeouted)
			{
				if (myState != DownloadManagerState.MandatoryActivity)
				{
					DownloadManagerState oldState = myState;
					myState = DownloadManagerState.MandatoryActivity;
					if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
				}
			}

			mandatoryDownloadPerc = 0.0f;

			if (initOp == null)
			{
				// Example: with the baseline at 0 and the 25-second timeout, the first frame after
				// Time.time 25 with no pending initOp sets timeouted and drops to Background.
				if (!timeouted && Time.time - lastManifestInitializationAttemptStartTime > assetBundleInitializationTimeout)
				{
					timeouted = true;
					OnTimeouted();

					if (myState != DownloadManagerState.Background)
					{
						DownloadManagerState oldState = myState;
						myState = DownloadManagerState.Background;
						if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
					}
				}
				else
				{
					if (CanInitializeManager && Time.time >= nextInitTime)
					{
						// With no network, wait a second before the next attempt instead of trying
						// every frame.
						if (Application.internetReachability != NetworkReachability.NotReachable)
						{
							// The returned operation is kept until IsDone; later frames poll it.
							initOp = AssetBundleManager2.Initialize(GetManifestName());
						}
						else
						{
							nextInitTime = Time.time + 1.0f;
						}
					}
				}
			}
			else
			{
				// A finished initOp is dropped; the next frame's IsInitialized check decides
				// whether reconciliation runs or another attempt starts.
				if (initOp.IsDone())
				{
					initOp = null;
				}
			}

			return;
		}
		else if (firstAfterManifestInitialization)
		{
			// First frame with a ready manifest: settle operations that were in flight, then
			// re-derive each idle pack's cache state. Any early return below leaves
			// firstAfterManifestInitialization set, so the pass repeats on the next frame.
			timeouted = false;

			if (packOnLoading >= 0)
			{
				AssetBundlePackState abps = allAssetBundlePacks[packOnLoading];

				if (abps.loadingOp != null)
				{
					// A finished load of a pack no longer wanted in RAM is unloaded instead of
					// announced.
					if (abps.loadingOp.isDone && Manager<DynamicImageCacher>.Get() != null)
					{
						if (!abps.loadInRam)
						{
							UnloadBundle(abps, false);

							lastPackPriority = abps.intrinsicPriority;
							packOnLoading = -1;
							return;
						}
						else
						{
							abps.state = AssetBundlePackState.State.Loaded;
							abps.timesLoaded++;
							abps.SetUsed();

							FinalizeLoading(abps);

							lastPackPriority = abps.intrinsicPriority;
							packOnLoading = -1;
						}
					}
					else
					{
						return;
					}
				}
				else
				{
					// With no load operation, fall back to Downloaded so the load is scheduled
					// again.
					abps.state = AssetBundlePackState.State.Downloaded;
					abps.loadingOp = null;

					packOnLoading = -1;
				}
			}
			
			if (packOnLoadingFromCache >= 0)
			{
				AssetBundlePackState abps = allAssetBundlePacks[packOnLoadingFromCache];
				
				// A failed or missing cache operation returns the pack to Cached so it can be
				// retried.
				if (abps.loadFromCacheOp != null && string.IsNullOrEmpty(abps.loadFromCacheOp.error))
				{
					if (abps.loadFromCacheOp.IsDone())
					{
						abps.state = AssetBundlePackState.State.Downloaded;
						abps.assetBundle = abps.loadFromCacheOp.assetBundle;

						FinalizeLoadFromCache(abps);

						packOnLoadingFromCache = -1;
					}
					else
					{
						return;
					}
				}
				else
				{
					abps.state = AssetBundlePackState.State.Cached;
					abps.loadFromCacheOp = null;

					packOnLoadingFromCache = -1;
				}
			}
			
			if (packOnDownloading >= 0)
			{
				AssetBundlePackState abps = allAssetBundlePacks[packOnDownloading];
				
				// Download still running: keep the mandatory percentage current and wait.
				if (abps.downloadOp!=null && string.IsNullOrEmpty(abps.downloadOp.error) && !abps.downloadOp.IsDone())
				{
					if (abps.intrinsicPriority==PackPriority.Foreground)
						ComputeMandatoryPercentage(abps.downloadOp.progress);
					return;
				}
				else if (abps.downloadOp==null || !string.IsNullOrEmpty(abps.downloadOp.error))
				{
					abps.state = AssetBundlePackState.State.DownloadError;

					FinalizeDownloadError(abps);
					
					abps.AddSmallError();
					
					packOnDownloading = -1;
					AssetBundleManager2.AbortAssetBundleDownload(GetManifestName(), abps.packageName);
					abps.downloadOp = null;
				}
				else
				{
					abps.state = AssetBundlePackState.State.Downloaded;

					if (abps.intrinsicPriority==PackPriority.Foreground)
						ComputeMandatoryPercentage(1.0f);
				
					FinalizeDownloadSuccess(abps);
				
					abps.assetBundle = abps.downloadOp.assetBundle;

					newContentDownloaded = true;

					packOnDownloading = -1;
				}
			}

			// Re-derive cache status for every pack not loaded or loading. An Unloading pack is
			// unloaded now. A pack in both the manifest and the cache becomes Cached if it had no
			// state and stops counting as new; every other pack counts as new.
			for (int i=0;i<allAssetBundlePacks.Count;i++)
			{
				if (allAssetBundlePacks[i].state == AssetBundlePackState.State.Loaded
				    || allAssetBundlePacks[i].state == AssetBundlePackState.State.Loading
				    || allAssetBundlePacks[i].state == AssetBundlePackState.State.LoadingFromCache)
				{
					continue;
				}

				if (allAssetBundlePacks[i].state == AssetBundlePackState.State.Unloading)
				{
					UnloadBundle(allAssetBundlePacks[i], false);
				}

				bool packageInManifest = AssetBundleManager2.BundleBelongsToManifest(GetManifestName(), allAssetBundlePacks[i].packageName);
				if (packageInManifest && AssetBundleManager2.IsAssetBundleInCache(GetManifestName(), allAssetBundlePacks[i].packageName))
				{
					if (allAssetBundlePacks[i].state == AssetBundlePackState.State.None)
						allAssetBundlePacks[i].state	= AssetBundlePackState.State.Cached;

					FinalizePackageCacheHitAtInitialization(allAssetBundlePacks[i]);
					
					allAssetBundlePacks[i].isNew = false;
				}
				else
				{
					allAssetBundlePacks[i].isNew = true;
				}
			}

			// Cleared only after every branch above has settled; then subclasses react and cached
			// ids are reported.
			firstAfterManifestInitialization = false;
			OnManifestInitialized();

			SynchBundleIdsWithServer();
		}

		// Debounced sync: it sends once MaxTimeBeforeServerSynch has passed since the first
		// request. Example: requests at 10.0 and 10.5 keep the stamp at 10.0, so with 2 seconds
		// the send happens on the first frame after 12.0.
		if (SynchDownloadedBundlesIdsWithServer &&
			serverSynchRequestTime > 0 &&
			Time.time - serverSynchRequestTime > MaxTimeBeforeServerSynch)
		{
			SynchBundleIdsWithServer();
		}

		// Back off for 5 seconds after low-memory handling. Initialize sets the stamp to -5, so at
		// startup the difference is already at least 5 and there is no wait.
		if (Time.realtimeSinceStartup - lastLowMemoryHandling < 5)
			return;

		// Deliver owed load notifications for packs restored from Unloading, last queued first,
		// before starting any new work.
		if (pendingFinalizeLoadingCallbacks.Count != 0)
		{
			for (int i=pendingFinalizeLoadingCallbacks.Count-1;i>=0;i--)
			{
				FinalizeLoading(pendingFinalizeLoadingCallbacks[i]);
				pendingFinalizeLoadingCallbacks.RemoveAt(i);
			}
		}
		else if (packOnLoading >= 0)
		{
			AssetBundlePackState abps = allAssetBundlePacks[packOnLoading];

			if (abps.loadingOp != null)
			{
				// The load counts as done only when Manager<DynamicImageCacher>.Get() is non-null
				// as well.
				if (abps.loadingOp.isDone && Manager<DynamicImageCacher>.Get() != null)
				{
					abps.state = AssetBundlePackState.State.Loaded;
					abps.timesLoaded++;
					abps.SetUsed();

					FinalizeLoading(abps);

					lastPackPriority = abps.intrinsicPriority;
					packOnLoading = -1;
				}
				else
				{
					return;
				}
			}
			else
			{
				abps.state = AssetBundlePackState.State.Downloaded;
				abps.loadingOp = null;

				packOnLoading = -1;
			}
		}
		else if (GetNextPackToLoadInRAM() != null)
		{
			AssetBundlePackState abps = GetNextPackToLoadInRAM();

			// A Downloaded pack with no bundle cannot be loaded. It is turned into a download
			// error so the download selector picks it again after the one-second delay, and the
			// download slot is freed if it still points at this pack.
			if (abps.assetBundle==null)
			{
				abps.state = AssetBundlePackState.State.DownloadError;
				abps.AddSmallError();
				retryTime = Time.time+1.0f;
				if (packOnDownloading >= 0 && allAssetBundlePacks[packOnDownloading] == abps)
					packOnDownloading = -1;
				abps.downloadOp = null;
				return;
			}

			// The state follows the pack's effective priority, so a Foreground load keeps
			// MandatoryActivity.
			if (abps.GetPackPriority()==PackPriority.Foreground)
			{
				if (myState!=DownloadManagerState.MandatoryActivity)
				{
					DownloadManagerState oldState = myState;
					myState = DownloadManagerState.MandatoryActivity;
					if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
				}
			}
			else
			{
				if (myState!=DownloadManagerState.Background)
				{
					DownloadManagerState oldState = myState;
					myState = DownloadManagerState.Background;
					if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
				}
			}

			// Starts the asynchronous load of every asset; packOnLoading then tracks it by index.
			abps.loadingOp  = abps.assetBundle.LoadAllAssetsAsync();
			abps.state = AssetBundlePackState.State.Loading;

			InitializeLoading(abps);

			packOnLoading = assetBundlePacksByName[abps.packageName];
		}
		else if (packOnLoadingFromCache >= 0)
		{
			AssetBundlePackState abps = allAssetBundlePacks[packOnLoadingFromCache];

			// On success the error points are cleared. A failed or missing operation adds 100
			// points, a tenth of the 1000 that mark a pack compromised, and returns the pack to
			// Cached for another try.
			if (abps.loadFromCacheOp != null && string.IsNullOrEmpty(abps.loadFromCacheOp.error))
			{
				if (abps.loadFromCacheOp.IsDone())
				{
					abps.state = AssetBundlePackState.State.Downloaded;
					abps.ResetErrorPoints();
					
					abps.assetBundle = abps.loadFromCacheOp.assetBundle;

					FinalizeLoadFromCache(abps);

					packOnLoadingFromCache = -1;
				}
				else
				{
					return;
				}
			}
			else
			{
				abps.AddBigError();

				abps.state = AssetBundlePackState.State.Cached;
				abps.loadFromCacheOp = null;

				packOnLoadingFromCache = -1;
			}
		}
		else if (GetNextPackToGetFromCache() != null)
		{
			AssetBundlePackState abps = GetNextPackToGetFromCache();

			// No bundle yet: start a cache load. A name the manifest lacks only gains 100 points
			// per frame, so after ten such frames the pack is compromised and no longer picked.
			if (abps.assetBundle == null)
			{
				bool packageInManifest = AssetBundleManager2.BundleBelongsToManifest(GetManifestName(), abps.packageName);
				if (!packageInManifest)
				{
					abps.AddBigError();
					return;
				}

				abps.loadFromCacheOp = AssetBundleManager2.PreLoadAssetBundle(GetManifestName(), abps.packageName);
				abps.state = AssetBundlePackState.State.LoadingFromCache;
				packOnLoadingFromCache = assetBundlePacksByName[abps.packageName];

				InitializeLoadFromCache(abps);
				return;
			}
			else
			{
				// A bundle is already held, so the cache step completes in this frame, firing both
				// the started and ended notifications and taking the bundle from loadFromCacheOp.
				abps.state = AssetBundlePackState.State.LoadingFromCache;

				InitializeLoadFromCache(abps);

				abps.state = AssetBundlePackState.State.Downloaded;
				abps.assetBundle = abps.loadFromCacheOp.assetBundle;

				FinalizeLoadFromCache(abps);
			}
		}
		else if (packOnDownloading >= 0)
		{
			AssetBundlePackState abps = allAssetBundlePacks[packOnDownloading];
			
			// Running download: Foreground packs update the mandatory percentage, and a background
			// one is cancelled if MandatoryActivity has been entered since.
			if (abps.downloadOp!=null && string.IsNullOrEmpty(abps.downloadOp.error) && !abps.downloadOp.IsDone())
			{
				if (abps.intrinsicPriority==PackPriority.Foreground)
					ComputeMandatoryPercentage(abps.downloadOp.progress);
				else if (myState==DownloadManagerState.MandatoryActivity)
				{
					//an higher priority request must have intervened, abort this
					packOnDownloading = -1;
					abps.state = AssetBundlePackState.State.None;

					AssetBundleManager2.AbortAssetBundleDownload(GetManifestName(), abps.packageName);
					abps.downloadOp = null;
				}
				return;
			}
			else if (abps.downloadOp==null || !string.IsNullOrEmpty(abps.downloadOp.error))
			{
				abps.state = AssetBundlePackState.State.DownloadError;
				if (abps.downloadOp != null && abps.downloadOp.error.Contains("403"))
					abps.AddBigError();	//403: forbidden
				else
					abps.AddSmallError();
				
				FinalizeDownloadError(abps);
					
				retryTime = Time.time+1.0f;
				packOnDownloading = -1;
				AssetBundleManager2.AbortAssetBundleDownload(GetManifestName(), abps.packageName);
				abps.downloadOp = null;
			}
			else
			{
				// Success: take the bundle, flag new content for the completion callback and
				// schedule a debounced server sync.
				abps.state = AssetBundlePackState.State.Downloaded;
				
				if (abps.intrinsicPriority==PackPriority.Foreground)
					ComputeMandatoryPercentage(1.0f);

				FinalizeDownloadSuccess(abps);

				abps.assetBundle = abps.downloadOp.assetBundle;

				newContentDownloaded = true;

				packOnDownloading = -1;

				RequestSynchBundleIdsWithServer();
			}
		}
		else if (GetNextPackToDownloadFromNet() != null)
		{
			AssetBundlePackState abps = GetNextPackToDownloadFromNet();
			
			// Downloads start only after retryTime and with the network reachable; otherwise this
			// branch waits and unloading is not reached this frame.
			if (Time.time >= retryTime && Application.internetReachability != NetworkReachability.NotReachable)
			{
				if (abps.GetPackPriority()==PackPriority.Foreground)
				{
					if (myState!=DownloadManagerState.MandatoryActivity)
					{
						DownloadManagerState oldState = myState;
						myState = DownloadManagerState.MandatoryActivity;
						if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
					}
				}
				else
				{
					// For a background pack, listeners are told the current requests are complete
					// when leaving MandatoryActivity, when moving from BackgroundPrimary to
					// BackgroundSecondary work, or before the first pack that already has error
					// points. Each of these ends a phase, and the content update is then due at
					// the next page change.
					if (myState == DownloadManagerState.MandatoryActivity ||
						(lastPackPriority == PackPriority.BackgroundPrimary && abps.intrinsicPriority == PackPriority.BackgroundSecondary) ||
						(!isDownloadingPackWithConsecutiveErrors && abps.HasConsecutiveErrors()))
					{
						isDownloadingPackWithConsecutiveErrors = abps.HasConsecutiveErrors();
						
						for (int i=0;i<allListeners.Count;i++)
						{
							allListeners[i].OnCurrentRequestsCompleted(newContentDownloaded);
						}
						newContentDownloaded = false;

						listenerUpdateToDoAtFirstPageChange = true;
					}

					if (myState != DownloadManagerState.Background)
					{
						DownloadManagerState oldState = myState;
						myState = DownloadManagerState.Background;
						if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
					}
				}

				// A name missing from the manifest gets 100 error points and a one-second pause
				// instead of a download.
				bool packageInManifest = AssetBundleManager2.BundleBelongsToManifest(GetManifestName(), abps.packageName);
				if (!packageInManifest)
				{
					abps.AddBigError();
					retryTime = Time.time+1.0f;
					return;
				}

				abps.downloadOp = AssetBundleManager2.PreLoadAssetBundle(GetManifestName(), abps.packageName);
				// If no operation is returned, the pack keeps its state and is picked again on a
				// later frame.
				if (abps.downloadOp!=null)
				{
					abps.state = AssetBundlePackState.State.Downloading;

					InitializeDownload(abps);

					packOnDownloading = assetBundlePacksByName[abps.packageName];
				}
			}
		}
		else if (GetNextPackToUnloadFromRAM() != null)
		{
			AssetBundlePackState abps = GetNextPackToUnloadFromRAM();

			//unloading rule executed from here (instead of "anytime" like other operations) to
			//	(1) guarantee a waiting time; basic unloading rules might justify an immediate unloading, during an UpdateListeners() todo (done before the old one, complete an old request, "create" a new one), and reload the gui rendering the previous unloading useless
			//	(2) avoid to execute unloads before the last rendering reach the rasteriser?, makes some flickering if some unloading done because just finished (beware: the priority to request to the unloader)
			//	(3) rules might require to wait some time after the last operation (rasterisation) before acting, like this instead it would be implicit
			if (lastUnloadRequestTime < 0 ||
				Time.realtimeSinceStartup - lastUnloadRequestTime > timeBeforeUnloads)
			{
				// Example with the defaults: a SetRequestLoadInRam call at t=10 stamps the
				// request, so the unload waits until after t=12. The stamp is then cleared, and
				// further unloads are spaced only by the 0.3-second minimum.
				if (lastUnloadTime < 0 ||
					Time.realtimeSinceStartup - lastUnloadTime > minTimeBetweenUnloads)
				{
					lastUnloadRequestTime = -1;
					UnloadBundle(abps, false);
					lastUnloadTime = Time.realtimeSinceStartup;
				}
			}
		}
		else
		{
			// Nothing left to start: if a request was being served, go Idle, report completion
			// with the new-content flag and flush any pending server sync.
			if (isFulfillingRequest)
			{
				if (myState != DownloadManagerState.Idle)
				{
					DownloadManagerState oldState = myState;
					myState = DownloadManagerState.Idle;
					if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
				}

				for (int i=0; i<allListeners.Count; i++)
				{
					allListeners[i].OnCurrentRequestsCompleted(newContentDownloaded);
				}
				newContentDownloaded = false;
				listenerUpdateToDoAtFirstPageChange = true;

				isFulfillingRequest = false;

				if (SynchDownloadedBundlesIdsWithServer && serverSynchRequestTime > 0)
					SynchBundleIdsWithServer();
			}

			// Once idle, stop scheduling and switch to the 5-second RAM-budget poll at the top of
			// Update.
			if (myState==DownloadManagerState.Idle && mightHaveSomethingToDo)
			{
				mightHaveSomethingToDo = false;
				
				ramCheckTimer = 5.0f;
			}
		}
		
		// With immediate updates enabled, deliver the pending content update now instead of at a
		// page change.
		if (updateListenersImmediately>0 && listenerUpdateToDoAtFirstPageChange)
		{
			UpdateListeners();
		}
    }

	//////////////////////////////// internal mechanics ////////////////////////
	
	protected virtual string GetManifestName()
	{
		// The platform name from Utility.GetPlatformName is cached on first use; subclasses may
		// override this to use another manifest.
		if (_kManifestName == null)
		{
			_kManifestName = Utility.GetPlatformName();
		}
		return _kManifestName;
	}

	/// <summary>
	/// Derives the state from the packs without starting any work. Completed simulation gives Idle;
	/// an unready manifest or any pack whose effective priority is Foreground gives
	/// MandatoryActivity; any other pack not Loaded gives Background; otherwise Idle. Entering
	/// MandatoryActivity or Background also marks a request as being served.
	/// </summary>
	protected void RecomputeState()
	{
		if (simulationModeActivitiesCompleted)
		{
			if (myState != DownloadManagerState.Idle)
			{
				DownloadManagerState oldState	= myState;
				myState							= DownloadManagerState.Idle;

				if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
			}

			return;
		}
		
		if (!AssetBundleManager2.IsInitialized(GetManifestName()) || initOp!=null)
		{
			if (myState!=DownloadManagerState.MandatoryActivity)
			{
				DownloadManagerState oldState = myState;
				myState						= DownloadManagerState.MandatoryActivity;
				isFulfillingRequest			= true;
				if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
			}

			return;
		}

		int notCompleteActivities = 0;
		for (int i=0; i < allAssetBundlePacks.Count; i++)
		{
			// GetPackPriority reports Foreground for packs in Loading or LoadingFromCache, so
			// in-progress loads also keep MandatoryActivity.
			if (allAssetBundlePacks[i].GetPackPriority()==PackPriority.Foreground)
			{
				if (myState!=DownloadManagerState.MandatoryActivity)
				{
					DownloadManagerState oldState = myState;
					myState						= DownloadManagerState.MandatoryActivity;
					isFulfillingRequest			= true;
					if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
				}

				return;
			}

			if (allAssetBundlePacks[i].state != AssetBundlePackState.State.Loaded)
				notCompleteActivities++;
		}

		if (notCompleteActivities > 0)
		{
			if (myState!=DownloadManagerState.Background)
			{
				DownloadManagerState oldState = myState;
				myState						= DownloadManagerState.Background;
				isFulfillingRequest			= true;
				if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
			}
		}
		else
		{
			if (myState!=DownloadManagerState.Idle)
			{
				DownloadManagerState oldState	= myState;
				myState							= DownloadManagerState.Idle;

				if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
			}
		}
	}

	/// <summary>
	/// Returns the last Downloaded pack with loadInRam, unless a later pending download (None or
	/// Downloading, downloadable, not compromised) has a higher effective priority; that cancels
	/// the candidate until another Downloaded pack follows. Example: [Downloaded Secondary, None
	/// Foreground] returns null so the Foreground download goes first, while [None Foreground,
	/// Downloaded Secondary] returns the Downloaded pack.
	/// </summary>
	protected AssetBundlePackState GetNextPackToLoadInRAM()
	{
		if (!enableAssetBundles)
			return null;

		AssetBundlePackState bestCandidate				= null;
		PackPriority		 bestCandidatesPackPriority	= PackPriority.NotDefined;
		
		for (int i=0; i<allAssetBundlePacks.Count; i++)
		{
			//downloaded ones (first located in cache, and then downloaded from web)
			if (allAssetBundlePacks[i].state == AssetBundlePackState.State.Downloaded)
			{
				if (!allAssetBundlePacks[i].loadInRam)
					continue;

				bestCandidate				= allAssetBundlePacks[i];
				bestCandidatesPackPriority	= allAssetBundlePacks[i].GetPackPriority();
			}
			else if (allAssetBundlePacks[i].state == AssetBundlePackState.State.None ||
				allAssetBundlePacks[i].state == AssetBundlePackState.State.Downloading)
			{
				if (!allAssetBundlePacks[i].download
					|| allAssetBundlePacks[i].IsCompromized())
					continue;

				if (bestCandidate == null || bestCandidatesPackPriority < allAssetBundlePacks[i].GetPackPriority())
				{
					bestCandidate				= null;
					bestCandidatesPackPriority	= allAssetBundlePacks[i].GetPackPriority();
				}
			}
		}

		return bestCandidate;
	}
	
	/// <summary>
	/// Picks the Cached pack with the highest effective priority among those wanted in RAM or
	/// flagged loadFromCache and not compromised. On ties the first in list order wins, because the
	/// comparison is strict.
	/// </summary>
	protected AssetBundlePackState GetNextPackToGetFromCache()
	{
		if (!enableAssetBundles)
			return null;
		
		AssetBundlePackState bestCandidate				= null;
		PackPriority		 bestCandidatesPackPriority	= PackPriority.NotDefined;
		
		for (int i=0; i<allAssetBundlePacks.Count; i++)
		{
			if (allAssetBundlePacks[i].state == AssetBundlePackState.State.Cached)
			{
				if (!allAssetBundlePacks[i].loadInRam && !allAssetBundlePacks[i].loadFromCache)
					continue;

				if (!allAssetBundlePacks[i].IsCompromized())
				{
					if (bestCandidate == null || bestCandidatesPackPriority < allAssetBundlePacks[i].GetPackPriority())
					{
						bestCandidate				= allAssetBundlePacks[i];
						bestCandidatesPackPriority 	= allAssetBundlePacks[i].GetPackPriority();
					}
				}
			}
		}

		return bestCandidate;
	}
	
	/// <summary>
	/// The first eligible pack is taken: None, or DownloadError while the current best is itself in
	/// error, and also downloadable and not compromised. A later pack replaces it when it has
	/// strictly higher priority, or equal or higher priority when the best is in DownloadError and
	/// it is not, or when the best has error points and it has none.
	/// </summary>
	protected AssetBundlePackState GetNextPackToDownloadFromNet()
	{
		if (!enableAssetBundles)
			return null;
		
		AssetBundlePackState bestCandidate				= null;
		PackPriority		 bestCandidatesPackPriority	= PackPriority.NotDefined;

		bool canRestartFromError = true;
		bool neverConsecutiveErrorsSeen = true;

		for (int i=0; i<allAssetBundlePacks.Count; i++)
		{
			if (allAssetBundlePacks[i].state == AssetBundlePackState.State.None ||
				(canRestartFromError && allAssetBundlePacks[i].state == AssetBundlePackState.State.DownloadError))
			{
				if (allAssetBundlePacks[i].IsCompromized() || !allAssetBundlePacks[i].download)
					continue;	//Abort candidate
				
				if (bestCandidate == null
				    || (canRestartFromError &&
				        allAssetBundlePacks[i].state != AssetBundlePackState.State.DownloadError &&
				        bestCandidatesPackPriority <= allAssetBundlePacks[i].GetPackPriority())
				    || (neverConsecutiveErrorsSeen &&
				        !allAssetBundlePacks[i].HasConsecutiveErrors() &&
				        bestCandidatesPackPriority <= allAssetBundlePacks[i].GetPackPriority())
				    || bestCandidatesPackPriority < allAssetBundlePacks[i].GetPackPriority())
				{
					// Example: the best is a Foreground pack in DownloadError, and a later
					// Foreground pack in None replaces it. From then on DownloadError packs are
					// skipped, because canRestartFromError becomes false.
					canRestartFromError				= allAssetBundlePacks[i].state == AssetBundlePackState.State.DownloadError;
					neverConsecutiveErrorsSeen			= allAssetBundlePacks[i].HasConsecutiveErrors();
					bestCandidate						= allAssetBundlePacks[i];
					bestCandidatesPackPriority			= allAssetBundlePacks[i].GetPackPriority();
				}
			}
		}

		return bestCandidate;
	}

	/// <summary>
	/// Only packs already marked Unloading with loadInRam cleared are candidates, and the one
	/// unused the longest wins. force skips the criteria gates; ApplicationOnLowMemory uses it.
	/// </summary>
	protected AssetBundlePackState GetNextPackToUnloadFromRAM(bool force = false)
	{
		if (!enableAssetBundles || allAssetBundlePacks.Count<=0)
			return null;

		//if not forced:
		//check if we have to unload because of criteria
		if (unloadRule!=null && !force)
		{
			if (unloadRule.criteria==UnloadingCriteria.Never)
			{
				return null;
			}
			else if (unloadRule.criteria == UnloadingCriteria.IfFull || unloadRule.criteria == UnloadingCriteria.IfFullAndOld)
			{
				//check if full
				int notCompletedNumber = 0;
				// Loading, Loaded and Unloading packs count as occupying RAM.
				for (int i=0; i<allAssetBundlePacks.Count; i++)
				{
					if (allAssetBundlePacks[i].state == AssetBundlePackState.State.Loading
					    || allAssetBundlePacks[i].state == AssetBundlePackState.State.Loaded
					    || allAssetBundlePacks[i].state == AssetBundlePackState.State.Unloading)
					{
						notCompletedNumber++;
					}
				}
				
				if (unloadRule.fullAbsolutePackageNumber >= 0)
				{
					if (notCompletedNumber <= unloadRule.fullAbsolutePackageNumber)
						return null;
				}
				if (unloadRule.fullPercentage >= 0)
				{
					if ((float)notCompletedNumber / allAssetBundlePacks.Count < unloadRule.fullPercentage)
						return null;
				}
			}
			else if (unloadRule.criteria == UnloadingCriteria.IfExceedMemoryBudget)
			{
				// A budget of zero or less disables this gate.
				if (unloadRule.ramBudget>0)
				{
					int currentUsedMemory = MemoryInfo.GetUsedRam();
					
					if (currentUsedMemory < unloadRule.ramBudget)
						return null;
				}
			}
		}

		AssetBundlePackState oldestLoaded = null;
		// Starts at -1 so any candidate qualifies, since NotUsedSince is not negative for a pack
		// stamped by SetUsed.
		float oldestLoadedUsage = -1;

		for (int i=0; i<allAssetBundlePacks.Count; i++)
		{
			if (allAssetBundlePacks[i].state == AssetBundlePackState.State.Unloading
			    && !allAssetBundlePacks[i].loadInRam)
			{
				//get the oldest among the ones to unload
				if (allAssetBundlePacks[i].NotUsedSince() > oldestLoadedUsage)
				{
					oldestLoaded		= allAssetBundlePacks[i];
					oldestLoadedUsage	= oldestLoaded.NotUsedSince();
				}
			}
		}

		//if not force, check time
		if (!force && unloadRule!=null)
		{
			if (unloadRule.criteria == UnloadingCriteria.IfOld || unloadRule.criteria == UnloadingCriteria.IfFullAndOld)
			{
				if (oldestLoadedUsage < unloadRule.oldTime)
					return null;
			}
		}

		return oldestLoaded;
	}

	/// <summary>
	/// The result is loaded new Foreground packs divided by all new Foreground packs, plus the
	/// running download's progress divided by that count. Example: 4 such packs, 1 Loaded and
	/// progress 0.5 give 0.25 + 0.125 = 0.375; with no such packs the value is 1.
	/// </summary>
	protected void ComputeMandatoryPercentage(float progress)
	{
		int currentRam = 0;
		int mandatoryTodo = 0;
		for (int i=0; i<allAssetBundlePacks.Count; i++)
		{
			if (allAssetBundlePacks[i].isNew && allAssetBundlePacks[i].intrinsicPriority==PackPriority.Foreground)
			{
				mandatoryTodo++;
				
				if (allAssetBundlePacks[i].state==AssetBundlePackState.State.Loaded)
				{
					currentRam++;
				}
			}
		}

		if (mandatoryTodo > 0)
		{
			float current = (float)currentRam/(float)mandatoryTodo;
			mandatoryDownloadPerc = current + progress/mandatoryTodo;
		}
		else
		{
			mandatoryDownloadPerc = 1.0f;
		}
	}

	//////////////////////////////// callbacks ////////////////////////

	public void ApplicationOnLowMemory()
	{
		// Limited to once every 5 seconds. The stamp is taken before the enable and manifest
		// checks, so even an ignored call starts the back-off that also pauses Update's
		// scheduling.
		if (Time.realtimeSinceStartup - lastLowMemoryHandling < 5)
			return;

		lastLowMemoryHandling = Time.realtimeSinceStartup;
		
		if (!enableAssetBundles)
		{
			return;
		}

		if (!AssetBundleManager2.IsInitialized(GetManifestName()) || initOp!=null)
		{
			return;
		}

		//unloading rule override?
		if (unloadRule.criteria==UnloadingCriteria.Never)
			return;

		//free memory if possible
		AssetBundlePackState abps;
		// The forced search ignores the criteria but still yields only Unloading packs not wanted
		// in RAM. Each UnloadBundle sets the pack to Cached, so the loop ends once none remain.
		while ((abps = GetNextPackToUnloadFromRAM(true)) != null)
		{
			UnloadBundle(abps, false);
		}
	}
	
	//////////////////////////////// virtual methods that might be implemented by children

	protected virtual void OnManifestInitialized()
	{
	}
	
	/// <summary>
	/// Called once per timeout, on the frame Update first sets timeouted.
	/// </summary>
	protected virtual void OnTimeouted()
	{
	}

	/// <summary>
	/// Listeners are notified in list order, which is ascending GetPriority. An override that does
	/// not call the base method sends no notifications; the same holds for the other notifiers
	/// below.
	/// </summary>
	protected virtual void FinalizeLoading(AssetBundlePackState packState)
	{
		for (int i=0; i<allListeners.Count; i++)
		{
			allListeners[i].OnPackageLoadInRAMEnded(packState.packageName);
		}
	}
	
	protected virtual void InitializeLoading(AssetBundlePackState packState)
	{
		for (int i=0; i<allListeners.Count; i++)
		{
			allListeners[i].OnPackageLoadInRAMStarted(packState.packageName);
		}
	}
	
	protected virtual void FinalizeLoadFromCache(AssetBundlePackState packState)
	{
		for (int i=0; i<allListeners.Count; i++)
		{
			allListeners[i].OnPackageLoadFromCacheEnded(packState.packageName);
		}
	}

	protected virtual void InitializeLoadFromCache(AssetBundlePackState packState)
	{
		for (int i=0; i<allListeners.Count; i++)
		{
			allListeners[i].OnPackageLoadFromCacheStarted(packState.packageName);
		}
	}
	
	/// <summary>
	/// A missing operation is reported with the error text "NULL"; FinalizeDownloadSuccess reports
	/// success with a null error.
	/// </summary>
	protected virtual void FinalizeDownloadError(AssetBundlePackState packState)
	{
		for (int i=0; i<allListeners.Count; i++)
		{
			allListeners[i].OnPackageDownloadEnded(packState.packageName, packState.downloadOp==null ? "NULL" : packState.downloadOp.error);
		}
	}
	
	/// <summary>
	/// Called during reconciliation for each pack found in both the manifest and the cache; empty
	/// here.
	/// </summary>
	protected virtual void FinalizePackageCacheHitAtInitialization(AssetBundlePackState packState)
	{
	}
	
	protected virtual void FinalizeDownloadSuccess(AssetBundlePackState packState)
	{
		for (int i=0; i<allListeners.Count; i++)
		{
			allListeners[i].OnPackageDownloadEnded(packState.packageName, null);
		}
	}

	protected virtual void InitializeDownload(AssetBundlePackState packState)
	{
		for (int i=0; i<allListeners.Count; i++)
		{
			allListeners[i].OnPackageDownloadStarted(packState.packageName);
		}
	}




	// Update content when allowed to
	public void UIManager_OnChangingPage(object sender, UIManager.OnChangingPageEventArgs e)
	{
		// Delivers the pending content update at the first page change after completion.
		if (listenerUpdateToDoAtFirstPageChange)
		{
			UpdateListeners();
		}
	}
	
	//////////////////////////////// APIs (mechanics without info used) ////////////////////////

	
	public void UpdateListeners()
	{
		// Cleared before notifying, so each completion leads to OnUpdateContentAllowed only once.
		listenerUpdateToDoAtFirstPageChange = false;
		for (int i=0; i<allListeners.Count; i++)
		{
			allListeners[i].OnUpdateContentAllowed();
		}		
	}

	/// <summary>
	/// Keeps the first request time, so repeated requests do not postpone the send.
	/// </summary>
	public void RequestSynchBundleIdsWithServer()
	{
		if (!SynchDownloadedBundlesIdsWithServer)
			return;
		
		if (serverSynchRequestTime < 0)
			serverSynchRequestTime = Time.time;
	}



	/// <summary>
	/// Sends the numeric ids of packs in any state except None, DownloadError and Downloading, if
	/// the id is not negative. The pending request is cleared even when nothing is sent.
	/// </summary>
	public void SynchBundleIdsWithServer()
	{
		if (!SynchDownloadedBundlesIdsWithServer)
			return;
		
		serverSynchRequestTime = -1;

		List<int> cachedContent = new List<int>();

		for (int i=0;i<allAssetBundlePacks.Count;i++)
		{
			if (allAssetBundlePacks[i].state == AssetBundlePackState.State.None ||
				allAssetBundlePacks[i].state == AssetBundlePackState.State.DownloadError ||
				allAssetBundlePacks[i].state == AssetBundlePackState.State.Downloading)
				continue;	//not cached

			if (allAssetBundlePacks[i].packageNumericId < 0)
				continue;

			cachedContent.Add(allAssetBundlePacks[i].packageNumericId);
		}
		
		if (cachedContent.Count>0)
		{
			ServerConnection.Instance.SendBundleStatus(cachedContent);
		}
	}
	
	public void OnConnectionAcquired()
	{
		// Only re-derives the state; downloads resume through Update's reachability checks.
		RecomputeState();
	}

	//Static methods
	public static void PauseAssetBundles()
	{
		pause = true;
	}
	
	public static bool AreAssetBundlesPaused()
	{
		return pause;
	}
	
	/// <summary>
	/// Static, so it resumes every instance.
	/// </summary>
	public static void ResumeAssetBundles()
	{
		pause = false;
	}
	
	/// <summary>
	/// Resets all runtime state: the listener and pack collections are replaced with empty ones and
	/// every in-flight index is set to -1. The state starts as MandatoryActivity, or Idle when
	/// asset bundles are disabled, and the method registers for Unity's low-memory event.
	/// </summary>
	public void Initialize()
	{
		enableAssetBundles = EnableAssetBundles;
		
		myState							= DownloadManagerState.MandatoryActivity;
		mandatoryDownloadPerc			= 0;
		timeouted						= false;
    	
		allListeners                	= new List<IListener>();
		requestsReceived				= 0;

    	allAssetBundlePacks				= new List<AssetBundlePackState>();
		assetBundlePacksByName			= new Dictionary<string, int>();

    	nextInitTime					= Time.time;
    	retryTime						= Time.time;
    	
    	packOnLoading					= -1;
		packOnLoadingFromCache			= -1;
    	packOnDownloading				= -1;

		attachedToUIManager				= false;

    	initialized						= true;

		pendingFinalizeLoadingCallbacks = new List<AssetBundlePackState>();
		
		mightHaveSomethingToDo			= true;
		
		simulationModeActivitiesCompleted = false;

		lastLowMemoryHandling = -5;//shut up first low mem callback

		Application.lowMemory += ApplicationOnLowMemory;
		
		if (!enableAssetBundles)
		{
			myState = DownloadManagerState.Idle;
		}
	}
	
	//objects that want to subscribe to changes
	public void Subscribe(IListener listener)
	{
    	if (!initialized)
		{
        	Initialize();
		}
		
		if (allListeners.Count==0)
		{
			allListeners.Add(listener);
			return;
		}
		
		if (!allListeners.Contains(listener))
		{
			// Listeners stay sorted by ascending GetPriority; a new one goes before the first with
			// a larger value, so equal priorities keep subscription order. Example: with
			// priorities [1, 3, 3], a 2 goes to index 1 and another 3 goes to the end.
			int listPriority = listener.GetPriority();
			for (int i=0; i<allListeners.Count; i++)
			{
				if (allListeners[i].GetPriority() > listPriority)
				{
					allListeners.Insert(i,listener);
					return;
				}
			}
			
			allListeners.Add(listener);
		}
	}

	public bool IsSubscribed(IListener listener)
	{
    	if (!initialized)
		{
        	Initialize();
		}

		return allListeners.Contains(listener);
	}
	
	public void Unsubscribe(IListener listener)
	{
    	if (!initialized)
		{
        	Initialize();
		}

		if (allListeners.Contains(listener))
		{
			allListeners.Remove(listener);
		}
	}
	
	

	
	/// <summary>
	/// Marks a request as in progress without adding packs. When no request was active, it enters
	/// MandatoryActivity and clears the new-content flag, and Update later reaches its idle branch
	/// and reports completion to listeners.
	/// </summary>
	public void SetNoNewRequests()
	{
		if (!enableAssetBundles || simulationModeActivitiesCompleted)
		{
			return;
		}

		requestsReceived ++;
		
		if (!isFulfillingRequest)
		{
			if (myState!=DownloadManagerState.MandatoryActivity)
			{
				DownloadManagerState oldState  = myState;
				myState								= DownloadManagerState.MandatoryActivity;
				if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
			}
			newContentDownloaded                = false;
		}
		
		mightHaveSomethingToDo			= true;

		isFulfillingRequest                 = true;
	}
	
	public void LoadRequest(List<string> packageNames)
	{
		if (!enableAssetBundles || simulationModeActivitiesCompleted)
		{
			return;
		}

		// Counted before the empty-list check, so empty requests still count.
		requestsReceived ++;

		if (packageNames==null || packageNames.Count<=0)
		{
			return;
		}
		
		if (!initialized)
		{
			Initialize();
		}
		
		// The first request after completion starts a new round: MandatoryActivity, no new content
		// yet, and the phase trackers reset.
		if (!isFulfillingRequest)
		{
			if (myState!=DownloadManagerState.MandatoryActivity)
			{
				DownloadManagerState oldState  = myState;
				myState						= DownloadManagerState.MandatoryActivity;
				if (OnDownloadStateChanged!=null) OnDownloadStateChanged(this,new OnDownloadStateChangedEventArgs(myState, oldState));
			}
			newContentDownloaded                = false;
			
			lastPackPriority					= PackPriority.NotDefined;
			isDownloadingPackWithConsecutiveErrors = false;
		}

		for (int i = 0; i < allListeners.Count; i++)
		{
			allListeners[i].OnRequestReceived();
		}

		// Requesting new packages?
		// Create pack info for each package to load.
		for (int i=0;i<packageNames.Count;i++)
		{
			// New names get their flags from loadRule and start as Foreground in state None. With
			// a ready manifest the cache state is set now; otherwise Update's reconciliation does
			// it. Known names only have their error points cleared, which makes compromised packs
			// eligible again.
			if (!assetBundlePacksByName.ContainsKey(packageNames[i]))
			{
				AssetBundlePackState	nPack  = new AssetBundlePackState(packageNames[i]);
				nPack.loadInRam					= loadRule.loadingCriteria==GettingCriteria.Always;
				nPack.loadFromCache				= loadRule.gettingFromCacheCriteria==GettingCriteria.Always;
				nPack.download					= loadRule.downloadingCriteria==GettingCriteria.Always;
				
				allAssetBundlePacks.Add(nPack);
				assetBundlePacksByName.Add(nPack.packageName, allAssetBundlePacks.Count-1);
				
				if (AssetBundleManager2.IsInitialized(GetManifestName()))
				{
					if (AssetBundleManager2.BundleBelongsToManifest(GetManifestName(), nPack.packageName) &&
						AssetBundleManager2.IsAssetBundleInCache(GetManifestName(), nPack.packageName))
					{
						nPack.state 	= AssetBundlePackState.State.Cached;
						nPack.isNew	= false;
					}
					else
					{
						nPack.isNew	= true;
					}
				}
			}
			else
			{
				allAssetBundlePacks[assetBundlePacksByName[packageNames[i]]].ResetErrorPoints();
			}
		}

		mightHaveSomethingToDo			= true;
		isFulfillingRequest       		= true;

		RecomputeState();
	}
	
	/// <summary>
	/// Background-primary names are applied first and foreground names second, so a name in both
	/// lists ends up Foreground, and every pack not named becomes BackgroundSecondary. With
	/// promoteOnly, priorities are only raised, so an unnamed Foreground pack stays Foreground.
	/// Unknown names are ignored.
	/// </summary>
	public void SetRequestsPriority(List<string> foregroundRequests, List<string> backgroundPrimaryRequests, bool promoteOnly = false)
	{
		if (!enableAssetBundles)
		{
			return;
		}
		
		List<int> applied = new List<int>();
		
		if (backgroundPrimaryRequests!=null)
		{
			for (int i=0;i<backgroundPrimaryRequests.Count;i++)
			{
				if (assetBundlePacksByName.ContainsKey(backgroundPrimaryRequests[i]))
				{
					if (!promoteOnly || allAssetBundlePacks[assetBundlePacksByName[backgroundPrimaryRequests[i]]].intrinsicPriority<PackPriority.BackgroundPrimary)
						allAssetBundlePacks[assetBundlePacksByName[backgroundPrimaryRequests[i]]].intrinsicPriority = PackPriority.BackgroundPrimary;
					
					applied.Add(assetBundlePacksByName[backgroundPrimaryRequests[i]]);
				}
			}
		}
		
		if (foregroundRequests!=null)
		{
			for (int i=0;i<foregroundRequests.Count;i++)
			{
				if (assetBundlePacksByName.ContainsKey(foregroundRequests[i]))
				{
					if (!promoteOnly || allAssetBundlePacks[assetBundlePacksByName[foregroundRequests[i]]].intrinsicPriority<PackPriority.Foreground)
						allAssetBundlePacks[assetBundlePacksByName[foregroundRequests[i]]].intrinsicPriority = PackPriority.Foreground;
					
					applied.Add(assetBundlePacksByName[foregroundRequests[i]]);
				}
			}
		}
		
		for (int i=0;i<allAssetBundlePacks.Count;i++)
		{
			if (!applied.Contains(i))
			{
				if (!promoteOnly || allAssetBundlePacks[i].intrinsicPriority<PackPriority.BackgroundSecondary)
					allAssetBundlePacks[i].intrinsicPriority=PackPriority.BackgroundSecondary;
			}
		}
		
		mightHaveSomethingToDo			= true;

		RecomputeState();
	}
	
	
	public bool GetIsRequestInCache(string requestName)
	{
		if (!enableAssetBundles)
		{
			return false;
		}
		
		if (assetBundlePacksByName.ContainsKey(requestName))
		{
			AssetBundlePackState packState = allAssetBundlePacks[assetBundlePacksByName[requestName]];
			
			// Any state at or past the cache stage counts as cached, including Loading, Loaded and
			// Unloading.
			return 		packState.state == AssetBundlePackState.State.Cached
				||		packState.state == AssetBundlePackState.State.Downloaded
				||		packState.state == AssetBundlePackState.State.Loaded
				||		packState.state == AssetBundlePackState.State.Loading
				||		packState.state == AssetBundlePackState.State.LoadingFromCache
				||		packState.state == AssetBundlePackState.State.Unloading;
		}
		return false;
	}

	
	public bool GetAreRequestsInRam(List<string> requestNames)
	{
		if (!enableAssetBundles)
		{
			return false;
		}

		// A null or empty list counts as being in RAM; an unknown name does not.
		if (requestNames==null)
		{
			return true;
		}

		for (int i=0; i<requestNames.Count; i++)
		{
			if (assetBundlePacksByName.ContainsKey(requestNames[i]))
			{
				AssetBundlePackState packState = allAssetBundlePacks[assetBundlePacksByName[requestNames[i]]];
				
				if (packState.state != AssetBundlePackState.State.Loaded)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
			
		return true;
	}
	
	
	public bool GetIsRequestInRam(string requestName)
	{
		if (!enableAssetBundles)
		{
			return false;
		}

		if (assetBundlePacksByName.ContainsKey(requestName))
		{
			AssetBundlePackState packState = allAssetBundlePacks[assetBundlePacksByName[requestName]];

			return packState.state == AssetBundlePackState.State.Loaded;
		}
		return false;
	}
	
	
	public bool GetIsRequestDownloading(string requestName)
	{
		if (!enableAssetBundles || packOnDownloading<0)
		{
			return false;
		}
		
		// Only the single active download is reported.
		return allAssetBundlePacks[packOnDownloading].packageName.Equals(requestName);
	}
	
	public AssetBundlePackState.State GetRequestCurrentState(string requestName)
	{
		if (!enableAssetBundles || !assetBundlePacksByName.ContainsKey(requestName))
		{
			// An unknown name yields None, the same value as a registered pack that has not
			// started.
			return AssetBundlePackState.State.None;
		}

		return allAssetBundlePacks[assetBundlePacksByName[requestName]].state;
	}

	
	public UnityEngine.Object[] GetRequestLoadedAssets(string requestName)
	{
		if (!enableAssetBundles)
		{
			return null;
		}

		if (assetBundlePacksByName.ContainsKey(requestName))
		{
			AssetBundlePackState packState = allAssetBundlePacks[assetBundlePacksByName[requestName]];
			
			// Assets are returned only for a Loaded pack that is still wanted in RAM and still has
			// its load operation; UnloadBundle drops that operation.
			if (packState.state == AssetBundlePackState.State.Loaded &&
			    packState.loadInRam &&
			    packState.loadingOp!=null)
			{
				return packState.loadingOp.allAssets;
			}
		}
		return null;
	}
	
	
	public void SetRequestAsDownloadable(string requestName, bool downloadableState)
	{
		if (!enableAssetBundles)
		{
			return;
		}

		if (assetBundlePacksByName.ContainsKey(requestName))
		{
			AssetBundlePackState packState = allAssetBundlePacks[assetBundlePacksByName[requestName]];
			
			// Under downloadingCriteria Never the flag stays off whatever is requested. The flag
			// is read when choosing downloads and RAM loads.
			packState.download = downloadableState && loadRule.downloadingCriteria!=GettingCriteria.Never;
			mightHaveSomethingToDo			= true;
		}
	}
	
	public void SetRequestsAsDownloadable(List<string> requestNames, bool downloadableState)
	{
		if (!enableAssetBundles)
		{
			return;
		}

		for (int i=0; i<requestNames.Count; i++)
		{
			if (assetBundlePacksByName.ContainsKey(requestNames[i]))
			{
				AssetBundlePackState packState = allAssetBundlePacks[assetBundlePacksByName[requestNames[i]]];
				
				packState.download = downloadableState && loadRule.downloadingCriteria!=GettingCriteria.Never;
				mightHaveSomethingToDo			= true;
			}
		}
	}
	
	public void SetRequestsLoadInRam(List<string> requestsList, bool loadInRamState)
	{
		if (requestsList!=null)
		{
			for (int i=0; i<requestsList.Count; i++)
			{
				SetRequestLoadInRam(requestsList[i], loadInRamState);
			}
		}
	}

	/// <summary>
	/// Only changes flags and states; the actual unload happens later in Update, after the waiting
	/// times. Clearing loadInRam is refused under UnloadingCriteria.Never, and under
	/// loadingCriteria Always it is refused until the pack has been loaded once.
	/// </summary>
	public void SetRequestLoadInRam(string requestName, bool loadInRamState, bool delayUnloads = false)
	{
		if (!enableAssetBundles)
		{
			return;
		}

		if (assetBundlePacksByName.ContainsKey(requestName))
		{
			AssetBundlePackState packState = allAssetBundlePacks[assetBundlePacksByName[requestName]];

			if (loadInRamState)
			{
				if (loadRule.loadingCriteria!=GettingCriteria.Never)
				{
					packState.loadInRam		= true;
				}
			}
			else
			{
				if (unloadRule.criteria!=UnloadingCriteria.Never)
				{
					if (loadRule.loadingCriteria!=GettingCriteria.Always)
						packState.loadInRam		= false;
					else if (packState.timesLoaded>0)	//only avoid unloading if no loaded before (avoid issue with randoms loads triggered by gui causes not released)
						packState.loadInRam		= false;
				}
			}

			// A Loaded pack no longer wanted becomes Unloading and listeners hear of it at once,
			// unless its load notification is still queued; then the queued entry is dropped and
			// neither event is sent.
			if (packState.state==AssetBundlePackState.State.Loaded && !packState.loadInRam)
			{
				packState.state = AssetBundlePackState.State.Unloading;
				packState.SetUsed();

				if (pendingFinalizeLoadingCallbacks.Contains(packState))
				{
					//found in the finalize pending list, no changes at the listener level
					pendingFinalizeLoadingCallbacks.Remove(packState);
				}
				else
				{
					for (int i=0; i<allListeners.Count; i++) //necessary without "load in ram", finalize changing listener status)
					{
						allListeners[i].OnPackageUnloadFromRAM(packState.packageName);
					}
				}

				// The timeBeforeUnloads wait starts only if the last unload is older than
				// minTimeBetweenUnloads.
				if (lastUnloadTime < 0 ||
					Time.realtimeSinceStartup - lastUnloadTime > minTimeBetweenUnloads)
				{
					lastUnloadRequestTime = Time.realtimeSinceStartup;
				}
			}
			else if (packState.state==AssetBundlePackState.State.Unloading && packState.loadInRam)
			{
				// Wanted again before Update unloaded it: back to Loaded without reloading, with
				// OnPackageLoadInRAMEnded queued for Update.
				packState.state = AssetBundlePackState.State.Loaded;
				packState.timesLoaded++;
				packState.SetUsed();

				//was in the pending list!
				pendingFinalizeLoadingCallbacks.InsertIfNotPresent(packState);
			}

			mightHaveSomethingToDo			= true;
		}
	}
	
	/// <summary>
	/// Unload(true) also destroys objects loaded from the bundle, so assets returned by
	/// GetRequestLoadedAssets become invalid. The pack returns to Cached whether or not a bundle
	/// was held, and every call in this class passes false.
	/// </summary>
	private void UnloadBundle(AssetBundlePackState abps, bool notifyToListeners)
	{
		if (notifyToListeners)
		{
			for (int i=0; i<allListeners.Count; i++)
			{
				allListeners[i].OnPackageUnloadFromRAM(abps.packageName);
			}
		}

		//try to deallocate the game object
		if (abps.assetBundle != null)
		{
			abps.assetBundle.Unload(true);
			abps.loadingOp = null;
			abps.assetBundle = null;
		}
		
		//unload the bundle
		abps.state = AssetBundlePackState.State.Cached;
	}
	
	public void UpdateListenersImmediately()
	{
		if (listenerUpdateToDoAtFirstPageChange)
		{
			UpdateListeners();
		}
	}
	
	/// <summary>
	/// Nested on/off counter: true, true, false leaves 1, so immediate updates stay on, while false
	/// at 0 stays 0. DisableAllUpdateListenersImmediately resets it.
	/// </summary>
	public void SetUpdateListenersImmediately(bool value)
	{
		if (value)
		{
			updateListenersImmediately++;
		}
		else if (updateListenersImmediately>0)
		{
			updateListenersImmediately--;
		}
	}
	
	public void DisableAllUpdateListenersImmediately()
	{
		updateListenersImmediately = 0;
	}
	
	/// <summary>
	/// Applies SetRequestLoadInRam's rules to every pack, starting the unload wait at most once, at
	/// the end.
	/// </summary>
	public void SetAllRequestsLoadInRam(bool loadInRamState)
	{
		bool anyUnload = false;
		
		for (int i=0; i<allAssetBundlePacks.Count; i++)
		{
			if (loadInRamState)
			{
				if (loadRule.loadingCriteria!=GettingCriteria.Never)
				{
					allAssetBundlePacks[i].loadInRam		= true;
				}
			}
			else
			{
				if (unloadRule.criteria!=UnloadingCriteria.Never)
				{
					if (loadRule.loadingCriteria!=GettingCriteria.Always)
						allAssetBundlePacks[i].loadInRam		= false;
					else if (allAssetBundlePacks[i].timesLoaded>0)	//don't unload randoms loads ("triggered" by gui) causes not released
						allAssetBundlePacks[i].loadInRam		= false;
				}
			}
			
			if (allAssetBundlePacks[i].state==AssetBundlePackState.State.Loaded && !allAssetBundlePacks[i].loadInRam)
			{
				allAssetBundlePacks[i].state = AssetBundlePackState.State.Unloading;
				allAssetBundlePacks[i].SetUsed();

				if (pendingFinalizeLoadingCallbacks.Contains(allAssetBundlePacks[i]))
				{
					//found in the finalize pending list, no changes at the listener level
					pendingFinalizeLoadingCallbacks.Remove(allAssetBundlePacks[i]);
				}
				else
				{
					for (int j=0; j<allListeners.Count; j++)
					{
						allListeners[j].OnPackageUnloadFromRAM(allAssetBundlePacks[i].packageName);
					}
				}

				anyUnload = true;
			}
			else if (allAssetBundlePacks[i].state==AssetBundlePackState.State.Unloading && allAssetBundlePacks[i].loadInRam)
			{
				allAssetBundlePacks[i].state = AssetBundlePackState.State.Loaded;
				allAssetBundlePacks[i].timesLoaded++;
				allAssetBundlePacks[i].SetUsed();

				//was in the pending list!
				pendingFinalizeLoadingCallbacks.InsertIfNotPresent(allAssetBundlePacks[i]);
			}
		}

		if (anyUnload)
		{
			if (lastUnloadTime < 0 ||
				Time.realtimeSinceStartup - lastUnloadTime > minTimeBetweenUnloads)
			{
				lastUnloadRequestTime = Time.realtimeSinceStartup;
			}
		}

		mightHaveSomethingToDo			= true;
	}
	
	//package content check (ignore priority)
	public bool GetIsPackLoaded(string packName)
	{
		// Unlike the GetIsRequest queries, this does not check enableAssetBundles.
		if (!assetBundlePacksByName.ContainsKey(packName))
			return false;
		
		return allAssetBundlePacks[assetBundlePacksByName[packName]].state == AssetBundlePackState.State.Loaded;
	}
	
	public bool GetArePacksLoaded(List<string> packNames)
	{
		// An empty list returns true.
		for (int i=0; i<packNames.Count; i++)
		{
			if (!assetBundlePacksByName.ContainsKey(packNames[i])
				|| allAssetBundlePacks[assetBundlePacksByName[packNames[i]]].state != AssetBundlePackState.State.Loaded)
				
				return false;
		}

		return true;
	}
	
	public bool GetMightHaveSomethingToDo()
	{
		return mightHaveSomethingToDo;
	}
	
	public bool HasAssetBundles()
	{
		if (!enableAssetBundles)
		{
			return false;
		}

		if (!initialized)
		{
			Initialize();
		}
    	return allAssetBundlePacks.Count > 0;
	}

	public int GetAssetBundlePacksCount()
	{
		if (!enableAssetBundles)
		{
			return 0;
		}

		if (!initialized)
		{
			Initialize();
		}
    	return allAssetBundlePacks.Count;
	}

	public bool GetHasDownloadsToDo()
	{
		if (!enableAssetBundles)
		{
			return false;
		}

		if (!initialized)
		{
			Initialize();
		}

		// Counts packs that still need the network: None, Downloading or DownloadError,
		// compromised ones included.
		int notCompletedNumber = 0;
		for (int i=0; i<allAssetBundlePacks.Count; i++)
		{
			if (allAssetBundlePacks[i].state == AssetBundlePackState.State.None ||
				allAssetBundlePacks[i].state == AssetBundlePackState.State.Downloading ||
				allAssetBundlePacks[i].state == AssetBundlePackState.State.DownloadError)
			{
				notCompletedNumber++;
			}
		}
		
		return notCompletedNumber>0;
	}

	public bool GetHasLoadingToDo(bool countWebDownloadsToo)
	{
		if (!enableAssetBundles)
		{
			return false;
		}

		if (!initialized)
		{
			Initialize();
		}
		
		// Counts Cached, Downloaded and Loading packs, plus the network states when asked;
		// LoadingFromCache is not counted.
		int notCompletedNumber = 0;
		for (int i=0; i<allAssetBundlePacks.Count; i++)
		{
			if (allAssetBundlePacks[i].state == AssetBundlePackState.State.Cached ||
			    allAssetBundlePacks[i].state == AssetBundlePackState.State.Downloaded ||
			    allAssetBundlePacks[i].state == AssetBundlePackState.State.Loading ||
			    (countWebDownloadsToo && 
			 (allAssetBundlePacks[i].state == AssetBundlePackState.State.None ||
				allAssetBundlePacks[i].state == AssetBundlePackState.State.Downloading ||
				allAssetBundlePacks[i].state == AssetBundlePackState.State.DownloadError)))
			{
				notCompletedNumber++;
			}
		}

		return notCompletedNumber>0;
	}

	public bool IsAssetBundleManagerInitialized()
	{
		return AssetBundleManager2.IsInitialized(GetManifestName());
	}

	public void InvalidateManifest()
	{
		// Restarts the initialization timeout from now and clears this platform's manifest through
		// AssetBundleManager2.
		lastManifestInitializationAttemptStartTime = Time.time;
		AssetBundleManager2.SetAssetBundleManifest(GetManifestName(), null);
	}
    
    //////////////////////////////// API (getters, setters) ////////////////////////
    
    public float GetMandatoryPercentage()			{ return mandatoryDownloadPerc; }

	public bool HasTimeouted() { return timeouted; }

	public DownloadManagerState GetState() 	
	{
		// Paused is reported only while the static flag is set and the state is not Idle.
		if (pause && myState != DownloadManagerState.Idle)
		{
			return DownloadManagerState.Paused;
		}
		else
		{
			return myState;			
		}
	}

	/// <summary>
	/// Per-pack record: flags from the manager's rules, the pipeline State, the operations and
	/// bundle currently held, and the error points that decide retries.
	/// </summary>
	public class AssetBundlePackState
	{
		public string						packageName;
		/// <summary>
		/// Parsed from the name; it is -1 when there is none, and such packs are left out of the
		/// server sync.
		/// </summary>
		public int							packageNumericId;
		/// <summary>
		/// True when the pack was not found in the cache at the manifest check; only new Foreground
		/// packs count in the mandatory percentage.
		/// </summary>
		public bool							isNew;
		public State						state;
		public int							timesLoaded;
		public PackPriority					intrinsicPriority;
		public bool							loadInRam;
		public bool							loadFromCache;
		public bool							download;
		public AssetBundleDownloadOperation	downloadOp;
		public AssetBundleDownloadOperation	loadFromCacheOp;
		public AssetBundle					assetBundle;
		public AssetBundleRequest			loadingOp;

		/// <summary>
		/// Small errors add 1 point and big errors 100. At 1000 the pack is compromised and is
		/// skipped when choosing downloads and cache loads.
		/// </summary>
		public int							consecutiveErrorsCounter;
		private static readonly int 		MAX_CONSECUTIVE_ERRORS_POINTS = 1000;//just a number (the bigger, the more states will increase), no more sense
		private static readonly int 		SMALL_ERROR_POINTS = 1;
		private static readonly int 		BIG_ERROR_POINTS = MAX_CONSECUTIVE_ERRORS_POINTS/10;	
		//4xx errors with 10 points each should be enough to consider a bundle "error"
		//a common error (that concerns 403 cloudfront, typical of too much server load) might be the result of a couple of invalid downloads from web

		private float						lastUsageTime;

		public enum State
		{
			None,
			Downloading,
			DownloadError,
			Downloaded,
			Cached,
			LoadingFromCache,
			Loading,
			Loaded,
			Unloading,
		}

		/// <summary>
		/// New packs start Foreground, with no errors and a usage time of 0, so NotUsedSince counts
		/// from startup until SetUsed is called.
		/// </summary>
		public AssetBundlePackState(string name, State state = State.None)
		{
			packageName				= name;
			packageNumericId	= ExtractPackageNumericId(name);
			this.state				= state;
			timesLoaded				= 0;

			intrinsicPriority		= PackPriority.Foreground;
			consecutiveErrorsCounter	= 0;

			lastUsageTime			= 0;
		}

		/// <summary>
		/// Splits on '_' and parses the last token, then the first. Examples: "intro_12" gives 12,
		/// "7_intro" gives 7, "3_7" gives 7, and "intro" or "a_b" give -1.
		/// </summary>
		private int ExtractPackageNumericId(string str)
		{
			if (string.IsNullOrEmpty(str))
				return -1;

			string[] tokens = str.Split('_');

			if (tokens.Length<2)
				return -1;

			int parsInt;
			if (int.TryParse(tokens[tokens.Length-1], out parsInt))
			{
				return parsInt;
			}

			if (int.TryParse(tokens[0], out parsInt))
			{
				return parsInt;
			}

			return -1;
		}
		
		/// <summary>
		/// Effective priority: Loaded packs rank lowest, packs being loaded rank as Foreground, and
		/// all others use intrinsicPriority.
		/// </summary>
		public PackPriority GetPackPriority()
		{
			if (state == State.Loaded)
				return PackPriority.NotDefined;

			if (state == State.LoadingFromCache || state == State.Loading)
				return PackPriority.Foreground;

			return intrinsicPriority;
		}

		public void ResetErrorPoints()
		{
			consecutiveErrorsCounter = 0;
		}

		public void AddSmallError()
		{
			consecutiveErrorsCounter += SMALL_ERROR_POINTS;
		}

		public void AddBigError()
		{
			consecutiveErrorsCounter += BIG_ERROR_POINTS;
		}

		/// <summary>
		/// Any point counts, so a single small error makes the pack rank behind error-free packs in
		/// download selection.
		/// </summary>
		public bool HasConsecutiveErrors()
		{
			return consecutiveErrorsCounter > 0;
		}

		/// <summary>
		/// A pack is compromised at 1000 points or more: ten big errors or a thousand small ones.
		/// </summary>
		public bool IsCompromized()
		{
			if (MAX_CONSECUTIVE_ERRORS_POINTS>0)
				return consecutiveErrorsCounter >= MAX_CONSECUTIVE_ERRORS_POINTS;
			else
				return false;
		}
		
		public void SetUsed()
		{
			lastUsageTime = Time.time;
		}

		public bool RecentlyUsed(int minutes)
		{
			// Minutes are converted to seconds; for example, 2 gives true if SetUsed was called
			// within the last 120 seconds.
			return (Time.time - lastUsageTime) < (minutes*60f);
		}
		public float NotUsedSince()
		{
			// Seconds since the last SetUsed; this is the age GetNextPackToUnloadFromRAM compares.
			return Time.time - lastUsageTime;
		}
	};
	
	/// <summary>
	/// Callbacks from the manager, delivered in ascending GetPriority order.
	/// </summary>
	public interface IListener
	{
		/// <summary>
		/// Lower values are notified first. It is read only when subscribing, so changing it later
		/// does not re-sort the listeners.
		/// </summary>
		int  GetPriority();
		
		/// <summary>
		/// Called by LoadRequest for each non-empty request, before packs are created.
		/// </summary>
		void OnRequestReceived();
		
		void OnPackageDownloadStarted(string packageName);
		void OnPackageDownloadEnded(string packageName, string error);		//downloaded or cache hit
		
		void OnPackageLoadFromCacheStarted(string packageName);
		void OnPackageLoadFromCacheEnded(string packageName);
		
		void OnPackageLoadInRAMStarted(string packageName);
		void OnPackageLoadInRAMEnded(string packageName);
		
		void OnPackageUnloadFromRAM(string packageName);
		
		/// <summary>
		/// Fired when a request round or a phase of it ends; newContentDownloaded tells whether any
		/// download succeeded since the last report.
		/// </summary>
		void OnCurrentRequestsCompleted(bool newContentDownloaded);
		/// <summary>
		/// Fired by UpdateListeners at the next page change, or at once while immediate updates are
		/// on.
		/// </summary>
		void OnUpdateContentAllowed();
	}
}
