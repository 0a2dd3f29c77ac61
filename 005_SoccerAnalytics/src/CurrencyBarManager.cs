using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Moves the one currency bar to the placeholder of whatever shows it, and back to the previous
/// placeholder when that goes away.
/// </summary>
public class CurrencyBarManager : Manager<CurrencyBarManager>
{
	public UICurrencyBar currencyBarPrefab;

	private UICurrencyBar currencyBar;
	private List<Transform> placeholders = new List<Transform>();

	public UICurrencyBar CurrencyBar
	{
		get
		{
			// Unity's null check is also true for a destroyed bar, which is then instantiated
			// again under this manager.
			if (currencyBar == null)
				currencyBar = Instantiate(currencyBarPrefab, transform);
			return currencyBar;
		}
	}

	public bool HasCurrencyBar
	{
		get { return currencyBar != null && currencyBar.gameObject.activeInHierarchy; }
	}

	public CurrencyBarManager ShowCurrencyBar(Transform placeholder, bool buttonsActive = true)
	{
		// Removing first moves an existing placeholder to the top, so the list never holds it
		// twice.
		placeholders.Remove(placeholder);
		placeholders.Add(placeholder);
		PlaceBar(placeholder);
		return SetButtonActiveForBoth(buttonsActive);
	}

	public void HideCurrencyBar()
	{
		// Does not touch the placeholder list, so a later BackToPrevious still walks the earlier
		// placeholders.
		CurrencyBar.gameObject.SetActive(false);
	}

	/// <summary>
	/// The bar goes back to the placeholder it was in before the current one.
	/// </summary>
	public void BackToPrevious()
	{
		if (placeholders.Count > 0)
			placeholders.RemoveAt(placeholders.Count - 1);

		// Destroyed placeholders compare equal to null in Unity and are dropped, so the bar never
		// moves under a dead transform.
		while (placeholders.Count > 0 && placeholders[placeholders.Count - 1] == null)
			placeholders.RemoveAt(placeholders.Count - 1);

		if (placeholders.Count > 0)
			PlaceBar(placeholders[placeholders.Count - 1]);
		else
			HideCurrencyBar();
	}

	private void PlaceBar(Transform placeholder)
	{
		UICurrencyBar bar = CurrencyBar;
		// Passing false keeps local values rather than world ones; position and scale are then
		// reset to fit the placeholder.
		bar.transform.SetParent(placeholder, false);
		bar.transform.localPosition = Vector3.zero;
		bar.transform.localScale = Vector3.one;
		bar.gameObject.SetActive(true);
		bar.UpdateCurrencyBar(false);
	}

	public CurrencyBarManager SetButtonActiveForBoth(bool active)
	{
		if (active)
		{
			CurrencyBar.EnableSoftCurrencyPlusButton();
			CurrencyBar.EnableHardCurrencyPlusButton();
		}
		else
		{
			CurrencyBar.DisableSoftCurrencyPlusButton();
			CurrencyBar.DisableHardCurrencyPlusButton();
		}
		return this;
	}

	public CurrencyBarManager SetLerpingActiveForBoth(bool active = true)
	{
		CurrencyBar.LerpingSoftCurrencyEnabled = active;
		CurrencyBar.LerpingHardCurrencyEnabled = active;
		return this;
	}

	public CurrencyBarManager EnableLerpingForType(bool hardCurrency)
	{
		if (hardCurrency)
			CurrencyBar.LerpingHardCurrencyEnabled = true;
		else
			CurrencyBar.LerpingSoftCurrencyEnabled = true;
		return this;
	}

	public CurrencyBarManager SetUpdateInterfaceEnabled(bool enabled)
	{
		CurrencyBar.UpdateInterfaceEnabled = enabled;
		return this;
	}
}
