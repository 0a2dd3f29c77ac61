using System.Collections;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;
using DALTETEC.Math;

public class UILuckyShotEnterPopup : MonoBehaviour, SoccerInAppsPricesRefreshListener {
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
	private static int pageAnimExitId = Animator.StringToHash("Base Layer.PopupExit");

	public AnimationSection animationSection;
	public HeaderSection headerSection;
	public TitleSection titleSection;
	public PrizeSection prizeSection;
	public PlayButtonSection playButtonSection;
	public BackButtonSection backButtonSection;
	public BackgroundSection backgroundSection;

	private const string HAS_SEEN_PREMIUM_ANIMATION_KEY = "shot_hspak";

	private bool exiting;
	private bool returningHome;
	private bool isFreeShotAvailable = true;
	private bool hasSeenPremiumAnimation;

	//Global
	private ConfigurableSection[] sections;

	//Methods
	public void Signal_OnPlayRelease() {
		returningHome = false;
		GameAudioManager.Instance.PlaySound("click", false);

		if (isFreeShotAvailable || PlayerData.Instance.GetPremiumLuckyShotOwned() > 0) {
			ClosePopupInternal();
			UIStartPageMenu.luckyShotDeclined = false;
		} else {
			string pid = SoccerInApps.Instance.GetLuckyShotProductId();
			if(SoccerInApps.Instance.IsProductAvailable(pid))
				SoccerInApps.Instance.PurchaseProduct(pid);
		}
	}
	public void Signal_OnCloseRelease() {
		if (exiting) return;
		returningHome = true;
		GameAudioManager.Instance.PlaySound("click", false);
		ClosePopupInternal();

		if (isFreeShotAvailable && UIStartPageMenu.canBeSetAsDeclined)
			UIStartPageMenu.luckyShotDeclined = true;
	}

	private void InitSections() {
		if (sections != null && sections.Length > 0) return;

		sections = new ConfigurableSection[] {
			headerSection,
			titleSection,
			playButtonSection,
			backgroundSection,
			prizeSection
		};
	}
	private void OnShow(UIPopup popup) {
		GameAudioManager.Instance.PlaySound("menu_panel", false);
		SoccerInApps.Instance.AddListener(this);

		exiting = false;
		returningHome = false;

		isFreeShotAvailable = Manager<LuckyShotManager>.Get().FreeShotAvailable;

		animationSection.anim.SetBool("entering", true);
		hasSeenPremiumAnimation = PlayerPrefs.GetInt(PlayerData.Instance.userData.id + "_" + HAS_SEEN_PREMIUM_ANIMATION_KEY, 0) == 1 && !isFreeShotAvailable;

		bool setupPrizesLogicOnEntering = true;

	 	// check that there are prize, if not set the premium version
		if(Manager<LuckyShotManager>.Get().AreTherePrizesAvailable()) {
			backButtonSection.no_prizes.SetActive(false);
			if(isFreeShotAvailable) {
				PlayerPrefs.SetInt(PlayerData.Instance.userData.id + "_" + HAS_SEEN_PREMIUM_ANIMATION_KEY, 0);
				SetupGraphicForFree();
				backButtonSection.backButtonAnimation.StartAnimation();
			}
			else {

				if(!hasSeenPremiumAnimation && Manager<LuckyShotManager>.Get().HasPreviousPrizeConfigurationId()) {
					setupPrizesLogicOnEntering = false;
					ChangeFromFreeToPremium();
				}
				else {
					SetupGraphicForPremium();
					backButtonSection.backButtonAnimation.StartAnimation();
				}
			}
		} else {
			SetupGraphicForPremium();
			backButtonSection.no_prizes.SetActive(true);
			backButtonSection.button.SetActive(true);
			playButtonSection.buttonObj.SetActive(false);
		}

		if(setupPrizesLogicOnEntering)
			SetupPrizesLogic();
	}

	private void SetupPrizesLogic(bool _showPreviousPrizes = false) {
		StringBuilder sb = new StringBuilder();

		//Setup prizes
		for(int i = 0; i < prizeSection.prizes.Length; i++) {
			PrizeData pd = Manager<LuckyShotManager>.Get().GetPrizeData(i, _showPreviousPrizes);
			// Check prize type to calculate its text
			Sprite prizeSprite = null;

			sb.Append(StringUtils.FormatGroupSeparator(pd.prizeAmount)).Append(" ");

			switch(pd.prizeType) {
				case soccer.user_info_update.type_enum.coin: {
					sb.Append(LocalizationManager.Instance.GetLocaleString("shop_bt_coins"));
					prizeSprite = Manager<UIData>.Get().softCurrencyIcons[2];
					break;
				}
				case soccer.user_info_update.type_enum.gold: {
					sb.Append(LocalizationManager.Instance.GetLocaleString("shop_bt_cash"));
					prizeSprite = Manager<UIData>.Get().hardCurrencyIcons[2];
					break;
				}
				case soccer.user_info_update.type_enum.bag: {
					BagUiData bd = GetBagUiData(pd.bagId);
					if(bd != null) {
						sb.Append(bd.bagName);
						prizeSprite = bd.bagSprite;
					} else {
						#if SOCCER_DEBUG
						Debug.LogError("Bag id " + pd.bagId + " has not been found!!");
						#endif
					}

					break;
				}
			}

			if(prizeSection.prizes[i].prizeImage != null) {
				prizeSection.prizes[i].prizeImage.sprite = prizeSprite;
			}
			if(prizeSection.prizes[i].prizeText != null) {
				prizeSection.prizes[i].prizeText.text = sb.ToString();
			}

			prizeSection.prizes[i].collected.SetActive(pd.collected);
			prizeSection.prizes[i].notCollected.SetActive(!pd.collected);

			if(i != prizeSection.prizes.Length - 1) {
				prizeSection.prizes[i].targetInner.SetActive(!pd.collected);
			}

			sb.Length = 0;
			sb.Capacity = 0;
		}
	}

	private BagUiData GetBagUiData(int _id) {
		BagUiData res = null;

		BagData bagData = ConfigurationManager.Instance.GetBagInfo(_id);

		if(bagData != null) {
			UIData uiData = Manager<UIData>.Get();
			Sprite sp = uiData.GetBagSprite(bagData.category);

			switch(bagData.category) {
				case BagData.BagCategory.common: {
					res = new BagUiData(LocalizationManager.Instance.GetLocaleString("menu_promo_premium_bag"), sp);
					break;
				}
				case BagData.BagCategory.premium: {
					res = new BagUiData(LocalizationManager.Instance.GetLocaleString("menu_promo_champion_bag"), sp);
					break;
				}
				case BagData.BagCategory.vip: {
					res = new BagUiData(LocalizationManager.Instance.GetLocaleString("menu_promo_vip_bag"), sp);
					break;
				}
			}
		} else {
			TimedBagData timedBagData = ConfigurationManager.Instance.GetTimedBagInfo(_id);

			if(timedBagData != null) {
				UIData uiData = Manager<UIData>.Get();
				res = new BagUiData();

				switch(timedBagData.Category) {
					case BagData.BagCategory.timedCommon: {
                            res.bagName = LocalizationManager.Instance.GetLocaleString("timed_bag_timedcommon");
						break;
					}
					case BagData.BagCategory.timedPremium: {
							res.bagName = LocalizationManager.Instance.GetLocaleString("timed_bag_timedpremium");
						break;
					}
					case BagData.BagCategory.timedVip: {
							res.bagName = LocalizationManager.Instance.GetLocaleString("timed_bag_timedvip");
						break;
					}
				}

				res.bagSprite = uiData.GetBagSprite(timedBagData.Category);
			}
		}

		return res;
	}

	private void SetupGraphicForFree() {
		InitSections();

		for(int i = 0; i < sections.Length; i++) {
			sections[i].SetupForFree();
		}
	}
	private void SetupGraphicForPremium() {
		InitSections();

		for(int i = 0; i < sections.Length; i++) {
			sections[i].SetupForPremium();
		}
	}

	//Animation switching from free to premium
	private void ChangeFromFreeToPremium() {
		StartCoroutine(RotateAnimation());
	}
	private IEnumerator RotateAnimation() {
		//New shot
		SetupGraphicForFree();
		SetupPrizesLogic(true);

		//Hide play button and the original back button
		playButtonSection.layout.gameObject.SetActive(false);
		backButtonSection.backButtonAnimation.ResetPosition(false);

		yield return new WaitForSeconds(1.2f);

		//Flip
		GameAudioManager.Instance.PlaySound("free_golden_switch", false);

		int targetScale = 1;

		float timer = 0f;
		float currentScale = 0f;
		float rotationHalfTime = animationSection.halfRotationTime;

		//Visually get to entering state
		while(timer < rotationHalfTime) {
			currentScale = DALTETECEasing.EaseOutQuad(timer, targetScale, -targetScale, rotationHalfTime);
			animationSection.contentToRotate.localScale = new Vector3(currentScale, 1f, 1f);

			timer += Time.deltaTime;

			yield return null;
		}

		//Enable play button
		playButtonSection.layout.gameObject.SetActive(true);

		//Premium shot - aftermath
		animationSection.contentToRotate.localScale = new Vector3(0f, 1f, 1f);
		SetupGraphicForPremium();
		SetupPrizesLogic();

		timer = 0f;
		while(timer < rotationHalfTime) {
			currentScale = DALTETECEasing.EaseOutQuad(timer, 0, targetScale, rotationHalfTime);
			animationSection.contentToRotate.localScale = new Vector3(currentScale, 1f, 1f);

			timer += Time.deltaTime;

			yield return null;
		}

		//End!
		animationSection.contentToRotate.localScale = new Vector3(targetScale, 1f, 1f);

		hasSeenPremiumAnimation = true;
		PlayerPrefs.SetInt(PlayerData.Instance.userData.id + "_" + HAS_SEEN_PREMIUM_ANIMATION_KEY, 1);
		Manager<LuckyShotManager>.Get().OnFlipAnimationSeen();

		backButtonSection.backButtonAnimation.StartAnimation();
	}

	private void ClosePopupInternal() {
		if (exiting) return;

		exiting = true;
		animationSection.anim.SetBool("entering", false);

		if(SoccerInApps.Instance != null)
			SoccerInApps.Instance.RemoveListener(this);
	}
	protected void OnBackButtonAction() {
		Signal_OnCloseRelease();
	}

	private void Update() {
		if (!exiting) return;

		if (animationSection.anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId) {
			UIManager.Instance.PopPopup();
			if (returningHome) {
				Manager<LuckyShotManager>.Get().QuitLuckyShot(false, false);
			} else {
				Manager<LuckyShotManager>.Get().OnEnterChallenge();
			}
		}
	}

	public void RefreshPrices() {
		SetupGraphicForPremium();
	}

	#region Helper classes
	public abstract class ConfigurableSection {
		public abstract void SetupForFree();
		public abstract void SetupForPremium();
	}

	[System.Serializable]
	public class HeaderSection : ConfigurableSection {
		public Image titleStroke;
		public Image titleBg;
		public Image titleGlow;
		public Image subtitleStroke;
		public Image subtitleBg;

		public Text subtitleText;
		public Text titleText;

		public HeaderLabelColors free;
		public HeaderLabelColors premium;

		//Setter
		public override void SetupForFree() {
			Setup(true);
		}
		public override void SetupForPremium() {
			Setup(false);
		}
		private void Setup(bool _isFree) {
			HeaderLabelColors hlc = null;
			string locName = "lucky_shot_";

			titleText.text = LocalizationManager.Instance.GetLocaleString("lucky_shot");

			if(_isFree) {
				hlc = free;
				locName += "free";
			} else {
				hlc = premium;
				locName += "golden";
			}

			subtitleStroke.color = titleStroke.color = hlc.strokeColor;
			titleBg.color = hlc.titleBgColor;
			titleGlow.color = hlc.titleGlowColor;
			subtitleBg.color = hlc.subtitleBgColor;
			subtitleText.color = hlc.subtitleTextColor;

			subtitleText.text = LocalizationManager.Instance.GetLocaleString(locName);
		}
	}

	[System.Serializable]
	public class AnimationSection {
		public Animator anim;
		public Transform contentToRotate;
		public float halfRotationTime = 0.3f;
	}

	[System.Serializable]
	public class TitleSection : ConfigurableSection {
		public GameObject star1;
		public GameObject star2;
		public Text line1;
		public Text line2;
		public Gradient bg;
		public VerticalLayoutGroup layout;

		public Color freeColor;
		public Color premiumStartColor;
		public Color premiumEndColor;

        //Setter
		public override void SetupForFree() {
			Setup(false, "lucky_shot_desc", freeColor, "lucky_shot_desc2");
		}
		public override void SetupForPremium() {
			Setup(true, "lucky_shot_golden_desc", premiumStartColor, string.Empty, premiumEndColor);
		}
		private void Setup(bool _showStars, string _line1_id, Color _startColor, string _line2_id = "", Color? _endColor = null) {

			if(star1.activeSelf != _showStars)
				star1.SetActive(_showStars);

			if(star2.activeSelf != _showStars)
				star2.SetActive(_showStars);
				
			line1.text = LocalizationManager.Instance.GetLocaleString(_line1_id);
			line2.text = LocalizationManager.Instance.GetLocaleString(_line2_id);

			line1.gameObject.SetActive(_line1_id != string.Empty);
			line2.gameObject.SetActive(_line2_id != string.Empty);

			bg.StartColor = _startColor;
			bg.EndColor = _endColor != null ? (Color)_endColor : _startColor;

			bg.enabled = false;
			bg.enabled = true;

			layout.enabled = false;
			layout.enabled = true;
		}
	}

	[System.Serializable]
	public class PlayButtonSection : ConfigurableSection {

		public VerticalLayoutGroup layout;
		public Text line1;
		public Text line2;
		public GameObject shotNumberLabel;
		public Text shotNumberText;
		public GameObject buttonObj;

		//Setter
		public override void SetupForFree() {
			if(!buttonObj.activeSelf) buttonObj.SetActive(true);

			line1.text = LocalizationManager.Instance.GetLocaleString("lucky_shot_play_1");
			line2.text = LocalizationManager.Instance.GetLocaleString("lucky_shot_play_2");
			shotNumberLabel.SetActive(false);

			layout.enabled = false;
			layout.enabled = true;
		}
		public override void SetupForPremium() {
			if(!buttonObj.activeSelf) buttonObj.SetActive(true);

			int shots = PlayerData.Instance.GetPremiumLuckyShotOwned();
			//User has a purchased shot
			if(shots > 0) {
				line1.text = LocalizationManager.Instance.GetLocaleString("lucky_shot_play_1");
				line2.gameObject.SetActive(false);
				shotNumberLabel.SetActive(true);
			} else {
				ProductData pd = ConfigurationManager.Instance.GetProductInfo("golden_shot_0");
				string amountStr = string.Empty;
				if(pd != null) {
					amountStr = pd.amount.ToString();
				} else {
					Debug.LogError("Golden shot product info is null!\n");
					amountStr = "3";
				}

				line1.text = LocalizationManager.Instance.GetLocaleString("lucky_shot_x_shots").Replace("$", amountStr);
				line2.text = LocalizationManager.Instance.GetLocaleString("spin_button_price").Replace("$", SoccerInApps.Instance.GetPriceString(SoccerInApps.Instance.GetLuckyShotProductId()));
				line2.gameObject.SetActive(true);
				shotNumberLabel.SetActive(false);
			}

			shotNumberText.text = shots.ToString();

			layout.enabled = false;
			layout.enabled = true;
		}
	}

	[System.Serializable]
	public class BackButtonSection {
		public GameObject button;
		public UIElasticInAndOut backButtonAnimation;
		public GameObject no_prizes;
	}

	[System.Serializable]
	public class BackgroundSection : ConfigurableSection {
		public GameObject premium;
		public Image free;
		public Image stroke;
		public Color strokeFreeColor;
		public Color strokePremiumColor;

		//Setter
		public override void SetupForFree() {
			Setup(true);
		}
		public override void SetupForPremium() {
			Setup(false);
		}
		private void Setup(bool _isFree) {
			premium.SetActive(!_isFree);
			free.enabled = _isFree;
			stroke.color = _isFree ? strokeFreeColor : strokePremiumColor;
		}
	}

	[System.Serializable]
	public class PrizeSection : ConfigurableSection {
		public Color textFree;
		public Color textPremium;
		public Color strokeFree;
		public Color strokePremium;
		public PrizeUiData[] prizes;

		//Setter
		public override void SetupForFree() {

			for(int i = 0; i < prizes.Length; i++) {
				prizes[i].stroke.color = strokeFree;
				prizes[i].prizeText.color = textFree;
			}
		}
		public override void SetupForPremium() {

			for(int i = 0; i < prizes.Length; i++) {
				prizes[i].stroke.color = strokePremium;
				prizes[i].prizeText.color = textPremium;
			}
		}

	}

	[System.Serializable]
	public class HeaderLabelColors {

		public Color strokeColor;
		public Color titleBgColor;
		public Color titleGlowColor;
		public Color subtitleBgColor;
		public Color subtitleTextColor;

	}

	[System.Serializable]
	public class PrizeUiData {
		public Image prizeImage;
		public Text prizeText;
		public GameObject collected;
		public GameObject notCollected;
		public GameObject targetInner;
		public Image stroke;
	}

	public class BagUiData {
		public string bagName;
		public Sprite bagSprite;

		public BagUiData(string _bagName, Sprite _bagSprite) {
			bagName = _bagName;
			bagSprite = _bagSprite;
		}

		public BagUiData() { }
	}
	#endregion
}
