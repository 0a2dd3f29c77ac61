/*
 * Builds the deals section of the shop scroller: a full or reduced title, a row of ball cards and
 * a countdown to the end of the deal. OnCreate sizes the section and subscribes to the deals and
 * downloads managers. The scroller then calls OnInstantiate and OnShow phase by phase to create,
 * place and reveal the cards, and OnDestroy unsubscribes and destroys them. While the section is
 * shown, Update runs the timer and fades the cards out near the deal's end. Deal change events
 * refill the cards and bring them back, and a package finishing its load into RAM refreshes the
 * card icons.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIShopDealSection : UIScrollableArea, DealsManager.IListener, AssetBundleDownloadsManager.IListener {
	/// <summary>
	/// The number of deal cards, which is also the number of instantiation phases.
	/// </summary>
	public static readonly int DEALS_TO_SHOW = 3;

	ShopSectionData myData;
	RectTransform myRectTransform;
	[SerializeField] RectTransform titleTransform;
	[SerializeField] RectTransform reducedTitleTransform;
	[SerializeField] RectTransform footerTransform;
	[SerializeField] RectTransform childContainer;
	public GameObject DealsImageGO;

	[SerializeField] Text tfSectionName;
	public Text tfReducedTitle;
	public Text tfReducedSubtitle;
	public Text tfSubtitle;
	public Text tfTimer;

	public UIShopBallItem shopBallItemPrefab;
	List<UIShopBallItem> allShopBallItems;

	CanvasGroup childCanvasGroup;
	Vector2 elementSize;
	Vector2 spacing = new Vector2(10f, 10f);
	int maxCols = 3;

	/// <summary>
	/// Chosen in OnCreate: true when an active promo still has badge time left, which swaps in the
	/// smaller title.
	/// </summary>
	bool isReduced;
	bool shown;

	/// <summary>
	/// A null data argument logs an error and leaves the section uninitialised.
	/// </summary>
	public override void OnCreate(object data, UIRoyaleScroller royaleScrollerReference) {
		myData = (ShopSectionData)data;

		if (myData == null) {
			Debug.LogError("Initialized with wrong data type!");
			return;
		}

		shown = false;
		isReduced = SoccerPom.Instance.ExistsActivePromo && SoccerPromotions.Instance.GetBadgeRemainingTimeForPromo(SoccerPom.Instance.GetActivePromoId()) > 0;

		if (!isReduced) {
			titleTransform.gameObject.SetActive(true);
			reducedTitleTransform.gameObject.SetActive(false);

			// Moves the card container down by the height of whichever title is visible.
			childContainer.anchoredPosition = new Vector2(childContainer.anchoredPosition.x, -titleTransform.rect.height);
			tfSectionName.text = LocalizationManager.Instance.GetLocaleString("shop_category_deals");
			tfSubtitle.text = LocalizationManager.Instance.GetLocaleString("shop_deals_subtitle");
		} else {
			titleTransform.gameObject.SetActive(false);
			reducedTitleTransform.gameObject.SetActive(true);

			childContainer.anchoredPosition = new Vector2(childContainer.anchoredPosition.x, -reducedTitleTransform.rect.height);
			tfReducedTitle.text = LocalizationManager.Instance.GetLocaleString("shop_category_deals");
			tfReducedSubtitle.text = LocalizationManager.Instance.GetLocaleString("shop_deals_subtitle");
		}

		myRectTransform = GetComponent<RectTransform>();
		RectTransform dealItemRectTransform = shopBallItemPrefab.GetComponent<RectTransform>();

		childCanvasGroup = childContainer.GetComponent<CanvasGroup>();
		if (childCanvasGroup != null) {
			childCanvasGroup.interactable = true;
			childCanvasGroup.blocksRaycasts = true;
			childCanvasGroup.alpha = 1;
		}

		elementSize = dealItemRectTransform.sizeDelta;
		// Ceiling division gives the number of rows: (3 + 3 - 1) / 3 = 1.
		int numRows = (DEALS_TO_SHOW + maxCols - 1) / maxCols;
		// Height is (card height + 10) times the number of rows, plus the visible title's height
		// and the footer's height.
		myRectTransform.sizeDelta = new Vector2(myRectTransform.sizeDelta.x, (dealItemRectTransform.sizeDelta.y + spacing.y) * numRows + (isReduced ? reducedTitleTransform.sizeDelta.y : titleTransform.sizeDelta.y) + footerTransform.sizeDelta.y);

		allShopBallItems = new List<UIShopBallItem>();

		Manager<DealsManager>.Get().Subscribe(this);
		// The check keeps the section from subscribing to the downloads manager twice.
		if (!CustomizationDownloadsManager.Get().IsSubscribed(this)) {
			CustomizationDownloadsManager.Get().Subscribe(this);
		}
	}

	public override bool ShouldExist(){
		return !ConfigurationManager.Instance.IsNewShopEnabled();
	}

	/// <summary>
	/// Creates one card per phase. A card is filled only if the deal has a card at that index;
	/// otherwise it is left empty.
	/// </summary>
	public override bool OnInstantiate(int phase) {
		UIShopBallItem newCard = Instantiate(shopBallItemPrefab, childContainer, false);
		allShopBallItems.Add(newCard);

		if (Manager<DealsManager>.Get().GetThisDealNumberOfCards() > phase) {
			DealsManager.ShopCard card = Manager<DealsManager>.Get().GetThisDealCard(phase);
			ProductData fakePurchase = new ProductData();
			fakePurchase.id = card.serverData.id.ToString();
			fakePurchase.productId = card.serverData.id;
			fakePurchase.amount = card.GetQuantity();
			fakePurchase.price = card.GetPrice();
			fakePurchase.currency = card.GetCurrency();

			newCard.SetupDeal(phase, fakePurchase, card.GetCanBeBought(), card.GetPrice(), card.GetCurrency());
		}

		RectTransform cardRect = newCard.GetComponent<RectTransform>();
		// The row is phase / 3 using integer division, and the column is what remains. The x
		// offset is centred on the middle column: phase 0 gives -(width + 10), phase 1 gives 0,
		// and phase 2 gives +(width + 10).
		int rowIdx = Mathf.RoundToInt(phase / maxCols);
		int colIdx = phase - rowIdx * maxCols;
		int yPos = -(int)(elementSize.y + spacing.y) * rowIdx;
		int xPos = (colIdx - 1) * (int)(elementSize.x + spacing.x);
		cardRect.anchoredPosition = new Vector2(xPos, yPos);

		// Returns true after phase 2, meaning all three cards exist.
		return (phase >= (DEALS_TO_SHOW - 1));
	}

	/// <summary>
	/// Phase 0 shows the deals image when the full title is used and starts the timer updates.
	/// Phase n reveals card n - 1 and resets it to idle, if the deal has that card. The method
	/// returns true once the phase goes past the created cards.
	/// </summary>
	public override bool OnShow(int phase = 0) {

		if (phase == 0) {
			if (!isReduced) {
				DealsImageGO.SetActive(true);
			}
			shown = true;

		} else {
			int listIdx = phase - 1;

			if (allShopBallItems.Count > listIdx) {
				if (Manager<DealsManager>.Get().GetThisDealNumberOfCards() > listIdx) {
					if (!allShopBallItems[listIdx].gameObject.activeSelf) {
						allShopBallItems[listIdx].gameObject.SetActive(true);
					}
					allShopBallItems[listIdx].Idle();
				}
			} else {
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Hides the image and every card and stops the timer updates.
	/// </summary>
	public override void OnHide() {
		if (!isReduced) {
			DealsImageGO.SetActive(false);
		}
		shown = false;
		for (int i = 0; i < allShopBallItems.Count; i++) {
			allShopBallItems[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The managers are checked for null before unsubscribing. Each card's children are destroyed
	/// before the card itself.
	/// </summary>
	public override void OnDestroy() {
		if (Manager<DealsManager>.Get() != null) {
			Manager<DealsManager>.Get().Unsubscribe(this);
		}
		if (CustomizationDownloadsManager.Get() != null && CustomizationDownloadsManager.Get().IsSubscribed(this)) {
			CustomizationDownloadsManager.Get().Unsubscribe(this);
		}

		if (allShopBallItems != null) {
			for (int i = 0; i < allShopBallItems.Count; i++) {
				GameUtils.DestroyChildrenRecursive(allShopBallItems[i].transform);
				Destroy(allShopBallItems[i].gameObject);
			}
			allShopBallItems.Clear();
		}
	}

	/// <summary>
	/// The displayed time is four seconds less than the time left, never below zero. For example,
	/// 64 seconds left shows 60 seconds.
	/// </summary>
	public void Update() {
		if (shown) {
			float remainingTime = Manager<DealsManager>.Get().GetThisDealRemainingTime();

			if (!isReduced) {
				tfTimer.text = UIRoot.SecondsToTimeString(Mathf.Max(0, remainingTime - 4));
			} else {
				tfReducedSubtitle.text = LocalizationManager.Instance.GetLocaleString("shop_deals_subtitle") + " " + UIRoot.SecondsToTimeString(Mathf.Max(0, remainingTime - 4));
			}

			// In the last five seconds the cards stop taking input and fade out; 2.5 seconds left
			// gives an alpha of 0.5. OnDealsChanged restores them.
			if (remainingTime < 5 && childCanvasGroup != null) {
				childCanvasGroup.interactable = false;
				childCanvasGroup.blocksRaycasts = false;
				childCanvasGroup.alpha = Mathf.Lerp(1, 0, (5 - remainingTime) / 5);
			}
		}
	}

	/// <summary>
	/// Refills every card that the new deal has a card for, then makes the cards visible and
	/// interactive again.
	/// </summary>
	public void OnDealsChanged() {
		for (int i = 0; i < allShopBallItems.Count; i++) {
			var shopItem = allShopBallItems[i];

			if (Manager<DealsManager>.Get().GetThisDealNumberOfCards() > i) {
				DealsManager.ShopCard card = Manager<DealsManager>.Get().GetThisDealCard(i);
				ProductData fakePurchase = new ProductData();
				fakePurchase.id = card.serverData.id.ToString();
				fakePurchase.productId = card.serverData.id;
				fakePurchase.amount = card.GetQuantity();
				fakePurchase.price = card.GetPrice();
				fakePurchase.currency = card.GetCurrency();

				// The entrance animation plays only when a different ball now fills the slot.
				if (!shopItem.IsSameObj(Manager<BallsManager>.Get().GetBall(int.Parse(fakePurchase.id)))) {
					shopItem.AnimateEntranceWithAnimator();
				}

				shopItem.SetupDeal(i, fakePurchase, card.GetCanBeBought(), card.GetPrice(), card.GetCurrency());
			}
		}

		if (childCanvasGroup != null) {
			childCanvasGroup.interactable = true;
			childCanvasGroup.blocksRaycasts = true;
			childCanvasGroup.alpha = 1;
		}
	}

	public void OnDealsAreEnding() {

	}

	/// <summary>
	/// An out-of-range index is ignored. UpdateDeal animates the card's experience up to its new
	/// quantity.
	/// </summary>
	public void OnDealCardUpdated(int idx, DealsManager.ShopCard card) {
		if (allShopBallItems.Count > idx) {
			ProductData fakePurchase = new ProductData();
			fakePurchase.id = card.serverData.id.ToString();
			fakePurchase.productId = card.serverData.id;
			fakePurchase.amount = card.GetQuantity();
			fakePurchase.price = card.GetPrice();
			fakePurchase.currency = card.GetCurrency();
			allShopBallItems[idx].UpdateDeal(idx, fakePurchase, card.GetCanBeBought(), card.GetPrice(), card.GetCurrency());
		}
	}

	public override void OnRefreshData(object data) {
		
	}

	public override void OnScroll(float from, float to) {

	}

	public int GetPriority() {
		return 100;
	}

	public void OnRequestReceived() {

	}

	public void OnPackageDownloadStarted(string packageName) {

	}

	public void OnPackageDownloadEnded(string packageName, string error) {

	}

	public void OnPackageLoadFromCacheStarted(string packageName) {

	}

	public void OnPackageLoadFromCacheEnded(string packageName) {

	}

	public void OnPackageLoadInRAMStarted(string packageName) {

	}

	/// <summary>
	/// Every card's icon is refreshed whenever any package finishes loading into RAM. Cards whose
	/// icons are already set are unaffected.
	/// </summary>
	public void OnPackageLoadInRAMEnded(string packageName) {
		for (int i = 0; i < allShopBallItems.Count; i++) {
			allShopBallItems[i].UpdateIcon();
		}
	}

	public void OnPackageUnloadFromRAM(string packageName) {

	}

	public void OnCurrentRequestsCompleted(bool newContentDownloaded) {

	}

	public void OnUpdateContentAllowed() {

	}
}
