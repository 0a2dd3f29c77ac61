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
	public RectTransform currencyBarPlaceholder;
	public EquipToken equipTokenPrefab;
	// One place for each card that comes out of the bag.
	public UICardContainerElements[] cardContainers;

	/// <summary>
	/// Set when the page is closed from outside, e.g. by the shop going to another page.
	/// </summary>
	[System.NonSerialized]
	public bool backClose;

	private List<EquipToken> equipTokens = new List<EquipToken>();
	private bool bagOpened;
	private bool bagCardsReady;
	private bool bagCardOpen;
	private BagData.BagCategory bagCategory;
	private int shownCards;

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
		shownCards = 0;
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

	/// <summary>
	/// The bag waits closed: a timed bag is the one selected in its slot, a bag of the shop the next
	/// of the opening flow, or one of UIShopPopup.SelectedBagCategory.
	/// </summary>
	private void OnShow(UIPage page)
	{
		SoccerAnalyticsEvents.Instance.OnUIOpenBagPageEnter();
		Hide();
		backClose = false;
		BagData.BagCategory? next = openBagSetupData != null ? openBagSetupData.GetNextBagToOpen() : null;
		bagCategory = FromTimedBags ? Manager<TimedBagManager>.Get().currentSelectedBag.data.Category : next.HasValue ? next.Value : UIShopPopup.SelectedBagCategory;
		tfOpenBag.gameObject.SetActive(true);
		tfOpenBag.text = LocalizationManager.Instance.GetLocaleString("open_bag_tap");
		backButton.gameObject.SetActive(true);
		BagAnim.Play("Idle");
		Manager<CurrencyBarManager>.Get().ShowCurrencyBar(currencyBarPlaceholder, false);
	}

	/// <summary>
	/// The bag is opened where it comes from: a timed bag by its slot, a prize bag with the items
	/// already won, any other by the server, which takes one of the player's bags of its kind.
	/// </summary>
	public void OpenBag()
	{
		if (bagOpened)
			return;

		bagOpened = true;
		tfOpenBag.gameObject.SetActive(false);
		backButton.gameObject.SetActive(false);
		BagAnim.Play("ZipOpenAnim");
		GameAudioManager.Instance.PlaySound("menu_bag_open");

		if (FromTimedBags)
			ServerConnection.Instance.SendOpenReadyTimedBag(Manager<TimedBagManager>.Get().currentSelectedBag.slotId);
		else if (FromLuckyShot)
			ReceivedItems(LastLuckyShotBagReward.products);
		else if (FromVideoAds)
			ReceivedItems(LastVideoAdsBagReward.products);
		else
			ServerConnection.Instance.SendOpenBag(bagCategory);
	}

	/// <summary>
	/// Each item comes out of the bag as a card flying to its place. No items: the bag stayed
	/// closed (a timed bag before its time), and a timed bag keeps its slot.
	/// </summary>
	public void ReceivedItems(List<BagsProduct> items)
	{
		if (items.Count == 0)
		{
			if (FromTimedBags)
				Manager<TimedBagManager>.Get().currentSelectedBag = null;
			tfOpenBag.text = LocalizationManager.Instance.GetLocaleString("open_bag_refused");
			tfOpenBag.gameObject.SetActive(true);
			bagCardOpen = true;
			backButton.gameObject.SetActive(true);
			return;
		}

		for (int i = 0; i < items.Count && i < cardContainers.Length; i++)
		{
			EquipToken token = Instantiate(equipTokenPrefab, transform);
			token.name = "Card" + i;
			token.transform.position = BagAnim.transform.position;
			token.SetupBagCategory(bagCategory);
			token.InitEquip(null, items[i]);
			InitCard(token, items[i]);
			token.InitPos(cardContainers[i].transform, i, Vector3.up);
			token.showed = true;
			equipTokens.Add(token);
		}
		SoccerAnalyticsEvents.Instance.OnSportBagsOpened(bagCategory.ToString(), items);
		if (openBagSetupData != null)
			openBagSetupData.OnBagOpened();
		bagCardsReady = true;
		GameAudioManager.Instance.PlaySound("menu_cards_out");
	}

	private static void InitCard(EquipToken token, BagsProduct item)
	{
		switch (item.type)
		{
			case BagsProduct.BagsProductType.softCurr:
			case BagsProduct.BagsProductType.hardCurr:
				PlayerData.CurrencyPrize prize = new PlayerData.CurrencyPrize();
				prize.quantity = item.quantity;
				prize.isHardCurrency = item.type == BagsProduct.BagsProductType.hardCurr;
				token.InitCurrency(prize);
				break;
			case BagsProduct.BagsProductType.skill:
				token.InitSkill(PlayerData.ProductIsSkill(item.id) ? Soccer.SkillsManager.Instance.GetSkill(item.id) : Soccer.SkillsManager.Instance.GetSkillByQuantityId(item.id));
				break;
			case BagsProduct.BagsProductType.ball:
				token.InitBall(PlayerData.ProductIsBall(item.id) ? Manager<BallsManager>.Get().GetBall(item.id) : Manager<BallsManager>.Get().GetBallByQuantityId(item.id));
				break;
			case BagsProduct.BagsProductType.item:
				token.InitEquip(Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(item.id), item);
				break;
		}
	}

	/// <summary>
	/// Turns every card still closed; a card shows its prize once turned.
	/// </summary>
	public void TapCards()
	{
		if (!bagCardsReady)
			return;

		for (int i = 0; i < equipTokens.Count; i++)
		{
			if (!equipTokens[i].IsShow)
				equipTokens[i].OnTokenClick();
		}
	}

	/// <summary>
	/// Once every card is shown the page can be left.
	/// </summary>
	public void OnEquipTokenShown(EquipToken token)
	{
		shownCards++;
		if (shownCards < equipTokens.Count)
			return;

		bagCardOpen = true;
		backButton.gameObject.SetActive(true);
		UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// A customization item from the bag is put on in the slot that fits it best.
	/// </summary>
	public void OnEquipItem(EquipToken token)
	{
		soccer.PlayerCustomizationDataManager customization = Manager<soccer.PlayerCustomizationDataManager>.Get();
		int slot = customization.GetBestFitActiveSlotForCharacter(token.item.availableForCharacters);
		if (slot >= 0 && customization.Equip(slot, token.item.id))
			ServerConnection.Instance.SendEquippedItems();
	}

	/// <summary>
	/// A ticket from the bag leads to its special event.
	/// </summary>
	public void Signal_OnTicketItemRelease()
	{
		ActiveEventState activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent();
		if (activeEvent == null || !UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		Leave(Manager<CustomViewManager>.Get().GetSpecialEventProgressPageName(activeEvent.thisEvent.customEventTag));
	}

	/// <summary>
	/// The proposal shown over the opened bag is closed: the page can be left again.
	/// </summary>
	public void OnClosePromoBagPropose()
	{
		backButton.gameObject.SetActive(true);
	}

	/// <summary>
	/// Back to the page the bag was opened from, or to the shop section asked for.
	/// </summary>
	public void Signal_OnBackRelease()
	{
		if (!UIRoot.IsInputValid || (bagOpened && !bagCardOpen))
			return;

		GameAudioManager.Instance.PlaySound("click");
		Leave(string.IsNullOrEmpty(prevPage) || prevPage == name ? "MainPage" : prevPage);
		if (!string.IsNullOrEmpty(desiredShopSectionOnBack))
		{
			UIShopScrollerPage.areaToBeShownAtStartup = desiredShopSectionOnBack;
			desiredShopSectionOnBack = string.Empty;
			UIManager.Instance.PushPopup("ShopScrollerPage");
		}
	}

	private void Leave(string pageName)
	{
		Hide();
		Manager<CurrencyBarManager>.Get().BackToPrevious();
		FromDailyDeal = FromLuckyShot = FromTimedBags = FromVideoAds = FromCupRewardPage = isInCareer = false;
		UIManager.Instance.GoToPage(pageName);
		GameManager.Instance.OnChangingToPage(pageName, false);
	}
}
