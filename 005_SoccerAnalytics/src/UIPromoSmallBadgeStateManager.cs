using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The small feedbacks on the footer's shop button for active promos: a "new deal" bubble for a
/// new promo with a bubble, a "new kit" balloon for a new official kit promo, and a red
/// notification for any other new promo. A promo stops being new when the player enters the shop.
/// </summary>
public class UIPromoSmallBadgeStateManager : MonoBehaviour
{
	public static UIPromoSmallBadgeStateManager Instance;

	public FooterBarBalloonRewards BadgeRewards;
	public GameObject newDealBubble;
	public GameObject newKitBalloon;
	public GameObject redNotification;

	private List<string> activePromoIds = new List<string>();
	private List<string> seenPromoIds = new List<string>();

	public int NumActivePromotions
	{
		get { return activePromoIds.Count; }
	}

	private void Awake()
	{
		Instance = this;
	}

	private void OnDestroy()
	{
		Instance = null;
	}

	public void OnPromoActivation(string promoId)
	{
		if (!activePromoIds.Contains(promoId))
		{
			activePromoIds.Add(promoId);
		}
		RefreshUI(false);
	}

	public void OnPromoDeactivation(string promoId)
	{
		activePromoIds.Remove(promoId);
		seenPromoIds.Remove(promoId);
		RefreshUI(false);
	}

	public void OnPromoSystemReset()
	{
		activePromoIds.Clear();
		seenPromoIds.Clear();
		RefreshUI(false);
	}

	public void OnShopEnter()
	{
		seenPromoIds = new List<string>(activePromoIds);
		RefreshUI(true);
	}

	/// <summary>
	/// Promos configured without a bubble never raise the "new deal" bubble.
	/// </summary>
	public bool IsNoNewDealPromo(string promoId)
	{
		return !SoccerPromotions.Instance.PromoExtraData.PromoHasBubble(promoId);
	}

	public bool IsBubbleNewDealVisible()
	{
		return newDealBubble.activeSelf;
	}

	public bool IsRedNotificationVisible()
	{
		return redNotification.activeSelf;
	}

	public bool NewDealOrNewKitBalloonIsActive()
	{
		return newDealBubble.activeSelf || newKitBalloon.activeSelf;
	}

	/// <summary>
	/// The kit balloon wins over the deal bubble, and either over the red notification. With
	/// updateFooterFeedbacks the footer's reward balloon and mark, which give way to these, are
	/// recomputed too.
	/// </summary>
	public void RefreshUI(bool updateFooterFeedbacks)
	{
		List<string> officialKitPromoIds = SoccerStoreChanges.Instance.GetPromoIdsWithStoreChangesForOfficialKits();
		bool newKit = false;
		bool newDeal = false;
		bool newPromo = false;
		for (int i = 0; i < activePromoIds.Count; i++)
		{
			string promoId = activePromoIds[i];
			if (seenPromoIds.Contains(promoId))
			{
				continue;
			}
			newPromo = true;
			if (officialKitPromoIds.Contains(promoId))
			{
				newKit = true;
			}
			else if (!IsNoNewDealPromo(promoId))
			{
				newDeal = true;
			}
		}

		newKitBalloon.SetActive(newKit);
		newDealBubble.SetActive(newDeal && !newKit);
		redNotification.SetActive(newPromo && !newDeal && !newKit);

		if (updateFooterFeedbacks && BadgeRewards != null)
		{
			BadgeRewards.OnUpdatingFeedbacks();
		}
	}
}
