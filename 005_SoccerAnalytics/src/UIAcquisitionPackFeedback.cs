/*
 * Shows a summary popup for a pack purchase, listing the equipment and other prizes received, and
 * plays currency effects when the player collects. OnShow filters the product updates into
 * customization equipment and other prizes, fills pooled UIPrizeItem views for each group and
 * starts the enter animation. Update keeps the panel height and group positions in step with the
 * content every frame. Signal_OnContinueRelease refreshes listeners and runs a coroutine that
 * spawns coin and cash effects, closes the popup and invokes the continue callback. When the exit
 * animation finishes, Update removes the popup and, if the pack held common, premium or vip bags,
 * sends the player to the bag-opening flow.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using soccer;

public class UIAcquisitionPackFeedback : MonoBehaviour
{
    public Text tfTitle;
    public Text tfDescr;
    public RectTransform equipmentRectTransform;
    public GridLayoutGroup multipleEquipmentGrid;
    public UIPrizeItem mainProductItem;
    public Transform FeedbackSpawnPosition;
    public Text tfContinue;
    public RectTransform prizeItemsRootRectTransform;
    public RectTransform mainRectTransform;
    public GameObject infoPrizeItemPrefab;
    public GameObject infoEquipItemPrefab;

    public Animator anim;
    public Color bgColor;
    public Color innerBgColor;
    public Color strokeBgColor;
    public Color amountTextColor;
    public Sprite btContinueSprite;
    public Image bg;
    public Image bgTop;
    public Image bgInner;
    public Image bgInner2;
    public Image stroke;
    public Image btContinue;

    /// <summary>
    /// Set by ClosePopupInternal; while it is set, Update waits for the exit animation and collect
    /// presses are ignored.
    /// </summary>
    private bool exiting;

    /// <summary>
    /// Continue callback passed to OnShow, run once after the collect effects and then cleared.
    /// </summary>
    private Action action;
       
    /// <summary>
    /// The full, unfiltered product list from OnShow, used for the collect effects and for the bag
    /// check after exit.
    /// </summary>
    private List<user_info_update> currentProducts;

    /// <summary>
    /// Pools of prize and equipment views, created on demand and reused across shows; entries
    /// beyond the current need are deactivated rather than destroyed.
    /// </summary>
    private List<UIPrizeItem> prizeItemList;
    
    private List<UIPrizeItem> equipItemList;

    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

    /// <summary>
    /// True when at least one customization item was found; decides whether the equipment block
    /// takes space in the layout.
    /// </summary>
    private bool showMainProduct;

    /// <summary>
    /// Non-null while the collect coroutine runs, which blocks repeated presses.
    /// </summary>
    private Coroutine animateCollectCoroutine;

    /// <summary>
    /// Last heights applied by Update; -1 forces a relayout because measured heights are never
    /// negative.
    /// </summary>
    private float prizeItemsRootHeight = -1f;

    private float equipItemsRootHeight = -1f;

    private Action extracallback;
    
    public void SetExtraCallback(Action callback)
    {
        extracallback = callback;
    }
    
    /// <summary>
    /// The pools are created here, so OnHide depends on at least one earlier OnShow call.
    /// </summary>
    public void OnShow(string purchaseId, List<user_info_update> products, Action continueCallback = null, string title = "", string desc = "")
    {
        if (prizeItemList == null)
        {
            prizeItemList = new List<UIPrizeItem>();
        }
        if (equipItemList == null)
        {
            equipItemList = new List<UIPrizeItem>();
        }

        // With a null or empty list, the popup removes itself without setting any content or
        // starting the animation.
        if (products == null || products.Count == 0)
        {
            UIRoot.Instance.RemoveAcquisitionPackFeedback();
            return;
        }

        // Resets colors to the inspector values, undoing an earlier SetCustomColors; call
        // SetCustomColors after this to override them.
        bg.color = bgColor;
        bgTop.color = innerBgColor;
        bgInner.color = innerBgColor;
        bgInner2.color = innerBgColor;
        stroke.color = strokeBgColor;
        btContinue.sprite = btContinueSprite;

        currentProducts = products;
        action = continueCallback;

        if (!string.IsNullOrEmpty(title))
        {
            tfTitle.text = title;
        }
        else
        {
            tfTitle.text = LocalizationManager.Instance.GetLocaleString("promo_acquisition_title");
        }

        if (!string.IsNullOrEmpty(desc))
        {
            tfDescr.text = desc;
        }
        else
        {
            tfDescr.text = LocalizationManager.Instance.GetLocaleString("purchase_completed_descr");
        }

        tfContinue.text = LocalizationManager.Instance.GetLocaleString("menu_collect");
        
        List<CustomizationItemData> equipments = new List<CustomizationItemData>();
        List<user_info_update> prizes = new List<user_info_update>(); 
        // Balls, special event tickets without an active event, pom items and promotions are never
        // listed. Products and currencies with a non-positive delta are skipped too, and a
        // non-positive currency entry only refreshes the currency bar.
        foreach (var product in products)
        {
            if (product.type == user_info_update.type_enum.PRODUCT && PlayerData.ProductIsBall(product.product_id))
            {
                continue;
            } 
            if (product.type == user_info_update.type_enum.PRODUCT && PlayerData.ProductIsSpecialEventTicket(product.product_id) && !SpecialEventsManager.Get().HasActiveEvent())
            {
                continue;
            } 
            if (product.type == user_info_update.type_enum.PRODUCT && PlayerData.ProductIsPomItem(product.product_id))
            {
                continue;
            } 
            if (product.type == user_info_update.type_enum.PRODUCT && PlayerData.ProductIsPromotion(product.product_id))
            {
                continue;
            }                 
            if (product.type == user_info_update.type_enum.PRODUCT && product.delta_amount <= 0)
                continue;
            if (product.type == user_info_update.type_enum.HARD_CURRENCY && product.delta_amount <= 0)
            {
                CurrencyBarManager.Get().CurrencyBar.UpdateInterfaceCurrency(false);
                continue;
            }
            if (product.type == user_info_update.type_enum.SOFT_CURRENCY && product.delta_amount <= 0)
            {
                CurrencyBarManager.Get().CurrencyBar.UpdateInterfaceCurrency(true);
                continue;
            }
            
            // equipments
            bool isProduct = product.type == user_info_update.type_enum.PRODUCT;

            // Customization items found in the customization manager become equipment; one without
            // data falls through and is listed as a regular prize.
            if (isProduct && PlayerData.ProductIsCustomizationItem(product.product_id))
            {
                var data = CharacterCustomizationManager.Get().GetCustomizationItem(product.product_id);
                if (data != null)
                {
                    equipments.Add(data);
                    continue;
                }
            }
            
            prizes.Add(product);
        }

        showMainProduct = equipments.Count > 0;
        equipmentRectTransform.gameObject.SetActive(showMainProduct);
        if (showMainProduct)
        {
            mainProductItem.gameObject.SetActive(false);
            multipleEquipmentGrid.gameObject.SetActive(true);

            // More than four equipment items set the grid constraint count to 3; otherwise the
            // count keeps its current value.
            if (equipments.Count > 4)
            {
                multipleEquipmentGrid.constraintCount = 3;
            }
            
            int amount = equipments.Count;
            // Grows the pool to the needed size: for 5 items and 3 existing views, two new views
            // named prizeEquip_3 and prizeEquip_4 are added.
            if (equipItemList.Count < amount)
            {
                for (int i = equipItemList.Count; i < amount; i++)
                {
                    GameObject infoPrizeItemInstance = GameObject.Instantiate(infoEquipItemPrefab);
                    infoPrizeItemInstance.name = "prizeEquip_" + i;
                    infoPrizeItemInstance.transform.SetParent(multipleEquipmentGrid.transform, false);
                    equipItemList.Add(infoPrizeItemInstance.GetComponent<UIPrizeItem>());
                }
            }

            // Each equipment view shows a count of one with the grey background on; views past the
            // needed count are hidden.
            for (int i = 0; i < equipItemList.Count; i++)
            {
                if (i < amount)
                {
                    equipItemList[i].gameObject.SetActive(true);
                    UIPrizeItem item = equipItemList[i];
                    item.FillProduct(equipments[i].id.ToString(), "1");
                    item.bgGrey.gameObject.SetActive(true);
                }
                else
                {
                    equipItemList[i].gameObject.SetActive(false);
                }
                
            }
        }

        // Other prizes use the same pooling but show without the grey background; their root is
        // hidden when there are none.
        int prizesAmount = prizes.Count;
        prizeItemsRootRectTransform.gameObject.SetActive(prizesAmount > 0);
        if (prizeItemList.Count < prizesAmount)
        {
            for (int i = prizeItemList.Count; i < prizesAmount; i++)
            {
                GameObject infoPrizeItemInstance = GameObject.Instantiate(infoPrizeItemPrefab);
                infoPrizeItemInstance.name = "prizeItem_" + i;
                infoPrizeItemInstance.transform.SetParent(prizeItemsRootRectTransform, false);
                prizeItemList.Add(infoPrizeItemInstance.GetComponent<UIPrizeItem>());
            }
        }

        int itemCount = prizeItemList.Count;
        for (int i = 0; i < itemCount; i++)
        {
            if (i < prizesAmount)
            {
                prizeItemList[i].gameObject.SetActive(true);
                UIPrizeItem item = prizeItemList[i];
                item.FillProduct(prizes[i]);
                item.bgGrey.gameObject.SetActive(false);
            }
            else
            {
                prizeItemList[i].gameObject.SetActive(false);
            }
        }

        // Resetting the cached heights makes the next Update reposition everything for the new
        // content.
        prizeItemsRootHeight = -1;
        equipItemsRootHeight = -1;
        GameAudioManager.Instance.PlaySound("menu_roulette_win", false);

        // Resets the shop scroll position when the shop page is visible.
        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            UIRoot.Instance.ShopScrollerPage.shopScroller.ResetScroll();
        }

        anim.Play("PopupStart");
        anim.SetBool("entering", true);
        exiting = false;
    }

    /// <summary>
    /// Frees every pooled view, whether active or not.
    /// </summary>
    public void OnHide()
    {
        for (int i = 0; i < equipItemList.Count; i++)
        {
            equipItemList[i].Free();
        }

        for (int i = 0; i < prizeItemList.Count; i++)
        {
            prizeItemList[i].Free();
        }
    }

    /// <summary>
    /// Overrides the panel colors and button sprite that OnShow sets, so it has effect only when
    /// called afterwards.
    /// </summary>
    public void SetCustomColors(Color bgColor, Color innerBgColor, Color strokeColor, Color amountTextColor, Sprite btSprite)
    {
        this.bg.color = bgColor;
        this.bgInner2.color = innerBgColor;
        this.bgTop.color = innerBgColor;
        this.bgInner.color = innerBgColor;
        this.stroke.color = strokeColor;
        this.btContinue.sprite = btSprite;
    }

    protected void OnBackButtonAction()
    {
        Signal_OnContinueRelease();
    }

    private void OnForcedRemove()
    {
    }

    public void Signal_OnContinueRelease()
    {
        // Ignored once a close has begun or while the effects are playing, so one tap collects
        // only once.
        if (exiting || animateCollectCoroutine != null)
            return;

        // Tells all UI to refresh, then lets the front popup and the active page react to the
        // promo purchase; receivers without the method are skipped.
        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);

        if (UIManager.Instance.FrontPopup != null)
        {
            UIManager.Instance.FrontPopup.gameObject.SendMessage("UpdateOnPromoPurchase", SendMessageOptions.DontRequireReceiver);
        }

        UIManager.Instance.ActivePage.gameObject.SendMessage("UpdateOnPromoPurchase", SendMessageOptions.DontRequireReceiver);

        GameAudioManager.Instance.PlaySound("menu_button_collect", false);

        if (animateCollectCoroutine == null)
        {
            animateCollectCoroutine = StartCoroutine(AnimateCollectCoroutine());
        }
    }

    /// <summary>
    /// Spawns at most 8 coins or bills for each positive currency entry: 25 coins spawn 8, while 3
    /// cash spawn 3. If anything spawned, it waits 1.6 seconds for the effect, then closes and runs
    /// the continue callback once. Without a spawn position, no effects play and the popup closes
    /// at once.
    /// </summary>
    private IEnumerator AnimateCollectCoroutine()
    {
        if (FeedbackSpawnPosition != null)
        {
            float timeToWait = 0.0f;
            foreach (user_info_update var in currentProducts)
            {
                if (var.type == user_info_update.type_enum.HARD_CURRENCY && var.delta_amount > 0)
                {
                    timeToWait = (float)1.6;
                    UICoinsFeedback.Instance.SpawnCash(var.delta_amount < 8 ? var.delta_amount : 8, FeedbackSpawnPosition.position, 0.1f);
                }
                else if (var.type == user_info_update.type_enum.SOFT_CURRENCY && var.delta_amount > 0)
                {
                    timeToWait = (float)1.6;
                    UICoinsFeedback.Instance.SpawnCoins(var.delta_amount < 8 ? var.delta_amount : 8, FeedbackSpawnPosition.position, 0.1f);
                }
            }
                
            if (timeToWait > 0.0f)
            {
                yield return new WaitForSeconds(timeToWait);
            }
        }        
        
        // The close starts before the callback runs, and the handle is cleared last, so presses
        // stay blocked until the callback has returned.
        ClosePopupInternal();

        if (action != null)
        {
            action();
        }
        action = null;
        animateCollectCoroutine = null;
    }

    /// <summary>
    /// Builds one entry per bag unit in the purchase: a premium bag product with delta 3 adds three
    /// premium entries. Only common, premium and vip bags count, and bags missing from the config
    /// are skipped.
    /// </summary>
    private void EvaluateToShowOpenBagPage()
    {
        if (currentProducts == null || currentProducts.Count <= 0)
            return;

        List<BagData.BagCategory> uiCategories = new List<BagData.BagCategory>();

        for (int i = 0; i < currentProducts.Count; i++)
        {
            user_info_update prod = currentProducts[i];

            // The is check is false for a null entry, so null entries are skipped.
            if (prod is user_info_update == false || PlayerData.ProductIsBag(prod.product_id) == false)
                continue;

            BagData bag = ConfigurationManager.Instance.GetBagInfo(prod.product_id);
            if (bag == null)
                continue;

            if (bag.category != BagData.BagCategory.common &&
                bag.category != BagData.BagCategory.premium &&
                bag.category != BagData.BagCategory.vip)
                continue;

            for (int j = 0; j < prod.delta_amount; j++)
                uiCategories.Add(bag.category);
        }

        if (uiCategories.Count <= 0)
            return;

        // Sets up the bag page with the AllBags flow and skipping disabled, then shows it through
        // the visible shop scroller or by navigating to OpenBagPage.
        UIOpenBagPage.SetOpenMultipleBagMode(new OpenBagSetupData(OpenBagSetupData.OpeningFlowCriteria.AllBags, false, uiCategories.Count == 0 ? null : uiCategories));

        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            UIRoot.Instance.ShopScrollerPage.OnBagBought();
        }
        else
        {
            GameManager.Instance.OnChangingToPage("OpenBagPage", false);
            UIManager.Instance.GoToPage("OpenBagPage");
        }
    }

    /// <summary>
    /// Guarded so the exit transition is triggered only once; setting entering false on the
    /// animator starts it.
    /// </summary>
    private void ClosePopupInternal()
    {
        if (exiting)
            return;

        exiting = true;

        anim.SetBool("entering", false);
    }
    
    void Update()
    {
        // Measured heights of both groups, counted as zero when a group is hidden, so the panel
        // shrinks around what is actually shown.
        float prizeItemsRootHeight = prizeItemsRootRectTransform.rect.height;
        float equipItemsRootHeight = equipmentRectTransform.rect.height;
        if (!prizeItemsRootRectTransform.gameObject.activeSelf)
        {
            prizeItemsRootHeight = 0;
        }
        if (!showMainProduct)
        {
            equipItemsRootHeight = 0;
        }
        // The layout is rewritten only when a height changes. With prizes 200 high and equipment
        // 100 high, the panel becomes 200 + 250 + 100 = 550 high, the prizes sit at y -10 - 50 =
        // -60 and the equipment at -130 - 50 = -180.
        if (this.prizeItemsRootHeight != prizeItemsRootHeight || this.equipItemsRootHeight != equipItemsRootHeight)
        {
            prizeItemsRootRectTransform.anchoredPosition = new Vector2(0, -10 - equipItemsRootHeight / 2);
            mainRectTransform.sizeDelta = new Vector2(mainRectTransform.sizeDelta.x, prizeItemsRootHeight + 250 + equipItemsRootHeight);
            equipmentRectTransform.anchoredPosition = new Vector2(0, -130 - equipItemsRootHeight / 2);

            this.prizeItemsRootHeight = prizeItemsRootHeight;
            this.equipItemsRootHeight = equipItemsRootHeight;
        }

        if (exiting)
        {
            // Exit is complete when the animator is back in PopupStart; the popup is then removed,
            // any running collect coroutine is stopped, and the bag flow is evaluated from the
            // stored products.
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {
                if (extracallback != null)
                {
                    extracallback();
                    extracallback = null;
                }

                UIRoot.Instance.RemoveAcquisitionPackFeedback();

                if (animateCollectCoroutine != null)
                {
                    StopCoroutine(animateCollectCoroutine);
                    animateCollectCoroutine = null;
                }

                EvaluateToShowOpenBagPage();
            }
        }
    }
}
