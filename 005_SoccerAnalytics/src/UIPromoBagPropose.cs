/*
 * Shows a popup offering one more bag of the category set beforehand through the static Setup. The
 * offer is a discounted promo product, or the regular bag product when promo bags are not
 * available for that bag. OnShow fills the title, price, currency icons and bag sprite, plus
 * discount text and a strike line sized to the old price for promos, then starts the entry
 * animation. Buy and close both go through ClosePopupInternal, which sets the exiting flag, and
 * Update removes the panel from UIRoot once the animator reaches the state hashed in pageExitId.
 */
using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;

public class UIPromoBagPropose : MonoBehaviour
{    
    public Text tfTitle;
    public Text tfDiscount;
    public Text tfPreviousPrice;
    public Image previousCashIcon;
    public Image previousGoldIcon;
    public RectTransform lineRectTransform;
    public Text tfPrice;
    public Image cashIcon;
    public Image goldIcon;
    public Button buyBtn;
    public Button closeBtn;
    public Text tfBuy;
    public Animator anim;
    public Image iconProduct;
    public GameObject discountRoot;
    public RectTransform priceRootRectTransform;

    /// <summary>
    /// Hash of the state that Update watches for removal and that an instant close jumps to.
    /// </summary>
    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

    /// <summary>
    /// Guards against closing twice; reset to false at the end of OnShow.
    /// </summary>
    private bool exiting = false;

    /// <summary>
    /// Static, so every instance shares it, and it must be set through Setup before OnShow runs.
    /// </summary>
    private static BagData.BagCategory bagCategory;
    private ProductData productData;

    /// <summary>
    /// The strike line is 15 units wide per character of the old price, kept between 20 and 200.
    /// </summary>
    private float rowWidthMult = 15;
    private float minRowWidth = 20;
    private float maxRowWidth = 200;
    private bool withDiscount = true;

    public static void Setup(BagData.BagCategory _bagCategory)
    {
        bagCategory = _bagCategory;
    }

    public void OnShow()
    {
        withDiscount = true;
        // The discount is shown only when promo bags are available for the id of the selected
        // category's bag.
        if(!SoccerABTests.Instance.ArePromoBagsAvailable(ConfigurationManager.Instance.GetBagInfo(bagCategory).id))
        {
            withDiscount = false;
        }

        if(SoccerAnalyticsEvents.Instance != null)
        {
            SoccerAnalyticsEvents.Instance.OnUIPromoBagProposeEnter();
        }

        //Root for visual discount info
        discountRoot.SetActive(withDiscount);

        // The price row sits at y -40 under the discount block, or at -10 when the block is
        // hidden.
        priceRootRectTransform.localPosition = withDiscount ? new Vector3(priceRootRectTransform.localPosition.x, -40, 0) : new Vector3(priceRootRectTransform.localPosition.x, -10, 0);
        
        if(withDiscount)
        {
            // Categories other than the three promo ones fall back to the common promo product,
            // and a promo product under an A/B test is replaced by its _abtest variant.
            string productId = "promo_bag_common";
            switch(bagCategory)
            {
                case BagData.BagCategory.commonPromo:
                    productId = "promo_bag_common";
                    if(SoccerABTests.Instance != null && SoccerABTests.Instance.IsBagABTested(productId))
                    {
                        productId = "promo_bag_common_abtest";
                    }
                    break;
                case BagData.BagCategory.premiumPromo:
                    productId = "promo_bag_premium";
                    if(SoccerABTests.Instance != null && SoccerABTests.Instance.IsBagABTested(productId))
                    {
                        productId = "promo_bag_premium_abtest";
                    }
                    break;
                case BagData.BagCategory.vipPromo:
                    productId = "promo_bag_vip";
                    if(SoccerABTests.Instance != null && SoccerABTests.Instance.IsBagABTested(productId))
                    {
                        productId = "promo_bag_vip_abtest";
                    }
                    break;
            }
            productData = ConfigurationManager.Instance.GetProductInfo(productId);
        }
        else
        {
            // Any category except premium and vip, promo categories included, maps to the common
            // bag.
            string productId = "bag_common";
            switch(bagCategory)
            {
                case BagData.BagCategory.premium:
                    productId = "bag_premium";
                    break;
                case BagData.BagCategory.vip:
                    productId = "bag_vip";
                    break;
            }
            productData = ConfigurationManager.Instance.GetProductInfo(productId);
        }

        // Any currency other than "cash" shows the gold icon.
        bool isCash = productData.currency.Equals("cash");

        tfTitle.text = LocalizationManager.Instance.GetLocaleString("openbag_onemore");
        tfBuy.text = LocalizationManager.Instance.GetLocaleString("menu_buy").ToUpper();

        cashIcon.gameObject.SetActive(isCash);
        goldIcon.gameObject.SetActive(!isCash);

        tfPrice.text = productData.price.FormatGroupSeparator();

        iconProduct.sprite = UIData.Get().GetBagSprite(productData.id);

        // The icon is sized to the sprite's native pixel rect.
        iconProduct.GetComponent<RectTransform>().sizeDelta = new Vector2(iconProduct.sprite.rect.width, iconProduct.sprite.rect.height);

        if(withDiscount)
        {
            string discountMessage = LocalizationManager.Instance.GetLocaleString("menu_discount_perc");
            discountMessage = discountMessage.Replace("$", productData.freePercentage.ToString());
            tfDiscount.text = discountMessage;

            tfPreviousPrice.text = productData.previousPrice.FormatGroupSeparator();

            previousCashIcon.gameObject.SetActive(isCash);
            previousGoldIcon.gameObject.SetActive(!isCash);

            // For example, an old price shown as "1,500" has 5 characters, giving 5*15 = 75. A
            // 1-character price gives 15, clamped up to 20, and 14 characters give 210, clamped
            // down to 200.
            float rowWidth = Mathf.Clamp(tfPreviousPrice.text.Length * rowWidthMult, minRowWidth, maxRowWidth);

            lineRectTransform.sizeDelta = new Vector2(rowWidth, 2);
        }

        buyBtn.gameObject.SetActive(true);
        closeBtn.gameObject.SetActive(true);

        GameAudioManager.Instance.PlaySound("menu_congratulation_panel", false);

        anim.Play("PopupStart");
        anim.SetBool("entering", true);
        exiting = false;
    }

    protected void OnBackButtonAction()
    {
        Signal_OnCloseRelease();
    }

    /// <summary>
    /// The popup closes instantly only when the player can afford the bag, but BuyBag is called
    /// either way, and the promo flag records whether the discounted offer was shown.
    /// </summary>
    public void Signal_OnBuyRelease()
    {
        GameAudioManager.Instance.PlaySound("click", false);

        CostData cd = ConfigurationManager.Instance.GetProductCost(productData.id);

        if (PlayerData.Instance.CanAfford(cd.currencyType, cd.cost))
        {
            buyBtn.gameObject.SetActive(false);
            closeBtn.gameObject.SetActive(false);
            ClosePopupInternal(true);
        }

        GameManager.Instance.BuyBag(bagCategory);
        GameManager.Instance.BoughtAPromoBag = withDiscount;
    }

     public void Signal_OnCloseRelease()
    {
        GameAudioManager.Instance.PlaySound("click", false);
        ClosePopupInternal();

        UIOpenBagPage openBagPage = UIManager.Instance.ActivePage.GetComponent<UIOpenBagPage>();
        
        // When the popup was opened from the back button, the flag is cleared and the bag page
        // continues its own back navigation; otherwise the page is only told that the popup
        // closed.
        if(UIOpenBagPage.promoBagFromBackButton)
        {
            UIOpenBagPage.promoBagFromBackButton = false;
            if(openBagPage != null)
            {
                openBagPage.Signal_OnBackRelease();
            }
        }
        else
        {
            if(openBagPage != null)
            {                
                openBagPage.OnClosePromoBagPropose();
            }
        }
    }
     
    private void ClosePopupInternal(bool bInstant = false)
    {
        // Second and later calls are ignored until OnShow resets the flag.
        if (exiting)
        {
            return;
        }

        exiting = true;
        
        anim.SetBool("entering", false);
        if (bInstant)
        {
            // Jumping to 99% of the exit state on layer 0 lets Update remove the panel almost at
            // once.
            anim.Play(UIPromoBagPropose.pageExitId, 0, 0.99f);
        }
    }

    private void Update()
    {
        // Removal is triggered by the animator state, not by a timer.
        if (exiting)
        {
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {
                UIRoot.Instance.RemovePromoBagProposePanel();
            }
        }
    }
}
