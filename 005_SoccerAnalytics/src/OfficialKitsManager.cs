using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps a description per official kit, filled as the kit banners arrive from their packages.
/// </summary>
public class OfficialKitsManager : Manager<OfficialKitsManager>
{
	public class OfficialKitDescription
	{
		/// <summary>
		/// Null until the kit's banner is loaded.
		/// </summary>
		public RectTransform bannerPrefab;
	}

	private Dictionary<int, OfficialKitDescription> kitDescriptionsById = new Dictionary<int, OfficialKitDescription>();

	/// <summary>
	/// A kit not known yet gets its description here; a later banner for the same kit replaces
	/// the earlier one.
	/// </summary>
	public void BannerPrefabLoaded(int kitId, RectTransform bannerPrefab)
	{
		OfficialKitDescription kitDescription;
		if (!kitDescriptionsById.TryGetValue(kitId, out kitDescription))
		{
			kitDescription = new OfficialKitDescription();
			kitDescriptionsById.Add(kitId, kitDescription);
		}
		kitDescription.bannerPrefab = bannerPrefab;
	}
}
