/*
 * Shows the player's progress page for the active special event: its labels, timer, ticket count,
 * colours, artwork, avatar, flag and points. Each time the page is shown, Signal_OnShow clears the
 * old values. It then resubscribes to the event's callbacks if the event has changed, and rebuilds
 * the progress panel and the optional auto-open info popup. Artwork and avatars may arrive later
 * through callbacks, and each callback checks that its result still matches the current package
 * name or avatar URL. The event's state callbacks keep the end label up to date and move to a
 * reward page or the main page when the event finishes.
 */
using System;
using GameDataSO;
using StateManagement;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Progress page for the championship event, built on the shared special-event progress page. It
/// shares activeEvent, so, setupedUi and registered with its base, so that per-event setup runs
/// once for each event.
/// </summary>
public class UIWCProgressPage : UISpecialEventProgressPage
{
	/// <summary>
	/// The subscription is made once for the lifetime of the component, so points scored while the
	/// page is hidden still update the counter.
	/// </summary>
	protected void Awake()
	{
		Manager<WclManager>.Get().OnUserScoredPoints += this.OnUserScoredPoints;
	}

	/// <summary>
	/// Animates the counter to the stored winnings plus the newly scored points. For example,
	/// winnings of 120 and extraPoints of 30 animate the counter to 150.
	/// </summary>
	private void OnUserScoredPoints(int extraPoints)
	{
		this.pointCount.AnimateIntegerCounter((int)Manager<WclManager>.Get().userData.winnings + extraPoints, 0f);
	}

	protected override void Signal_OnShow(UIPage page)
	{
		Manager<SpecialEventsManager>.Get().OnVipPassBought += this.OnVipPassBought;
		this.ResetData();
		// An enter popup still on top would cover this page, so it is popped by its object name
		// before the page builds.
		if (UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.gameObject.name == "SpecialEventEnterPopup")
		{
			UIManager.Instance.PopPopup();
		}

		// When the active event differs from the one cached on the last show, the old event's
		// handlers are removed and the three flags are cleared. This makes the registration, the
		// data lookup and SetupUi run again for the new event.
		if (Manager<SpecialEventsManager>.Get().GetActiveEvent(false) != this.activeEvent)
		{
			if (this.activeEvent != null)
			{
				this.activeEvent.OnEventStateUpdated -= this.OnEventUpdate;
				this.activeEvent.OnEventEnd -= this.OnEventEnd;
			}

			this.setupedUi = false;
			this.registered = false;
			this.so = null;
		}

		Manager<AppStateManager>.Get().ChangeState(State.SpecialEventProgressPage_WithLeaderboard, null);

		if (AnimateEntrance)
		{
			this.anim.Play("Starting");
			GameAudioManager.Instance.PlaySoundDelayed("menu_big_panel_close", 0.2f);
		}
		else
		{
			this.anim.Play("Idle");
		}

		// activeEvent must be set before anything below reads thisEventId, thisEvent or its state,
		// and the lookup assumes an active event exists here.
		this.activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(false);
		this.so = Manager<SpecialEventsManager>.Get().GetEventRamData(this.activeEvent.thisEventId, null).data;
		UIBackgroundController.Instance.logoCanvasGroup.gameObject.SetActive(false);
		// The registered flag keeps the handlers from being added twice when the same event is
		// shown again.
		if (!this.registered)
		{
			this.registered = true;
			this.activeEvent.OnEventStateUpdated += this.OnEventUpdate;
			this.activeEvent.OnEventEnd += this.OnEventEnd;
		}

		// Any popup left from an earlier show is destroyed first. When the auto-open preference is
		// set, a fresh popup is created, but its OnShow is deferred to Update through showPopup.
		this.showPopup = false;
		if (this.popupRef != null)
		{
			UnityEngine.Object.Destroy(this.popupRef.gameObject);
		}

		if (Manager<UserPlayerPrefsHandler>.Get().GetWorldChampionshipAutoOpenPopup())
		{
			this.showPopup = true;
			this.popupRef = UnityEngine.Object.Instantiate<UIWCprogressInfo>(this.progressInfoAutoPopupPrefab, base.transform);
			this.popupRef.gameObject.SetActive(true);
		}

		this.eventName.SetLocalizationId(this.activeEvent.thisEvent.nameId, true, false);
		this.chooseLabel.SetLocalizationId("special_event_choose_next_match", true, false);

		// The same three label and timer rules appear in OnEventUpdate: last chance hides the
		// timer, and otherwise the timer counts down secsToUIEnd.
		if (this.activeEvent.IsInLastChanceState())
		{
			this.endLabel.SetLocalizationId("pom_lastchance", true, false);
			this.endTimer.gameObject.SetActive(false);
		}
		else
		{
			this.endLabel.SetLocalizationId("special_event_ends_in", true, false);
			this.endTimer.SetRemainigTime(this.activeEvent.secsToUIEnd, null);
			if (!this.endTimer.gameObject.activeSelf)
			{
				this.endTimer.gameObject.SetActive(true);
			}
		}

		// A negative ticket quantity hides the footer ticket bar. Zero or more shows the bar with
		// the count, so zero still displays "0".
		int ticketsQuantity = Manager<WclManager>.Get().GetTicketsQuantity();

		if (ticketsQuantity >= 0)
		{
			if (!this.footerBarTicketsGO.activeInHierarchy)
			{
				this.footerBarTicketsGO.SetActive(true);
			}

			this.footerBarTicketsCount.text = ticketsQuantity.ToString();
		}
		else if (this.footerBarTicketsGO.activeInHierarchy)
		{
			this.footerBarTicketsGO.SetActive(false);
		}

		// The progress panel is destroyed and created again from the current event's prefab on
		// every show, then pinned to the container origin.
		UISpecialEventProgressPanel progressPanelPrefabForCurrentEvent = Manager<SpecialEventsManager>.Get().GetProgressPanelPrefabForCurrentEvent();
		if (this.specialEventProgressPanel != null)
		{
			UnityEngine.Object.Destroy(this.specialEventProgressPanel.gameObject);
		}

		this.specialEventProgressPanel = UnityEngine.Object.Instantiate<UISpecialEventProgressPanel>(progressPanelPrefabForCurrentEvent, this.progressPanelContainer);
		this.specialEventProgressPanel.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
		this.specialEventProgressPanel.Setup(false, true);

		if (!this.setupedUi)
		{
			this.SetupUi();
		}

		// SetupUser must run after ResetData, because ResetData turns the loading spinner on and
		// SetupUser hides it when a cached sprite is found.
		this.SetupExtraData();
		this.SetupUser();
		// After the first show, the entrance animation runs on later shows.
		AnimateEntrance = true;
		UIRoot.InputsEnabled = true;
		// The VIP background is applied only when the event allows VIP and the player holds a pass
		// for it.
		if (Manager<SpecialEventsManager>.Get().SpecialEventCanBeVip(this.activeEvent.thisEventId) && Manager<SpecialEventsManager>.Get().HasVipPass(this.activeEvent.thisEventId))
		{
			UIBackgroundController.Instance.SetVipTournamentMaterial();
		}

		this.rankPanel.gameObject.SetActive(true);
	}

	/// <summary>
	/// Removes the auto-open popup when the page hides, so it does not stay over the next page.
	/// </summary>
	protected override void Signal_OnHide(UIPage page)
	{
		base.Signal_OnHide(page);
		if (this.popupRef != null)
		{
			UnityEngine.Object.Destroy(this.popupRef.gameObject);
		}
	}

	/// <summary>
	/// After the base handling of a purchase, an open info popup is closed, since its VIP section
	/// would show stale pass state.
	/// </summary>
	protected override void OnVipPassBought()
	{
		base.OnVipPassBought();

		if (this.popupRef != null)
		{
			this.popupRef.Signal_OnCloseRelease();
		}
	}

	/// <summary>
	/// Clears the user and extra-data fields, so nothing from the previous show appears while the
	/// avatar and artwork are still loading.
	/// </summary>
	private void ResetData()
	{
		this.pointCount.SetIntegerCounter(0);
		this.isGuest = false;
		this.avatarUrl = string.Empty;
		this.stageTf.text = string.Empty;
		this.footerBarTicketsCount.text = string.Empty;
		this.loadingAvatar.SetActive(true);
		this.userFlag.gameObject.SetActive(false);
	}

	/// <summary>
	/// Chooses the avatar URL and cache category, then takes a cached sprite or the default sprite
	/// while the download is pending. The callbacks replace that sprite later. Guests get the
	/// default avatar URL in the permanent category.
	/// </summary>
	private void SetupUser()
	{
		PlayerData.UserData userData = PlayerData.Instance.userData;
		string categoryOutput = SpriteCacheManager.TEMPORARY_CATEGORY;
		int textureSize = -1;
		this.avatarUrl = ServerConnection.Instance.GetAvatarUrl(userData.id, out textureSize, ServerConnection.AvatarUrlSizeTier.Default);
		if (userData.user_name.StartsWith(ServerConnection.Instance.guestPrefix))
		{
			this.isGuest = true;
			this.avatarUrl = ServerConnection.Instance.GetDefaultAvatarUrl();
			categoryOutput = SpriteCacheManager.PERMANENT_CATEGORY;
		}

		if (userData.id.Equals(PlayerData.Instance.userData.id))
		{
			categoryOutput = SpriteCacheManager.PERMANENT_CATEGORY;
		}

		// When nothing is cached, the callbacks fire later and use avatarUrl to ignore answers for
		// an older request.
		Sprite spriteFromCache = SpriteCacheManager.Instance.GetSpriteFromCache(this.avatarUrl, categoryOutput, textureSize, new Action<Sprite, string>(this.OnAvatarReceived), new Action<string>(this.OnAvatarFailedReceived));
		if (!spriteFromCache)
		{
			this.userAvatar.sprite = Manager<UIData>.Get().DefaultAvatarSprite;
		}
		else
		{
			this.userAvatar.sprite = spriteFromCache;
			if (this.loadingAvatar != null)
			{
				this.loadingAvatar.SetActive(false);
			}
		}
		this.userFlag.sprite = Manager<UIData>.Get().GetCountryFlagSprite(Manager<WclManager>.Get().userCountry.country_code);
		this.userFlag.gameObject.SetActive(true);
		this.pointCount.SetIntegerCounter((int)Manager<WclManager>.Get().userData.winnings);
	}

	/// <summary>
	/// Applies the event's colours from so to the logo backgrounds, labels, outlines and timer. It
	/// runs once per event, as guarded by setupedUi.
	/// </summary>
	private void SetupUi()
	{
		if (this.logoBgs != null)
		{
			foreach (Image image in this.logoBgs)
			{
				image.color = this.so.LogoBgColor;
			}
		}

		this.eventName.color = this.so.Text1Color;
		this.eventName.GetComponent<Outline>().effectColor = this.so.TextOutline;
		this.chooseLabel.color = this.so.Text1Color;
		this.chooseLabel.GetComponent<Outline>().effectColor = this.so.TextOutline;
		this.endLabel.color = this.so.Text1Color;
		this.endTimer.GetComponent<Text>().color = this.so.Text2Color;
		this.setupedUi = true;
	}

	/// <summary>
	/// The package name comes from the active event first, then the visible event, and stays empty
	/// if neither exists. Data already in memory is applied at once. Otherwise a load is requested
	/// and OnExtraDataLoaded applies the data when it arrives.
	/// </summary>
	private void SetupExtraData()
	{
		SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
		string packageName = string.Empty;

		if (specialEventsManager.HasActiveEvent())
		{
			packageName = specialEventsManager.GetActiveEvent(false).thisEvent.extraDataPackageName;
		}
		else if (specialEventsManager.HasVisibleEvent())
		{
			packageName = specialEventsManager.GetVisibleEvent().thisEvent.extraDataPackageName;
		}

		if (specialEventsManager.GetExtraDataIfPresent(packageName, out SpecialEventExtraDataSO so))
		{
			this.logo.sprite = so.cupSprite;
			this.footerBarTicketsImage.sprite = so.ticket;
			this.bannerImage.sprite = so.banner;
			string localizationById = so.GetLocalizationById("phase_text");

			if (!string.IsNullOrEmpty(localizationById))
			{
				this.stageTf.text = LocalizationManager.Instance.GetLocaleString(localizationById);
			}
			else
			{
				this.stageTf.text = string.Empty;
			}
		}
		else
		{
			specialEventsManager.OnExtraDataLoaded += this.OnExtraDataLoaded;
			SpecialEventsDownloadsManager.Get().SetRequestLoadInRam(packageName, true, false);
		}
	}

	/// <summary>
	/// Both input checks must pass before the info popup is pushed.
	/// </summary>
	public override void Signal_OnInfoRelease()
	{
		if (!UIRoot.IsInputValid)
		{
			return;
		}

		if (!UIRoot.InputsEnabled)
		{
			return;
		}

		GameAudioManager.Instance.PlaySound("click", false);
		UIManager.Instance.PushPopup("wcInfoPopup");
	}

	/// <summary>
	/// While the auto-open popup is present, back closes only the popup, and a second back then
	/// leaves the page. Leaving stops and destroys any UI particle effect before going to the main
	/// page.
	/// </summary>
	public void Signal_OnBackRelease()
	{
		if (!UIRoot.IsInputValid)
		{
			return;
		}

		if (!UIRoot.InputsEnabled)
		{
			return;
		}

		if (this.popupRef != null)
		{
			this.popupRef.Signal_OnCloseRelease();
			return;
		}

		if (this.uiParticleEffect != null)
		{
			this.uiParticleEffect.Stop();
			UnityEngine.Object.Destroy(this.uiParticleEffect.gameObject);
		}

		GameAudioManager.Instance.PlaySound("click", false);
		Manager<UIManager>.Get().GoToPage("MainPage");
		GameManager.Instance.OnChangingToPage("MainPage", false);
	}

	/// <summary>
	/// Opens the info panel for the local player.
	/// </summary>
	public void Signal_OnUserClick()
	{
		UIRoot.Instance.ShowUserInfoPanelForUserId(PlayerData.Instance.userData.id, false);
	}

	/// <summary>
	/// Called by the popup once its exit animation reaches the watched state. Clearing the
	/// reference lets the back and hide handlers skip it.
	/// </summary>
	public void Signal_OnAutoInfoPopupClose()
	{
		if (this.popupRef != null)
		{
			UnityEngine.Object.Destroy(this.popupRef.gameObject);
		}

		this.popupRef = null;
	}

	/// <summary>
	/// Ignored while the page is not active in the hierarchy. With a visible event, the reward page
	/// named for the event's tag is set up without collection and with a server request, then
	/// opened. With no visible event, the page goes back to the main page. If the tag maps to no
	/// page name, nothing happens apart from clearing activeEvent.
	/// </summary>
	public void OnEventEnd(object sender, EventArgs e)
	{
		if (!base.gameObject.activeInHierarchy)
		{
			return;
		}

		if (Manager<SpecialEventsManager>.Get().HasVisibleEvent())
		{
			string specialEventEndRewardPageName = Manager<CustomViewManager>.Get().GetSpecialEventEndRewardPageName(Manager<SpecialEventsManager>.Get().GetVisibleEvent().thisEvent.customEventTag);
			if (!string.IsNullOrEmpty(specialEventEndRewardPageName))
			{
				UIWCEndRewardPage endRewardPage = UIManager.Instance.GetPage(specialEventEndRewardPageName).GetComponent<UIWCEndRewardPage>();
				endRewardPage.ShowCollect = false;
				endRewardPage.SetVisibleEvent(Manager<SpecialEventsManager>.Get().GetVisibleEvent().thisEvent);
				UIWCEndRewardPage.SendServerRequest = true;
				UIManager.Instance.GoToPage(specialEventEndRewardPageName);
			}
		}
		else
		{
			this.Signal_OnBackRelease();
		}

		this.activeEvent = null;
	}

	/// <summary>
	/// Runs only while an active event exists, and checks the states in order: last chance,
	/// ongoing, then UI-ended. An event in none of these states leaves the labels unchanged.
	/// </summary>
	public void OnEventUpdate(object sender, EventArgs e)
	{
		if (Manager<SpecialEventsManager>.Get().HasActiveEvent())
		{
			if (this.activeEvent.IsInLastChanceState())
			{
				this.endLabel.SetLocalizationId("pom_lastchance", true, false);
				this.endTimer.gameObject.SetActive(false);
				return;
			}

			if (this.activeEvent.IsInOngoingState(true))
			{
				this.endLabel.SetLocalizationId("special_event_ends_in", true, false);
				this.endTimer.SetRemainigTime(this.activeEvent.secsToUIEnd, null);
				if (!this.endTimer.gameObject.activeSelf)
				{
					this.endTimer.gameObject.SetActive(true);
				}
				return;
			}

			// Once the UI-ended state is reached, an active page moves to the buffer reward page
			// for the event's tag, or to MainPage when the tag has none.
			if (this.activeEvent.IsInUIEndedState())
			{
				this.endLabel.SetLocalizationId("special_event_ended_label", true, false);
				this.endTimer.gameObject.SetActive(false);

				if (base.gameObject.activeInHierarchy)
				{
					string customEventTag = Manager<SpecialEventsManager>.Get().GetActiveEvent(false).thisEvent.customEventTag;
					string specialEventBufferRewardPageName = Manager<CustomViewManager>.Get().GetSpecialEventBufferRewardPageName(customEventTag);

					if (!string.IsNullOrEmpty(specialEventBufferRewardPageName))
					{
						UIManager.Instance.GoToPage(specialEventBufferRewardPageName);
					}
					else
					{
						UIManager.Instance.GoToPage("MainPage");
					}
				}
			}
		}
	}

	/// <summary>
	/// Responds only when the package matches the current active or visible event, and unsubscribes
	/// only then. Loads for other packages leave it listening.
	/// </summary>
	private void OnExtraDataLoaded(string pckName, SpecialEventExtraDataSO dataSo)
	{
		SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
		string text = string.Empty;

		if (specialEventsManager.HasActiveEvent())
		{
			text = specialEventsManager.GetActiveEvent(false).thisEvent.extraDataPackageName;
		}
		else if (specialEventsManager.HasVisibleEvent())
		{
			text = specialEventsManager.GetVisibleEvent().thisEvent.extraDataPackageName;
		}

		if (pckName == text)
		{
			this.logo.sprite = dataSo.cupSprite;
			this.footerBarTicketsImage.sprite = dataSo.ticket;
			this.bannerImage.sprite = dataSo.banner;
			string localizationById = dataSo.GetLocalizationById("phase_text");

			if (!string.IsNullOrEmpty(localizationById))
			{
				this.stageTf.text = LocalizationManager.Instance.GetLocaleString(localizationById);
			}
			else
			{
				this.stageTf.text = string.Empty;
			}

			specialEventsManager.OnExtraDataLoaded -= this.OnExtraDataLoaded;
		}
	}

	/// <summary>
	/// Only the response for the URL requested last is applied, so a slower reply from an earlier
	/// show cannot overwrite the current avatar.
	/// </summary>
	private void OnAvatarReceived(Sprite avatarSprite, string requestedUrl)
	{
		if (this.avatarUrl != requestedUrl)
		{
			return;
		}

		this.userAvatar.sprite = avatarSprite;
		this.userAvatar.gameObject.SetActive(true);
		if (this.loadingAvatar != null)
		{
			this.loadingAvatar.SetActive(false);
		}
	}

	/// <summary>
	/// A failed request for the current URL falls back to the default avatar and hides the spinner.
	/// </summary>
	private void OnAvatarFailedReceived(string requestedUrl)
	{
		if (this.avatarUrl != requestedUrl)
		{
			return;
		}

		this.userAvatar.sprite = Manager<UIData>.Get().DefaultAvatarSprite;
		this.userAvatar.gameObject.SetActive(true);
		if (this.loadingAvatar != null)
		{
			this.loadingAvatar.SetActive(false);
		}
	}

	/// <summary>
	/// Each frame, the page falls back to the back action once the manager reports no active event.
	/// </summary>
	private void Update()
	{
		if (Manager<SpecialEventsManager>.Get().GetActiveEvent(false) == null)
		{
			this.Signal_OnBackRelease();
		}

		// The flag is consumed once, so the popup's OnShow runs on the first frame after show, and
		// the prefs handler records the auto-open.
		if (this.showPopup)
		{
			this.showPopup = false;
			this.popupRef.OnShow(this.activeEvent.thisEvent.nameId, this.activeEvent.thisEvent.customEventTag);
			Manager<UserPlayerPrefsHandler>.Get().SetWorldChampionshipAutoOpenPopup();
		}
	}

	[SerializeField]
	private LocalizedText stageTf;

	[SerializeField]
	private GameObject footerBarTicketsGO;

	[SerializeField]
	private Image footerBarTicketsImage;

	[SerializeField]
	private Text footerBarTicketsCount;

	[SerializeField]
	private AnimatedTextUpdater pointCount;

	[SerializeField]
	private WclCountryRankPanel rankPanel;

	[SerializeField]
	private UIWCprogressInfo progressInfoAutoPopupPrefab;

	[SerializeField]
	private Image bannerImage;

	[SerializeField]
	[Header("User Section")]
	private Image userAvatar;

	[SerializeField]
	private Image userFlag;

	[SerializeField]
	private GameObject loadingAvatar;

	/// <summary>
	/// URL of the avatar request in flight, compared with each callback's requestedUrl.
	/// </summary>
	private string avatarUrl;

	/// <summary>
	/// Set when the user name starts with the server's guest prefix.
	/// </summary>
	private bool isGuest;

	private bool showPopup;

	/// <summary>
	/// The instantiated auto-open info popup, or null once it has been closed and destroyed.
	/// </summary>
	private UIWCprogressInfo popupRef;
}
