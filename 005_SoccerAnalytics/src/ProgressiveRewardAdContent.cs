/*
 * Drives one slot of a progressive reward strip inside the free-cash popup. Setup places the slot
 * in Idle, Disabled or Collected by comparing the player's prize position with this slot's index,
 * and fills in its text and icon. Animate starts an animator transition, either Disabled to Idle
 * or Idle to Collected, and Update polls the animator each frame until the target animation state
 * is reached. Currency prizes are credited when collecting starts; bag prizes become a timed bag
 * reward that opens once the collect animation ends, and the popup is then notified.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ProgressiveRewardAdContent : MonoBehaviour
{
	/// <summary>
	/// Set by SetItemData; its type string chooses between the cash, coins and bag branches here
	/// and in the collect feedback.
	/// </summary>
	private soccer.prize_item myPrizeItem;

	public Text LogoNumber;

	public Image PrizeIcon;

	public Text AmountText;

	public Text DescriptionText;

	public Image[] GrayScaleMatsImages;

	public Text CollectText;

	public Text FreeText;

	public Text CollectedText;

	public GameObject shineEffect;

	public Animator animator;

	public ParticleSystem collectFxPrefab;

	public GameObject collectFxPlaceholder;

	public ParticleSystem resetFxPrefab;

	public GameObject resetFxPlaceholder;

	/// <summary>
	/// Per-slot copies of the images' materials, built on first use, so changing _EffectAmount
	/// greys only this slot.
	/// </summary>
	private Material[] grayScaleMats;

	private ProgressiveRewardAdContent.State currentState;

	private ProgressiveRewardAdContent.AnimatedTransition currentTransition;

	private float transitionStartTime = -1f;

	private ParticleSystem collectFxParticleSystem;

	private ParticleSystem resetFxParticleSystem;

	/// <summary>
	/// Stored by Animate and read by CollectFeedbackEnd to build the bag reward.
	/// </summary>
	private List<soccer.item_won> wonItems;

	/// <summary>
	/// prizePosition is 1-based and positionIdx 0-based. With prizePosition 3, slot 2 is Idle,
	/// slots 0 and 1 are Collected, and slots 3 and up are Disabled.
	/// </summary>
	public void Setup(int prizePosition, int positionIdx, soccer.prize_item thisItemData, int thisPrizeTypeOccurrence, bool showResetParticles = false)
	{
		if (prizePosition - 1 == positionIdx)
		{
			this.SetState(ProgressiveRewardAdContent.State.Idle);
		}
		else if (prizePosition - 1 < positionIdx)
		{
			this.SetState(ProgressiveRewardAdContent.State.Disabled);
		}
		else
		{
			this.SetState(ProgressiveRewardAdContent.State.Collected);
		}
		this.SetItemData(positionIdx, thisItemData, thisPrizeTypeOccurrence);
		// Reset particles are optional; they are parented under the placeholder and zeroed locally
		// so they sit on it.
		if (showResetParticles && this.resetFxPrefab != null)
		{
			this.resetFxParticleSystem = UnityEngine.Object.Instantiate<ParticleSystem>(this.resetFxPrefab, this.resetFxPlaceholder.transform);
			this.resetFxParticleSystem.transform.localPosition = Vector3.zero;
			this.resetFxParticleSystem.transform.localRotation = Quaternion.identity;
		}
	}

	/// <summary>
	/// Only two transitions start here; any other state and position pair just stores wonItems.
	/// After slot 2 is collected and prizePosition becomes 4, slot 2 (Idle, 3 &gt; 2) starts
	/// collecting and slot 3 (Disabled, 3 == 3) starts enabling.
	/// </summary>
	public void Animate(int prizePosition, int positionIdx, List<soccer.item_won> wonItems)
	{
		this.wonItems = wonItems;
		if (this.currentState == ProgressiveRewardAdContent.State.Disabled && prizePosition - 1 == positionIdx)
		{
			this.animator.Play("Enabling");
			this.currentTransition = ProgressiveRewardAdContent.AnimatedTransition.DisabledToIdle;
			this.transitionStartTime = TimeManager.time;
		}
		else if (this.currentState == ProgressiveRewardAdContent.State.Idle && prizePosition - 1 > positionIdx)
		{
			this.animator.Play("Collecting");
			this.shineEffect.SetActive(false);
			this.currentTransition = ProgressiveRewardAdContent.AnimatedTransition.IdleToCollected;
			// Currency is credited at the start of the animation, while bag prizes wait for
			// CollectFeedbackEnd.
			this.CollectFeedbackStart();
			this.transitionStartTime = TimeManager.time;
		}
	}

	/// <summary>
	/// Removes the particle objects this slot instantiated; the null checks let it run even if none
	/// were created.
	/// </summary>
	public void Destroy()
	{
		if (this.collectFxParticleSystem != null)
		{
			UnityEngine.Object.Destroy(this.collectFxParticleSystem.gameObject);
		}
		if (this.resetFxParticleSystem != null)
		{
			UnityEngine.Object.Destroy(this.resetFxParticleSystem.gameObject);
		}
	}

	private void CollectFeedbackStart()
	{
		GameAudioManager.Instance.PlaySound("menu_button_collect", false);
		// The collect effect is created once and replayed on later collects.
		if (this.collectFxParticleSystem == null)
		{
			this.collectFxParticleSystem = UnityEngine.Object.Instantiate<ParticleSystem>(this.collectFxPrefab, this.collectFxPlaceholder.transform);
			this.collectFxParticleSystem.transform.localPosition = Vector3.zero;
			this.collectFxParticleSystem.transform.localRotation = Quaternion.identity;
		}
		this.collectFxParticleSystem.Play();
		if (this.myPrizeItem.type.Equals("cash") || this.myPrizeItem.type.Equals("coins"))
		{
			if (this.myPrizeItem.type.Equals("cash"))
			{
				PlayerData.Instance.AddHardCurrency(this.myPrizeItem.quantity);
				// The flying icons are capped at 4 for cash and 6 for coins, so 50 coins spawn 6
				// icons while the full 50 are credited.
				UICoinsFeedback.Instance.SpawnCash(Math.Min(this.myPrizeItem.quantity, 4), this.collectFxPlaceholder.transform.position, 0.1f);
			}
			else
			{
				PlayerData.Instance.AddSoftCurrency(this.myPrizeItem.quantity);
				UICoinsFeedback.Instance.SpawnCoins(Math.Min(this.myPrizeItem.quantity, 6), this.collectFxPlaceholder.transform.position, 0.1f);
			}
			GameManager.CheckUserInfoUpdateDataDelayed();
			// DontRequireReceiver keeps the broadcast from logging errors for objects with no
			// UpdateInterface handler.
			UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
		}
	}

	private void CollectFeedbackEnd()
	{
		// Only bag prizes with at least one won item open a bag; currency prizes and empty lists
		// skip straight to the popup notification.
		if (!this.myPrizeItem.type.Equals("cash") && !this.myPrizeItem.type.Equals("coins"))
		{
			if (this.wonItems != null && this.wonItems.Count > 0)
			{
				SpinAndWinBagReward spinAndWinBagReward = new SpinAndWinBagReward();
				spinAndWinBagReward.products = new List<BagsProduct>();
				foreach (soccer.item_won itemWon in this.wonItems)
				{
					BagsProduct bagsProduct;
					bagsProduct = new BagsProduct();
					bagsProduct.id = itemWon.items_id;
					bagsProduct.quantity = itemWon.quantity;
					bagsProduct.duplicateId = itemWon.duplicate_id;
					bagsProduct.setproductTypeById();
					// Each won product is added to the player's inventory before the bag page
					// shows it.
					PlayerData.Instance.UpdateProduct(bagsProduct.id.ToString(), soccer.user_info_update.type_enum.product, bagsProduct.quantity);
					spinAndWinBagReward.products.Add(bagsProduct);
				}
				spinAndWinBagReward.IsTimed = true;
				// "premium" is tested before "vip", so a type containing both is treated as
				// premium.
				if (this.myPrizeItem.type.Contains("premium"))
				{
					UIShopPopup.SelectedBagCategory = BagData.BagCategory.timedPremium;
					spinAndWinBagReward.bagCategory = BagData.BagCategory.timedPremium;
				}
				else if (this.myPrizeItem.type.Contains("vip"))
				{
					UIShopPopup.SelectedBagCategory = BagData.BagCategory.timedVip;
					spinAndWinBagReward.bagCategory = BagData.BagCategory.timedVip;
				}
				else
				{
					UIShopPopup.SelectedBagCategory = BagData.BagCategory.timedCommon;
					spinAndWinBagReward.bagCategory = BagData.BagCategory.timedCommon;
				}
				UIOpenBagPage.LastVideoAdsBagReward = spinAndWinBagReward;
				UIOpenBagPage.SetOpenSingleBagMode();
				Manager<StateManagement.AppStateManager>.Get().CloseParenthesis("FreeCoins");
				UIRoot.Instance.RemoveFreeCashPopup();
				UIOpenBagPage.FromVideoAds = true;
				// Outside the shop the bag page is opened directly; from the shop it opens through
				// the shop scroller, and the current page is recorded as the page to return to.
				if (!UIFreeCashPopup.FromShop)
				{
					UIManager.Instance.GoToPage("OpenBagPage");
					GameManager.Instance.OnChangingToPage("OpenBagPage", false);
				}
				else
				{
					UIOpenBagPage.prevPage = UIManager.Instance.ActivePage.name;
					UIRoot.Instance.ShopScrollerPage.GoToPageFromSection("OpenBagPage");
				}
			}
		}
		// Runs for every prize type once the Collected animation state is reached.
		UIRoot.Instance.freeCashGo.GetComponent<UIFreeCashPopup>().OnProgressiveRewardCollectAnimationEnded();
	}

	private void Update()
	{
		// Polls animator layer 0 because Animate starts a transition without any callback.
		if (this.currentTransition == ProgressiveRewardAdContent.AnimatedTransition.IdleToCollected)
		{
			if (this.animator.GetCurrentAnimatorStateInfo(0).IsName("Collected"))
			{
				// The slot counts as Collected only now, so taps are ignored for the whole
				// animation.
				this.currentState = ProgressiveRewardAdContent.State.Collected;
				this.currentTransition = ProgressiveRewardAdContent.AnimatedTransition.Stop;
				this.CollectFeedbackEnd();
			}
		}
		else if (this.currentTransition == ProgressiveRewardAdContent.AnimatedTransition.DisabledToIdle)
		{
			AnimatorStateInfo currentAnimatorStateInfo = this.animator.GetCurrentAnimatorStateInfo(0);
			if (currentAnimatorStateInfo.IsName("Idle"))
			{
				this.currentState = ProgressiveRewardAdContent.State.Idle;
				this.shineEffect.SetActive(true);
				this.currentTransition = ProgressiveRewardAdContent.AnimatedTransition.Stop;
				this.SetGreyscaleLevel(0f);
			}
			else if (currentAnimatorStateInfo.IsName("Enabling"))
			{
				// normalizedTime runs from 0 to 1 across the clip, so greyscale fades from full to
				// none; at 0.25 the level is 0.75.
				this.SetGreyscaleLevel(1f - currentAnimatorStateInfo.normalizedTime);
			}
		}
	}

	public void Signal_OnCollectRelease()
	{
		// Taps are ignored unless the slot is Idle with no transition running, which blocks
		// Disabled and Collected slots and taps during the enabling animation.
		if (this.currentState != ProgressiveRewardAdContent.State.Idle || this.currentTransition != ProgressiveRewardAdContent.AnimatedTransition.Stop)
		{
			return;
		}
		GameAudioManager.Instance.PlaySound("click", false);
		UIRoot.Instance.freeCashGo.GetComponent<UIFreeCashPopup>().CollectProgressiveReward();
	}

	/// <summary>
	/// Snaps straight to the state's end look with no animation, and clears any pending transition.
	/// </summary>
	private void SetState(ProgressiveRewardAdContent.State state)
	{
		this.currentState = state;
		switch (this.currentState)
		{
		case ProgressiveRewardAdContent.State.Idle:
			this.animator.Play("Idle");
			this.SetGreyscaleLevel(0f);
			this.shineEffect.SetActive(true);
			break;
		case ProgressiveRewardAdContent.State.Disabled:
			this.animator.Play("Disabled");
			this.SetGreyscaleLevel(1f);
			this.shineEffect.SetActive(false);
			break;
		case ProgressiveRewardAdContent.State.Collected:
			this.animator.Play("Collected");
			this.SetGreyscaleLevel(0f);
			this.shineEffect.SetActive(false);
			break;
		}
		this.currentTransition = ProgressiveRewardAdContent.AnimatedTransition.Stop;
	}

	private void SetItemData(int positionIdx, soccer.prize_item thisItemData, int thisPrizeTypeOccurrence)
	{
		this.myPrizeItem = thisItemData;
		// The label shows the 1-based position.
		this.LogoNumber.text = (positionIdx + 1).ToString();
		this.AmountText.text = "x" + this.myPrizeItem.quantity.ToString();
		this.CollectText.text = LocalizationManager.Instance.GetLocaleString("video_ads_progressive_btn_title");
		this.FreeText.text = LocalizationManager.Instance.GetLocaleString("ads_career_bt_confirm");
		this.CollectedText.text = LocalizationManager.Instance.GetLocaleString("video_ads_progressive_btn_collected");
		if (this.myPrizeItem.type.Equals("cash"))
		{
			this.DescriptionText.gameObject.SetActive(false);
			// Cash uses occurrence plus one and coins use the occurrence itself, both clamped to
			// the icon list. With 3 hard-currency icons, occurrence 0 picks index 1 and occurrence
			// 5 is clamped to 2.
			this.PrizeIcon.sprite = Manager<UIData>.Get().hardCurrencyIcons[Math.Min(Math.Max(thisPrizeTypeOccurrence + 1, 0), Manager<UIData>.Get().hardCurrencyIcons.Count - 1)];
			this.PrizeIcon.rectTransform.localScale = Vector3.one;
		}
		else if (this.myPrizeItem.type.Equals("coins"))
		{
			this.DescriptionText.gameObject.SetActive(false);
			this.PrizeIcon.sprite = Manager<UIData>.Get().softCurrencyIcons[Math.Min(Math.Max(thisPrizeTypeOccurrence, 0), Manager<UIData>.Get().softCurrencyIcons.Count - 1)];
			// Coin icons are drawn at three-quarter scale, and the other branches reset the scale
			// to one.
			this.PrizeIcon.rectTransform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else
		{
			this.DescriptionText.gameObject.SetActive(true);
			this.DescriptionText.text = LocalizationManager.Instance.GetLocaleString("video_ads_bag_open_immediately");
			// Moves the amount text up by half the description's height to make room for the
			// description line.
			this.AmountText.rectTransform.anchoredPosition = new Vector2(this.AmountText.rectTransform.anchoredPosition.x, this.AmountText.rectTransform.anchoredPosition.y + this.DescriptionText.rectTransform.rect.height / 2f);
			if (this.myPrizeItem.type.Contains("premium"))
			{
				this.PrizeIcon.sprite = Manager<UIData>.Get().GetBagSprite(BagData.BagCategory.timedPremium);
			}
			else if (this.myPrizeItem.type.Contains("vip"))
			{
				this.PrizeIcon.sprite = Manager<UIData>.Get().GetBagSprite(BagData.BagCategory.timedVip);
			}
			else
			{
				this.PrizeIcon.sprite = Manager<UIData>.Get().GetBagSprite(BagData.BagCategory.timedCommon);
			}
			this.PrizeIcon.rectTransform.localScale = Vector3.one;
		}
	}

	/// <summary>
	/// A level of 1 is used for Disabled and 0 for Idle and Collected; Update passes values in
	/// between while enabling.
	/// </summary>
	private void SetGreyscaleLevel(float level)
	{
		if (this.grayScaleMats == null)
		{
			// The materials are copied and assigned back to the images the first time this runs,
			// and those copies are reused on every later call.
			this.grayScaleMats = new Material[this.GrayScaleMatsImages.Length];
			for (int i = 0; i < this.GrayScaleMatsImages.Length; i++)
			{
				Material material = UnityEngine.Object.Instantiate<Material>(this.GrayScaleMatsImages[i].material);
				this.GrayScaleMatsImages[i].material = material;
				this.grayScaleMats[i] = material;
			}
		}
		for (int j = 0; j < this.grayScaleMats.Length; j++)
		{
			this.grayScaleMats[j].SetFloat("_EffectAmount", level);
		}
	}

	public enum State
	{
		Idle,
		Collected,
		Disabled
	}

	/// <summary>
	/// Stop means Update has nothing to poll; the other two values mark the transition that Animate
	/// started.
	/// </summary>
	public enum AnimatedTransition
	{
		Stop,
		IdleToCollected,
		DisabledToIdle
	}
}
