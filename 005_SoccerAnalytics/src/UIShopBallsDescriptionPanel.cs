using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;

/// <summary>
/// The panel of the shop's ball deal of the day: the ball, what its cards cost now and how many
/// can still be bought.
/// </summary>
public class UIShopBallsDescriptionPanel : MonoBehaviour
{
	public Text tfTitle;
	public Text tfBallName;
	public Text tfCost;
	public Text tfRemaining;

	private string dealId;

	public void OnShowForNewDeal(string dealId)
	{
		DailyDeals.DailyOffer offer = FootballDailyDealsManager.GetInstance.GetCurrentOfferById(dealId);
		this.dealId = dealId;
		tfTitle.text = LocalizationManager.Instance.GetLocaleString(offer.offerData.titleTag);
		tfBallName.text = Manager<BallsManager>.Get().GetBall(offer.offerData.items[0].productId).BallData.BallName;
		tfCost.text = StringUtils.FormatGroupSeparator(offer.GetPrice());
		tfRemaining.text = LocalizationManager.Instance.GetLocaleString("n_purchase_remaining").Replace("$", offer.GetRemaining().ToString());
	}

	public void Signal_OnBuyRelease()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.RemoveShopBallsDescriptionPanel();
		FootballDailyDealsManager.GetInstance.TryBuyDeal(dealId);
	}

	public void Signal_OnCloseRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.RemoveShopBallsDescriptionPanel();
	}
}
