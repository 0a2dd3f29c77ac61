using System;
using UnityEngine;

/// <summary>
/// Unloads the assets nothing uses any more. Requests made in one frame are served together at the
/// end of it.
/// </summary>
public class ResourcesUnloaderManager : Manager<ResourcesUnloaderManager>
{
	private bool unloadRequested;

	public void RequestUnloadUnusedAssets()
	{
		unloadRequested = true;
	}

	public void RequestUnloadUnusedAssetsNow(bool collectGarbage)
	{
		unloadRequested = false;
		Resources.UnloadUnusedAssets();
		if (collectGarbage)
			GC.Collect();
	}

	private void LateUpdate()
	{
		if (unloadRequested)
			RequestUnloadUnusedAssetsNow(false);
	}
}
