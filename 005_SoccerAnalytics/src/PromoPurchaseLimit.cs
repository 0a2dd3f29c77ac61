/*
 * Counts purchases of each promo action against limits set per promo id and action index, and
 * saves the counts as one JSON string in PlayerPrefs. Setup installs the limits, and
 * OnInitializationEnd then restores the saved counts and reports promos already fully bought. Each
 * successful purchase increments the count, fires the configured events once the limit is reached,
 * saves, notifies listeners and checks whether every limited action of the promo is used up.
 * Counts live as boxed ints in a nested dictionary accessed through GetElement and SetElement.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using DALTETEC.JSON;

public class PromoPurchaseLimit
{
	public interface PromoPurchaseProgressListener
	{
		void OnPromoPurchaseProgress(string promoId, int actionIndex);
	}

	public class LimitDefinition
	{
		public int NumMaxPurchases { get; private set; }
		public List<string> EventsToTriggerAtLimit { get; private set; }
		/// <summary>
		/// eventsString is split on commas with no trimming, and a null or empty string leaves an
		/// empty event list.
		/// </summary>
		public LimitDefinition(int numMaxPurchases, string eventsString)
		{
			NumMaxPurchases = numMaxPurchases;
			EventsToTriggerAtLimit = new List<string>();
			if (!string.IsNullOrEmpty(eventsString))
			{
				var eventStrings = eventsString.Split(',');
				if (eventStrings.Length > 0)
				{
					EventsToTriggerAtLimit = new List<string>(eventStrings);
				}
			}
		}
	}

	/// <summary>
	/// A single key holds the counts of every promo, so saving always rewrites the whole map.
	/// </summary>
	private const string pprefsKey_purchasesCounter = "ppk_ppc_";

	public Dictionary<string, Dictionary<int, LimitDefinition>> limitDefinitionsByPromoId = new Dictionary<string, Dictionary<int, LimitDefinition>>();
	private Dictionary<string, Dictionary<int, object>> purchaseProgressesByPromoId = new Dictionary<string, Dictionary<int, object>>();
	private List<PromoPurchaseProgressListener> progressListeners = new List<PromoPurchaseProgressListener>();

	public PromoPurchaseLimit()
	{
	}

	/// <summary>
	/// Returns true only when a limit exists for both the promo and that action index; an empty id
	/// or a negative index is rejected before any lookup.
	/// </summary>
	public bool IsPromoPurchaseLimit(string promoId, int actionIndex)
	{
		if (string.IsNullOrEmpty(promoId) || actionIndex < 0)
		{
			return false;
		}

		if (!limitDefinitionsByPromoId.ContainsKey(promoId))
		{
			return false;
		}

		var limitsById = limitDefinitionsByPromoId[promoId];

		if (!limitsById.ContainsKey(actionIndex))
		{
			return false;
		}

		return true;
	}

	/// <summary>
	/// Adding the same listener twice has no effect.
	/// </summary>
	public void Subscribe(PromoPurchaseProgressListener listener)
	{
		if (!progressListeners.Contains(listener))
		{
			progressListeners.Add(listener);
		}
	}

	public void Unsubscribe(PromoPurchaseProgressListener listener)
	{
		if (progressListeners.Contains(listener))
		{
			progressListeners.Remove(listener);
		}
	}

	/// <summary>
	/// Clearing before the null check means a null argument leaves no limits at all, and only the
	/// outer dictionary is copied, so the inner per-action dictionaries stay shared with the
	/// caller.
	/// </summary>
	public void Setup(Dictionary<string, Dictionary<int, LimitDefinition>> limits)
	{
		limitDefinitionsByPromoId.Clear();

		if (limits == null)
		{
			return;
		}

		limitDefinitionsByPromoId = new Dictionary<string, Dictionary<int, LimitDefinition>>(limits);
	}

	public void OnPromoSystemReset()
	{
		purchaseProgressesByPromoId.Clear();

		// Limit definitions are kept; only the counts in memory and in storage are dropped.
		PlayerPrefs.DeleteKey(pprefsKey_purchasesCounter);
		PlayerPrefs.Save();
	}

	//	Gameplay Methods
	public void OnInitializationEnd()
	{
		// Counts must be loaded first, or the evaluation would see an empty map and report
		// nothing.
		LoadSavedProgresses();
		EvaluateFullyCompletedPromo();
	}

	private void LoadSavedProgresses()
	{
		purchaseProgressesByPromoId.Clear();

		var jsonString = PlayerPrefs.GetString(pprefsKey_purchasesCounter, string.Empty);
		
		if (string.IsNullOrEmpty(jsonString))
		{
			return;
		}

		// The expected shape is {"promoId": {"actionIndex": count}}; action keys come back as
		// strings and are parsed to int, and non-object values or non-numeric keys are skipped.
		var data = Json.Deserialize(jsonString) as Dictionary<string, object>;
		foreach (var entry in data)
		{
			var progressesByActionIndex = entry.Value as Dictionary<string, object>;
			if (progressesByActionIndex == null)
			{
				continue;
			}

			var promoId = entry.Key;

			foreach (var progressEntry in progressesByActionIndex)
			{
				int actionIndex = -1;
				if (!int.TryParse(progressEntry.Key, out actionIndex))
				{
					continue;
				}

				// The JSON parser returns integers as long; storing an int matters because
				// GetCurrentProgress unboxes with an int cast.
				int progress = Convert.ToInt32((long)progressEntry.Value);
				purchaseProgressesByPromoId.SetElement(promoId, actionIndex, progress);
			}
		}
	}

	public void EvaluateFullyCompletedPromo()
	{
		// Only promos that already have saved counts are checked.
		foreach (var pair in purchaseProgressesByPromoId)
		{			
			var promoId = pair.Key;
			
			if (AllPurchasesHaveBeenCompleted(promoId))
			{
				SoccerPromotions.Instance.OnAllPurchasesCompleted(promoId);
			}
		}
	}

	public void OnPromoPurchaseSuccessful(string promoId, int actionIndex)
	{
		var limitDefinition = limitDefinitionsByPromoId.GetElement(promoId, actionIndex);
		if (limitDefinition == null)
		{
			return;
		}
		
		var newProgress = IncrementCurrentProgress(promoId, actionIndex);

		// With a limit of 2, the second purchase reaches 2 and fires the events, and any further
		// purchase fires them again, since the test is >=.
		if (newProgress >= limitDefinition.NumMaxPurchases)
		{
			foreach (var eventName in limitDefinition.EventsToTriggerAtLimit)
			{
				SoccerPromotions.Instance.TriggerPromotionEvent(eventName);
			}
		}

		SaveProgresses();

		NotifyProgressUpdatedToListeners(promoId, actionIndex);

		if (AllPurchasesHaveBeenCompleted(promoId))
		{
			SoccerPromotions.Instance.OnAllPurchasesCompleted(promoId);
		}
	}

	/// <summary>
	/// A promo without limits gives false, while one with an empty limit map gives true, because
	/// the loop never runs.
	/// </summary>
	public bool AllPurchasesHaveBeenCompleted(string promoId)
	{
		if (!limitDefinitionsByPromoId.ContainsKey(promoId))
		{
			return false;
		}

		var limitsByAction = limitDefinitionsByPromoId[promoId];
		
		foreach (var pair in limitsByAction)
		{			
			if (GetNumRemainingPurchasesForPromo(promoId, pair.Key) > 0)
			{
				return false;
			}
		}
		
		return true;
	}







	private int IncrementCurrentProgress(string promoId, int actionIndex)
	{
		int progress = GetCurrentProgress(promoId, actionIndex);
		progress++;
		
		purchaseProgressesByPromoId.SetElement(promoId, actionIndex, progress);
		
		return progress;
	}

	private int GetCurrentProgress(string promoId, int actionIndex)
	{
		// An action with no stored count counts as zero purchases.
		int progress = 0;
		
		var progressObj = purchaseProgressesByPromoId.GetElement(promoId, actionIndex);
		if (progressObj != null)
		{
			progress = (int)progressObj;
		}

		return progress;
	}

	private void SaveProgresses()
	{
		PlayerPrefs.SetString(pprefsKey_purchasesCounter, Json.Serialize(purchaseProgressesByPromoId));
		PlayerPrefs.Save();
	}

	public void OnPromoDeactivated(string promoId)
	{
		// Nothing is saved when the promo had no counts.
		if (!purchaseProgressesByPromoId.ContainsKey(promoId))
		{
			return;
		}
		
		purchaseProgressesByPromoId.Remove(promoId);
		SaveProgresses();
	}

	public int GetNumRemainingPurchasesForPromo(string promoId, int actionIndex)
	{
		// With a maximum of 3 and one purchase this yields 2; without a definition the maximum is
		// -1, so the result is negative and counts as nothing remaining.
		return GetNumMaxPurchases(promoId, actionIndex) - GetCurrentProgress(promoId, actionIndex);
	}

	private int GetNumMaxPurchases(string promoId, int actionIndex)
	{
		var limitDefinition = limitDefinitionsByPromoId.GetElement(promoId, actionIndex);
		if (limitDefinition != null)
		{
			return limitDefinition.NumMaxPurchases;
		}
		return -1;
	}

	private void NotifyProgressUpdatedToListeners(string promoId, int actionId)
	{
		// Walking from the end lets a listener unsubscribe itself inside its callback without
		// another listener being skipped.
		for (int i = progressListeners.Count - 1; i >= 0; i--)
		{
			progressListeners[i].OnPromoPurchaseProgress(promoId, actionId);			
		}
	}
}
