using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The free cash popup: the progressive video ad rewards, collected one after the other.
/// </summary>
public class UIFreeCashPopup : MonoBehaviour {
	/// <summary>
	/// Set when the popup was opened from the shop, so a bag won there opens from the shop.
	/// </summary>
	public static bool FromShop = false;

	public Text tfTitle;
	public Transform contentsRoot;
	public ProgressiveRewardAdContent contentPrefab;

	private List<ProgressiveRewardAdContent> contents = new List<ProgressiveRewardAdContent>();
	private bool waiting;

	/// <summary>
	/// One slot a prize of the row, named Prize1, Prize2... in order; the slot of the next prize is
	/// the one that can be collected.
	/// </summary>
	public void OnShow(bool fromShop)
	{
		FromShop = fromShop;
		waiting = false;
		tfTitle.text = LocalizationManager.Instance.GetLocaleString("video_ads_progressive_title");
		Manager<StateManagement.AppStateManager>.Get().OpenParenthesis("FreeCoins");
		SetupContents();
	}

	private void SetupContents()
	{
		ClearContents();
		soccer.video_progressive progressive = SoccerVideoAds.Instance.ProgressiveVideoAdsCurrent;
		if (progressive == null)
			return;

		// Each prize counts the earlier ones of its type, which picks its icon.
		Dictionary<string, int> typeOccurrences = new Dictionary<string, int>();
		for (int i = 0; i < progressive.prize_list.Count; i++)
		{
			soccer.prize_item prize = progressive.prize_list[i];
			int occurrence;
			typeOccurrences.TryGetValue(prize.type, out occurrence);
			typeOccurrences[prize.type] = occurrence + 1;

			ProgressiveRewardAdContent content = Instantiate(contentPrefab, contentsRoot, false);
			content.name = "Prize" + (i + 1);
			content.Setup(progressive.prize_index, i, prize, occurrence);
			contents.Add(content);
		}
	}

	private void ClearContents()
	{
		foreach (ProgressiveRewardAdContent content in contents)
		{
			content.Destroy();
			Destroy(content.gameObject);
		}
		contents.Clear();
	}

	/// <summary>
	/// The slot of the next prize was tapped: its video is asked for, and the server's answer
	/// either moves the row on or fails it.
	/// </summary>
	public void CollectProgressiveReward()
	{
		if (waiting)
			return;

		waiting = true;
		SoccerVideoAds.Instance.CanResetCooldownForProgressiveVideoAds = false;
		SoccerAnalyticsEvents.Instance.OnVideoAdsProgressiveAction();
		SoccerVideoAds.Instance.RequestVideoAds(SoccerVideoAds.progressiveRewardPlacement, null);
	}

	/// <summary>
	/// The server credited the video: the slot of the prize collects it, the row's new state
	/// being current. The next slot is enabled once the collection ends.
	/// </summary>
	public void OnProgressiveRewardReceived()
	{
		waiting = false;
		soccer.video_progressive progressive = SoccerVideoAds.Instance.ProgressiveVideoAdsCurrent;
		for (int i = 0; i < contents.Count && i < progressive.prize_index - 1; i++)
		{
			contents[i].Animate(progressive.prize_index, i, progressive.given_items);
		}
	}

	/// <summary>
	/// A prize was collected: the next slot is enabled, or with the row completed the popup
	/// closes and the shop's free reward shows the wait.
	/// </summary>
	public void OnProgressiveRewardCollectAnimationEnded()
	{
		SoccerVideoAds.Instance.CanResetCooldownForProgressiveVideoAds = true;

		if (SoccerVideoAds.Instance.GetVideoAdsConfig().progressivePrizeConfig.IsCompleted())
		{
			Close();
			return;
		}

		soccer.video_progressive progressive = SoccerVideoAds.Instance.ProgressiveVideoAdsCurrent;
		for (int i = 0; i < contents.Count; i++)
		{
			contents[i].Animate(progressive.prize_index, i, null);
		}
	}

	/// <summary>
	/// No video or no reward: the slots show the row as the server has it.
	/// </summary>
	public void ProgressiveRewardFail()
	{
		waiting = false;
		SoccerVideoAds.Instance.CanResetCooldownForProgressiveVideoAds = true;
		SetupContents();
	}

	public void Signal_OnCloseRelease()
	{
		if (waiting)
			return;

		GameAudioManager.Instance.PlaySound("click");
		Close();
	}

	private void Close()
	{
		Manager<StateManagement.AppStateManager>.Get().CloseParenthesis("FreeCoins");
		UIRoot.Instance.RemoveFreeCashPopup();

		if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
		{
			var shopScrollerAreas = UIRoot.Instance.ShopScrollerPage.shopScroller.GetScrollableAreas();
			for (int i = 0; i < shopScrollerAreas.Count; i++)
			{
				var item = shopScrollerAreas[i] as UIShopDailyOffersSection;
				if (item != null)
				{
					item.FreeRewardItemUpdate();
				}
			}
		}
	}

	private void OnHide()
	{
		ClearContents();
	}
}
