using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The page where the player collects a POM promo's final prize: the items of the promo's reward
/// table, and the button that claims them from the server.
/// </summary>
public class UIRewardPickerPage : UICustomRewardPage
{
	public enum ProductType
	{
		item
	}

	public Text tfRewards;
	public Text tfOwned;
	public GameObject claimButton;

	public override void ParseData(string rewardTableName)
	{
		List<string> names = new List<string>();
		foreach (int productId in ConfigurationManager.Instance.GetRewardTable(rewardTableName))
			names.Add(LocalizationManager.Instance.GetLocaleString("product_" + productId + "_name"));
		tfRewards.text = string.Join(", ", names.ToArray());
	}

	private void OnShow(UIPage page)
	{
		claimButton.SetActive(SoccerPom.Instance.IsElegibleForFinalPrize());
	}

	// The prize shows as owned once the server's grant has arrived.
	private void Update()
	{
		tfOwned.text = SoccerPom.Instance.HasBeenUnlocked() ? LocalizationManager.Instance.GetLocaleString("shop_owned") : string.Empty;
	}

	public void Signal_OnClaimRelease()
	{
		claimButton.SetActive(false);
		SoccerPom.Instance.ClaimFinalPrize();
	}

	public void Signal_OnBackRelease()
	{
		UIManager.Instance.GoToPage("MainPage");
	}
}
