/*
 * Drives one ball card in the balls UI. Setup binds a BallObj, caches category styling and stat
 * labels, then calls SetupStatus, which redraws the level, the exp text and bar, the three stat
 * bars, the locked and equipped state, and whether the upgrade button shows. Two coroutines
 * animate changes on top of that: AddExp counts exp up one unit at a time, and UpgradingBall plays
 * the upgrade sequence after the upgrade request is sent, then waits for
 * BallsManager.waitingUpdateData to clear. The flags upgradingBall, addingExp, hasUpdated and
 * canUpgradeButton are shared by these paths to block input while an animation runs. Awake must
 * run before ToggleUpgradeUi or UpgradingBall, and Setup before SetupStatus.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Soccer;

public class UIBallItem : MonoBehaviour {

	/// <summary>
	/// Taken in Awake from the "enter_anim" child of upgradeButton; ToggleUpgradeUi and
	/// UpgradingBall use both, so they are null until Awake has run.
	/// </summary>
	private CanvasGroup enterCanvas;
	private Animation enterAnim;

	#region Fields

	/// <summary>
	/// Set by Setup; nearly every method here reads it without a null check.
	/// </summary>
	[HideInInspector]
	public BallObj ballObj;

	public ParticleSystem starParticle;
	public ParticleSystem upgradeFX;

	public Animation levelAnim;

	public Image icoImage = null;
	public Image titleBG;
	public Image expCircle;
	public Image expBar;
	public Image currencyIcon;
	public Image currencyIconCash;

	public Text tfLevel;
	public Text tfName;
	public Text tfExp;
	public Text tfMaxLvl;
	public Text tfNew;
	public Text tfUpgradeButtonLabel;
	public Text tfUpgradeButtonCost;
	public Text tfUnlockLabel;
	public Text tfEquippedLabel;
	public Text tfDebugId;

	/// <summary>
	/// Copied from the UIStats structs on the first Setup only; SetupStatus writes to them, so it
	/// needs Setup to have run once.
	/// </summary>
	Text tfStat1Label;
	Text tfStat2Label;
	Text tfStat3Label;

	/// <summary>
	/// SetupStatus treats Stat1 as power, Stat2 as accuracy and Stat3 as curve, in the bars, the
	/// labels and the upgrade pips.
	/// </summary>
	[SerializeField]
	UIStats	Stat1;
	[SerializeField]
	UIStats	Stat2;
	[SerializeField]
	UIStats	Stat3;

	public Image statsBG;

	public Transform efcPerkStartPos;

	/// <summary>
	/// In the shop, the currency icons move down and the upgrade press is still allowed when
	/// another popup is in front.
	/// </summary>
	public bool IsInShop;
	/// <summary>
	/// A token card ignores upgrade presses while the shop scroller page is active.
	/// </summary>
	public bool IsToken;

	public CanvasGroup barLightFX;

	[SerializeField]
	public CanvasGroup upgradeGO;
	public CanvasGroup upgradeButton;
	public CanvasGroup LockedObj;
	public CanvasGroup EquippedObj;
	public CanvasGroup upgradeArrow;

	public GameObject newGo;

	private BallsManager.UIBallCategoryData ballCategoryData;
	/// <summary>
	/// Exp count the bar currently shows. SetupStatus resets it to the current quantity, AddExp
	/// advances it one unit per step, and AnimateExpFromCurrentToActual animates the gap between it
	/// and the current quantity.
	/// </summary>
	private int currentQ;

	private bool initialized;

	/// <summary>
	/// True while UpgradingBall or AddExp runs. Both are cleared by ResetCoroutineVariables, so
	/// stopping the coroutines never leaves them stuck.
	/// </summary>
	private bool upgradingBall;
	private bool addingExp;
	/// <summary>
	/// False after Setup with usePrevExp until AddExp finishes or ToggleUpgradeUi shows the
	/// upgrade; Signal_OnEquipRelease refuses to equip while it is false.
	/// </summary>
	private bool hasUpdated;

	public Image background;
	public Image iconBackground;
	public Image titleGradient;
	public Image[] backgroundAdded;
	#endregion

	#region My methods

	public void Setup (BallObj _ballObj, bool usePrevExp = false, bool forceUnlocked = false)
	{
		ballObj = _ballObj;
		// Category styling is fetched once here and used by every later redraw and animation.
		ballCategoryData = Manager<UIData>.Get().GetBallCategoryData(ballObj.BallData.category);

		// When the card first shows the previous exp, equipping stays blocked until the exp
		// animation has caught up.
		hasUpdated = !usePrevExp;

		Stat1.stats_background.GetComponent<Image>().color = ballCategoryData.skillBarItemColor;
		Stat2.stats_background.GetComponent<Image>().color = ballCategoryData.skillBarItemColor;
		Stat3.stats_background.GetComponent<Image>().color = ballCategoryData.skillBarItemColor;

		// The labels only need copying once per instance, even if the card is set up again for
		// another ball.
		if (!initialized) {

			tfStat1Label = Stat1.stats_label;
			tfStat2Label = Stat2.stats_label;
			tfStat3Label = Stat3.stats_label;

			initialized = true;
		}

		// Clearing the FX, the level animation and the flags lets a reused card start clean before
		// the redraw.
		upgradeFX.Stop (true, ParticleSystemStopBehavior.StopEmittingAndClear);
		tfUpgradeButtonLabel.text = LocalizationManager.Instance.GetLocaleString("stat_upgrade");

		GameUtils.Reset(levelAnim);
		levelAnim.Stop ();

		upgradingBall = false;
		addingExp = false;

		SetupUiParticles();

		SetupStatus (usePrevExp, forceUnlocked);
	}

	public void ShowEquippedLabel(bool _value = true)
	{
		EquippedObj.alpha = _value ? 1.0f : 0.0f;
	}

	public void SetupStatus(bool usePrevExp = false, bool forceUnlocked = false, bool forceShowAnim = false)
	{
		// This stops every coroutine on the component, so calling SetupStatus during AddExp or
		// UpgradingBall cancels that animation.
		ResetCoroutineVariables ();

		// currentQ always starts from the current quantity, while the displayed quantity below may
		// be the previous one when usePrevExp is set.
		currentQ = ballObj.getQuantity (false);
		canUpgradeButton = true;

		int quantity = ballObj.getQuantity (usePrevExp);
		int newQuantity = ballObj.getQuantityForTheNextLevel(0);

		if (tfNew != null && newGo != null) {
			if (ballObj.Level == 0) {
				tfNew.text = LocalizationManager.Instance.GetLocaleString("label_new").ToUpper();
				if (!newGo.activeSelf) {
					newGo.SetActive (true);
				}
			} else if(newGo.activeSelf){
				newGo.SetActive (false);
			}
		}

		// A level-0 ball shown as unlocked is drawn as level 1, with the requirement from
		// getQuantityForTheNextLevel(1) instead of (0).
		newQuantity = ballObj.Level == 0 && forceUnlocked ? ballObj.getQuantityForTheNextLevel(1) : newQuantity;

		upgradeArrow.transform.localScale = Vector3.one;
		upgradeGO.alpha = 0.0f;
		tfLevel.color = Color.white;
		tfExp.color = Color.white;
		// Hides the CanvasGroup found under the exp text's parent before any animation shows it.
		tfExp.transform.parent.GetComponentInChildren<CanvasGroup>().alpha = 0.0f;

		base.transform.parent.GetComponent<CanvasGroup>().ToggleCanvasGroup(true, false);

		if (ballObj != null) {	// Update UI ---------------------------
			// Text colors are cleared first and set again near the end, depending on whether the
			// ball is unlocked.
			tfExp.color = Color.clear;
			tfLevel.color = Color.clear;

			if(tfName != null)
			{
				tfName.text = ballObj.BallData.BallName;
				tfName.color = ballCategoryData.nameColor;
				tfName.GetComponent<UnityEngine.UI.Outline>().effectColor = ballCategoryData.outlineColor;
			}

			// Max level is matched by equality with BallData.MaxLevel, which hides the exp text
			// and shows the max label.
			bool maxLvl = ballObj.Level == ballObj.BallData.MaxLevel;

			if (tfMaxLvl != null)
			{
				tfMaxLvl.gameObject.SetActive(maxLvl);
			}
			tfExp.gameObject.SetActive(!maxLvl);
			if (maxLvl)
			{
				if (tfMaxLvl != null)
				{
					tfMaxLvl.text = LocalizationManager.Instance.GetLocaleString("stats_max");
				}
			}
			else
			{
				// A negative quantity shows as zero, for example -3 with a requirement of 10 gives
				// "0/10".
				tfExp.text 	= Mathf.Clamp(quantity, 0, int.MaxValue) + "/" + newQuantity;
			}

			tfLevel.text	= (ballObj.Level == 0 && forceUnlocked ? "1" : ballObj.Level.ToString());



			tfStat1Label.text = LocalizationManager.Instance.GetLocaleString("ball_power");
			tfStat2Label.text = LocalizationManager.Instance.GetLocaleString("ball_accuracy");
			tfStat3Label.text = LocalizationManager.Instance.GetLocaleString("ball_curve");

			// Each stat level fills a fifth of its bar and the background gets the rest, for
			// example SkillPower 3 gives 0.6 active and 0.4 background; values of five or more
			// fill the bar.
			int tmpQuantity = ballObj.Level == 0 && forceUnlocked ? ballObj.NextUpgradePower(0) : ballObj.SkillPower;
			float barMaxValue = Mathf.Clamp(tmpQuantity * 0.2f, 0f, 1f);

			// Power Bar
			Stat1.stats_active.fillAmount = barMaxValue;
			Stat1.stats_background.fillAmount = 1 - barMaxValue;

			// Accuracy Bar
			tmpQuantity = ballObj.Level == 0 && forceUnlocked ? ballObj.NextUpgradeAccuracy(0) : ballObj.SkillAccuracy;
			barMaxValue = Mathf.Clamp(tmpQuantity * 0.2f, 0f, 1f);
			Stat2.stats_active.fillAmount = barMaxValue;
			Stat2.stats_background.fillAmount = 1 - barMaxValue;


			// Curve Bar
			tmpQuantity = ballObj.Level == 0 && forceUnlocked ? ballObj.NextUpgradeCurve(0) : ballObj.SkillCurve;
			barMaxValue = Mathf.Clamp(tmpQuantity * 0.2f, 0f, 1f);
			Stat3.stats_active.fillAmount = barMaxValue;
			Stat3.stats_background.fillAmount = 1 - barMaxValue;

			// Exp Bar
			Color barColor = quantity > newQuantity || ballObj.Level == ballObj.BallData.MaxLevel ? new Color(106.0f / 255.0f, 232.0f / 255.0f, 96f / 255.0f, 1.0f) : ballCategoryData.barsColor;
			expBar.color = barColor;
			expCircle.color = barColor;

			iconBackground.sprite = ballCategoryData.backgroundIcon;
			background.color = ballCategoryData.backgroundColor;
			if (backgroundAdded != null && backgroundAdded.Length > 0)
            {
				foreach(var item in backgroundAdded)
                {
					item.sprite  =  ballCategoryData.addedBgSprite;
                }
				
			}
			if (titleGradient != null)
			{
				titleGradient.color = ballCategoryData.gradientColor;
			}
			statsBG.color = ballCategoryData.skillBarColor;

			tfExp.GetComponent<Outline>().effectColor = ballCategoryData.expOutlineColor;
			tfLevel.GetComponent<Outline>().effectColor = ballCategoryData.expOutlineColor;

			// Update Exp Bar
			float quantityFactor = Mathf.Clamp01((float)quantity / (float)newQuantity);
			expBar.transform.localScale = new Vector3(ballObj.Level < ballObj.BallData.MaxLevel ? Mathf.Clamp01(quantityFactor) : 1, 1, 1);
			// Update stats upgrade
			bool showUpgrade = ballObj.Level < ballObj.BallData.MaxLevel && ballObj.CanLevelUp() && !usePrevExp;
			ToggleUpgradeUi (showUpgrade, forceShowAnim);

			// The equipped badge compares by reference with the manager's current ball.
			ShowEquippedLabel(ballObj == Manager<BallsManager>.Get().CurrentBall);
			tfEquippedLabel.text = LocalizationManager.Instance.GetLocaleString("ball_equipped");

			// Content Enabling
			bool isUnlocked = ballObj.IsUnLoked() || forceUnlocked;
			// A locked ball gets the category's disabled icon, a locked name and an unlock hint,
			// and its upgrade button can't be tapped.
			if (isUnlocked) {
				icoImage.sprite = ballObj.GetBallIconForUi();
			} else {
				upgradeGO.alpha = 0.0f;
				
				var OnTapEv = upgradeButton.GetComponent<OnTapEvent>();
				if (OnTapEv != null)
                {
					OnTapEv.enabled = false;
                }
				
				upgradeButton.ToggleCanvasGroup (false, false);
				
				icoImage.sprite			= ballCategoryData.disabledIcon;
				
				if (tfName != null) {
					tfName.text			= LocalizationManager.Instance.GetLocaleString ("menu_locked");
				}
				
				// The "$" in the localized text is replaced by the ball's MinTier.
				tfUnlockLabel.text		= LocalizationManager.Instance.GetLocaleString ("unlock_ball_level").Replace ("$", ballObj.BallData.MinTier.ToString());
				
				expBar.color = (Color)new Color32(12, 66, 60, 255);
				expCircle.color = (Color)new Color32(12, 66, 60, 255);

				tfExp.color = Color.clear;
				tfLevel.color = Color.clear;
			}

			// The lock overlay also blocks raycasts, so taps don't reach the card beneath while
			// locked.
			if (LockedObj != null) {
				LockedObj.alpha = isUnlocked ? 0 : 1;
				LockedObj.blocksRaycasts = !isUnlocked;
			}

			// Final text colors: white when unlocked, clear when locked.
			tfLevel.color = isUnlocked ? Color.white : Color.clear;
			tfExp.color = isUnlocked ? Color.white : Color.clear;

			// The ID is written to the debug label, which is then hidden.
			tfDebugId.text 			= ballObj.ID.ToString();
			SetFontSize ();
			tfDebugId.gameObject.SetActive(false);
		}
	}

	public bool IsUpgrading()
	{
		return addingExp || upgradingBall;
	}

	/// <summary>
	/// Stops other animations, then counts from the previous quantity (statQType -1) by the
	/// difference between Quantity and PrevQuantity.
	/// </summary>
	public void AnimateExpFromPrevToCurrent()
	{
		if (newGo != null && newGo.activeSelf) {
			newGo.SetActive (false);
		}

		ResetCoroutineVariables ();
		StartCoroutine(AddExp(ballObj, ballObj.Quantity - ballObj.PrevQuantity, -1));
	}

	public void AnimateExpFromCurrentToActual()
	{
		if (newGo != null && newGo.activeSelf) {
			newGo.SetActive (false);
		}

		// When an animation is running, the delayed coroutine waits for it, so the count starts
		// from where the running animation leaves currentQ.
		if (upgradingBall || addingExp) {
			StartCoroutine(AnimateExpFromCurrentToActualDelayed());
			return;
		}

		ResetCoroutineVariables ();
		// For example currentQ 4 with a current quantity of 7 animates three units.
		StartCoroutine(AddExp(ballObj, ballObj.getQuantity(false) - currentQ, 0));
	}

	/// <summary>
	/// Hides the star particle for common balls only; nothing here turns it back on for other
	/// categories.
	/// </summary>
	public void SetupUiParticles()
	{
		if (starParticle == null || ballObj == null || ballObj.BallData == null)
			return;

		if (ballObj.BallData.category == BallJsonData.BallCategory.common && starParticle.gameObject.activeSelf)
		{
			starParticle.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Passing false clears the flags without stopping coroutines, which lets the delayed coroutine
	/// start AddExp without being stopped first.
	/// </summary>
	private void ResetCoroutineVariables(bool stopAllCoroutines = true)
	{
		upgradingBall = false;
		addingExp = false;
		if (stopAllCoroutines) {
			StopAllCoroutines ();
		}
	}

	/// <summary>
	/// Only a true canUpgrade sets the green bar, the currency icon and the cost; the pips, light
	/// effect, button, panel and arrow are toggled either way.
	/// </summary>
	private void ToggleUpgradeUi(bool canUpgrade, bool showAnim = true)
	{
		if (canUpgrade) {
			Color BarColor = new Color32(106, 232, 96, 255);
			if(expBar != null)
			{
				expBar.color = BarColor;
			}
			if (expCircle != null)
			{
				expCircle.color = BarColor;
			}
			

			// Soft cost shows the coin icon. Hard cost outside the shop uses the separate cash
			// icon when it exists; otherwise the main icon shows the hard-currency sprite.
			bool isSoftCurrency = ballObj.CostType == CostData.CurrencyType.SoftCurrency;
			if (isSoftCurrency) {
				currencyIcon.sprite = Manager<UIData>.Get().softCurrencyBaseIcon;
			
				if (currencyIconCash != null && currencyIconCash.gameObject.activeSelf) {
					currencyIconCash.gameObject.SetActive (false);
				}
				if (!currencyIcon.gameObject.activeSelf) {
					currencyIcon.gameObject.SetActive (true);
				}
			} else if(currencyIconCash != null && !IsInShop){
				currencyIconCash.sprite = Manager<UIData>.Get().hardCurrencyBaseIcon;
				if (!currencyIconCash.gameObject.activeSelf) {
					currencyIconCash.gameObject.SetActive (true);
				}
				if (currencyIcon.gameObject.activeSelf) {
					currencyIcon.gameObject.SetActive (false);
				}
			}else{
				if (!currencyIcon.gameObject.activeSelf) {
					currencyIcon.gameObject.SetActive (true);
				}
				if (currencyIconCash != null && currencyIconCash.gameObject.activeSelf) {
					currencyIconCash.gameObject.SetActive (false);
				}
				currencyIcon.sprite = Manager<UIData>.Get().hardCurrencyBaseIcon;
			}

			tfUpgradeButtonCost.text = ballObj.UpgradeCost.ToString();
			if (IsInShop) {
				currencyIcon.GetComponent<RectTransform>().anchoredPosition = new Vector2 (0f, -25f);
				if (currencyIconCash != null) {
					currencyIconCash.GetComponent<RectTransform>().anchoredPosition = new Vector2 (0f, -25f);
				}
			}

			// The enter animation is sampled at time zero with its canvas hidden, so its first
			// frame is in place before it plays.
			enterCanvas.alpha = 0.0f;
			enterAnim["token_upgrade_show"].normalizedTime = 0.0f;
			enterAnim.Sample ();

			if (showAnim) {
				GameAudioManager.Instance.PlaySound ("menu_stats_upgrade_ready", false);
			}

			// Showing the upgrade counts as the card being up to date, which allows equipping
			// again.
			hasUpdated = true;
		}
		// upgrade items ---
		{
			// Pip i of the accuracy bar lights when it lies between the current and the next
			// level, for example accuracy 2 and next 4 light pips 2 and 3. The stat bar needs at
			// least five children with an Image.
			Transform statBar = Stat2.stats_upgrade.transform;
			statBar.GetComponent<Animation>().enabled = canUpgrade;
			if (canUpgrade) {
				statBar.GetComponent<Animation>().Play ();
			}
			for (int i = 0; i < 5; i++) {
				Image pip = statBar.GetChild (i).GetComponent<Image> ();
				bool enableBar = (i >= ballObj.SkillAccuracy && i < ballObj.NextUpgradeAccuracy (0)) && canUpgrade;
				if (enableBar != pip.enabled) { 
					pip.enabled = enableBar; 
				}
			}
		}
		{
			// Same pip rule for the power bar.
			Transform statBar = Stat1.stats_upgrade.transform;
			statBar.GetComponent<Animation>().enabled = canUpgrade;
			if (canUpgrade) {
				statBar.GetComponent<Animation>().Play ();
			}
			for (int i = 0; i < 5; i++) {
				Image pip = statBar.GetChild (i).GetComponent<Image> ();
				bool enableBar = (i >= ballObj.SkillPower && i < ballObj.NextUpgradePower (0)) && canUpgrade;
                if (enableBar != pip.enabled) { 
                    pip.enabled = enableBar; 
                }
			}
		}

		{
			// Same pip rule for the curve bar.
			Transform statBar = Stat3.stats_upgrade.transform;
			statBar.GetComponent<Animation>().enabled = canUpgrade;
			if (canUpgrade) {
				statBar.GetComponent<Animation>().Play ();
			}
			for (int i = 0; i < 5; i++) {
				Image pip = statBar.GetChild (i).GetComponent<Image> ();
				bool enableBar = (i >= ballObj.SkillCurve && i < ballObj.NextUpgradeCurve (0)) && canUpgrade;
                if (enableBar != pip.enabled) { 
                    pip.enabled = enableBar; 
                }
			}
		}

		// Light Effect Mask
		barLightFX.transform.parent.GetComponent<RectMask2D>().enabled = false;
		barLightFX.ToggleCanvasGroup (false, true);

		// Upgrade Button
		upgradeButton.ToggleCanvasGroup (canUpgrade, true);
		// The button's rotation is reset to zero whenever it is shown.
		if (canUpgrade && upgradeButton.transform.localEulerAngles != Vector3.zero) {
			upgradeButton.transform.localEulerAngles = Vector3.zero;
		}

		// Upgrade Panel
		upgradeGO.ToggleCanvasGroup (canUpgrade, false);
		var OnTapEv = upgradeButton.GetComponent<OnTapEvent>();
		if (OnTapEv != null)
		{
			OnTapEv.enabled = canUpgrade;
		}

		// Replays the enter animation from the start at normal speed; UpgradingBall may have
		// frozen it with speed zero.
		if (showAnim) {
			enterAnim["token_upgrade_show"].speed = 1.0f;
			enterAnim.Rewind();
			enterAnim.Play();
		}

		upgradeArrow.ToggleCanvasGroup (canUpgrade, true);
	}

	/// <summary>
	/// German locales get a smaller stat label font: 22 instead of 24.
	/// </summary>
	private void SetFontSize()
	{
		int size = LocalizationManager.Instance.CurrentLangId.StartsWith("de") ? 22 : 24;
		Stat1.stats_label.fontSize = Stat3.stats_label.fontSize = Stat2.stats_label.fontSize = size;
	}

	#region Signals

    /// <summary>
    /// Cleared when an upgrade starts and set again by UpgradingBall at its end or by SetupStatus.
    /// </summary>
    private bool canUpgradeButton = true;
	/// <summary>
	/// Ignored for maxed balls, during an upgrade, and when a popup other than the shop scroller is
	/// in front, unless the card is in the shop.
	/// </summary>
	public void Signal_OnBallUpgradeRelease()
	{
		if (IsToken && UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
			return;

		if (!canUpgradeButton || ballObj.Level == ballObj.BallData.MaxLevel)return;
			
			if(UIManager.Instance.FrontPopup != null)
			{
				if(UIManager.Instance.FrontPopup.name != "ShopScrollerPage")
				{
					if(!IsInShop)
					{
						return;
					}
				}
			}

			GameAudioManager.Instance.PlaySound ("click", false);

			// ERROR CONDITIONS --------------------
			if (!PlayerData.Instance.CanAfford (ballObj.CostType, ballObj.BallData.UpgradeCosts[ballObj.Level - 1])) {
				if(ballObj.CostType == CostData.CurrencyType.SoftCurrency)
				{
					UIShopScrollerPage.areaToBeShownAtStartup = "Coins";
				}
				else
				{
					UIShopScrollerPage.areaToBeShownAtStartup = "Cash";
				}

				if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy) {
					UIRoot.Instance.ShopScrollerPage.shopScroller.AnimateTo(ballObj.CostType == CostData.CurrencyType.HardCurrency ? "Cash" : "Coins", 0.3f);
					if (UIRoot.Instance.shopBallsDescriptionPanel.gameObject.activeInHierarchy)
						UIRoot.Instance.RemoveShopBallsDescriptionPanel();
					if (UIRoot.Instance.dailyDealsDescriptionPanel.gameObject.activeInHierarchy)
						UIRoot.Instance.RemoveDailyDealDescriptionPanel ();
				}else{
					UIShopScrollerPage.shopOpenedFromFooter = false;
					UIManager.Instance.PushPopup("ShopScrollerPage");
					// Open Shop if no money to update the item
				if(UIRoot.Instance.OpenBagMenu.gameObject.activeInHierarchy)
				{
					UIRoot.Instance.OpenBagMenu.ToggleTapListeners(false);
				}
				}
				
				return;
			}

		// START UPDATING BALL --------------------
		GameAudioManager.Instance.PlaySound("menu_stats_upgrade_pressed", false);

		// From here the upgrade is committed: the button is locked, FX play and the matching
		// currency bar starts lerping.
		canUpgradeButton = false;

			// FX
		if (upgradeFX != null) {
			upgradeFX.Play ();
		}
			
			// Currency Bar
		if (UIRoot.Instance.ballsPanel.activeInHierarchy) {
			Manager<CurrencyBarManager>.Get ().EnableLerpingForType (ballObj.CostType == CostData.CurrencyType.HardCurrency);
		} else if (UIManager.Instance.ActivePageName == "OpenBagPage") {
			UIManager.Instance.ActivePage.GetComponent<UIOpenBagPage> ().EnableCurrencyBar (ballObj.CostType);
		} else if (UIManager.Instance.ActivePageName == "SpecialEventCupRewardPage") {
			UIManager.Instance.ActivePage.GetComponent<UISpecialEventCupRewardPage> ().EnableCurrencyBar (ballObj.CostType);
		}
			
			// Send message to the server
		Manager<BallsManager>.Get().SendUpgradeBall (ballObj);

		if (SoccerAnalyticsEvents.Instance != null)
			SoccerAnalyticsEvents.Instance.OnUpgradeBall(ballObj.ID, ballObj.CostType == CostData.CurrencyType.HardCurrency, ballObj.UpgradeCost);
			
			
		// Any exp animation still running is stopped before the upgrade sequence starts.
		ResetCoroutineVariables ();
		FooterManager.Instance.RequestUpdate();
		StartCoroutine(UpgradingBall ());
	}

	public void Signal_OnEquipRelease()
	{
        if (ballObj == null)
        {
            return;
		}
        // Equipping is refused for locked balls, while an animation runs, or before the card has
        // caught up with its exp.
        if (!ballObj.IsUnLoked() || upgradingBall || addingExp || !hasUpdated)
        {
            return;
        }

			if (Manager<BallsManager>.Get().CurrentBall == ballObj) {	// do nothing if equipping an already equipped ball
				return;
			}
		GameAudioManager.Instance.PlaySound ("click", false);
		Manager<BallsManager>.Get().onEquipBall(ballObj);
		// Redrawing after equipping moves the equipped badge onto this card.
		SetupStatus(false);
		UIBallsPanel panel = UIRoot.Instance.ballsPanel.GetComponent<UIBallsPanel> ();
		if (panel != null && panel.gameObject.activeInHierarchy) {
			panel.OnEquipBall ();
				UIManager.Instance.ActivePage.GetComponent<UIHubPage> ().statsIndicator.UpdateSkillsValues ();
			}
		}
	#endregion
	#endregion

	#region Coroutines

	/// <summary>
	/// upgradeButton must have a child named "enter_anim" with a CanvasGroup and an Animation.
	/// </summary>
	private void Awake()
	{
		var transform = upgradeButton.transform.Find("enter_anim");
		enterCanvas = transform.GetComponent<CanvasGroup>();
		enterAnim = transform.GetComponent<Animation>();
	}

	/// <summary>
	/// One stat row: stats_active and stats_background are complementary fills, stats_upgrade holds
	/// the five upgrade pips, and stats_label holds the name.
	/// </summary>
	[System.Serializable]
	private struct UIStats
    {
		public bool isThere;
		public GameObject container;
		public Image stats_active;
		public Image stats_background;
		public Transform stats_upgrade;
		public Text stats_label;        
    }

	/// <summary>
	/// Each unit takes 0.42 seconds of TimeManager time. The bar moves only while more than 0.2
	/// seconds remain, and the text shows the next count once the exp text animation passes 0.12.
	/// When the timer runs out, currentQ goes up by one and the timer restarts. A maxed ball skips
	/// straight to the final redraw.
	/// </summary>
	IEnumerator AddExp(BallObj ball, int amount, int statQType)
	{
		if (ball.Level != ball.BallData.MaxLevel) {
			addingExp = true;

			float duration = 0.42f;
			float t = duration;

			// Type 0 starts from currentQ, -1 from the previous quantity, and any other value from
			// the current quantity.
			int quantity = statQType == 0 ? currentQ : ball.getQuantity (statQType == -1);
			int totalQuantity = ball.getQuantityForTheNextLevel (0);

			tfExp.color = Color.white;
			tfLevel.color = Color.white;

			Color barColor = new Color32(106, 232, 96, 255);
			currentQ = quantity;
			if (currentQ >= totalQuantity) {
				expBar.color = barColor;
				expCircle.color = barColor;
			}
			// Ends when the count reaches start plus amount; a zero or negative amount ends it at
			// once.
			while (currentQ < quantity + amount && t > 0.0f && currentQ + amount > 0) {
				if (t == duration) {
					
					GameUtils.Reset(tfExp.transform.parent.GetComponent<Animation>());
					tfExp.transform.parent.GetComponent<Animation>().Stop();
					tfExp.transform.parent.GetComponent<Animation>().Play();

					// The bar's own animation starts only on the unit that meets the requirement.
					if (currentQ + 1 >= totalQuantity) {
						GameUtils.Reset(expBar.transform.parent.GetComponent<Animation>());
						expBar.transform.parent.GetComponent<Animation>().Stop();
						expBar.transform.parent.GetComponent<Animation>().Play();
					}
				}
				t -= TimeManager.deltaTime;

				if (t > 0.2f) {
					// The lerp factor goes from 0 to 1 as t falls from 0.42 to 0.3 and is clamped
					// after that; for example at t = 0.36 the bar is halfway between the two
					// counts.
					float quantityFactor = Mathf.Lerp((float)currentQ / (float)totalQuantity, 
					                                  (float)(currentQ + 1) / (float)totalQuantity, 
					                                  1.0f - (t - 0.3f) / (duration - 0.3f));
					expBar.transform.localScale = new Vector3(Mathf.Clamp01(quantityFactor), 1, 1);
				}

				if (tfExp.transform.parent.GetComponent<Animation>()["token_increase_exp_text"].normalizedTime >= 0.12f) {

					if (currentQ + 1 >= totalQuantity) {
						expBar.color = barColor;
						expCircle.color = barColor;
						tfExp.GetComponent<Outline> ().effectColor = new Color32(40, 100, 40, 255);
					}
						
					tfExp.text = (currentQ + 1) + "/" + totalQuantity;
				}
				
				if (t < 0.0f) {
					currentQ++;
					t = duration;

					// Reaching the requirement, or the starting count when it was already above
					// it, plays the light sweep for 0.45 seconds, then pauses for 0.1.
					if (currentQ == totalQuantity || (quantity > totalQuantity && currentQ == quantity)) {
						expBar.color = barColor;
						expCircle.color = barColor;
						tfExp.GetComponent<Outline> ().effectColor = new Color32(40, 100, 40, 255);

						barLightFX.ToggleCanvasGroup (true, true);
						
						barLightFX.transform.parent.GetComponent<RectMask2D>().enabled = true;
						barLightFX.GetComponent<Animation>() ["lightEffectMovingOnX"].speed = 1.2f;
						barLightFX.GetComponent<Animation>().Stop();
						GameUtils.Reset(barLightFX.GetComponent<Animation>());
						barLightFX.GetComponent<Animation>().Play();
							
						yield return new WaitForSeconds(0.45f);
						barLightFX.GetComponent<Animation>().Stop();
						barLightFX.ToggleCanvasGroup (false, true);
						barLightFX.transform.parent.GetComponent<RectMask2D>().enabled = false;
						
						yield return new WaitForSeconds(0.1f);
					}
				}

				yield return null;
			}

			// When the final count meets the requirement, the upgrade UI shows with its animation
			// after a short pause.
			if (quantity + amount >= totalQuantity) {
				yield return new WaitForSeconds (0.45f);
				ToggleUpgradeUi (true);
			}
		}

		hasUpdated = true;

		addingExp = false;

		// The final redraw draws the card from live data and clears any state the steps left
		// behind.
		SetupStatus (false);
	}


	/// <summary>
	/// The upgrade runs in stages: the button fades, the arrow bounces away, the old bar drains,
	/// the level number pops, and then the sequence waits for the server and refills the bar toward
	/// the new requirement.
	/// </summary>
	IEnumerator UpgradingBall()
	{
		
			
			upgradingBall = true;
		
			// FX ---
		CanvasGroup group = upgradeButton.GetComponent<CanvasGroup>();
		CanvasGroup group2 = upgradeGO.GetComponent<CanvasGroup>();

			
			// Without upgradeFX the press effect and fade are skipped. Otherwise the enter
			// animation runs for 0.05 seconds and freezes, and after 0.08 seconds the button and
			// panel fade from alpha 1 to 0 over 0.2 seconds.
			if (upgradeFX != null) {
				
				enterAnim["token_upgrade_show"].speed = 1.0f;
				enterAnim.Play();

				yield return new WaitForSeconds(0.05f);
				enterAnim["token_upgrade_show"].speed = 0.0f;

			// Little pause to simulate Tap FX
			yield return new WaitForSeconds(0.08f);

				upgradeFX.Play();

				float ft = 0.2f;
				while (ft > 0) {
					ft -= TimeManager.deltaTime;

					group.alpha = ft * 5.0f;
				group2.alpha = ft * 5.0f;
				
					yield return null;
				}

				enterAnim["token_upgrade_show"].speed = 1.0f;
			}
		
		tfExp.GetComponent<Outline>().effectColor = new Color32(40, 100, 40, 255);

		
		group.alpha = 1.0f;
		group2.alpha = 1.0f;
		group.interactable = false;

		OnTapEvent tap = group.GetComponent<OnTapEvent>();
		if (tap != null)
			tap.enabled = false;
		
		tfExp.color = Color.white;
		tfLevel.color = Color.white;

		barLightFX.transform.parent.GetComponent<RectMask2D>().enabled = false;
		barLightFX.ToggleCanvasGroup (false, true);
		
		upgradeButton.ToggleCanvasGroup(false, true);
		upgradeGO.ToggleCanvasGroup(false, true);
		upgradeArrow.ToggleCanvasGroup(true, true);
		upgradeArrow.transform.localScale = Vector3.one;

		// UPGRADE ---

			int oldQuantity = ballObj.getQuantityForTheNextLevel (0);
		
			float duration = 0.15f;
			float t = duration;
			

			float scaleX = 1.0f;
		while(t > 0.0f)
		{
			t -= UIManager.Instance.UITimeSource.DeltaTime;
			
			yield return null;

			// The ease starts at 1 and changes by -1 over 0.15 seconds, shrinking the arrow to
			// nothing.
			scaleX = DALTETEC.Math.DALTETECEasing.EaseInBounce(duration - t, 1.0f, -1.0f, duration);
			upgradeArrow.transform.localScale = Vector3.one * scaleX;
		}

			upgradeArrow.ToggleCanvasGroup(false, true);
			upgradeArrow.transform.localScale = Vector3.one;
		
		duration = 0.45f;
		t = duration;

			scaleX = 1.0f;
		while (t > 0.0f)
			{
				t -= UIManager.Instance.UITimeSource.DeltaTime;

			// Over 0.45 seconds the bar drains from 1 to 0 and the text counts down with it; for
			// example halfway with a requirement of 10 shows "5/10".
			scaleX = Mathf.Clamp01(Mathf.Lerp(1.0f, 0.0f, (duration - t) / duration));
				expBar.transform.localScale = new Vector3(scaleX, 1, 1);
				
			int value = (int)(scaleX * oldQuantity);
			tfExp.text = ballObj.getCurrentLevel() == ballObj.BallData.MaxLevel ? LocalizationManager.Instance.GetLocaleString("stats_max") : value + "/" + oldQuantity;
			
				yield return null;
			}
			
			expBar.transform.localScale = new Vector3(0, 1, 1);
		
			// Animate lvl up ---
			float animDuration = levelAnim.clip.length;
			float animT = animDuration;

			
			duration = 0.2f;

			bool changed = false;

			GameAudioManager.Instance.PlaySoundDelayed ("menu_number_stats", 0.2f);
		levelAnim.enabled = true;
		GameUtils.Reset(levelAnim);
		levelAnim.Play();
			if (UIRoot.Instance.ballsPanel.activeInHierarchy && efcPerkStartPos != null){
				UIRoot.Instance.ballsPanel.GetComponent<UIBallsPanel> ().ShowPerkFeedback (efcPerkStartPos.position,ballCategoryData.category);
			}
		// The loop stops with 0.5 seconds of the level clip left, and the level text switches to
		// the new level 0.2 seconds after it starts.
		while (animT > 0.5f) {
			animT -= UIManager.Instance.UITimeSource.DeltaTime;

				yield return null;

				if (!changed) {
					if (animT <= animDuration - duration) {
						changed = true;
					
					tfLevel.text = ballObj.Level.ToString();
				}
				}
			}
		


		if(UIRoot.Instance.ballsPanel.activeInHierarchy) UIRoot.Instance.ballsPanel.GetComponent<UIBallsPanel>().SetupCategoryDescription ();
			
		if (Manager<BallsManager>.Get().waitingUpdateData) {
			
			UIRoot.Instance.ShowWaitingPanel (LocalizationManager.Instance.GetLocaleString ("feedback_please_wait"), true, 0f);
		}

			// Wait server response
		while (Manager<BallsManager>.Get().waitingUpdateData) {
				yield return null;
			}

		
			UIRoot.Instance.RemoveWaitingPanel();

			// Reset attributes used for animate exp from prev to current
			// because they could have changed if the ball was updated.
			expBar.transform.localScale = new Vector3(0, 1, 1);

			// A maxed ball uses 1 for both values, so the bar refills fully and the text reads the
			// max label.
			int quantity = ballObj.getCurrentLevel() == ballObj.BallData.MaxLevel ? 1 : ballObj.getQuantity(false);
			int newQuantity = ballObj.getCurrentLevel() == ballObj.BallData.MaxLevel ? 1 : ballObj.getQuantityForTheNextLevel(0);

			// Animate 0
			if (quantity > 0)
			{
			upgradeArrow.ToggleCanvasGroup(false, true);

			expBar.color = ballObj.getCurrentLevel() == ballObj.BallData.MaxLevel ? (Color)new Color32(106, 232, 96, 255) : ballCategoryData.barsColor;
				expCircle.color = expBar.color;
				upgradeGO.alpha = 0.0f;
			upgradeButton.ToggleCanvasGroup(false, true);

			// The refill takes 0.05 seconds per unit, or 0.2 per unit at max level; for example
			// six units take 0.3 seconds.
			duration = (ballObj.getCurrentLevel() == ballObj.BallData.MaxLevel ? 0.2f : 0.05f) * quantity;
				t = duration;

				while (t > 0.0f)
				{
					t -= UIManager.Instance.UITimeSource.DeltaTime;

					yield return null;

					scaleX = Mathf.Lerp(0.0f, (float)quantity / (float)newQuantity, (duration - t) / duration);

					int value = (int)(scaleX * newQuantity);

				scaleX = Mathf.Clamp01(scaleX);
					expBar.transform.localScale = new Vector3(scaleX, 1, 1);
					tfExp.text = ballObj.getCurrentLevel() == ballObj.BallData.MaxLevel ? LocalizationManager.Instance.GetLocaleString("stats_max") : value + "/" + newQuantity;
				}
			}

		// If the new quantity already covers the next level, the bar turns green and the upgrade
		// UI shows again.
		if (quantity >= newQuantity && ballObj.getCurrentLevel() < ballObj.BallData.MaxLevel) {

			Color barColor = new Color32(106, 232, 96, 255);
			if(expBar != null)
			{
				expBar.color = barColor;
			}
			if (expCircle != null)
			{
				expCircle.color = barColor;
			}
			yield return new WaitForSeconds (0.35f);
			ToggleUpgradeUi (true);
			yield return null;
			};
		
		// The button is released and the card redrawn with the upgrade animation allowed, since
		// forceShowAnim is true.
		canUpgradeButton = true;
			upgradingBall = false;
			// Reload UI ---
		SetupStatus (false, false, true);

	}
	/// <summary>
	/// Checks each frame until both animations have ended, then counts from currentQ to the current
	/// quantity.
	/// </summary>
	private IEnumerator AnimateExpFromCurrentToActualDelayed()
	{
		while (upgradingBall || addingExp) {
			yield return null;
		}
		ResetCoroutineVariables (false);
		StartCoroutine(AddExp(ballObj, ballObj.getQuantity(false) - currentQ, 0));
	}
	#endregion
}
