/*
 * Popup describing one daily-deal offer. OnShow looks up the offer and subscribes to deal and
 * in-app price updates. It picks a currency-only, single-item or two-item layout, creates the
 * description containers, fills them through SetData and plays the enter animation. Buying calls
 * TryBuyDeal and waits for OnDealBought; deal-manager callbacks refresh or close the view, and
 * close requests made during a pending purchase are deferred through closeRequested. Closing only
 * flips the animator; Update removes the panel once the animator reaches the hashed state, and
 * OnHide clears the containers and unsubscribes.
 */
using DailyDeals;
using DALTETEC.Core;
using DALTETEC.Math;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIDailyDealDescriptionPanel : MonoBehaviour, DailyDeals.IDealsListener, SoccerInAppsPricesRefreshListener
{
	public Text tfTitle;
	public Text tfLeft;
	public Text tfLeftLabel;
	public Text tfBuyLabel;
	public Text tfCost;
	public Image currencyIcon;
	public UIDailyItemDescriptionContainer itemsContainerPrefab;
	public Button btClose;
	public RectTransform singleItemParent;
	public RectTransform[] doubleItemsParents;
	public Animator anim;

	[SerializeField]
	private GameObject singleItemGO;
	[SerializeField]
	private GameObject doubleItemGO;
	[SerializeField]
	private GameObject onlyCurrencyGO;
	[SerializeField]
	private Text tfTitleDouble;
	[SerializeField]
	private Text tfTitleCurrencyOnly;
	[SerializeField]
	private Text tfPurchaseRemaining;
	[SerializeField]
	private RectTransform btBuy;
	[SerializeField]
	private RectTransform btBuyCurrencyOnlyContainer;
	[SerializeField]
	private RectTransform btBuySingleContainer;
	[SerializeField]
	private RectTransform btBuyDoubleContainer;
	[SerializeField]
	private Image onlyCurrencyIcon;
	[SerializeField]
	private Text tfOnlyCurrencyQuantity;
	[SerializeField]
	private Text tfMoreDesc;
	[SerializeField]
	private RectTransform plusImg;
	[SerializeField]
	private RectTransform itemsContainerBg;

	/// <summary>
	/// Set by ClosePopupInternal; it makes closing happen once, blocks the buy button and lets
	/// Update remove the panel.
	/// </summary>
	private bool exiting;
	private UIData uiData;
	/// <summary>
	/// Full-path hash compared in Update against the current state of animator layer 0.
	/// </summary>
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
	private int idxCard = -1;
	/// <summary>
	/// The title is written once per showing; OnHide resets this flag.
	/// </summary>
	private bool titleSet;
	private DailyOffer offer;
	private List<UIDailyItemDescriptionContainer> instantiatedDescriptions;
	/// <summary>
	/// True when the single item is soft or hard currency; no containers exist then, so coin
	/// animations stand in for the item animations.
	/// </summary>
	private bool onlyCurrencies;
	/// <summary>
	/// True from TryBuyDeal until OnDealBought runs.
	/// </summary>
	private bool purchaseWaiting;
	/// <summary>
	/// Set when the deals change or end during a purchase. It stops card and price updates, and it
	/// makes OnDealBought finish with an OK label and a delayed close.
	/// </summary>
	private bool closeRequested;
	/// <summary>
	/// Starting x offset used by SetAllCentered when placing the two item slots.
	/// </summary>
	private float baseInnerDistance = 21.865f;

	public void OnShow(string dealId)
	{
		// A missing offer closes the popup before any subscription is made; a sold-out offer
		// closes it after subscribing.
		offer = DailyDealsManager.Instance.GetCurrentOfferById(dealId);
		if (offer == null)
		{
			ClosePopupInternal();
			return;
		}
		DailyDealsManager.Instance.Subscribe(this);
		SoccerInApps.Instance.AddListener(this);
		// uiData must be set here, because SetData reads its currency icons.
		uiData = Manager<UIData>.Get();
		tfLeftLabel.text = LocalizationManager.Instance.GetLocaleString("cards_left_label");
		tfBuyLabel.text = LocalizationManager.Instance.GetLocaleString("buy_one_card_label");
		onlyCurrencies = false;
		tfMoreDesc.GetComponent<RectTransform>().localScale = Vector3.one;
		int remaining = offer.GetRemaining();
		if (remaining <= 0)
		{
			ClosePopupInternal();
			return;
		}
		// Destroys containers left from an earlier showing, or creates the list on first use,
		// before new containers are added.
		ClearInstantiated();
		// Only one or two offer items produce a layout; other counts create no containers.
		if (offer.offerData.items.Count == 1)
		{
			OfferItemData offerItemData = offer.offerData.items[0];
			if (PlayerData.ProductIsSoftCurrency(offerItemData.productId) || PlayerData.ProductIsHardCurrency(offerItemData.productId))
			{
				singleItemGO.SetActive(false);
				doubleItemGO.SetActive(false);
				onlyCurrencyGO.SetActive(true);
				// Passing false keeps the button's local layout relative to its new container
				// instead of its world position.
				btBuy.SetParent(btBuyCurrencyOnlyContainer, false);
				onlyCurrencies = true;
				if (PlayerData.ProductIsHardCurrency(offerItemData.productId))
				{
					onlyCurrencyIcon.sprite = Manager<UIData>.Get().GetHardCurrencyIconByQuantity(offerItemData.productQuantity);
				}
				else
				{
					onlyCurrencyIcon.sprite = Manager<UIData>.Get().GetSoftCurrencyIconByQuantity(offerItemData.productQuantity);
				}
				tfOnlyCurrencyQuantity.text = StringUtils.FormatGroupSeparator(offerItemData.productQuantity);
			}
			else
			{
				UIDailyItemDescriptionContainer uIDailyItemDescriptionContainer = Instantiate(itemsContainerPrefab, singleItemParent);
				uIDailyItemDescriptionContainer.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
				uIDailyItemDescriptionContainer.SetDescriptionPanelRef(this);
				instantiatedDescriptions.Add(uIDailyItemDescriptionContainer);
				singleItemGO.SetActive(true);
				doubleItemGO.SetActive(false);
				onlyCurrencyGO.SetActive(false);
				btBuy.SetParent(btBuySingleContainer, false);
			}
		}
		else if (offer.offerData.items.Count == 2)
		{
			// One container per slot parent; SetData pairs container i with offer item i.
			for (int i = 0; i < doubleItemsParents.Length; i++)
			{
				UIDailyItemDescriptionContainer uIDailyItemDescriptionContainer2 = Instantiate(itemsContainerPrefab, doubleItemsParents[i]);
				uIDailyItemDescriptionContainer2.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
				uIDailyItemDescriptionContainer2.SetDescriptionPanelRef(this);
				instantiatedDescriptions.Add(uIDailyItemDescriptionContainer2);
			}
			singleItemGO.SetActive(false);
			doubleItemGO.SetActive(true);
			onlyCurrencyGO.SetActive(false);
			btBuy.SetParent(btBuyDoubleContainer, false);
		}
		SetData();
		// Only the two-item layout is re-centred.
		if (instantiatedDescriptions.Count == 2)
		{
			SetAllCentered();
		}			
		anim.Play("PopupStart");
		anim.SetBool("entering", true);
		exiting = false;
		closeRequested = false;
		purchaseWaiting = false;
		btBuy.GetComponent<Button>().interactable = true;
	}

	public void OnHide()
	{
		titleSet = false;
		ClearInstantiated();
		DailyDealsManager.Get().Unsubscribe(this);

		if(SoccerInApps.Instance != null)
			SoccerInApps.Instance.RemoveListener(this);
	}

	/// <summary>
	/// Only the single-item layout shows the extra description, and it scales in from zero each
	/// time it is set.
	/// </summary>
	public void SetDescription(string text)
	{
		if (instantiatedDescriptions.Count == 1)
		{
			StartCoroutine(MoreDescEnterAnimation());
			tfMoreDesc.text = text;
		}
	}

	protected void OnBackButtonAction()
	{
		Signal_OnCloseRelease();
	}

	public void Signal_OnCloseRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		ClosePopupInternal();
	}

	/// <summary>
	/// Ignored while UI input is invalid or the popup is exiting. When offline, the game's network
	/// handler runs instead. The handler is attached before TryBuyDeal and detaches itself in
	/// OnDealBought.
	/// </summary>
	public void Signal_OnBuyRelease()
	{
		if (!UIRoot.IsInputValid || exiting)
		{
			return;
		}

		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
			GameManager.Instance.OnNetworkNotReachable();
			return;
		}

		GameAudioManager.Instance.PlaySound("click");
		if (!offer.GetCanBeBought())
		{
			ClosePopupInternal();
		}
		else
		{
			for (int i = 0; i < instantiatedDescriptions.Count; i++)
			{
				instantiatedDescriptions[i].SetBought(false);
			}
			FootballDailyDealsManager.GetInstance.OnDealBought += OnDealBought;
			FootballDailyDealsManager.GetInstance.TryBuyDeal(offer.offerData.offerID);
			purchaseWaiting = true;
		}
	}

	/// <summary>
	/// With animateProgress false (on show), each container is set up by product id. With true (on
	/// a card update), it is updated with animation, and random cards are first resolved to the
	/// item actually received. A container that fails, or a random card that resolves to -1, closes
	/// the popup and stops the update.
	/// </summary>
	private void SetData(bool animateProgress = false)
	{
		var remaining = offer.GetRemaining();
		if (remaining <= 0)
		{
			tfLeft.text = string.Empty;
			tfLeftLabel.text = string.Empty;
			FakeProductData fakeDataForRandom = new FakeProductData();
			if (offer.offerData.items.Count == 1 && !PlayerData.ProductIsRandomPlaceholder(offer.offerData.items[0].productId))
			{
				tfMoreDesc.text = LocalizationManager.Instance.GetLocaleString("no_cards_left_label");
			}
		}
		else
		{
			// For example, 3 remaining shows "x3".
			tfLeft.text = "x" + remaining;
			tfMoreDesc.text = string.Empty;
		}
		if (offer.offerData.IsInappPurchase)
		{
			tfCost.text = SoccerInApps.Instance.GetPriceString(offer.offerData.InappPurchaseId);
			if (currencyIcon.gameObject.activeSelf)
			{
				currencyIcon.gameObject.SetActive(false);
			}
		}
		else
		{
			tfCost.text = StringUtils.FormatGroupSeparator(offer.GetPrice());
			if (!currencyIcon.gameObject.activeSelf)
			{
				currencyIcon.gameObject.SetActive(true);
			}
		}
		// Currency "cash" selects the hard-currency icon; any other value selects the soft one.
		currencyIcon.sprite = ((offer.GetCurrency() == "cash") ? uiData.hardCurrencyBaseIcon : uiData.softCurrencyBaseIcon);

		if (onlyCurrencies && animateProgress)
		{
			GameAudioManager.Instance.PlaySound("menu_button_collect");
			StartCoroutine(CoinsCollectAnimation(offer.offerData.items[0]));
		}
		for (int i = 0; i < instantiatedDescriptions.Count; i++)
		{
			OfferItemData offerItemData = offer.offerData.items[i];
			bool updated = false;
			FakeProductData fieldPlayerData;
			if (animateProgress)
			{
				if (instantiatedDescriptions[i].IsRandomCard(out fieldPlayerData))
				{
					int itemId = FootballDailyDealsManager.GetInstance.GetReceivedItemFromRandom(fieldPlayerData);
					if (itemId != -1)
					{
						updated = instantiatedDescriptions[i].UpdateAndAnimate(itemId, offerItemData);
					}
				}
				else
				{
					updated = instantiatedDescriptions[i].UpdateAndAnimate(offerItemData.productId, offerItemData);
				}
			}
			else
			{
				updated = instantiatedDescriptions[i].SetupById(offerItemData.productId, offerItemData);
			}
			if (!updated)
			{
				ClosePopupInternal();
				return;
			}
		}
		// The title is set once; a single item may replace the offer's title with its own custom
		// title.
		if (!titleSet)
		{
			string localeString = LocalizationManager.Instance.GetLocaleString(offer.offerData.titleTag);
			tfTitleDouble.text = localeString;
			tfTitleCurrencyOnly.text = localeString;
			tfTitle.text = localeString;
			if (instantiatedDescriptions.Count == 1)
			{
				string customTitle = instantiatedDescriptions[0].GetCustomTitle();
				if (!string.IsNullOrEmpty(customTitle))
				{
					tfTitle.text = customTitle;
				}
			}
			titleSet = true;
		}
		// Layouts other than single-item show the remaining purchases only when more than one is
		// left, with "$" replaced by the count; for example, 3 gives the localized text containing
		// "3".
		if (instantiatedDescriptions.Count != 1)
		{
			if (remaining <= 1)
			{
				tfPurchaseRemaining.text = string.Empty;
			}
			else
			{
				string localeString2 = LocalizationManager.Instance.GetLocaleString("n_purchase_remaining");
				tfPurchaseRemaining.text = localeString2.Replace("$", remaining.ToString());
			}
		}
		// For single random or customization items the counters are hidden and a "get it now" line
		// is shown while stock remains.
		if (instantiatedDescriptions.Count == 1)
		{
			UIDailyItemDescriptionContainer.card_type currentType = instantiatedDescriptions[0].GetCurrentType();
			if (remaining > 0)
			{
				if (currentType == UIDailyItemDescriptionContainer.card_type.randomItem || currentType == UIDailyItemDescriptionContainer.card_type.customizationItem)
				{
					tfLeft.text = string.Empty;
					tfLeftLabel.text = string.Empty;
					tfBuyLabel.text = string.Empty;
					tfMoreDesc.text = LocalizationManager.Instance.GetLocaleString("shop_get_it_now");
				}
			}
			else if (currentType == UIDailyItemDescriptionContainer.card_type.customizationItem)
			{
				tfMoreDesc.text = string.Empty;
			}
		}
	}

	/// <summary>
	/// The null check skips containers that Unity has already destroyed, which compare equal to
	/// null.
	/// </summary>
	private void ClearInstantiated()
	{
		if (instantiatedDescriptions != null)
		{
			int i = 0;
			for (int count = instantiatedDescriptions.Count; i < count; i++)
			{
				if (instantiatedDescriptions[i] != null)
				{
					Destroy(instantiatedDescriptions[i].gameObject);
				}
			}
			instantiatedDescriptions.Clear();
			return;
		}
		instantiatedDescriptions = new List<UIDailyItemDescriptionContainer>();
	}

	/// <summary>
	/// Clears the pending state, marks every container bought and detaches itself. Only when a
	/// close was requested meanwhile does it show OK, disable the button, play the bought animation
	/// and close after 1.5 seconds.
	/// </summary>
	private void OnDealBought(string purchaseId)
	{
		purchaseWaiting = false;
		for (int i = 0; i < instantiatedDescriptions.Count; i++)
		{
			instantiatedDescriptions[i].SetBought(true);
		}
		FootballDailyDealsManager.GetInstance.OnDealBought -= OnDealBought;
		if (closeRequested)
		{
			tfCost.text = LocalizationManager.Instance.GetLocaleString("menu_ok");
			tfBuyLabel.text = string.Empty;
			currencyIcon.gameObject.SetActive(false);
			btBuy.GetComponent<Button>().interactable = false;
			AnimateBought();
			StartCoroutine(CloseDelayed(1.5f));
		}
	}

	/// <summary>
	/// Same as the animated branch of SetData, but always animated; the first container that fails
	/// closes the popup.
	/// </summary>
	private void AnimateBought()
	{
		if (onlyCurrencies)
		{
			GameAudioManager.Instance.PlaySound("menu_button_collect");
			StartCoroutine(CoinsCollectAnimation(offer.offerData.items[0]));
		}
		for (int i = 0; i < instantiatedDescriptions.Count; i++)
		{
			OfferItemData offerItemData = offer.offerData.items[i];
			bool updated = false;
			FakeProductData fieldPlayerData;
			if (instantiatedDescriptions[i].IsRandomCard(out fieldPlayerData))
			{
				int itemId = FootballDailyDealsManager.GetInstance.GetReceivedItemFromRandom(fieldPlayerData);
				if (itemId != -1)
				{
					updated = instantiatedDescriptions[i].UpdateAndAnimate(itemId, offerItemData);
				}
			}
			else
			{
				updated = instantiatedDescriptions[i].UpdateAndAnimate(offerItemData.productId, offerItemData);
			}
			if (!updated)
			{
				ClosePopupInternal();
				break;
			}
		}
	}

	/// <summary>
	/// Safe to call repeatedly. It only starts the exit animation; Update removes the panel later.
	/// </summary>
	private void ClosePopupInternal()
	{
		if (!exiting)
		{
			exiting = true;
			anim.SetBool("entering", false);
		}
	}

	/// <summary>
	/// Scales from 0 to 1 with quadratic ease-in over 0.5 seconds. The last computed frame can fall
	/// short of 1, so the scale is set exactly to one afterwards.
	/// </summary>
	private IEnumerator MoreDescEnterAnimation()
	{
		float t = 0f;
		float animDuration = 0.5f;
		RectTransform target = tfMoreDesc.GetComponent<RectTransform>();
		target.localScale = Vector3.zero;
		while (t <= animDuration)
		{
			float newScale = DALTETECEasing.EaseInQuad(t, 0f, 1f, animDuration);
			target.localScale = new Vector3(newScale, newScale, newScale);
			t += Time.deltaTime;
			yield return null;
		}
		target.localScale = Vector3.one;
	}

	/// <summary>
	/// Waits one frame, then spawns 3 coins for soft currency or 8 cash otherwise at the icon.
	/// After 0.3 seconds it tells the UI to refresh, and after another 0.3 seconds it closes the
	/// popup.
	/// </summary>
	private IEnumerator CoinsCollectAnimation(OfferItemData offerData)
	{
		yield return null;
		if (PlayerData.ProductIsSoftCurrency(offerData.productId))
		{
			UICoinsFeedback.Instance.SpawnCoins(3, onlyCurrencyIcon.transform.position);
		}
		else
		{
			UICoinsFeedback.Instance.SpawnCash(8, onlyCurrencyIcon.transform.position);
		}
		yield return new WaitForSeconds(0.3f);
		UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(0.3f);
		ClosePopupInternal();
	}

	private IEnumerator CloseDelayed(float delay)
	{
		yield return new WaitForSeconds(delay);
		ClosePopupInternal();
	}

	/// <summary>
	/// Spreads the leftover width of the background into four gaps around the two items and the
	/// plus sign, correcting each item by half the difference between its rect width and GetSize
	/// width. Example: background 600, plus 40, sizes 200 and 200 with rect widths 220 and 220 give
	/// a gap of 40 and an inset of 10. Item 0 lands at 51.865, the plus at 301.865 and item 1 at
	/// 371.865. If the content is wider than the background, nothing moves.
	/// </summary>
	private void SetAllCentered()
	{
		float contentWidth = plusImg.sizeDelta.x;
		float x = itemsContainerBg.rect.size.x;
		for (int i = 0; i < instantiatedDescriptions.Count; i++)
		{
			contentWidth += instantiatedDescriptions[i].GetSize().x;
		}
		if (contentWidth <= x)
		{
			float gap = (x - contentWidth) / 4f;
			float posX = baseInnerDistance;
			for (int j = 0; j < instantiatedDescriptions.Count; j++)
			{
				float x2 = instantiatedDescriptions[j].GetSize().x;
				float x3 = instantiatedDescriptions[j].GetComponent<RectTransform>().sizeDelta.x;
				float inset = x3 - x2;
				inset /= 2f;
				posX += gap - inset;
				Vector3 anchoredPosition = doubleItemsParents[j].anchoredPosition;
				doubleItemsParents[j].anchoredPosition = new Vector3(posX, anchoredPosition.y, anchoredPosition.z);
				if (j == 0)
				{
					posX += x3 - inset;
					posX += gap;
					anchoredPosition = plusImg.anchoredPosition;
					plusImg.anchoredPosition = new Vector3(posX, anchoredPosition.y, anchoredPosition.z);
					posX += plusImg.sizeDelta.x;
				}
			}
		}
	}

	private void Update()
	{
		if (exiting && anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
		{
			UIRoot.Instance.RemoveDailyDealDescriptionPanel();
		}
	}

	public void OnDealsChanged()
	{
		// Acts only when the manager reports a new deal for this user id.
		bool dealIsNew = FootballDailyDealsManager.GetInstance.isDealNew(PlayerData.Instance.userData.id);
		if (dealIsNew)
		{
			// During a pending purchase the close is only recorded; OnDealBought performs it.
			if (purchaseWaiting || closeRequested)
			{
				closeRequested = true;
			}
			else if (base.gameObject.activeInHierarchy && !exiting)
			{
				ClosePopupInternal();
			}
		}
	}

	/// <summary>
	/// When no purchase is pending, it closes if visible and always removes the input-blocking
	/// panel; when deferring, it returns before that removal.
	/// </summary>
	public void OnDealsAreEnding()
	{
		if (purchaseWaiting || closeRequested)
		{
			closeRequested = true;
			return;
		}
		if (base.gameObject.activeInHierarchy && !exiting)
		{
			ClosePopupInternal();
		}
		UIRoot.Instance.RemoveInputBlockingPanel();
	}

	/// <summary>
	/// Ignored for other offers or once a close is requested. It replaces the cached offer, replays
	/// SetData with animation and, when sold out, turns the cost into an OK label.
	/// </summary>
	public void OnDealCardUpdated(string id, DailyOffer card)
	{
		if (id == offer.offerData.offerID && !closeRequested)
		{
			offer = card;
			SetData(true);
			if (offer.GetRemaining() <= 0)
			{
				tfCost.text = LocalizationManager.Instance.GetLocaleString("menu_ok");
				tfBuyLabel.text = string.Empty;
				currencyIcon.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Only in-app offers have store prices to refresh; currency-priced offers are left unchanged.
	/// </summary>
	public void RefreshPrices()
	{
		if (closeRequested)
		{
			return;
		}

		if (offer.offerData.IsInappPurchase)
		{
			tfCost.text = SoccerInApps.Instance.GetPriceString(offer.offerData.InappPurchaseId);
			if (currencyIcon.gameObject.activeSelf)
			{
				currencyIcon.gameObject.SetActive(false);
			}
		}
	}
}
