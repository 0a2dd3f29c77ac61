/*
 * Builds the shop's scrollable sections from ShopSectionData. UIShopDefaultSection sizes itself
 * for a three-column grid in OnCreate, creates one purchase item per OnInstantiate phase and
 * activates one per OnShow phase, and OnRefreshData rewrites the existing items in place.
 * UIShopOfferSection shows the shop's promotion carousel. It sizes itself from the tallest badge
 * graphic, builds one badge per presentable carousel item, and switches badges through ShowBadge,
 * TriggerBadgeExitAnimation and HideBadge, keeping the arrow buttons and page dots matched to the
 * carousel's current item. When the last offer is hidden, Update shrinks and fades the section and
 * then deactivates it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UIShopDefaultSection: UIScrollableArea
{
    /// <summary>
    /// Set by OnCreate and replaced by OnRefreshData; SetupSectionDescription does nothing while it
    /// is null.
    /// </summary>
    private ShopSectionData myData;
    private Vector2 spacing = new Vector2(10, 10);    
    private RectTransform myRectTransform;
    [SerializeField]
    private UIShopPurchaseItem myPrefab;
    [SerializeField]
    private RectTransform titleTransform;
    [SerializeField]
    private RectTransform footerTransform;
    [SerializeField]
    private RectTransform childContainer;
    [SerializeField]
    private Text tfSectionName;
    [SerializeField]
    private Text tfSectionDescription;
    [SerializeField]
    private float descriptionExtraHeight = 10;

    /// <summary>
    /// Filled by OnInstantiate in purchase order, so entry i was set up with purchases[i]; OnShow,
    /// OnRefreshData, OnHide and OnDestroy all walk it by that index.
    /// </summary>
    List<UIShopPurchaseItem> prefabList;

    /// <summary>
    /// Size of the item prefab, read once in OnCreate and used as the grid cell size when
    /// OnInstantiate places each item.
    /// </summary>
    Vector2 elementSize;
    int maxCols = 3;

    /// <summary>
    /// Picks which description id to localize; if neither candidate qualifies, the text field is
    /// left as it was.
    /// </summary>
    private void SetupSectionDescription(bool evaluateExtraHeight = true)
    {
        if(myData == null || tfSectionDescription == null)
        {
            return;
        }

        string descriptionIdToPresent = string.Empty;
        // Both ids must be non-empty to show anything. The A/B id wins for users who are not
        // purchasers, unless it is "none"; otherwise the regular id is used unless it is "none".
        if(!string.IsNullOrEmpty(myData.sectionDescriptionIdAbTest) && !string.IsNullOrEmpty(myData.sectionDescription))
        {
            if(!myData.sectionDescriptionIdAbTest.Equals("none") && !SoccerInApps.Instance.UserIsPurchaser)
            {
                descriptionIdToPresent = myData.sectionDescriptionIdAbTest;
            }
            else if(!myData.sectionDescription.Equals("none"))
            {
                descriptionIdToPresent = myData.sectionDescription;
            }
        }

        if(!string.IsNullOrEmpty(descriptionIdToPresent))
        {
            tfSectionDescription.text = LocalizationManager.Instance.GetLocaleString(descriptionIdToPresent);

            // Moving the container down is cumulative, so only OnCreate asks for it; OnRefreshData
            // passes false so the items do not drift further down each refresh.
            if (evaluateExtraHeight)
            {
                childContainer.anchoredPosition = new Vector2(childContainer.anchoredPosition.x, childContainer.anchoredPosition.y - descriptionExtraHeight);
            }
        }
    }

    /// <summary>
    /// Sets up texts and the section height only; the items themselves are created later, one per
    /// OnInstantiate phase.
    /// </summary>
    public override void OnCreate(object data, UIRoyaleScroller royaleScrollerReference)
    {
        scrollAnchor = 0.58f;

        myData = (ShopSectionData)data;

        if (myData == null)
        {
            Debug.LogError("Initialized with wrong data type!");
            return;
        }

        tfSectionName.text = LocalizationManager.Instance.GetLocaleString(myData.sectionName);
        SetupSectionDescription();

        myRectTransform = GetComponent<RectTransform>();
        // The item prefab is chosen per section by itemPrefabName and replaces whatever was
        // assigned in the inspector.
        myPrefab =  UIRoot.Instance.ShopScrollerPage.GetPurchaseItemPrefab(myData.itemPrefabName) as UIShopPurchaseItem;
        prefabList = new List<UIShopPurchaseItem>();

        RectTransform prefabRectTransform = myPrefab.GetComponent<RectTransform>();
        elementSize = prefabRectTransform.sizeDelta;

        // Integer ceiling of purchases / maxCols. Example: 7 purchases give (7 + 2) / 3 = 3 rows;
        // 6 give 8 / 3 = 2.
        int numRows = (myData.purchases.Count + maxCols - 1) / maxCols;

        // Height is one row step per row plus title and footer. Example: item height 100, spacing
        // 10, 3 rows, title 40, footer 30 give 110 * 3 + 70 = 400.
        myRectTransform.sizeDelta = new Vector2(myRectTransform.sizeDelta.x, (prefabRectTransform.sizeDelta.y + spacing.y) * numRows + titleTransform.sizeDelta.y + footerTransform.sizeDelta.y);
    }

    /// <summary>
    /// Only rewrites items that already exist. Purchases beyond prefabList.Count get no item, and
    /// items beyond the new purchase count keep their old data.
    /// </summary>
    public override void OnRefreshData(object data)
    {
        myData = (ShopSectionData)data;

        if (myData == null)
        {
            Debug.LogError("Refreshed with wrong data type!");
            return;
        }

        tfSectionName.text = LocalizationManager.Instance.GetLocaleString(myData.sectionName);
        SetupSectionDescription(false);

        for (int i = 0; i < prefabList.Count; ++i)
        {
            if(myData.purchases.Count > i)
            {
                prefabList[i].Setup(myData.purchases[i]);
            }
        }
    }

    /// <summary>
    /// Items are only deactivated here; OnShow turns them back on one per phase.
    /// </summary>
    public override void OnHide()
    {
        foreach(UIShopPurchaseItem prefab in prefabList)
        {
            prefab.gameObject.SetActive(false);
        }
        
    }

    /// <summary>
    /// Each phase creates the item for purchases[phase] and places it by row and column inside
    /// childContainer.
    /// </summary>
    public override bool OnInstantiate(int phase)
    {
        UIShopPurchaseItem createdPrefab = Instantiate(myPrefab, childContainer, false ) as UIShopPurchaseItem;
        prefabList.Add(createdPrefab);
        createdPrefab.Setup(myData.purchases[phase]);

        RectTransform createdRectTransform = createdPrefab.GetComponent<RectTransform>();

        // phase / maxCols is already integer division, so the rounding does not change it.
        // Example: phase 4 gives row 1, column 4 - 3 = 1.
        int rowElement = Mathf.RoundToInt(phase / maxCols);
        int colElement = phase - (rowElement * maxCols);

        // Rows step downward from the top. Example: item height 100, spacing 10, row 1 gives -(110
        // * 1 + 50) = -160.
        int ypos = -( ((int)(elementSize.y + spacing.y) * rowElement) + (int)(elementSize.y * 0.5f) );
        // Columns 0, 1 and 2 get multipliers -1, 0 and +1, so the grid sits centred on the anchor.
        // Example: item width 200, spacing 10 gives x = -210, 0 and 210.
        int xpos = -((((maxCols - 1) - (colElement + 1))) * (int)(elementSize.x + spacing.x));

        createdRectTransform.anchoredPosition = new Vector2( xpos ,ypos);
        
        // Reports completion once the last purchase has been placed.
        return phase >= (myData.purchases.Count - 1 );
    }

    /// <summary>
    /// Activates one item per phase and reports completion at the last item, or at once when the
    /// phase is past the list, which also covers an empty list.
    /// </summary>
    public override bool OnShow(int phase = 0)
    {
        if (phase >= prefabList.Count) return true;

        if (prefabList[phase].gameObject.activeSelf == false)
        {
            prefabList[phase].gameObject.SetActive(true);
        }

        if (phase == prefabList.Count - 1) return true;

        return false;
    }

    /// <summary>
    /// Destroys every created item and empties the list, so a later OnInstantiate starts again from
    /// an empty list.
    /// </summary>
    public override void OnDestroy()
    {
        for (int i = 0; i < prefabList.Count; ++i )
        {
            GameObject toDestroy = prefabList[i].gameObject;
            Destroy(toDestroy);
        }
        prefabList.Clear();
    }

    public override void OnScroll(float from, float to){}
}

public class UIShopOfferSection : UIScrollableArea
{
    [SerializeField]
    private RectTransform titleTransform;
    [SerializeField]
    private RectTransform footerTransform;
    [SerializeField]
    private RectTransform container;
    /// <summary>
    /// Root of the promotion display; OnShow activates it and OnHide deactivates it.
    /// </summary>
    [SerializeField]
    private RectTransform shopPromoItem;
    [SerializeField]
    private RectTransform promoGo;
    /// <summary>
    /// Layout template only: each badge built by InstantiateBadge copies its scale, size and local
    /// position, and the placeholder itself is hidden at the end of OnCreate.
    /// </summary>
    [SerializeField]
    private RectTransform badgePlaceholder;
    [SerializeField]
    private RectTransform dotsParent;
    [SerializeField]
    private GridLayoutGroup dotsContainer;
    [SerializeField]
    private Button btLeft;
    [SerializeField]
    private Button btRight;
    [SerializeField]
    private Text tfSectionTitle;
    [SerializeField]
    private GameObject dotItemPrefab;
    [SerializeField]
    private RectTransform headerTransform;
    [SerializeField]
    private RectTransform layoutTransform;

    private RectTransform myRectTransform;

    /// <summary>
    /// One entry per page dot; RefreshDots rebuilds the list whenever its count differs from the
    /// number of presentable items.
    /// </summary>
    private List<DotTransforms> instantiatedDots = new List<DotTransforms>();

    private List<SoccerPromoCarouselItem_Shop> shopBadgePrefabs;
    /// <summary>
    /// Badge objects keyed by carousel ItemId. Entries are only added here; HideBadge just
    /// deactivates them, and OnDestroy destroys them.
    /// </summary>
    private Dictionary<string, GameObject> instantiatedBadges;

    private float headerHeightOldShop;

    /// <summary>
    /// False when OnCreate finds no shop badges; most lifecycle methods and public calls then
    /// return immediately.
    /// </summary>
    private bool sectionIsVisible = true;

    /// <summary>
    /// 1.2 on screens that are not tall relative to their width, otherwise 1; it scales the section
    /// height, the layout height and the badge placeholder.
    /// </summary>
    float scaleFactor = 1;

    float headerHeightNewShop = 22;

    #region Section Collapse fields
    /// <summary>
    /// Collapse timing: time grows by delta time until it reaches the one-second duration, and the
    /// fade stops updating once progress passes 0.85.
    /// </summary>
    const float collapseAnimationDuration = 1;
    float collapseAnimationFadeStart = 0.85f;
    bool isCollapsingSection = false;
    float collapseAnimationTime = 0;
    float collapseAnimationProgress = 0;
    private float originalSizeY; 
    #endregion

    /// <summary>
    /// Fetched from SoccerPromotions on every access instead of being cached.
    /// </summary>
    private Mit_PromotionSystem.Carousel.Carousel ShopCarousel
    {
        get { return SoccerPromotions.Instance.GetCarousel_Shop(); }
    }

    /// <summary>
    /// Decides visibility, header layout and height; badges are built later in OnInstantiate.
    /// </summary>
    public override void OnCreate(object data, UIRoyaleScroller royaleScrollerReference)
    {
        scrollAnchor = 0.5f;
        
        ShopSectionData sectionData = data as ShopSectionData;
        myRectTransform = GetComponent<RectTransform>();

        shopBadgePrefabs = GetPresentableShopBadges();
        sectionIsVisible = shopBadgePrefabs != null && shopBadgePrefabs.Count > 0;

        RectTransform rootCanvasRectTransform = UIRoot.Instance.GetComponent<RectTransform>();
        Vector2 rootCanvasSize = rootCanvasRectTransform.sizeDelta;

        scaleFactor = 1f;
        // Height over width of the root canvas. Example: 1536 wide by 2048 tall gives 1.333, so
        // the scale is 1.2; 1080 wide by 1920 tall gives 1.78, so it stays 1.
        if (rootCanvasSize.y / rootCanvasSize.x <= 1.34f)
        {
            scaleFactor = 1.2f;
        }

        // With the new shop the header keeps a fixed 22 units. Otherwise the header is collapsed
        // to zero and the elements below are moved up by the same 22 units to close the gap.
        if (ConfigurationManager.Instance.IsNewShopEnabled())
        {
            headerTransform.sizeDelta = new Vector2(headerTransform.sizeDelta.x, headerHeightNewShop);
        }
        else
        {
            headerTransform.sizeDelta = new Vector2(headerTransform.sizeDelta.x, 0);

            container.anchoredPosition += Vector2.up * headerHeightNewShop;
            dotsParent.anchoredPosition += Vector2.up * headerHeightNewShop;
            btLeft.GetComponent<RectTransform>().anchoredPosition += Vector2.up * headerHeightNewShop;
            btRight.GetComponent<RectTransform>().anchoredPosition += Vector2.up * headerHeightNewShop;
            footerTransform.anchoredPosition += Vector2.up * headerHeightNewShop;
        }

        float maxHeight = 0;

        // Finds the tallest badge graphic among the presentable shop items, skipping items without
        // a graphic prefab or RectTransform.
        if (shopBadgePrefabs != null)
        {
            for (int i = 0; i < shopBadgePrefabs.Count; ++i)
            {
                SoccerPromoCarouselItem_Shop shopBadgeItem = shopBadgePrefabs[i];
                if (shopBadgeItem != null)
                {
                    if (shopBadgeItem.GfxPrefab != null)
                    {
                        RectTransform shopBadgeTransform = shopBadgeItem.GfxPrefab.GetComponent<RectTransform>();
                        if (shopBadgeTransform != null)
                        {
                            if (shopBadgeTransform.rect.height > maxHeight)
                            {
                                maxHeight = shopBadgeTransform.rect.height;
                            }
                        }
                    }
                }
            }

            // With more than one badge the container's top edge moves down by the dots row height,
            // making room for the page dots.
            if (container != null && shopBadgePrefabs.Count > 1)
                container.offsetMax = new Vector2(container.offsetMax.x, container.offsetMax.y - dotsParent.rect.height);
        }

        float headerAndFooterSizes;
        if (container != null)
        {
            // Bottom inset minus the (normally negative) top offset, i.e. the container's total
            // vertical padding. Example: offsetMin.y 40 and offsetMax.y -65 give 105.
            headerAndFooterSizes = container.offsetMin.y - container.offsetMax.y;
        }
        else // Set some default header and footer size adding, as container is a required field
        {
            headerAndFooterSizes = 105;
        }

        if (sectionIsVisible)
        {
            titleTransform.gameObject.SetActive(true);
            footerTransform.gameObject.SetActive(true);

            ///// Size correction ////
            originalSizeY = ((maxHeight > 0) ? (maxHeight + headerAndFooterSizes) : sectionData.forceSize) * scaleFactor;
            // The base height is the tallest graphic plus the padding, or the section's forceSize
            // when no graphic height was found, times scaleFactor; the header height is added
            // unscaled. Example: 300 + 105 at scale 1.2 is 486, plus a header of 22 gives 508.
            originalSizeY += headerTransform.sizeDelta.y; // Add title extra size to content size
            myRectTransform.sizeDelta = new Vector2(myRectTransform.sizeDelta.x, originalSizeY);
            // Scaled after the section height so the inner layout grows by the same factor.
            layoutTransform.sizeDelta = new Vector2(layoutTransform.sizeDelta.x, layoutTransform.sizeDelta.y * scaleFactor);
            badgePlaceholder.localScale = Vector3.one * scaleFactor;
        }
        else
        {
            //Nothing to present, avoid padding.
            titleTransform.gameObject.SetActive(false);
            footerTransform.gameObject.SetActive(false);

            // An empty section takes no height and is deactivated; sectionIsVisible then makes the
            // later lifecycle calls return early.
            myRectTransform.sizeDelta = new Vector2(myRectTransform.sizeDelta.x, 0);
            myRectTransform.gameObject.SetActive(false);
        }

        // The placeholder only supplies layout values, so it is never shown.
        badgePlaceholder.gameObject.SetActive(false);
        instantiatedBadges = new Dictionary<string, GameObject>();

        tfSectionTitle.text = LocalizationManager.Instance.GetLocaleString("promo_special_offer");
        // Starts hidden: when the section is visible this pauses the carousel timer and
        // deactivates the promotion root until OnShow runs.
        OnHide();
    }

    /// <summary>
    /// Finishes in a single phase: registers with SoccerPromotions, builds all badges and sets the
    /// arrows and dots.
    /// </summary>
    public override bool OnInstantiate(int phase)
    {
        if (sectionIsVisible == false) return true;

        SoccerPromotions.Instance.RegisterShopOfferSection( this );

        InstantiateAllPresentableBadges();

        RefreshSectionNavigationItems();

        return true;
    }

    /// <summary>
    /// Rebuilds the badge list if it is missing, then creates one badge per ItemId that has none
    /// yet.
    /// </summary>
    private void InstantiateAllPresentableBadges()
    {
        if(shopBadgePrefabs == null)
        {
            shopBadgePrefabs = GetPresentableShopBadges();
        }

        for (int i = 0; i < shopBadgePrefabs.Count; ++i )
        {
            SoccerPromoCarouselItem_Shop badgeItem = shopBadgePrefabs[i];
            string itemId = badgeItem.ItemId;

            // Duplicate ItemIds reuse the first badge instead of throwing on Add.
            if (!instantiatedBadges.ContainsKey(itemId))
            {
                instantiatedBadges.Add(itemId, InstantiateBadge(itemId, badgeItem));
            }
        }       
    }

    /// <summary>
    /// Returns the badge inactive; the caller stores it under promoId and ActivateBadge turns it
    /// on.
    /// </summary>
    private GameObject InstantiateBadge(string promoId, SoccerPromoCarouselItem_Shop badgeItem)
    {
        GameObject instantiatedBadge = null;
        GameObject instantiatedGfx = null;
        UIPromoGfx gfx = null;

        // Without a big badge prefab an empty object is returned, so the dictionary still gets an
        // entry for this id.
        if( badgeItem.BigBadgePrefab == null )
        {
            return new GameObject();
        }

        instantiatedBadge = Instantiate(badgeItem.BigBadgePrefab);
        instantiatedBadge.name = promoId;
        instantiatedBadge.transform.SetParent(promoGo);

        if ( badgeItem.GfxPrefab != null )
        {
            instantiatedGfx = Instantiate(badgeItem.GfxPrefab);
            gfx = instantiatedGfx.GetComponent<UIPromoGfx>();

            if (gfx != null)
            {
                gfx.SetPromotionId(promoId);
                gfx.RefreshContents();
                // The graphic's first, second and fourth actions all route to the purchase
                // handler; only the fourth passes its index on, the others buy at index 0.
                gfx.SetupActions((ofID)=>
                {
                    Signal_OnPurchaseButtonRelease();
                },(ofID)=>
                {
                    Signal_OnPurchaseButtonRelease();
                },null,(ofID,index)=>
                {
                    Signal_OnPurchaseButtonRelease(index);
                });
                
                // Passing false keeps the graphic's own local layout inside the badge instead of
                // preserving its world position.
                instantiatedGfx.transform.SetParent(instantiatedBadge.transform,false);
                instantiatedGfx.name = "root";

                instantiatedGfx.SetActive(true);
            }
        }

        // Placing every badge on the placeholder's scale, size and position makes all badges share
        // the same slot.
        RectTransform rectTransform = instantiatedBadge.GetComponent<RectTransform>();
        rectTransform.localScale = badgePlaceholder.localScale;
        rectTransform.sizeDelta = badgePlaceholder.sizeDelta;
        rectTransform.localPosition = badgePlaceholder.localPosition;

        McPromoBadgeShopInterface iface = instantiatedBadge.GetComponent<McPromoBadgeShopInterface>();

        if( iface != null )
        {
            iface.SetPromoGfx( gfx );
            // When the badge reaches idle after an animation, the arrows and dots are refreshed,
            // which re-enables the arrow buttons.
            iface.SetupIdleEnterAnimationEvent(RefreshSectionNavigationItems);
            badgeItem.SetExitAnimDuration( iface.ExitAnimationDuration );

            // Without a custom graphic the badge interface fills in its own texts, timer, prices
            // and purchase button.
            if( gfx == null )
            {
                iface.SetupLanguageContents();
                iface.SetupTimer(SoccerPromotions.Instance.GetBadgeRemainingTimeForPromo(promoId));
                iface.SetupPrices(SoccerPromotions.Instance.GetTransactionProductIdForPromo(promoId));
                iface.SetupButtonAction(Signal_OnPurchaseButtonRelease);
            }
        }

        instantiatedBadge.SetActive(false);

        return instantiatedBadge;
    }

    /// <summary>
    /// Phase 0 restarts the carousel timer and re-shows the current badge in its idle state with
    /// fresh prices; later phases only refresh navigation.
    /// </summary>
    public override bool OnShow(int phase = 0)
    {
        if (sectionIsVisible == false) return true;
        
        shopPromoItem.gameObject.SetActive(true);

        // Skipped when the carousel has no current item, leaving only the navigation refresh.
        if (phase == 0 && ShopCarousel.CurrentItem != null )
        {
            //Reset carousel timer.
            SoccerPromotions.Instance.ResetCarouselItemTimer();
            SoccerPromotions.Instance.ResumeCarouselItemTimer();

            //Reactivate the main badge.
            var promoId = ShopCarousel.CurrentItem.ItemId;
            ActivateBadge( promoId );

            McPromoBadgeShopInterface iface = instantiatedBadges[promoId].GetComponent<McPromoBadgeShopInterface>();
            if( iface != null )
            {
                iface.ForceIdleState();
                iface.SetupPrices(SoccerPromotions.Instance.GetTransactionProductIdForPromo(promoId));
                iface.SetupCustomGfx();
            }
        }

        RefreshSectionNavigationItems();

        if( phase == 0 && UIPromoSmallBadgeStateManager.Instance != null )
        {
            UIPromoSmallBadgeStateManager.Instance.OnShopEnter();
        }

        return true;
    }

    /// <summary>
    /// Shows the badge for promoId with its enter animation, locking the arrows until the badge
    /// reports idle again.
    /// </summary>
    public void ShowBadge(string promoId, bool advanceForward)
    {
        if (sectionIsVisible == false) return;

        //Enable badge and set it up if necessary.
        ActivateBadge( promoId );

        //Trigger enter animation
        McPromoBadgeShopInterface iface = instantiatedBadges[promoId].GetComponent<McPromoBadgeShopInterface>();

        if( iface != null )
        {
            iface.TriggerEnterAnimation( advanceForward );
            iface.SetupPrices(SoccerPromotions.Instance.GetTransactionProductIdForPromo(promoId));
            iface.SetupCustomGfx();
        }

        //Disable carousel navigation
        RefreshSectionNavigationItems();
        // Forced off after the refresh, which may have enabled them from the badge's previous idle
        // state; the idle-enter callback set in InstantiateBadge turns them back on.
        SetLeftRightButtonsInteractable(false);
    }

    /**
    * Makes sure the targeted badge is instantiated and activated inside the main badge container. */
    private void ActivateBadge(string promoId)
    {
        //Instantiate the element late.
        if (!instantiatedBadges.ContainsKey(promoId))
        {
            // Late creation builds the badge from the carousel's current item, whatever promoId
            // names; nothing is added when that item is not a shop item.
            SoccerPromoCarouselItem_Shop shopBadge = ShopCarousel.CurrentItem as SoccerPromoCarouselItem_Shop;

            if (shopBadge != null)
            {
                GameObject badge = InstantiateBadge(promoId, shopBadge);
                instantiatedBadges.Add(promoId, badge);
            }
        }

        //Show desired badge
        instantiatedBadges[promoId].SetActive(true);
    }

    /// <summary>
    /// Starts the badge's exit animation and locks the arrows; the badge stays active until
    /// HideBadge.
    /// </summary>
    public void TriggerBadgeExitAnimation(string promoId, bool advanceForward)
    {
        if (sectionIsVisible == false) return;

        McPromoBadgeShopInterface iface = instantiatedBadges[promoId].GetComponent<McPromoBadgeShopInterface>();
        if( iface != null )
        {
            iface.TriggerExitAnimation( advanceForward );
        }

        RefreshSectionNavigationItems();
        SetLeftRightButtonsInteractable(false);                
    }

    /// <summary>
    /// Unknown ids are ignored when hiding, but navigation is still refreshed.
    /// </summary>
    public void HideBadge( string promoId )
    {
        if(sectionIsVisible == false) return;

        if( instantiatedBadges.ContainsKey( promoId))
        {
            GameObject badge = instantiatedBadges[ promoId ];
            badge.SetActive( false );
        }

        RefreshSectionNavigationItems();

        //Collapse section if this is the last remaining shop item ...
        //No other item will be shown and the badge was already hidden above.
        if( ShopCarousel.GetPresentableItems().Count == 1 )
        {
            // Starts the collapse that Update runs each frame until the section is deactivated.
            isCollapsingSection = true;
        }
    }

    /**
    * Filter out shop badges. */
    private List<SoccerPromoCarouselItem_Shop> GetPresentableShopBadges()
    {
        // Keeps only shop-type carousel items, in the carousel's order; the result is empty rather
        // than null when none qualify.
        List<SoccerPromoCarouselItem_Shop> shopBadges = new List<SoccerPromoCarouselItem_Shop>();
        var presentableItems = ShopCarousel.GetPresentableItems();

        foreach( var item in presentableItems )
        {
            if( item is SoccerPromoCarouselItem_Shop )
            {
                shopBadges.Add( item as SoccerPromoCarouselItem_Shop );
            }
        }

        return shopBadges;
    }

    /// <summary>
    /// Pausing here pairs with the resume in OnShow and OnDestroy.
    /// </summary>
    public override void OnHide()
    {
        if (sectionIsVisible == false) return;

        SoccerPromotions.Instance.PauseCarouselItemTimer();
        shopPromoItem.gameObject.SetActive(false);
    }

    /// <summary>
    /// Destroys the badge objects, lets the carousel timer run again and detaches this section from
    /// SoccerPromotions.
    /// </summary>
    public override void OnDestroy()
    {
        if (sectionIsVisible == false) return;
            
        foreach(KeyValuePair<string,GameObject> pair in instantiatedBadges)
        {
            Destroy(pair.Value);
        }

        // Guarded because SoccerPromotions may already be gone when this runs.
        if( SoccerPromotions.Instance != null ) SoccerPromotions.Instance.ResumeCarouselItemTimer();

        if( SoccerPromotions.Instance != null ) SoccerPromotions.Instance.UnregisterShopOfferSection();
    }

    public override void OnScroll(float from, float to) { }

    /// <summary>
    /// Steps the carousel backwards; ignored with one or no items, or while the current badge is
    /// still animating.
    /// </summary>
    public void Signal_OnLeftRelease()
    {
        var item = ShopCarousel.CurrentItem;

        //No extra badge available, or left/right buttons are not active yet (GameObject active + animation idle)
        if (item == null || ShopCarousel.GetPresentableItems().Count <= 1){
            return;
        }

        var iface = instantiatedBadges[item.ItemId].GetComponent<McPromoBadgeShopInterface>();

        if(iface != null && !iface.IsInIdleState )
        {
            return;
        }

        // Reached only when a step will actually be requested.
        GameAudioManager.Instance.PlaySound("click");

        //Left release ...
        if( item is SoccerPromoCarouselItem_Shop )
        {
            (item as SoccerPromoCarouselItem_Shop).RequestNextItem( false );
        }
    }

    /// <summary>
    /// Mirror of Signal_OnLeftRelease that steps the carousel forwards.
    /// </summary>
    public void Signal_OnRightRelease()
    {
        var item = ShopCarousel.CurrentItem;

        //No extra badge available, or left/right buttons are not active yet (GameObject active + animation idle)
        if (item == null || ShopCarousel.GetPresentableItems().Count <= 1){
            return;
        }

        var iface = instantiatedBadges[item.ItemId].GetComponent<McPromoBadgeShopInterface>();

        if(iface != null && !iface.IsInIdleState )
        {
            return;
        }

        GameAudioManager.Instance.PlaySound("click");

        //Right release ...
        if( item is SoccerPromoCarouselItem_Shop )
        {
            (item as SoccerPromoCarouselItem_Shop).RequestNextItem( true );
        }
    }

    /// <summary>
    /// Purchases the offer at index 0, used by badges without a per-option index.
    /// </summary>
    public void Signal_OnPurchaseButtonRelease()
    {
        Signal_OnPurchaseButtonRelease(0);
    }

    /// <summary>
    /// Ignored while no badge is current or while it is animating, so a tap during a transition
    /// does not buy.
    /// </summary>
    public void Signal_OnPurchaseButtonRelease(int index)
    {
        var item = ShopCarousel.CurrentItem;

        //No badge active at this moment.
        if( item == null )
        {
            return;
        }

        var iface = instantiatedBadges[item.ItemId].GetComponent<McPromoBadgeShopInterface>();

        if(iface != null && !iface.IsInIdleState )
        {
            return;
        }

        GameAudioManager.Instance.PlaySound("click");

        //Purchase release ...
        if( item != null )
        {
            // Both calls receive the same item id and option index.
            SoccerPromotions.Instance.OnPromoPopupAction(item.ItemId, index);
            SoccerPromoSoftPurchaseUtil.OnPurchaseFinished(item.ItemId, index);
        }
    }

    /// <summary>
    /// Called after every badge change: sets arrow interactivity and purchase button state for the
    /// current badge, arrow visibility and the dots.
    /// </summary>
    public void RefreshSectionNavigationItems()
    {
        // Arrows and dots only make sense when there is another item to move to.
        bool hasExtraItems = ShopCarousel.GetPresentableItems().Count > 1;

        if( ShopCarousel.CurrentItem != null )
        {
            var currentPromoId = ShopCarousel.CurrentItem.ItemId;

            if( instantiatedBadges.ContainsKey( currentPromoId ))
            {
                McPromoBadgeShopInterface iface = instantiatedBadges[currentPromoId].GetComponent<McPromoBadgeShopInterface>();

                if( iface != null )
                {
                    // Arrows accept taps only while the current badge is idle; the purchase button
                    // is unlocked only if its product is available.
                    SetLeftRightButtonsInteractable(iface.IsInIdleState);
                    iface.SetButtonUnlockedState( SoccerInApps.Instance.IsProductAvailable(SoccerPromotions.Instance.GetTransactionProductIdForPromo(currentPromoId)) );
                }
            }
        }

        btLeft.gameObject.SetActive( hasExtraItems );
        btRight.gameObject.SetActive( hasExtraItems );

        RefreshDots();
    }

    /////////////////////////////////////////////
    /////// Click Area and auto scroll animations
    private void SetLeftRightButtonsInteractable(bool areInteractable)
    {
        btLeft.interactable = areInteractable;
        btRight.interactable = areInteractable;
    }

    /// <summary>
    /// Rebuilds the dots only when the item count changes, then marks the current one.
    /// </summary>
    private void RefreshDots()
    {
        int numItems = ShopCarousel.GetPresentableItems().Count;
        if( instantiatedDots.Count != numItems )
        {
            ClearInstantiatedDots();
            CreateDots( numItems );
        }

        RefreshEnabledDot();
    }

    private void ClearInstantiatedDots()
    {
        foreach( var dot in instantiatedDots )
        {
            Destroy( dot.dotParent.gameObject);
        }
        instantiatedDots.Clear();
    }

    private void CreateDots( int numDots )
    {
        // A single item gets no dots, since there is nothing to page through.
        if (numDots <= 1)
            return;

        for (int i = 0; i < numDots; i++)
        {
            RectTransform dotRectTransform = (RectTransform)dotItemPrefab.GetComponent<RectTransform>();
            // Grid cells take the dot prefab's size so each dot fills exactly one cell.
            dotsContainer.cellSize = dotRectTransform.sizeDelta;

            GameObject newDot = Instantiate(dotItemPrefab) as GameObject;
            newDot.transform.SetParent(dotsContainer.transform, false);
            instantiatedDots.Add(new DotTransforms(newDot.transform));
        }
    }

    /// <summary>
    /// The dot at the carousel's current index is filled and all others empty; an index outside the
    /// list leaves every dot empty.
    /// </summary>
    private void RefreshEnabledDot()
    {
        int currentElement = ShopCarousel.CurrentItemIndex;

        for (int i = 0; i < instantiatedDots.Count; i++)
        {
            instantiatedDots[i].filledDot.gameObject.SetActive(i == currentElement);
            instantiatedDots[i].emptyDot.gameObject.SetActive(i != currentElement);
        }
    }

    /// <summary>
    /// Holds a dot instance and its two state children, which the prefab must name "filled" and
    /// "empty".
    /// </summary>
    class DotTransforms
    {
        public Transform dotParent;
        public Transform filledDot;
        public Transform emptyDot;

        public DotTransforms(Transform dotParent)
        {
            this.dotParent = dotParent;
            this.filledDot = dotParent.Find("filled");
            this.emptyDot = dotParent.Find("empty");
        }
    }
    
    private void Update()
    {
        if (!sectionIsVisible) return;

        if (Input.GetKeyDown(KeyCode.G))
        {
            isCollapsingSection = true;
        }

        // Runs the collapse one frame at a time until UpdateCollapseAnimation finishes and clears
        // the flag.
        if(isCollapsingSection)
        {
            UpdateCollapseAnimation();
        }
    }

    /// <summary>
    /// Advances the collapse by the frame's delta time and applies the new height and fade; on
    /// completion it deactivates the section and resets the timers so a later collapse starts from
    /// zero.
    /// </summary>
    private void UpdateCollapseAnimation()
    {
        collapseAnimationTime += TimeManager.deltaTime;
        collapseAnimationProgress = Mathf.Clamp01(collapseAnimationTime / collapseAnimationDuration);

        if (collapseAnimationProgress < 1)
        {
            // Eases the height from originalSizeY down to zero over the animation duration.
            float resultSizeY = DALTETEC.Math.DALTETECEasing.EaseOutQuint(collapseAnimationTime, originalSizeY, -originalSizeY, collapseAnimationDuration);
            myRectTransform.sizeDelta = new Vector2(myRectTransform.sizeDelta.x, resultSizeY);

            // The preferred height is kept in step so the parent layout shrinks along with the
            // section.
            GetComponent<LayoutElement>().preferredHeight = myRectTransform.sizeDelta.y;

            // Alpha is the square of an eased 1-to-0 value and stops updating once progress passes
            // the fade start.
            if (collapseAnimationProgress < collapseAnimationFadeStart)
            {
                float fadeProgress = DALTETEC.Math.DALTETECEasing.EaseOutQuint(collapseAnimationTime, 1, -1, collapseAnimationDuration);
                GetComponent<CanvasGroup>().alpha = Mathf.Pow(fadeProgress,2);
            }
        }
        // Animation complete, deactivate section
        else
        {
            // The section and its title and footer are hidden together once the height has run
            // down.
            myRectTransform.gameObject.SetActive(false);
            titleTransform.gameObject.SetActive(false);
            footerTransform.gameObject.SetActive(false);

            isCollapsingSection = false;
            collapseAnimationProgress = 0;
            collapseAnimationTime = 0;
        }
    }

    /// <summary>
    /// Refreshes shop views after a purchase, whatever product or outcome is reported.
    /// </summary>
    public void OnPurchaseFinished(string productId, bool success)
    {
        // Reaches the parent and all its descendants; DontRequireReceiver avoids errors on objects
        // without that method.
        myRectTransform.parent.BroadcastMessage("RefreshBagsQuantitiesBadges",SendMessageOptions.DontRequireReceiver);

        if (FooterManager.Instance != null && FooterManager.Instance.Footer != null && FooterManager.Instance.Footer.shopButton != null)
        {
            FooterManager.Instance.Footer.shopButton.Setup();
        }
	}

    #region IRoyaleScrollerInitializable

    /// <summary>
    /// Ignores the passed data and only refreshes prices, purchase button state and custom graphic
    /// of the current badge.
    /// </summary>
    public override void OnRefreshData(object data)
    {
        if (ShopCarousel.CurrentItem != null)
        {
            var currentPromoId = ShopCarousel.CurrentItem.ItemId;

            if (instantiatedBadges.ContainsKey(currentPromoId))
            {
                McPromoBadgeShopInterface iface = instantiatedBadges[currentPromoId].GetComponent<McPromoBadgeShopInterface>();

                if (iface != null)
                {
                    var productId = SoccerPromotions.Instance.GetTransactionProductIdForPromo(currentPromoId);
                    iface.SetupPrices(productId);
                    iface.SetButtonUnlockedState(SoccerInApps.Instance.IsProductAvailable(productId));
                    iface.SetupCustomGfx();
                }
            }
        }
    }

    #endregion
}
