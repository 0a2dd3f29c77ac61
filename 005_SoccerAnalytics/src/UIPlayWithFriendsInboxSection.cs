using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The gifts inbox: received gifts, then friends' requests, then suggested requests. While a gift
/// flow runs the scroller is locked; its end refills the inbox and lifts the page's block.
/// </summary>
public class UIPlayWithFriendsInboxSection : MonoBehaviour
{
	public UIPlayWithFriendsPage playWithFriendsPage;
	public ScrollRect scrollRect;
	public GameObject noGiftsGo;
	public UIGiftItem giftItemPrefab;

	private List<UIGiftData> scrollerEntries = new List<UIGiftData>();
	private List<UIGiftItem> items = new List<UIGiftItem>();

	void OnEnable()
	{
		RefillScroller();
	}

	/// <summary>
	/// A received gift from a friend who can be sent one back is offered to accept and return.
	/// </summary>
	public void RefillScroller()
	{
		scrollerEntries.Clear();
		foreach (GiftsManager.Gift gift in SoccerGifts.Instance.GetAllReceivedGifts())
		{
			bool canReturn = SoccerGifts.Instance.CanSendGiftToUser(gift.CoreDetails.Id);
			AddEntry(gift, canReturn ? UIGiftData.GiftType.GIFT_TO_ACCEPT_AND_RETURN : UIGiftData.GiftType.GIFT_TO_ACCEPT);
		}
		foreach (GiftsManager.Gift gift in SoccerGifts.Instance.GetAllFulfillableGiftRequests())
		{
			AddEntry(gift, UIGiftData.GiftType.GIFT_TO_SEND);
		}
		foreach (GiftsManager.Gift gift in SoccerGifts.Instance.GetAllFulfillableGiftSuggestedRequests())
		{
			AddEntry(gift, UIGiftData.GiftType.GIFT_TO_SEND);
		}
		ShowEntries();
	}

	/// <summary>
	/// A row for each entry, named gift1, gift2, ... in the order of the entries.
	/// </summary>
	private void ShowEntries()
	{
		for (int i = 0; i < Mathf.Max(items.Count, scrollerEntries.Count); i++)
		{
			if (i == items.Count)
			{
				items.Add(Instantiate(giftItemPrefab, scrollRect.transform));
				items[i].name = "gift" + (i + 1);
			}
			items[i].gameObject.SetActive(i < scrollerEntries.Count);
			if (i < scrollerEntries.Count)
			{
				items[i].Setup(scrollerEntries[i]);
			}
		}
		noGiftsGo.SetActive(scrollerEntries.Count == 0);
	}

	private void AddEntry(GiftsManager.Gift gift, UIGiftData.GiftType giftType)
	{
		UIGiftData entry = new UIGiftData();
		entry.giftData = gift;
		entry.giftType = giftType;
		scrollerEntries.Add(entry);
	}

	public List<string> GetUserIdsOfEveryScrollerEntry()
	{
		List<string> userIds = new List<string>();
		for (int i = 0; i < scrollerEntries.Count; i++)
		{
			userIds.Add(scrollerEntries[i].giftData.CoreDetails.Id);
		}
		return userIds;
	}

	public void LockScroller()
	{
		scrollRect.enabled = false;
	}

	public void UnlockScroller()
	{
		scrollRect.enabled = true;
	}

	/// <summary>
	/// The handled rows leave the inbox at once; the rest stay until the flow ends.
	/// </summary>
	public void OnGiftFlowBegin(GiftsManager.Flow flow, List<string> userIds)
	{
		scrollerEntries.RemoveAll(entry => userIds.Contains(entry.giftData.CoreDetails.Id));
		ShowEntries();
	}

	public void OnGiftFlowEnd(GiftsManager.Flow flow, List<string> userIds)
	{
		RefillScroller();
		UnlockScroller();
		Manager<CurrencyBarManager>.Get().SetUpdateInterfaceEnabled(true).CurrencyBar.UpdateInterface();
		playWithFriendsPage.DeactivateBlock();
	}

	public void Signal_OnAcceptAllRelease()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		playWithFriendsPage.OnAcceptAll();
	}
}
