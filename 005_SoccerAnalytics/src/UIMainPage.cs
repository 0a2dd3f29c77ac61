using UnityEngine;
using UnityEngine.UI;
using soccer;

/// <summary>
/// The main page, where a session starts: career, lucky shot, the timed bags and the special event.
/// </summary>
public class UIMainPage : MonoBehaviour
{
	/// <summary>
	/// The row of timed bag slots on the main page.
	/// </summary>
	public class TimedBagsBar : MonoBehaviour
	{
		public UITimedBagItem[] items = new UITimedBagItem[0];

		public void OnShow()
		{
			TimedBagManager timedBagManager = Manager<TimedBagManager>.Get();
			for (int i = 0; i < items.Length; i++)
				items[i].Setup(i < timedBagManager.BagsSlots.Count ? timedBagManager.BagsSlots[i] : null);
		}
	}

	private static int pageEnterId = Animator.StringToHash("Base Layer.PageEnter");

	public Animator anim;
	public TimedBagsBar timedBagsBar;
	public Text tfPlayerName;
	public Text tfPlayerLevel;
	public GameObject careerLockedGo;
	public GameObject luckyShotFreeGo;
	public UIPromoBadgeController promoBadge;
	public UISpecialEventBadgeBase specialEventBadge;
	public UIWclBadge wclBadge;
	public RectTransform currencyBarPlaceholder;

	// Cleared when another user logs in, so the page sets itself up again for that user.
	private bool isInitialized;

	// The event state the special event badge was shown for: it is shown again when that changes.
	private object badgeEventState;

	// Set on each show: the welcome bonus and what's new wait until nothing covers the page.
	private bool checkPopups;
	private const string WhatsNewShownKey = "whats_new_shown_version";

	public bool IsPageEnterAnimDone()
	{
		AnimatorStateInfo stateInfo = anim.GetCurrentAnimatorStateInfo(0);
		return stateInfo.fullPathHash != pageEnterId || stateInfo.normalizedTime >= 1f;
	}

	public void ResetIsInitialized()
	{
		isInitialized = false;
	}

	private void OnShow(UIPage page)
	{
		SoccerAnalyticsEvents.Instance.OnUIMainPageEnter();
		Manager<CurrencyBarManager>.Get().ShowCurrencyBar(currencyBarPlaceholder);
		if (!isInitialized)
			SetupElements();
		RefreshButtons();
		checkPopups = true;
	}

	// The welcome bonus when it is due, the last competition's result, then what's new of this
	// version once; one at a time, once no panel or popup covers the page. A new player's first
	// visit has no news: it only records that the device has seen none, and what's new shows from
	// the next visit on.
	private void Update()
	{
		RefreshButtons();
		if (!checkPopups || UIRoot.Instance.IsPanelActive() || UIManager.Instance.FrontPopup != null)
			return;

		WelcomeBonusManager welcomeBonus = Manager<WelcomeBonusManager>.Get();
		WhatsNew.WhatsNewConfigRulesData whatsNew = ConfigurationManager.Instance.GetWhatsNewRules();
		if (welcomeBonus.EligibleForWelcomeBonus && welcomeBonus.StillValuableForLevel(PlayerData.Instance.userData.level))
		{
			welcomeBonus.ShowWelcomeBonus();
		}
		else if (GameManager.CompetitionAwardResultList != null || GameManager.ShowLastCompetitionLeagueResult)
		{
			ShowLastCompetitionResult();
		}
		else if (PlayerPrefs.GetString(WhatsNewShownKey, null) == null)
		{
			PlayerPrefs.SetString(WhatsNewShownKey, string.Empty);
			PlayerPrefs.Save();
			checkPopups = false;
		}
		else if (whatsNew != null && PlayerPrefs.GetString(WhatsNewShownKey) != whatsNew.updateVersion)
		{
			PlayerPrefs.SetString(WhatsNewShownKey, whatsNew.updateVersion);
			PlayerPrefs.Save();
			UIManager.Instance.GetPopup("WhatsNewPopup").GetComponent<WhatsNewPopup>().Setup(whatsNew);
			UIManager.Instance.PushPopup("WhatsNewPopup");
		}
		else
		{
			checkPopups = false;
		}
	}

	// The awards of the last competition, one at a time, collected into the wallet from the prize
	// panel; or its result when it gave no award; each shown once.
	private void ShowLastCompetitionResult()
	{
		if (GameManager.CompetitionAwardResultList != null)
		{
			leaderboard_result result = GameManager.CompetitionAwardResultList[0];
			GameManager.CompetitionAwardResultList.RemoveAt(0);
			if (GameManager.CompetitionAwardResultList.Count == 0)
				GameManager.CompetitionAwardResultList = null;
			leaderboard_award award = GameManager.GetLeaderboardAward(result);
			if (award == null)
				return;
			UIPrizeAcquiredPanel.Setup(LocalizationManager.Instance.GetLocaleString("ranking_award_title"),
				LocalizationManager.Instance.GetLocaleString("ranking_award_descr").Replace("$", ((int)result.type).ToString()),
				award.type == leaderboard_award.result_type.HARD_CURRENCY ? "gold" : "cash", (int)award.amount);
			UIRoot.Instance.ShowPrizeAcquiredPanel();
		}
		else
		{
			GameManager.ShowLastCompetitionLeagueResult = false;
			UIRoot.Instance.ShowFeedbackMessage(LocalizationManager.Instance.GetLocaleString("ranking_last_competition_title"),
				LocalizationManager.Instance.GetLocaleString("ranking_last_competition_descr").Replace("$", GameManager.CompetitionResultInfo.winnings.ToString()), 0.58f, null);
		}
	}

	// The player's name and level, and the timed bags row.
	public void SetupElements()
	{
		tfPlayerName.text = PlayerData.Instance.userData.user_name;
		tfPlayerLevel.text = PlayerData.Instance.userData.level.ToString();
		timedBagsBar.OnShow();
		isInitialized = true;
	}

	// The career button is locked until the server sends a career status; the lucky shot shows
	// when its free shot is ready. Both follow the server's status while the page shows.
	public void RefreshButtons()
	{
		careerLockedGo.SetActive(!CareerManager.Instance.IsUnlocked());
		luckyShotFreeGo.SetActive(Manager<LuckyShotManager>.Get().FreeShotAvailable);
		RefreshSpecialEventBadge();
	}

	// The active event's badge, or the badge of an ended event still shown for its rewards; an event
	// with extra art of its own (the world championship) has a badge of its own.
	public void RefreshSpecialEventBadge()
	{
		SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
		ActiveEventState active = specialEventsManager.HasActiveEvent() ? specialEventsManager.GetActiveEvent() : null;
		VisibleEventState visible = active == null && specialEventsManager.HasVisibleEvent() ? specialEventsManager.GetVisibleEvent() : null;
		SpecialEventDescription shown = active != null ? active.thisEvent : visible != null ? visible.thisEvent : null;
		bool wcl = shown != null && !string.IsNullOrEmpty(shown.extraDataPackageName);
		specialEventBadge.gameObject.SetActive(shown != null && !wcl);
		wclBadge.gameObject.SetActive(wcl);
		object eventState = active != null ? (object)active : visible;
		if (shown != null && eventState != badgeEventState)
			(wcl ? wclBadge : specialEventBadge).OnShow();
		badgeEventState = eventState;
	}

	public void Signal_OnPlayRelease()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		UIManager.Instance.GoToPage("TiersPage");
		GameManager.Instance.OnChangingToPage("TiersPage", false);
	}

	public void Signal_OnShopRelease()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		SoccerAnalyticsEvents.Instance.OnFooterButtonSendingToShop();
		UIManager.Instance.PushPopup("ShopScrollerPage");
	}

	public void Signal_OnTimedBagsRelease()
	{
		if (!UIRoot.IsInputValid || !TimedBagManager.AreTimedBagsEnabled)
			return;

		GameAudioManager.Instance.PlaySound("click");
		UITimedBagButton.pressed = true;
		UIRoot.Instance.ShowTimedBagsPanel();
	}

	// The career opens once the server has unlocked it.
	public void Signal_OnLeaderboardRelease()
	{
		if (!UIRoot.IsInputValid)
			return;

		GameAudioManager.Instance.PlaySound("click");
		UIManager.Instance.PushPopup("LeaderboardPopup");
	}

	public void PlayCareerClick()
	{
		if (!UIRoot.IsInputValid || !CareerManager.Instance.IsUnlocked())
			return;

		GameAudioManager.Instance.PlaySound("click");
		UIManager.Instance.GoToPage("Career3DPage");
		GameManager.Instance.OnChangingToPage("Career3DPage", false);
	}

	public void Signal_OnOptionsRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		UIManager.Instance.PushPopup("OptionsPopup");
	}

	// The hub opens with its enter animation already played.
	public void Signal_OnCustomizeRelease()
	{
		if (!UIRoot.IsInputValid)
			return;
		UICustomizePage.prevPage = "MainPage";
		UIHubPage.NoEnterAnim = true;
		UIManager.Instance.GoToPage("HubPage");
	}

	public void Signal_OnUserClick()
	{
		UIRoot.Instance.ShowUserInfoPanelForUserId(PlayerData.Instance.userData.id, false);
	}

	public void OnLuckyShot()
	{
		Manager<LuckyShotManager>.Get().Setup();
	}
}
