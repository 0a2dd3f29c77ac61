using System;
using System.Collections.Generic;
using UnityEngine;
using soccer;

/// <summary>
/// Holds the pages and the panels shown over them. A panel is shown by activating it and
/// bringing it to the front, and removed by sending it OnHide and deactivating it.
/// </summary>
public class UIRoot : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so the last UIRoot to wake is the one used.
	/// </summary>
	public static UIRoot Instance;

	/// <summary>
	/// Also exposed through InputsEnabled, which reads and writes this same field.
	/// </summary>
	public static bool inputsEnabled = true;

	// Set when the opponent leaves a match, so challenges are not offered right after it.
	public static bool AvoidChallenges;

	public static bool InputsEnabled
	{
		get { return inputsEnabled; }
		set { inputsEnabled = value; }
	}

	// Taps are invalid while a blocking panel covers the screen.
	public static bool IsInputValid
	{
		get
		{
			// With no UIRoot yet, input counts as valid.
			if (Instance == null)
				return true;
			// Only these three panels block input; the mini waiting panel and the other panels do
			// not.
			return !Instance.waitingPanelGo.activeSelf && !Instance.waitConnectionPanelGo.activeSelf && !Instance.inputBlockingPanelGo.activeSelf;
		}
	}

	// Pages
	public UIMainPage MainPage;
	public UIHubPage HubPage;
	public UIIngamePage IngamePage;
	public UIOpenBagPage OpenBagMenu;
	public UIRewardPage RewardPage;
	public UICustomizePage CustomizePage;
	public UIPlayWithFriendsPage PlayWithFriendsPage;
	public UICareer3DPage Career3DPage;
	public UISpecialEventCupRewardPage SpecialEventCupReward;
	public UIShopScrollerPage ShopScrollerPage;
	public UIAchievementsMenu AchievementsPanel;

	public Camera UICamera;
	public Camera particleCamera;
	public Transform promoPanelsRoot;
	public Animation flashEffect;
	public UIToastItem toast;

	// Panels
	public GameObject waitingPanelGo;
	public GameObject waitingMiniPanelGo;
	public GameObject waitConnectionPanelGo;
	public GameObject networkErrorGo;
	public GameObject inputBlockingPanelGo;
	public GameObject feedbackMessageGo;
	public GameObject freeCashGo;
	public GameObject ballsPanel;
	public GameObject skillsPanel;
	public GameObject sendGiftsPanel;
	public GameObject privacyPolicyPanel;
	public GameObject targetAdsPanel;
	public GameObject shopBallsDescriptionPanel;
	public GameObject timedBagDescriptionPanel;
	public GameObject facebookInviteLoginPanel;
	public UIUserProfilePanel UserProfilePanel;
	public UIAdBreakPanel AdBreakPanel;
	public UIBecomeVipPanel BecomeVipPanel;
	public UIDailyDealDescriptionPanel dailyDealsDescriptionPanel;
	public UIShopBagsDescriptionPanel shopBagsDescriptionPanel;
	public UIAcquisitionFeedbackPopup acquisitionFeedback;
	public UIAcquisitionPackFeedback acquisitionPackFeedback;
	public UIPopupPromoConfirm popupPromoConfirm;
	public UIPrizeAcquiredPanel prizeAcquiredPanel;
	public UIPromoBagPropose promoBagProposePanel;
	public UICareerTierPanel careerTierPanel;
	public UICareerRefillPanel careerRefillPanel;
	public UICareerRefillPanel videoAdsCareerRefillPanel;
	public UITimedBagPanel timedBagsPanel;
	public UICredits creditsPanel;
	public UILanguagePanel languagePanel;
	public UILeaderboardInfoPanel leaderboardInfoPanel;
	public UILeaderboardInfoLeaguePanel leaderboardInfoLeaguePanel;
	public SpecialEventExtraLifePopup extraLifePopup;

	// Panels now shown, front last.
	private List<UIPanel> shownPanels = new List<UIPanel>();

	// Set while the reward page waits under the shop it opened.
	public bool rewardPageComingBackFromShop;

	private Action acquisitionCustomCallback;
	private bool shareOnAcquisition;
	private string acquisitionShareMessage;
	private string acquisitionShareTag;
	private string waitingMiniText;

	private void Awake()
	{
		Instance = this;

		// Every listed panel starts hidden. All these fields must be assigned, since a missing
		// component fails on .gameObject.
		foreach (GameObject panel in AllPanels())
			panel.SetActive(false);
	}

	/// <summary>
	/// The pages, UserProfilePanel and extraLifePopup are not in this list, so Awake leaves them as
	/// they are.
	/// </summary>
	private List<GameObject> AllPanels()
	{
		List<GameObject> all = new List<GameObject>
		{
			waitingPanelGo, waitingMiniPanelGo, waitConnectionPanelGo, networkErrorGo, inputBlockingPanelGo, feedbackMessageGo,
			freeCashGo, ballsPanel, skillsPanel, sendGiftsPanel, privacyPolicyPanel, targetAdsPanel,
			shopBallsDescriptionPanel, timedBagDescriptionPanel, facebookInviteLoginPanel
		};
		Component[] components =
		{
			AdBreakPanel, BecomeVipPanel, dailyDealsDescriptionPanel, shopBagsDescriptionPanel, acquisitionFeedback,
			acquisitionPackFeedback, popupPromoConfirm, prizeAcquiredPanel, promoBagProposePanel, careerTierPanel, careerRefillPanel,
			videoAdsCareerRefillPanel, timedBagsPanel, creditsPanel, languagePanel, leaderboardInfoPanel, leaderboardInfoLeaguePanel
		};
		foreach (Component panel in components)
			all.Add(panel.gameObject);
		return all;
	}

	private void ShowPanel(GameObject panelGo)
	{
		UIPanel panel = panelGo.GetComponent<UIPanel>();
		// A panel without a UIPanel gets one so that it can be tracked in shownPanels.
		if (panel == null)
			panel = panelGo.AddComponent<UIPanel>();

		panelGo.SetActive(true);
		// As the last sibling it draws over the other children of the same parent.
		panelGo.transform.SetAsLastSibling();
		// Removing it first moves a panel that is already shown to the front without listing it
		// twice.
		shownPanels.Remove(panel);
		shownPanels.Add(panel);
	}

	private void RemovePanel(GameObject panelGo)
	{
		// Skipping inactive panels keeps OnHide from being sent twice. It is sent before
		// deactivating because SendMessage doesn't reach inactive objects.
		if (!panelGo.activeSelf)
			return;

		panelGo.SendMessage("OnHide", SendMessageOptions.DontRequireReceiver);
		panelGo.SetActive(false);
		shownPanels.Remove(panelGo.GetComponent<UIPanel>());
	}

	public bool IsPanelActive()
	{
		// True while any listed panel is active in the hierarchy.
		return GetFrontPanel(true) != null;
	}

	public UIPanel GetFrontPanel(bool activeOnly)
	{
		for (int i = shownPanels.Count - 1; i >= 0; i--)
		{
			// With activeOnly, entries whose object was deactivated elsewhere are skipped.
			if (!activeOnly || shownPanels[i].gameObject.activeInHierarchy)
				return shownPanels[i];
		}
		return null;
	}

	/// <summary>
	/// Every shown panel is told it is being forced away before it is removed.
	/// </summary>
	public void RemoveAllPanels()
	{
		// This panel gets a static forced-remove call of its own ahead of the loop. If it is
		// listed, the loop also sends it OnForcedRemove.
		if (prizeAcquiredPanel.gameObject.activeSelf)
			UIPrizeAcquiredPanel.OnForcedRemove();

		// Iterates over a copy because RemovePanel changes shownPanels.
		foreach (UIPanel panel in shownPanels.ToArray())
		{
			panel.SendMessage("OnForcedRemove", SendMessageOptions.DontRequireReceiver);
			RemovePanel(panel.gameObject);
		}
	}

	/// <summary>
	/// Going offline removes every panel but the network error that says so.
	/// </summary>
	public void RemovePanelsOfflineMode()
	{
		foreach (UIPanel panel in shownPanels.ToArray())
		{
			// The network error stays, and it keeps its place in shownPanels.
			if (panel.gameObject != networkErrorGo)
			{
				panel.SendMessage("OnForcedRemove", SendMessageOptions.DontRequireReceiver);
				RemovePanel(panel.gameObject);
			}
		}
	}

	public static string SecondsToTimeString(float seconds)
	{
		// Negative input gives "00:00". Example: 3725 gives "01:02:05" and 125 gives "02:05".
		// Hours are not capped at 24, so 90000 gives "25:00:00".
		TimeSpan time = TimeSpan.FromSeconds(Mathf.Max(0f, seconds));
		if (time.TotalHours >= 1)
			return string.Format("{0:00}:{1:00}:{2:00}", (int)time.TotalHours, time.Minutes, time.Seconds);
		return string.Format("{0:00}:{1:00}", time.Minutes, time.Seconds);
	}

	public void ActivateParticleCamera()
	{
		particleCamera.gameObject.SetActive(true);
	}

	public void DeActivateParticleCamera()
	{
		particleCamera.gameObject.SetActive(false);
	}

	public void PlayFlashEffect()
	{
		flashEffect.gameObject.SetActive(true);
		flashEffect.Play();
	}

	public void ShowToast(string id, Color color, Color outlineColor, string text)
	{
		toast.ShowToast(id, color, outlineColor, text);
	}

	// Waiting panels
	public void ShowWaitingPanel(string text, bool blocksBackButton = false, float delay = 1f)
	{
		ShowPanel(waitingPanelGo);
		// Set up after ShowPanel, once the panel object is active.
		waitingPanelGo.GetComponent<UIWaitingPanel>().Setup(text, blocksBackButton, delay);
	}

	public void RemoveWaitingPanel()
	{
		RemovePanel(waitingPanelGo);
	}

	public void ShowWaitingMiniPanel(string text, int timeout)
	{
		// Remembered so that a later removal naming a text can tell whether it still applies.
		waitingMiniText = text;
		ShowPanel(waitingMiniPanelGo);
		waitingMiniPanelGo.GetComponent<UIWaitingPanel>().Setup(text, false, 0f, timeout);
	}

	/// <summary>
	/// With a text, the mini panel is removed only while it shows that text.
	/// </summary>
	public void RemoveWaitingMiniPanel(string text = null)
	{
		// Without a text, the mini panel is always removed.
		if (text != null && text != waitingMiniText)
			return;

		RemovePanel(waitingMiniPanelGo);
	}

	public void ShowWaitConnectionPanel(bool facebookLogin)
	{
		ShowPanel(waitConnectionPanelGo);
		waitConnectionPanelGo.GetComponent<UIWaitConnectionPanel>().Setup(facebookLogin);
	}

	public void RemoveWaitConnectionPanel()
	{
		RemovePanel(waitConnectionPanelGo);
	}

	public void ShowInputBlockingPanel()
	{
		ShowPanel(inputBlockingPanelGo);
	}

	public void RemoveInputBlockingPanel()
	{
		RemovePanel(inputBlockingPanelGo);
	}

	public void ShowNetworkError(UINetworkError.NetworkErrorTypes errorType)
	{
		ShowPanel(networkErrorGo);
		networkErrorGo.GetComponent<UINetworkError>().Setup(errorType);
	}

	public void RemoveNetworkErrorPanel()
	{
		RemovePanel(networkErrorGo);
	}

	// Feedback messages
	public void ShowFeedbackMessage(string title, string message, float height, Action onClose)
	{
		ShowPanel(feedbackMessageGo);
		feedbackMessageGo.GetComponent<UIFeedbackMessage>().Setup(title, message, height, onClose);
	}

	public void RemoveFeedbackMessage()
	{
		RemovePanel(feedbackMessageGo);
	}

	// A message with no title, closed with no callback.
	public void ShowFeedbackNegativeMessage(string message)
	{
		// 0.58 is passed as the message height.
		ShowFeedbackMessage(string.Empty, message, 0.58f, null);
	}

	// Acquisition feedback
	public void AddAcquisitionCustomCallback(Action callback)
	{
		// Only one callback is kept, so a second call replaces one that has not run yet.
		acquisitionCustomCallback = callback;
	}

	public void PrepareShareForFacebookAcquisition(bool share, string shareMessage, string shareTag)
	{
		shareOnAcquisition = share;
		acquisitionShareMessage = shareMessage;
		acquisitionShareTag = shareTag;
	}

	public void ShowAcquisitionFeedback(string title, string descr, int productIdx, bool isBag)
	{
		UIAcquisitionFeedbackPopup.Setup(title, descr, productIdx, isBag);
		ShowAcquisitionFeedback();
	}

	public void ShowAcquisitionFeedback(string title, string descr, int amount, bool isGold, int productIdx, bool updateWallet, bool forLuckyShot = false)
	{
		UIAcquisitionFeedbackPopup.Setup(title, descr, amount, isGold, productIdx, updateWallet, forLuckyShot);
		ShowAcquisitionFeedback();
	}

	private void ShowAcquisitionFeedback()
	{
		ShowPanel(acquisitionFeedback.gameObject);
		acquisitionFeedback.OnShow();

		// The custom callback runs once, when the acquisition screen appears.
		if (acquisitionCustomCallback != null)
		{
			// The callback is cleared before it runs, so one that registers a new callback doesn't
			// get wiped and none runs twice.
			Action callback = acquisitionCustomCallback;
			acquisitionCustomCallback = null;
			callback();
		}
	}

	public void RemoveAcquisitionFeedback()
	{
		RemovePanel(acquisitionFeedback.gameObject);
	}

	public void RemoveAcquisitionPackFeedback()
	{
		RemovePanel(acquisitionPackFeedback.gameObject);
	}

	public void ShowPopupPromoConfirm(List<user_info_update> products, int price, bool hardCurrency, string title, Action<bool> onClose)
	{
		ShowPanel(popupPromoConfirm.gameObject);
		popupPromoConfirm.OnShow(products, price, hardCurrency, title, onClose);
	}

	public void HidePopupPromoConfirm()
	{
		RemovePanel(popupPromoConfirm.gameObject);
	}

	public void RemovePrizeAcquiredPanel()
	{
		RemovePanel(prizeAcquiredPanel.gameObject);
	}

	public void RemovePromoBagProposePanel()
	{
		RemovePanel(promoBagProposePanel.gameObject);
	}

	// Shop panels
	public void ShowShopBagsDescriptionPanel(ProductData data, bool forDailyDeal)
	{
		ShowPanel(shopBagsDescriptionPanel.gameObject);
		shopBagsDescriptionPanel.OnShow(data, forDailyDeal);
	}

	public void RemoveShopBagsDescriptionPanel()
	{
		RemovePanel(shopBagsDescriptionPanel.gameObject);
	}

	public void ShowShopBallsDescriptionPanel(int dealIdx)
	{
		ShowPanel(shopBallsDescriptionPanel);
		shopBallsDescriptionPanel.SendMessage("OnShow", dealIdx, SendMessageOptions.DontRequireReceiver);
	}

	public void ShowShopBallsDescriptionPanelForNewDeal(string dealId)
	{
		ShowPanel(shopBallsDescriptionPanel);
		// This is the same panel as the one opened by deal index, but opened by a deal id through
		// a different message.
		shopBallsDescriptionPanel.SendMessage("OnShowForNewDeal", dealId, SendMessageOptions.DontRequireReceiver);
	}

	public void RemoveShopBallsDescriptionPanel()
	{
		RemovePanel(shopBallsDescriptionPanel);
	}

	public void ShowDailyDealDescriptionPanel(string dealId)
	{
		ShowPanel(dailyDealsDescriptionPanel.gameObject);
		dailyDealsDescriptionPanel.OnShow(dealId);
	}

	public void RemoveDailyDealDescriptionPanel()
	{
		RemovePanel(dailyDealsDescriptionPanel.gameObject);
	}

	public void ShowFreeCashPopup(bool fromShop)
	{
		ShowPanel(freeCashGo);
		freeCashGo.SendMessage("OnShow", fromShop, SendMessageOptions.DontRequireReceiver);
	}

	public void RemoveFreeCashPopup()
	{
		RemovePanel(freeCashGo);
	}

	public void ShowTimedBagDescriptionPanel()
	{
		ShowPanel(timedBagDescriptionPanel);
		timedBagDescriptionPanel.SendMessage("OnShow", SendMessageOptions.DontRequireReceiver);
	}

	public void RemoveTimedBagDescriptionPanel()
	{
		RemovePanel(timedBagDescriptionPanel);
	}

	public void ShowTimedBagsPanel()
	{
		ShowPanel(timedBagsPanel.gameObject);
		timedBagsPanel.OnShow();
	}

	public void RemoveTimedBagsPanel()
	{
		RemovePanel(timedBagsPanel.gameObject);
	}

	// Customization panels
	// The panel opens on the ball with that id, or on none with -1.
	public void ShowBallsPanel(int showBallAtBeginning)
	{
		ShowPanel(ballsPanel);
		ballsPanel.SendMessage("OnShow", showBallAtBeginning, SendMessageOptions.DontRequireReceiver);
	}

	public void RemoveBallsPanel()
	{
		RemovePanel(ballsPanel);
	}

	public void ShowSkillsPanel()
	{
		ShowPanel(skillsPanel);
		skillsPanel.SendMessage("OnShow", SendMessageOptions.DontRequireReceiver);
	}

	public void RemoveSkillsPanel()
	{
		RemovePanel(skillsPanel);
	}

	// Career panels
	public void ShowCareerTierPanel(CareerStageData stageData)
	{
		ShowPanel(careerTierPanel.gameObject);
		careerTierPanel.OnShow(stageData);
	}

	public void ShowCareerRefillPanel()
	{
		ShowPanel(careerRefillPanel.gameObject);
		careerRefillPanel.OnShow();
	}

	public void ShowPrizeAcquiredPanel()
	{
		ShowPanel(prizeAcquiredPanel.gameObject);
		prizeAcquiredPanel.OnShow();
	}

	public void RemoveCareerTierPanel()
	{
		RemovePanel(careerTierPanel.gameObject);
	}

	public void RemoveCareerRefillPanel()
	{
		RemovePanel(careerRefillPanel.gameObject);
	}

	public void RemoveVideoAdsCareerRefillPanel()
	{
		RemovePanel(videoAdsCareerRefillPanel.gameObject);
	}

	// Options panels
	public void ShowCreditsPanel()
	{
		ShowPanel(creditsPanel.gameObject);
		creditsPanel.OnShow();
	}

	public void RemoveCreditsPanel()
	{
		RemovePanel(creditsPanel.gameObject);
	}

	public void ShowLanguagePanel()
	{
		ShowPanel(languagePanel.gameObject);
		languagePanel.OnShow();
	}

	public void RemoveLanguagePanel()
	{
		RemovePanel(languagePanel.gameObject);
	}

	public void ShowLeaderboardInfoPanel(UILeaderboardPopup.LeaderboardCategories category)
	{
		ShowPanel(leaderboardInfoPanel.gameObject);
		leaderboardInfoPanel.OnShow(category);
	}

	public void ShowLeaderboardInfoLeaguePanel()
	{
		ShowPanel(leaderboardInfoLeaguePanel.gameObject);
		leaderboardInfoLeaguePanel.OnShow();
	}

	public void RemoveLeaderboardInfoPanel()
	{
		RemovePanel(leaderboardInfoPanel.gameObject);
	}

	public void RemoveLeaderboardInfoLeaguePanel()
	{
		RemovePanel(leaderboardInfoLeaguePanel.gameObject);
	}

	public void ShowPrivacyPolicyPanel(UIPrivacyPolicyPanel.PrivacyPolicyType policyType)
	{
		ShowPanel(privacyPolicyPanel);
		privacyPolicyPanel.SendMessage("OnShow", policyType, SendMessageOptions.DontRequireReceiver);
	}

	public void ShowTargetAdsPanel(bool isRevokingConsent)
	{
		ShowPanel(targetAdsPanel);
		targetAdsPanel.SendMessage("OnShow", isRevokingConsent, SendMessageOptions.DontRequireReceiver);
	}

	public void ShowTargetAdsNegativeFeedbackPanel()
	{
		ShowPanel(targetAdsPanel);
		targetAdsPanel.SendMessage("OnShowNegativeFeedback", SendMessageOptions.DontRequireReceiver);
	}

	// Social panels
	public void ShowUserInfoPanelForUserId(string userId, bool fromLeaderboard)
	{
		ShowPanel(UserProfilePanel.gameObject);
		UserProfilePanel.gameObject.SendMessage("OnShowForUserId", userId, SendMessageOptions.DontRequireReceiver);
	}

	public void RemoveUserInfoPanel(bool animated)
	{
		RemovePanel(UserProfilePanel.gameObject);
	}

	public void RemoveAchievementsMenu()
	{
		// The achievements menu lives on UIManager's popup stack, not in shownPanels.
		UIManager.Instance.RemovePopupFromStack(AchievementsPanel.name);
	}

	// The friends page, when it is the page shown, is left for the main page.
	public void RemovePlayWithFriendsPanel()
	{
		// When the friends page is not the active page, it is removed like a panel. RemovePanel
		// does nothing if it is already inactive.
		if (UIManager.Instance.ActivePageName != "PlayWithFriendsPage")
		{
			RemovePanel(PlayWithFriendsPage.gameObject);
			return;
		}
		// Otherwise the page is left by going to the main page.
		GameManager.Instance.OnChangingToPage("MainPage", false);
		UIManager.Instance.GoToPage("MainPage");
	}

	public void ShowSendGiftsPanel()
	{
		ShowPanel(sendGiftsPanel);
	}

	public void RemoveSendGiftsPanel()
	{
		RemovePanel(sendGiftsPanel);
	}

	public void ShowFacebookInviteLoginPanel()
	{
		ShowPanel(facebookInviteLoginPanel);
	}

	public void RemoveFacebookInviteLoginPanel()
	{
		RemovePanel(facebookInviteLoginPanel);
	}

	// Special event panels
	public void ShowBecomeVipPanel()
	{
		ShowPanel(BecomeVipPanel.gameObject);
		BecomeVipPanel.OnShow();
	}

	public void RemoveBecomeVipPanel()
	{
		RemovePanel(BecomeVipPanel.gameObject);
	}

	public void ShowVipPassBoughtPopup(List<item_won> itemsWon)
	{
		// The popup is set up before it is pushed.
		UIManager.Instance.GetPopup("VipPassBoughtPopup").GetComponent<VipPassBoughtPopup>().Setup(itemsWon);
		UIManager.Instance.PushPopup("VipPassBoughtPopup");
	}

	/// <summary>
	/// The cup an event gave is shown on the cup reward page, with nothing left to hand out.
	/// </summary>
	public void ShowCupPresentation(SpecialEventCup cup, int eventId, SpecialEventDataSO so)
	{
		SpecialEventCupReward.SetData(null, cup, true, new List<SpecialEventReward>(), null);
		UIManager.Instance.GoToPage("SpecialEventCupRewardPage");
		GameManager.Instance.OnChangingToPage("SpecialEventCupRewardPage", false);
	}

	public SpecialEventExtraLifePopup GetExtraLifePopup()
	{
		return extraLifePopup;
	}

	public void ResetRewardPageComingBackFromShop()
	{
		rewardPageComingBackFromShop = false;
	}
}
