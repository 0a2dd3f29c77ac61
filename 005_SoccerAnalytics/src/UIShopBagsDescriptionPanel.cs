/*
 * Fills in a purchase popup for a bag product: its title, description, icon, card sections, price
 * and currency. When opened for a daily deal, it also shows the deal's in-app price and remaining
 * purchase count and listens for deal changes. OnShow enters a minor app state, and closing leaves
 * it through Back, drops the deal subscription and starts the exit animation. Update then removes
 * the panel once the animator reaches its exit state. Buying closes the panel and hands the
 * product to the shop page.
 */
using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;
using System;
using StateManagement;

public class UIShopBagsDescriptionPanel :  MonoBehaviour, DailyDeals.IDealsListener {
    public Text tfTitle;
    public Text tfDescr;

    public UIBagCardSection premiumCards;
    public UIBagCardSection vipCards;

    public Text tfCost;
    public Image currencyIcon;

    public Image imgProductIcon;

    public Button btClose;

    public Animator anim;
    public Text tfYouCanPurchase;

    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

    /// <summary>
    /// Set by ClosePopupInternal and cleared by OnShow; it blocks a second close, makes buy presses
    /// do nothing during the exit, and tells Update to watch for the exit state.
    /// </summary>
    private bool exiting = false;
    private ProductData currentProduct;

    private Vector3 premiumPosition;
    private Vector3 vipPosition;

    /// <summary>
    /// Positions are captured only on the first OnShow, before any recentring, so later shows still
    /// average the layout's original spots.
    /// </summary>
    private bool pageInitialized = false;

    private bool forDailyDeal = false;

    public void OnShow(ProductData data, bool forDailyDeal) {

        if(!pageInitialized) {
            PageInitialize();
        }

        

        Manager<AppStateManager>.Get().ChangeMinorState("ShopBagsDescriptionPanel");

        this.forDailyDeal = forDailyDeal;

        currentProduct = data;

        UIData uiData = Manager<UIData>.Get();
        BagData bagData = ConfigurationManager.Instance.GetBagInfo(currentProduct.productId);

        imgProductIcon.sprite = uiData.GetBagSprite(bagData.category);

        // VIP categories use a key with a "_title" suffix; for example, category premium gives
        // "shop_premium_bag".
        if(bagData.category.ToString().ToLower().Contains("vip")) {
            tfTitle.text = LocalizationManager.Instance.GetLocaleString("shop_" + bagData.category.ToString().ToLower() + "_bag_title");
        } else {
            tfTitle.text = LocalizationManager.Instance.GetLocaleString("shop_" + bagData.category.ToString().ToLower() + "_bag");
        }
        
        tfDescr.text = LocalizationManager.Instance.GetLocaleString("bag_shop_desc_" + bagData.category.ToString().ToLower());

        if(bagData.premiumCards > 0) {
            premiumCards.Setup(bagData, false);
            
        }

        if(bagData.vipCards > 0) {
            vipCards.Setup(bagData, true);
        }

        // Both sections are shown at their stored positions. With only one kind, that section
        // moves to the midpoint: premium at (-100,0,0) and vip at (100,0,0) put it at (0,0,0).
        // With neither kind, both sections keep their previous active state.
        if(bagData.premiumCards > 0 && bagData.vipCards > 0) {
            premiumCards.gameObject.SetActive(true);
            vipCards.gameObject.SetActive(true);

            premiumCards.transform.localPosition = premiumPosition;
            vipCards.transform.localPosition = vipPosition;
        } else {
            if(bagData.premiumCards > 0) {
                premiumCards.gameObject.SetActive(true);
                vipCards.gameObject.SetActive(false);

                premiumCards.transform.localPosition = 0.5f * (premiumPosition + vipPosition);
            }
            
            if(bagData.vipCards > 0) {
                premiumCards.gameObject.SetActive(false);
                vipCards.gameObject.SetActive(true);

                vipCards.transform.localPosition = 0.5f * (premiumPosition + vipPosition);
            }
        }

        tfCost.text = DALTETEC.Core.StringUtils.FormatGroupSeparator(currentProduct.price);
        // Currency "cash" uses the hard icon and any other value the soft icon; for "matrix" the
        // icon's parent is hidden, leaving only the number.
        currencyIcon.sprite = currentProduct.currency == "cash" ? uiData.hardCurrencyBaseIcon : uiData.softCurrencyBaseIcon;
        currencyIcon.transform.parent.gameObject.SetActive(currentProduct.currency != "matrix");

        anim.Play("PopupStart");
        anim.SetBool("entering", true);
        exiting = false;

        if(forDailyDeal) {
            DailyDeals.DailyOffer dailyOffer = FootballDailyDealsManager.GetInstance.GetWaitingDeal();

            // With no waiting deal the panel closes at once, right after starting its entry
            // animation.
            if (dailyOffer == null)
            {
                ClosePopupInternal();
                return;
            }

            int remainingToBuy = dailyOffer.GetRemaining();
            if (!tfYouCanPurchase.gameObject.activeSelf)
                tfYouCanPurchase.gameObject.SetActive(true);

            // In-app deals replace the configured price with the store's price string, or a
            // not-available text, and hide the currency icon.
            if (dailyOffer.offerData.IsInappPurchase)
            {
                if (SoccerInApps.Instance.IsProductAvailable(dailyOffer.offerData.InappPurchaseId))
                {
                    tfCost.text = SoccerInApps.Instance.GetPriceString(dailyOffer.offerData.InappPurchaseId);
                }
                else
                {
                    tfCost.text = LocalizationManager.Instance.GetLocaleString("deal_not_available");                    
                }
                currencyIcon.transform.parent.gameObject.SetActive(false);
            }

            DailyDeals.DailyDealsManager.Instance.Subscribe(this);

            // A single remaining purchase shows no text; otherwise "$" in the localized text
            // becomes the count, for example 3.
            if (remainingToBuy == 1)
            {
                tfYouCanPurchase.text = string.Empty;
            }
            else
            {
                string text = LocalizationManager.Instance.GetLocaleString("n_purchase_remaining");
                tfYouCanPurchase.text = text.Replace("$", remainingToBuy.ToString());
            }                
        }
        else {
            if(tfYouCanPurchase.gameObject.activeSelf) {
                tfYouCanPurchase.gameObject.SetActive(false);
            }
        }
    }

    protected void OnBackButtonAction(){

        Signal_OnCloseRelease();

    }

    public void Signal_OnCloseRelease(){

        GameAudioManager.Instance.PlaySound("click");

        ClosePopupInternal();
    }

    public void Signal_OnBuyRelease() {
        // Presses are ignored while input is blocked or the panel is already closing, so a double
        // tap buys only once.
        if (!UIRoot.IsInputValid || exiting)
            return;

        if (Application.internetReachability == NetworkReachability.NotReachable) {
            GameManager.Instance.OnNetworkNotReachable();
            return;
        }

        // The page is looked up before ClosePopupInternal calls AppStateManager.Back; without a
        // UIShopScrollerPage on the front popup the panel still closes but nothing is bought.
        UIShopScrollerPage shopPage = Manager<UIManager>.Get().FrontPopup.GetComponent<UIShopScrollerPage>();
        ClosePopupInternal();

        if (shopPage != null)
        {
            shopPage.Signal_OnBuyBagRelease(currentProduct, forDailyDeal);
        }
    }

    private void ClosePopupInternal(){

        if (exiting)
            return;
        exiting = true;

        anim.SetBool("entering", false);

        // Balances the ChangeMinorState made in OnShow.
        Manager<AppStateManager>.Get().Back();

        if(forDailyDeal) {
            DailyDeals.DailyDealsManager.Instance.Unsubscribe(this);
        }
    }

    private void PageInitialize() {
        premiumPosition = premiumCards.transform.localPosition;
        vipPosition = vipCards.transform.localPosition;

        pageInitialized = true;
    }

    private void Update() {
        if(exiting) {
            // OnShow also plays PopupStart, so this check only runs once exiting is set; the panel
            // is removed when layer 0 of the animator is in that state.
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId) {
                UIRoot.Instance.RemoveShopBagsDescriptionPanel();
            }
        }
    }

    #region DailyDeals.IDealsListener

    public void OnDealsChanged()
    {   
    }

    /// <summary>
    /// Ending deals close the panel the same way as the close button, but without the click sound.
    /// </summary>
    public void OnDealsAreEnding()
    {
        ClosePopupInternal();
    }

    public void OnDealCardUpdated(string id, DailyDeals.DailyOffer card)
    {
    }
    #endregion
}
