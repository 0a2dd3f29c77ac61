using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The page where bags are opened and their cards revealed. The static flags tell it where the
/// bag comes from and which bags to open; they are set before the page is shown.
/// </summary>
public class UIOpenBagPage : MonoBehaviour {
	public static bool FromDailyDeal = false;
	public static bool FromLuckyShot = false;
	public static bool FromTimedBags = false;
	public static bool FromVideoAds = false;
	public static bool FromCupRewardPage = false;
	public static bool isInCareer = false;
	/// <summary>
	/// Set when the promo bag proposal was opened by the back button, so closing it goes back.
	/// </summary>
	public static bool promoBagFromBackButton = false;
	public static string prevPage = string.Empty;
	public static string desiredShopSectionOnBack = string.Empty;
	public static SpinAndWinBagReward LastLuckyShotBagReward;
	public static SpinAndWinBagReward LastVideoAdsBagReward;

	/// <summary>
	/// Null in single bag mode: one bag, of UIShopPopup.SelectedBagCategory.
	/// </summary>
	private static OpenBagSetupData openBagSetupData;

	public Animator BagAnim;
	public Text tfOpenBag;
	public Button backButton;

	/// <summary>
	/// Set when the page is closed from outside, e.g. by the shop going to another page.
	/// </summary>
	[System.NonSerialized]
	public bool backClose;

	private List<EquipToken> equipTokens = new List<EquipToken>();
	private bool bagOpened;
	private bool bagCardsReady;
	private bool bagCardOpen;

	public List<EquipToken> EquipTokens
	{
		get { return equipTokens; }
	}

	public static void SetOpenSingleBagMode()
	{
		openBagSetupData = null;
	}

	public static void SetOpenMultipleBagMode(OpenBagSetupData setupData)
	{
		openBagSetupData = setupData;
	}

	/// <summary>
	/// Reports the ball and how many balls of each category the player has collected.
	/// </summary>
	public static void SendBallCollectedAchievementEvent(BallObj ball)
	{
		Dictionary<string, object> propertiesDictionary = new Dictionary<string, object>();
		propertiesDictionary.Add("ballId", ball.BallData.id);
		propertiesDictionary.Add("ballType", (int)ball.BallData.category);
		propertiesDictionary.Add("ballLevel", ball.getCurrentLevel());
		propertiesDictionary.Add("commonBallCount", Manager<BallsManager>.Get().GetCollectedBallsOfCategory(BallJsonData.BallCategory.common).Count);
		propertiesDictionary.Add("premiumBallCount", Manager<BallsManager>.Get().GetCollectedBallsOfCategory(BallJsonData.BallCategory.premium).Count);
		propertiesDictionary.Add("vipBallCount", Manager<BallsManager>.Get().GetCollectedBallsOfCategory(BallJsonData.BallCategory.vip).Count);

		AchievementsManager.Instance.AchievementEvent<open_bag>(propertiesDictionary);
	}

	public bool isBagOpened()
	{
		return bagOpened;
	}

	public bool isBagCardsReady()
	{
		return bagCardsReady;
	}

	public bool isBagCardOpen()
	{
		return bagCardOpen;
	}

	/// <summary>
	/// Drops the cards of the bag being opened, so the page starts over when shown again.
	/// </summary>
	public void Hide()
	{
		for (int i = 0; i < equipTokens.Count; i++)
		{
			if (equipTokens[i] != null)
			{
				Destroy(equipTokens[i].gameObject);
			}
		}
		equipTokens.Clear();
		bagOpened = false;
		bagCardsReady = false;
		bagCardOpen = false;
	}

	public void ToggleTapListeners(bool enabled)
	{
		OnTapEvent[] tapEvents = GetComponentsInChildren<OnTapEvent>(true);
		for (int i = 0; i < tapEvents.Length; i++)
		{
			tapEvents[i].enabled = enabled;
		}
	}

	public void EnableCurrencyBar(CostData.CurrencyType costType)
	{
		Manager<CurrencyBarManager>.Get().EnableLerpingForType(costType == CostData.CurrencyType.HardCurrency);
	}

	public void OpenBag()
	{
		throw new System.NotImplementedException();
	}

	public void ReceivedItems(List<BagsProduct> items)
	{
		throw new System.NotImplementedException();
	}

	public void TapCards()
	{
		throw new System.NotImplementedException();
	}

	public void OnEquipTokenShown(EquipToken token)
	{
		throw new System.NotImplementedException();
	}

	public void OnEquipItem(EquipToken token)
	{
		throw new System.NotImplementedException();
	}

	public void Signal_OnTicketItemRelease()
	{
		throw new System.NotImplementedException();
	}

	public void OnClosePromoBagPropose()
	{
		throw new System.NotImplementedException();
	}

	public void Signal_OnBackRelease()
	{
		throw new System.NotImplementedException();
	}
}
