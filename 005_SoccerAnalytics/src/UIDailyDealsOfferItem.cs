/*
 * Renders one daily-deal card. SetupDeal copies a DailyOffer into the card's labels and chooses
 * the single or multiple layout by item count. It shows either a store price or a soft-currency
 * price, spawns one item view per offered product, and marks the card sold out or expired. Awake
 * subscribes the card to FootballDailyDealsManager, whose OnDealCardUpdated callback re-runs
 * SetupDeal when the ID matches this card's offer. SetupAsInapp adds the card as a SoccerInApps
 * listener so RefreshPrices can redraw store prices, and OnDestroy removes both subscriptions.
 * Signal_OnBuyRelease opens a description panel, and OnConfirmationPopupClosed asks the manager to
 * buy the deal once the player confirms.
 */
using DALTETEC.Core;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIDailyDealsOfferItem : MonoBehaviour, DailyDeals.IDealsListener, SoccerInAppsPricesRefreshListener
{
    [SerializeField]
    private Text tfTitle;
    
    [SerializeField]
    private Text tfDescription;

    [SerializeField]
    private Text tfProductPrice;

    [SerializeField]
    private Text tfProductPriceDiscounted;

    [SerializeField]
    private Text tfProductPriceMultiple;

    [SerializeField]
    private Text tfProductPriceDiscountedMultiple;

    [SerializeField]
    private Image productCurrencyIcon;

    [SerializeField]
    private Image productCurrencyIconDiscounted;

    [SerializeField]
    private Image productCurrencyIconMultiple;

    [SerializeField]
    private Image productCurrencyIconDiscountedMultiple;

    [SerializeField]
    private RectTransform soldOutPanel;

    [SerializeField]
    private Text tfSoldOut;

    [SerializeField]
    private GameObject multipleContainerGO;

    [SerializeField]
    private GameObject singleContainerGO;

    [SerializeField]
    private UIinApp inAppSingle;

    [SerializeField]
    private UIinApp inAppDouble;

    [SerializeField]
    private GameObject softPriceSingle;

    [SerializeField]
    private GameObject softPriceDouble;

    [SerializeField]
    private GameObject itemContainer;

    [SerializeField]
    private GameObject[] plusText;

    [SerializeField]
    private GameObject[] itemContainers;

    [SerializeField]
    private new Animation animation;

    [SerializeField]
    private Animation soldOutPanelAnim;

    /// <summary>
    /// Last offer passed to SetupDeal. The other public methods except the animation ones
    /// dereference it, so SetupDeal has to run before Signal_OnBuyRelease, RefreshPrices,
    /// OnDealCardUpdated or OnConfirmationPopupClosed.
    /// </summary>
    private DailyDeals.DailyOffer dailyOffer;
    /// <summary>
    /// RectTransform of the Animation's object, cached in Awake. GetReadyForAnimation and
    /// AssertNoAnimation set its scale and rotation directly.
    /// </summary>
    private RectTransform animRectTransform;
    private string dealID;
    /// <summary>
    /// Buyable state from the most recent SetupDeal. OnDealCardUpdated compares it with the
    /// incoming card to detect the change from buyable to not buyable.
    /// </summary>
    private bool buyable;
    /// <summary>
    /// Starts false and is set true only in OnDealCardUpdated, when the card turns unbuyable. It is
    /// then passed to SetupDeal, whose parameter of the same name shadows this field, so updates
    /// before that transition skip UpdateBuyableGfx.
    /// </summary>
    private bool updateBuyableGfx;
    /// <summary>
    /// Item views created on the first fillOfferItems call; later calls refresh them in place by
    /// index. Entries can be null when no prefab matched a product, which keeps indexes aligned
    /// with the offer's items.
    /// </summary>
    private List<IDailyDealsItemInterface> instantiatedItems;

    /// <summary>
    /// Can run many times for the same card. The layout, title and prices are rebuilt on each call,
    /// while item views are only created on the first one. With updateBuyableGfx false, the
    /// sold-out panel and CanvasGroup are left as they are.
    /// </summary>
    public void SetupDeal(DailyDeals.DailyOffer offerData, bool usePrevValue = false, bool updateBuyableGfx = true)
    {
        dailyOffer = offerData;
        dealID = offerData.offerData.offerID;
        buyable = offerData.GetCanBeBought();

        //title loc
        tfTitle.text = LocalizationManager.Instance.GetLocaleString(offerData.offerData.titleTag);

        if(tfDescription != null)
            tfDescription.text = LocalizationManager.Instance.GetLocaleString(offerData.offerData.descriptionTag);

        // More than one product selects the multiple layout, but only when multipleContainerGO is
        // assigned; otherwise the single layout is used even for several products.
        bool isMultiple = offerData.offerData.items.Count > 1;

        if (isMultiple && multipleContainerGO != null)
        {
            multipleContainerGO.SetActive(true);
            singleContainerGO.SetActive(false);
        }
        else
        {
            singleContainerGO.SetActive(true);

            if (multipleContainerGO != null)
                multipleContainerGO.SetActive(false);

            // In the single layout, a ball product replaces the title with the localized
            // daily_offer_ball_title template, with '$' swapped for the localized ball name. For
            // example, the template "$ deal" and the name "Comet" give "Comet deal". The
            // description becomes the ball name alone.
            if (PlayerData.ProductIsBall(dailyOffer.offerData.items[0].productId))
            {
                BallObj ball = Manager<BallsManager>.Get().GetBall(dailyOffer.offerData.items[0].productId);
                string ballName = ball.BallData.BallName;

                string title = LocalizationManager.Instance.GetLocaleString("daily_offer_ball_title");

                tfTitle.text = title.Replace("$", LocalizationManager.Instance.GetLocaleString(ballName));

                if (tfDescription != null)
                    tfDescription.text = LocalizationManager.Instance.GetLocaleString(ballName);
            }
        }

        // Store and soft-currency purchases each show their own price widget and hide the other.
        // Only the store path registers this card for price refreshes.
        if (dailyOffer.offerData.IsInappPurchase)
        {
            SetupAsInapp(isMultiple);
        }
        else
        {
            SetupAsSoftPurchase(isMultiple);
        }

        fillOfferItems();

        if (updateBuyableGfx)
            UpdateBuyableGfx(buyable);

        // If the manager reports the deal is about to end, the expired overlay is shown at once,
        // and its text replaces any sold-out text set just above.
        if (FootballDailyDealsManager.GetInstance.GetThisDealIsEndingIn5Secs())
        {
            OnDealsAreEnding();
        }
    }

    /// <summary>
    /// Buy button handler. It returns early when UI input is blocked or the store product is not
    /// yet available. Multi-item offers and non-bag single items open the daily deal description
    /// panel. A single bag builds a ProductData with the deal's price and currency, records the
    /// offer as waiting for confirmation in the manager, and then opens the bag panel.
    /// </summary>
    public void Signal_OnBuyRelease()
    {
        if(UIRoot.IsInputValid == false)
            return;

        //not ready for purchase
        if(dailyOffer.offerData.IsInappPurchase && SoccerInApps.Instance.IsProductAvailable(dailyOffer.offerData.InappPurchaseId) == false)
        {
            return;
        }

        GameAudioManager.Instance.PlaySound("click", false);

        bool isMultiple = dailyOffer.offerData.items.Count > 1;

        if(isMultiple)
        {
            UIRoot.Instance.ShowDailyDealDescriptionPanel(dailyOffer.offerData.offerID);
        }
        else
        {
            DailyDeals.OfferItemData itemData = dailyOffer.offerData.items[0];

            if (PlayerData.ProductIsBag(itemData.productId))
            {
                ProductData productData = new ProductData();

                productData.productId = itemData.productId;
                productData.price = dailyOffer.GetPrice();
                productData.currency = dailyOffer.GetCurrency();

                FootballDailyDealsManager.GetInstance.SetWaitingForConfirmDeal(dailyOffer.offerData.offerID);

                UIRoot.Instance.ShowShopBagsDescriptionPanel(productData, true);
            }
            else
            {
                UIRoot.Instance.ShowDailyDealDescriptionPanel(dailyOffer.offerData.offerID);
            }
        }
    }

    /// <summary>
    /// The first call builds item views. Once instantiatedItems holds entries, later calls pass
    /// each item's data to the existing view at the same index through OnUpdate. Data beyond the
    /// created views, and null views, are skipped, so a card whose item count grows still shows
    /// only its original views.
    /// </summary>
    private void fillOfferItems()
    {
        if (instantiatedItems != null && instantiatedItems.Count > 0)
        {
            List<DailyDeals.OfferItemData> itemtDatas = dailyOffer.offerData.items;

            for (int i = 0; i < itemtDatas.Count; i++)
            {
                if (i < instantiatedItems.Count && instantiatedItems[i] != null)
                {
                    instantiatedItems[i].OnUpdate(itemtDatas[i]);
                }
            }
        }
        else
        {
            instantiatedItems = new List<IDailyDealsItemInterface>();

            bool isMultiple = dailyOffer.offerData.items.Count > 1;

            // Separate slots per item are used only for BIG_OFFER multiples with a multiple
            // container. Any other offer shows just items[0] in itemContainer, even if it has
            // several items.
            if (isMultiple && dailyOffer.offerData.OfferType == DailyDeals.DailyDealType.BIG_OFFER && multipleContainerGO != null)
            {
                List<DailyDeals.OfferItemData> itemtDatas = dailyOffer.offerData.items;
                for (int i = 0; i < itemtDatas.Count; i++)
                {
                    // Item i goes into itemContainers[i], and each item after the first enables
                    // the plus sign before it. So itemContainers needs at least as many entries as
                    // there are items, and plusText one fewer. For example, three items enable
                    // containers 0 to 2 and plus signs 0 and 1.
                    IDailyDealsItemInterface item = InstantiateOfferItem(itemtDatas[i].productId, itemContainers[i].transform);

                    if (item != null)
                        item.OnSetup(itemtDatas[i]);

                    itemContainers[i].SetActive(true);

                    if (i > 0)
                    {
                        plusText[i - 1].SetActive(true);
                    }

                    // Null results are added too, so list indexes keep matching item indexes on
                    // the update path.
                    instantiatedItems.Add(item);
                }
            }
            else
            {
                DailyDeals.OfferItemData offerItem = dailyOffer.offerData.items[0];
                IDailyDealsItemInterface item = InstantiateOfferItem(offerItem.productId, itemContainer.transform);

                if (item != null)
                {
                    item.OnSetup(offerItem);
                }

                instantiatedItems.Add(item);
            }
        }
    }

    /// <summary>
    /// Picks a prefab from DailyDealItemDatabase by product category, checked in this order:
    /// customization, bag, ball or ball quantity, hard or soft currency, skill or skill quantity,
    /// random placeholder. The first match wins. It returns null when no category matches or when
    /// the prefab has no IDailyDealsItemInterface component.
    /// </summary>
    private IDailyDealsItemInterface InstantiateOfferItem(int id, Transform parent)
    {
        IDailyDealsItemInterface itemInterface = null;
        GameObject prefabGO = null;

        if(PlayerData.ProductIsCustomizationItem(id))
        {
            prefabGO = DatabaseHandler.GetDatabaseOfType<DailyDealItemDatabase>().Get<UIDailyDealsItem>("DailyItemCustomization").gameObject;
        }
        else if(PlayerData.ProductIsBag(id))
        {
            prefabGO = DatabaseHandler.GetDatabaseOfType<DailyDealItemDatabase>().Get<UIDailyDealsItem>("DailyItemBag").gameObject;
        }
        else if (PlayerData.ProductIsBall(id) || PlayerData.ProductIsBallQuantity(id))
        {
            prefabGO = DatabaseHandler.GetDatabaseOfType<DailyDealItemDatabase>().Get<UIDailyDealsItem>("DailyItemBall").gameObject;
        }
        else if (PlayerData.ProductIsHardCurrency(id) || PlayerData.ProductIsSoftCurrency(id))
        {
            prefabGO = DatabaseHandler.GetDatabaseOfType<DailyDealItemDatabase>().Get<UIDailyDealsItem>("DailyItemCurrency").gameObject;
        }
        else if (PlayerData.ProductIsSkill(id) || PlayerData.ProductIsSkillQuantity(id))
        {
            prefabGO = DatabaseHandler.GetDatabaseOfType<DailyDealItemDatabase>().Get<UIDailyDealsItem>("DailyItemSkill").gameObject;
        }
        else if (PlayerData.ProductIsRandomPlaceholder(id))
        {
            prefabGO = DatabaseHandler.GetDatabaseOfType<DailyDealItemDatabase>().Get<UIDailyDealsItem>("DailyItemRandom").gameObject;
        }

        if(prefabGO != null)
        {
            GameObject itemGO = Instantiate<GameObject>(prefabGO, parent, false);

            // Instantiated with worldPositionStays false and then moved to the parent's anchor
            // point, so the view sits centred in its slot.
            itemGO.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;

            itemInterface = itemGO.GetComponent<IDailyDealsItemInterface>();

            UIDailyItemCurrencies currencyItem = itemGO.GetComponent<UIDailyItemCurrencies>();

            if(currencyItem != null)
            {
                // Big-offer styling applies only to a BIG_OFFER with exactly one item. A
                // multi-item BIG_OFFER shows its currency and bag views in the normal style.
                bool isBigOffer = dailyOffer.offerData.OfferType == DailyDeals.DailyDealType.BIG_OFFER && dailyOffer.offerData.items.Count == 1;

                currencyItem.SetIsBigOffer(isBigOffer);
            }

            UIDailyItemBag bagItem = itemGO.GetComponent<UIDailyItemBag>();

            if (bagItem != null)
            {
                bool isBigOffer = dailyOffer.offerData.OfferType == DailyDeals.DailyDealType.BIG_OFFER && dailyOffer.offerData.items.Count == 1;

                bagItem.SetIsBigOffer(isBigOffer);
            }
        }

        return itemInterface;
    }

    /// <summary>
    /// When buyable, the overlay is hidden. When not buyable, it shows the localized "sold_out"
    /// text, and input on the card's CanvasGroup is switched off if the card has one.
    /// </summary>
    private void UpdateBuyableGfx(bool buyable)
    {
        if(buyable)
        {
            soldOutPanel.gameObject.SetActive(false);
        }
        else
        {
            soldOutPanel.gameObject.SetActive(true);

            tfSoldOut.text = LocalizationManager.Instance.GetLocaleString("sold_out");

            CanvasGroup parentGroup = GetComponent<CanvasGroup>();

            if (parentGroup != null)
            {
                parentGroup.interactable = false;
                parentGroup.blocksRaycasts = false;
            }
        }
    }

    /// <summary>
    /// Registers for store price refreshes, then shows the in-app widget of the chosen layout and
    /// hides the soft-price widget. The price string comes from SoccerInApps. The previous-price
    /// text is built from the product's freePercentage only when ConfigurationManager has info for
    /// the product; otherwise it stays empty. An unavailable product shows the not-available state
    /// instead.
    /// </summary>
    private void SetupAsInapp(bool isMultiple)
    {
        SoccerInApps.Instance.AddListener(this);

        if (isMultiple && multipleContainerGO != null)
        {
            multipleContainerGO.SetActive(true);
            singleContainerGO.SetActive(false);

            if (softPriceDouble != null && softPriceDouble.activeSelf)
                softPriceDouble.SetActive(false);
            
            if (inAppDouble != null && inAppDouble.gameObject.activeSelf == false)
                inAppDouble.gameObject.SetActive(true);
            
            string productId = dailyOffer.offerData.InappPurchaseId;

            if (SoccerInApps.Instance.IsProductAvailable(productId))
            {
                ProductData productData = ConfigurationManager.Instance.GetProductInfo(productId);

                string previousPriceText = string.Empty;

                if (productData != null)
                {
                    previousPriceText = SoccerInApps.Instance.GetPreviousPriceText(productId, productData.freePercentage);
                }

                inAppDouble.Setup(SoccerInApps.Instance.GetPriceString(productId), previousPriceText);
            }
            else
            {
                inAppDouble.SetNotAvailable();
            }
        }
        else
        {
            singleContainerGO.SetActive(true);

            if (multipleContainerGO != null)
                multipleContainerGO.SetActive(false);

            if (softPriceSingle != null && softPriceSingle.activeSelf)
                softPriceSingle.SetActive(false);

            if (inAppSingle.gameObject.activeSelf == false)
                inAppSingle.gameObject.SetActive(true);

            string productId = dailyOffer.offerData.InappPurchaseId;

            if (SoccerInApps.Instance.IsProductAvailable(productId))
            {
                ProductData productData = ConfigurationManager.Instance.GetProductInfo(productId);

                string previousPriceText = string.Empty;

                if(productData != null)
                {
                    previousPriceText = SoccerInApps.Instance.GetPreviousPriceText(productId, productData.freePercentage);
                }

                inAppSingle.Setup(SoccerInApps.Instance.GetPriceString(productId), previousPriceText);
            }
            else
            {
                inAppSingle.SetNotAvailable();
            }
        }
    }

    /// <summary>
    /// Soft-currency variant: shows the soft-price widget, hides the in-app one, and fills the
    /// price and discounted labels with group-separated numbers. The icon is the cash sprite only
    /// when the currency string is exactly "cash"; any other value, such as "coins" or an empty
    /// string, gets the coins sprite.
    /// </summary>
    private void SetupAsSoftPurchase(bool isMultiple)
    {
        int price = dailyOffer.GetPrice();
        string currency = dailyOffer.GetCurrency();
        int discount = dailyOffer.GetDiscount();

        if (isMultiple && multipleContainerGO != null)
        {
            if (inAppDouble != null && inAppDouble.gameObject.activeSelf)
                inAppDouble.gameObject.SetActive(false);

            if (softPriceDouble != null && softPriceDouble.activeSelf == false)
                softPriceDouble.SetActive(true);

            tfProductPriceMultiple.text = StringUtils.FormatGroupSeparator(price);
            // The discounted label shows GetDiscount's value, formatted the same way as the price.
            tfProductPriceDiscountedMultiple.text = StringUtils.FormatGroupSeparator(discount);
            productCurrencyIconMultiple.sprite = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>(currency == "cash" ? "icon_cash_01" : "icon_coins_01");
            productCurrencyIconDiscountedMultiple.sprite = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>(currency == "cash" ? "icon_cash_01" : "icon_coins_01");
        }
        else
        {
            if (inAppSingle != null && inAppSingle.gameObject.activeSelf)
                inAppSingle.gameObject.SetActive(false);

            if (softPriceSingle != null && softPriceSingle.activeSelf == false)
                softPriceSingle.SetActive(true);

            tfProductPrice.text = StringUtils.FormatGroupSeparator(price);
            tfProductPriceDiscounted.text = StringUtils.FormatGroupSeparator(discount);
            productCurrencyIcon.sprite = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>(currency == "cash" ? "icon_cash_01" : "icon_coins_01");
            productCurrencyIconDiscounted.sprite = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>(currency == "cash" ? "icon_cash_01" : "icon_coins_01");
        }
    }

    /// <summary>
    /// Buys only on a positive confirmation; closing the popup without buying does nothing.
    /// </summary>
    public void OnConfirmationPopupClosed(bool bought)
    {
        if(bought)
        {
            FootballDailyDealsManager.GetInstance.TryBuyDeal(dailyOffer.offerData.offerID);
        }
    }

    /// <summary>
    /// Sets the animated transform to zero scale ahead of AnimateEntrance. AssertNoAnimation
    /// restores unit scale and zero rotation for cards that are shown without animating.
    /// </summary>
    public void GetReadyForAnimation()
    {
        animRectTransform.localScale = Vector3.zero;
    }

    public void AssertNoAnimation()
    {
        animRectTransform.localScale = Vector3.one;
        animRectTransform.localRotation = Quaternion.Euler(Vector3.zero);
    }

    public void AnimateEntrance(float delay)
    {
        StartCoroutine(EntranceCoroutine(delay));
    }

    /// <summary>
    /// Returns the exit clip length in seconds so the caller can wait for the exit to finish.
    /// Returns 0 when no Animation is assigned.
    /// </summary>
    public float AnimateExit()
    {
        if(animation != null)
        {
            animation.Play("DailyDeals@Exit");
            return animation.GetClip("DailyDeals@Exit").length;
        }
        else
        {
            return 0f;
        }
    }

    /// <summary>
    /// Waits the given delay first, so giving several cards different delays plays their entrances
    /// one after another. The sound and clip play only if an Animation is assigned.
    /// </summary>
    private IEnumerator EntranceCoroutine(float delay)
    {
        yield return new WaitForSeconds(delay);

        if (animation != null)
        {
            GameAudioManager.Instance.PlaySound("dd_cards", false);
            animation.Play("DailyDeals@Enter");
        }
    }

    /// <summary>
    /// Subscribes on creation, before any SetupDeal, so deal updates can reach the card from the
    /// start.
    /// </summary>
    void Awake()
    {
        FootballDailyDealsManager.GetInstance.Subscribe(this);

        animRectTransform = this.animation.GetComponent<RectTransform>();
    }

    /// <summary>
    /// Null checks let teardown go ahead when either service no longer exists. RemoveListener is
    /// called even if SetupAsInapp never added the card.
    /// </summary>
    void OnDestroy()
    {
        if(FootballDailyDealsManager.GetInstance != null)
        {
            FootballDailyDealsManager.GetInstance.Unsubscribe(this);
        }

        if(SoccerInApps.Instance != null)
        {
            SoccerInApps.Instance.RemoveListener(this);
        }
    }

    public void OnDealsChanged()
    {
        //to nothing when a batch of deals have arrived
    }

    /// <summary>
    /// Shows the overlay with the localized "offer_expired" text and plays its animation. Unlike
    /// UpdateBuyableGfx, it leaves the CanvasGroup interactive.
    /// </summary>
    public void OnDealsAreEnding()
    {
        soldOutPanel.gameObject.SetActive(true);

        tfSoldOut.text = LocalizationManager.Instance.GetLocaleString("offer_expired");

        if(soldOutPanelAnim != null)
        {
            soldOutPanelAnim.Play();
        }
    }

    /// <summary>
    /// Ignores updates for other offer IDs. When this card goes from buyable to not buyable, the
    /// overlay is shown and animated at once, and updateBuyableGfx is latched true. From then on,
    /// this and every later SetupDeal apply the sold-out graphics; before that, updates pass false
    /// and leave the overlay alone.
    /// </summary>
    public void OnDealCardUpdated(string id, DailyDeals.DailyOffer card)
    {
        if(id == dailyOffer.offerData.offerID)
        {
            if(buyable == true && card.GetCanBeBought() == false)
            {
                updateBuyableGfx = true;

                soldOutPanel.gameObject.SetActive(true);

                if(soldOutPanelAnim != null)
                {
                    soldOutPanelAnim.Play();
                }
            }

            SetupDeal(card, true, updateBuyableGfx);
        }
    }

    /// <summary>
    /// Store price callback. It redraws whichever in-app widgets are active, using the same price
    /// and previous-price logic as SetupAsInapp. Soft-currency setups hide those widgets, so
    /// nothing changes for them.
    /// </summary>
    public void RefreshPrices()
    {
        if (inAppSingle != null && inAppSingle.gameObject.activeSelf)
        {
            string productId = dailyOffer.offerData.InappPurchaseId;

            if (SoccerInApps.Instance.IsProductAvailable(productId))
            {
                ProductData productData = ConfigurationManager.Instance.GetProductInfo(productId);

                string previousPriceText = string.Empty;

                if (productData != null)
                {
                    previousPriceText = SoccerInApps.Instance.GetPreviousPriceText(productId, productData.freePercentage);
                }

                inAppSingle.Setup(SoccerInApps.Instance.GetPriceString(productId), previousPriceText);
            }
            else
            {
                inAppSingle.SetNotAvailable();
            }
        }

        if (inAppDouble != null && inAppDouble.gameObject.activeSelf)
        {
            string productId = dailyOffer.offerData.InappPurchaseId;

            if (SoccerInApps.Instance.IsProductAvailable(dailyOffer.offerData.InappPurchaseId))
            {
                ProductData productData = ConfigurationManager.Instance.GetProductInfo(productId);

                string previousPriceText = string.Empty;

                if (productData != null)
                {
                    previousPriceText = SoccerInApps.Instance.GetPreviousPriceText(productId, productData.freePercentage);
                }

                inAppDouble.Setup(SoccerInApps.Instance.GetPriceString(productId), previousPriceText);
            }
            else
            {
                inAppDouble.SetNotAvailable();
            }
        }
    }
}
