/*
 * Builds and drives one shop scroller section for the active promotion bundle: a row of promo
 * items, a header with an optional countdown, a prize background and a redeem button. ShouldExist
 * decides visibility and caches the item count and bundle data, which OnCreate and the phased
 * OnInstantiate then use, so it must run first. Every later hook returns early while the section
 * is hidden. After a purchase, OnPurchaseFinished registers OnAcquisitionShown as the acquisition
 * callback. That callback refreshes each item and counts their OnAnimationEnded events in
 * itemsToWaitFor, and the last event re-enables shop interaction and re-evaluates the redeem
 * state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIPOMSection : UIScrollableArea
{
    private RectTransform myRectTransform;
    private CanvasGroup myCanvasGroup;

    private RectTransform headerBackground;
    private RectTransform contentBackground;

    public RectTransform headerTransform;
    public RectTransform contentTransform;

    public RectTransform prizeContainerTransform;
    public RectTransform childContainerTransform;

    public Image divider1;
    public Image divider2;

    public UIPOMItem pomItemPrefab;
    public Button redeemButton;
    public Text redeemText;
    public GameObject ownedFlagObj;

    public Animator ContentAnimator;

    /// <summary>
    /// Promo item instances in creation order, so index i matches promo item i and bundle data
    /// entry i; created in OnCreate, so it is null before that.
    /// </summary>
    private List<UIPOMItem> allPOMItems;

    /// <summary>
    /// Size given to every promo item: the prefab size with three promos, otherwise the prefab
    /// width times 1.5.
    /// </summary>
    Vector2 elementSize;
    Vector2 spacing;
    int numberOfPromo;
    POMBundleContainer pomBundleDataPrefab;

    CountdownShower countDown;

    /// <summary>
    /// Set by ShouldExist; while false, the lifecycle hooks below return at once.
    /// </summary>
    bool sectionIsVisible;

    /// <summary>
    /// Number of promo items whose OnAnimationEnded is still pending after an acquisition.
    /// </summary>
    int itemsToWaitFor;

    #region ImplementedMethods

    /// <summary>
    /// Returns false unless a promo is active and its bundle data is complete: a positive item
    /// count, a POMBundleContainer, content and UI data lists each holding exactly that many
    /// entries, no null content entries, and both a prize and a header.
    /// </summary>
    public override bool ShouldExist()
    {
        sectionIsVisible = SoccerPom.Instance.ExistsActivePromo;

        if (sectionIsVisible)
        {
            numberOfPromo = SoccerPom.Instance.GetNumAvailablePromoItems();
            GameObject pomPrefab = SoccerPromotions.Instance.GetPomPrefab(SoccerPom.Instance.GetActivePromoId());
            if (pomPrefab != null)
            {
                pomBundleDataPrefab = pomPrefab.GetComponent<POMBundleContainer>();
            }

            if (numberOfPromo <= 0 || pomBundleDataPrefab == null || pomBundleDataPrefab.itemsCotent == null || pomBundleDataPrefab.itemsUIData == null || pomBundleDataPrefab.itemsCotent.Count != numberOfPromo
                || pomBundleDataPrefab.itemsUIData.Count != numberOfPromo || pomBundleDataPrefab.prize == null || pomBundleDataPrefab.header == null || pomBundleDataPrefab.itemsCotent.GetNumberOfNullValues() > 0)
            {
                sectionIsVisible = false;
            }
        }

        return sectionIsVisible;
    }

    public override void OnCreate(object data, UIRoyaleScroller royaleScrollerReference)
    {
        allPOMItems = new List<UIPOMItem>();
        spacing = new Vector2(10, 10);

        myRectTransform = GetComponent<RectTransform>();
        myCanvasGroup = GetComponent<CanvasGroup>();

        // With three promos items keep the prefab size; with any other count each is 1.5 times as
        // wide, so two items span the width of three (2 × 1.5 = 3).
        if (numberOfPromo == 3)
        {
            elementSize = pomItemPrefab.GetComponent<RectTransform>().sizeDelta;
        }
        else
        {
            var prefabSize = pomItemPrefab.GetComponent<RectTransform>().sizeDelta;
            elementSize = new Vector2((prefabSize.x * 3) / 2, prefabSize.y);
        }

        // Height is content plus header minus 24 while visible, and 0 when hidden, so a hidden
        // section takes no space in the scroller.
        myRectTransform.sizeDelta = new Vector2(myRectTransform.sizeDelta.x, sectionIsVisible ? contentTransform.sizeDelta.y + headerTransform.sizeDelta.y - 24 : 0);
        
        SetupDividers();
    }

    /// <summary>
    /// Builds one piece per phase and returns true when finished: phases 0 to numberOfPromo-1
    /// create promo items, phase numberOfPromo adds the header, and the next phase adds the prize
    /// background, sets up the redeem button and ends.
    /// </summary>
    public override bool OnInstantiate(int phase)
    {
        if (!sectionIsVisible)
        {
            return true;
        }

        SoccerPom.Instance.RegisterShopPomSection(this);
        if (numberOfPromo > phase)
        {
            UIPOMItem pomItemInstance = UIPOMItem.Instantiate(pomItemPrefab, childContainerTransform, false);
            pomItemInstance.transform.SetAsLastSibling();
            allPOMItems.Add(pomItemInstance);
            pomItemInstance.OnAnimationEnded += PomItemInstance_OnAnimationEnded;

            pomItemInstance.Setup(SoccerPom.Instance.GetPromoItem(phase), pomBundleDataPrefab.itemsUIData[phase], pomBundleDataPrefab.itemsCotent[phase]);

            RectTransform childRectTransform = pomItemInstance.GetComponent<RectTransform>();
            // Centres the row on the container. With three promos and a width of 200,
            // (phase-1)*210 gives -210, 0, 210. With two promos and a prefab width of 200, the
            // element is 300 wide and the step is (int)(310*0.5)=155, so (2*phase-1)*155 gives
            // -155, 155.
            int prefferedXPos = (phase * (numberOfPromo == 3 ? 1 : 2) - 1) * (int)((elementSize.x + spacing.x) * (numberOfPromo == 3 ? 1 : 0.5f));

            childRectTransform.sizeDelta = elementSize;
            childRectTransform.anchoredPosition = new Vector2(prefferedXPos, childRectTransform.anchoredPosition.y);
            pomItemInstance.OnResize();
        }
        else if (numberOfPromo == phase)
        {
            headerBackground = Instantiate(pomBundleDataPrefab.header, headerTransform).transform as RectTransform;
        }
        else
        {
            contentBackground = Instantiate(pomBundleDataPrefab.prize, prizeContainerTransform).transform as RectTransform;
            // Placed first among its siblings so it is drawn behind the other prize content.
            contentBackground.transform.SetAsFirstSibling();
        }

        // Only the phase after the header gets here, so the redeem button is set up without the
        // unlock animation once every piece exists.
        if (phase > numberOfPromo)
        {
            SetupRedeemButton(false);

            return true;
        }

        return false;
    }

    /// <summary>
    /// The last pending item animation re-enables shop interaction, runs SetupRedeemButton with the
    /// full unlock animation, refreshes the shop and arms automatic bag opening with Pom as the
    /// back target.
    /// </summary>
    private void PomItemInstance_OnAnimationEnded(object sender, EventArgs e)
    {
        itemsToWaitFor--;

        if (itemsToWaitFor <= 0)
        {
            // Clamped so extra events don't carry a negative count into the next acquisition.
            itemsToWaitFor = 0;
            UIRoot.Instance.ShopScrollerPage.SetShopInteraction(true);
            SetupRedeemButton(true);
            UIRoot.Instance.ShopScrollerPage.RefreshItems();
            UIOpenBagPage.desiredShopSectionOnBack = "Pom";
            UIRoot.Instance.ShopScrollerPage.SetOpenBagAutomatically(true);
        }
    }

    /// <summary>
    /// Depends on headerBackground, which OnInstantiate creates; the countdown is shown only when
    /// the promo badge reports a visible timer and is hidden otherwise.
    /// </summary>
    public override bool OnShow(int phase = 0)
    {
        if (!sectionIsVisible)
        {
            return true;
        }

        if (phase == 0 && UIPromoSmallBadgeStateManager.Instance != null)
        {
            UIPromoSmallBadgeStateManager.Instance.OnShopEnter();
        }

        myCanvasGroup.alpha = 1;
        string activePromoId = SoccerPom.Instance.GetActivePromoId();

        countDown = headerBackground.GetComponentInChildren<CountdownShower>();
        if (countDown != null && SoccerPromotions.Instance.GetBadgeHasVisibleTimerForPromo("Pom", activePromoId))
        {
            countDown.SetRemainigTime(SoccerPromotions.Instance.GetBadgeRemainingTimeForPromo(activePromoId));
        }
        else if (countDown != null)
        {
            countDown.gameObject.SetActive(false);
        }

        return true;
    }

    public override void OnHide()
    {
        if (!sectionIsVisible)
        {
            return;
        }

        myCanvasGroup.alpha = 0;
    }

    /// <summary>
    /// Undoes what OnInstantiate and OnPurchaseFinished set up. It also restores shop interaction
    /// in case an acquisition left it disabled.
    /// </summary>
    public override void OnDestroy()
    {
        if (!sectionIsVisible)
        {
            return;
        }

        UIRoot.Instance.AddAcquisitionCustomCallback(null);
        if (SoccerPom.Instance != null)
        {
            SoccerPom.Instance.UnregisterShopPomSection();
        }
        
        foreach (UIPOMItem uiPOMItemInstance in allPOMItems)
        {
            uiPOMItemInstance.OnAnimationEnded -= PomItemInstance_OnAnimationEnded;
            Destroy(uiPOMItemInstance.gameObject);
        }
        
        allPOMItems.Clear();
        UIRoot.Instance.ShopScrollerPage.SetShopInteraction(true);

        if (headerBackground != null)
        {
            GameUtils.DestroyChildrenRecursive(headerBackground, true);
            Destroy(headerBackground.gameObject);
        }
    
        if (contentBackground != null)
        {
            GameUtils.DestroyChildrenRecursive(contentBackground, true);
            Destroy(contentBackground.gameObject);
        }
    }
    #endregion
    #region PrivateMethods

    public void Update()
    {

    }

    #endregion
    #region PublicMethods

    /// <summary>
    /// Refreshes prices only; a null list means OnCreate has not run yet.
    /// </summary>
    public override void OnRefreshData(object data)
    {
        if(allPOMItems == null)
        {
            return;
        }

        for(int i = 0; i < allPOMItems.Count; i++)
        {
            if(allPOMItems[i] != null)
            {
                allPOMItems[i].RefreshPrice();
            }
        }
    }

    public void Signal_OnPurchaseButtonRelease(int buttonIndex)
    {
        
    }

    public void OnPromoDeactivated()
    {
        if(countDown != null)
        {
            countDown.SetRemainigTime(0);
        }

        for(int i = 0; i < allPOMItems.Count; i++)
        {
            allPOMItems[i].OnDeactivate();
        }
    }

    /// <summary>
    /// Runs as the acquisition callback. It locks the shop and stops automatic bag opening, then
    /// sets the counter to the item count before refreshing the items, so each item's
    /// OnAnimationEnded counts against the full total.
    /// </summary>
    public void OnAcquisitionShown()
    {
        if (sectionIsVisible)
        {
            UIRoot.Instance.ShopScrollerPage.SetOpenBagAutomatically(false);
            UIRoot.Instance.ShopScrollerPage.SetShopInteraction(false);
            itemsToWaitFor = allPOMItems.Count;
            for (int i = 0; i < allPOMItems.Count; i++)
            {
                allPOMItems[i].RefreshData(true);
            }
        }
    }

    /// <summary>
    /// Acts only while the shop page is active and the section is visible.
    /// RefreshBagsQuantitiesBadges is called by name on the parent and all its children, such as
    /// UIShopBagItem cards, and need not exist on each.
    /// </summary>
    public void OnPurchaseFinished()
    {
        if(UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy && sectionIsVisible)
        {
            UIRoot.Instance.AddAcquisitionCustomCallback(OnAcquisitionShown);
            myRectTransform.parent.BroadcastMessage("RefreshBagsQuantitiesBadges", SendMessageOptions.DontRequireReceiver);
            if (FooterManager.Instance != null && FooterManager.Instance.Footer != null && FooterManager.Instance.Footer.shopButton != null)
            {
                FooterManager.Instance.Footer.shopButton.Setup();
            }
        }
    }

    /// <summary>
    /// Does nothing unless the reward page exists and has a UICustomRewardPage; the page gets the
    /// promo id and reward table before navigation.
    /// </summary>
    public void Signal_OnRedeemButtonClick()
    {
        string promoPage = SoccerPom.Instance.GetActivePromoRewardPage();
        UIPage page = UIManager.Instance.GetPage(promoPage);

        if (page != null)
        {
            UICustomRewardPage customRewardPage = page.GetComponent<UICustomRewardPage>();

            if (customRewardPage != null)
            {
                customRewardPage.pomId = SoccerPom.Instance.GetActivePromoId();
                customRewardPage.ParseData(SoccerPom.Instance.GetActivePromoRewardTableName());
                UIRoot.Instance.ShopScrollerPage.GoToPageFromSection(promoPage);
                customRewardPage.fromPOM = true;
                GameAudioManager.Instance.PlaySound("click");
            }
        }
    }

    public override void OnScroll(float from, float to)
    {
        
    }

    #endregion

    /// <summary>
    /// Picks one of three states. Owned shows the owned flag, plays Idle and hides the countdown.
    /// Eligible but not owned hides the items and shows the redeem button, playing UnlockPrize with
    /// sounds when completeAnimation is true, or WaitRedeem otherwise. Any other case shows the
    /// items and plays Idle.
    /// </summary>
    void SetupRedeemButton(bool completeAnimation)
    {
        bool isPackageOwned = SoccerPom.Instance.HasBeenUnlocked();
        bool isEligible = SoccerPom.Instance.IsElegibleForFinalPrize();

        childContainerTransform.gameObject.SetActive(!isEligible && !isPackageOwned);

        redeemButton.gameObject.SetActive(isEligible && !isPackageOwned);
        redeemText.text = LocalizationManager.Instance.GetLocaleString(@"pom_get_it");
        ownedFlagObj.SetActive(isPackageOwned);

        if (ContentAnimator != null)
        {
            if (isEligible && !isPackageOwned)
            {
                if (completeAnimation)
                {
                    ContentAnimator.Play(@"UnlockPrize");
                    GameAudioManager.Instance.PlaySound(@"menu_career_circle_light_level");
                    GameAudioManager.Instance.PlaySound(@"menu_bag_unlock");
                    GameAudioManager.Instance.PlaySound(@"menu_career_crowd");
                    GameAudioManager.Instance.PlaySoundDelayed(@"menu_stickers_animation", 1.4f);
                }
                else
                {
                    ContentAnimator.Play(@"WaitRedeem");
                }
            }
            else
            {
                ContentAnimator.Play(@"Idle");
            }
        }

        if (isPackageOwned && countDown != null && countDown.gameObject.activeSelf)
        {
            countDown.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Skipped when ShouldExist cached no bundle data.
    /// </summary>
    void SetupDividers()
    {
        if (pomBundleDataPrefab == null)
        {
            return;
        }

        divider1.color = pomBundleDataPrefab.divider1Color;
        divider2.color = pomBundleDataPrefab.divider2Color;
    }
}
