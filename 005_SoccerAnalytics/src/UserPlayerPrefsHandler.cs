using System.Collections.Generic;
using UnityEngine;
using DALTETEC.Core;

/// <summary>
/// PlayerPrefs kept for each user, under keys that end with the user's id: the items the user has
/// not seen yet and the popups already opened once.
/// </summary>
public class UserPlayerPrefsHandler : Manager<UserPlayerPrefsHandler>
{
	private const string NEW_ITEMS_KEY = "new_items_";
	private const string SPECIAL_EVENT_AUTO_OPEN_POPUP_KEY = "special_event_auto_open_popup_";
	private const string WORLD_CHAMPIONSHIP_AUTO_OPEN_POPUP_KEY = "world_championship_auto_open_popup_";

	private List<int> newItems;
	private string newItemsUserId;

	private static string UserKey(string key)
	{
		return key + PlayerData.Instance.userData.id;
	}

	public List<int> GetNewItemsList()
	{
		// The list is read again when another user has logged in.
		if (newItems == null || newItemsUserId != PlayerData.Instance.userData.id)
		{
			newItems = PlayerPrefs.GetString(UserKey(NEW_ITEMS_KEY), string.Empty).GetIntsFromCSV(',');
			newItemsUserId = PlayerData.Instance.userData.id;
		}
		return newItems;
	}

	public int GetNewItemsCount()
	{
		return GetNewItemsList().Count;
	}

	public void AddNewItem(int itemId)
	{
		GetNewItemsList().InsertIfNotPresent(itemId);
	}

	public void AddNewItem(CustomizationItemData itemData)
	{
		AddNewItem(itemData.id);
	}

	public void RemoveNewItem(int itemId)
	{
		GetNewItemsList().Remove(itemId);
		UpdateItemsList();
	}

	/// <summary>
	/// Saves the list of new items.
	/// </summary>
	public void UpdateItemsList()
	{
		PlayerPrefs.SetString(UserKey(NEW_ITEMS_KEY), ListExtensions.CreateCSV(GetNewItemsList(), ','));
		PlayerPrefs.Save();
	}

	// True until the special event info popup has opened by itself once.
	public bool GetSpecialEventAutoOpenPopup()
	{
		return PlayerPrefs.GetInt(UserKey(SPECIAL_EVENT_AUTO_OPEN_POPUP_KEY), 1) == 1;
	}

	public void SetSpecialEventAutoOpenPopup()
	{
		PlayerPrefs.SetInt(UserKey(SPECIAL_EVENT_AUTO_OPEN_POPUP_KEY), 0);
		PlayerPrefs.Save();
	}

	public bool GetWorldChampionshipAutoOpenPopup()
	{
		return PlayerPrefs.GetInt(UserKey(WORLD_CHAMPIONSHIP_AUTO_OPEN_POPUP_KEY), 1) == 1;
	}

	public void SetWorldChampionshipAutoOpenPopup()
	{
		PlayerPrefs.SetInt(UserKey(WORLD_CHAMPIONSHIP_AUTO_OPEN_POPUP_KEY), 0);
		PlayerPrefs.Save();
	}
}
