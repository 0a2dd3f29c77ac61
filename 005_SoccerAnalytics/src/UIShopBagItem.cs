/*
 * Shows one bag card in the shop and switches it between a buy state (price and currency icon) and
 * an open state (owned quantity), depending on how many bags of that category the player holds.
 * Setup fills the card and caches the bag data and the ownership flag. RefreshBagsQuantitiesBadges
 * and the tap handler Signal_OnBagRelease reuse both.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;

public class UIShopBagItem : UIShopPurchaseItem
{
    [SerializeField]
    private Text tfProductName;
    [SerializeField]
    private Text tfProductPrice;
    [SerializeField]
    private Image productCurrencyIcon;
    [SerializeField]
    private Image productIcon;
    [SerializeField]
    private Image externalStroke;
    [SerializeField]
    private List<Image> internalStroke;
    [SerializeField]
    private GameObject oldGFXExtraGO;
    [SerializeField]
    private GameObject newGFXExtraGO;

    /// <summary>
    /// Inner stroke tint for each bag category, applied to every image in internalStroke.
    /// </summary>
    public Color internalStrokeColorCommon;
    public Color internalStrokeColorPremium;
    public Color internalStrokeColorVip;

    public GameObject QuantityPanel;
    public Text tfQuantity;

    /// <summary>
    /// Null when the product id has no bag info; the card then keeps the product type as its name
    /// and gets no category styling.
    /// </summary>
    private BagData bagData;
    /// <summary>
    /// True only when bagData exists and the player holds at least one bag of that category, so
    /// bagData is non-null whenever this is true.
    /// </summary>
    private bool userOwnsThisBag;

    #region PublicMethods

    /// <summary>
    /// Ownership goes through the category: the product's bag info gives the category, the
    /// category's bag info gives the id, and the player's quantity for that id picks the state. For
    /// example, a quantity of 3 shows the panel with 3 and the localized open label instead of a
    /// price.
    /// </summary>
    public override void Setup(ProductData purchase)
    {
        currentData = purchase;
        UIData data = Manager<UIData>.Get();
        tfProductName.text = currentData.productType;

        this.userOwnsThisBag = false;
        int amount = 0;

        bagData = ConfigurationManager.Instance.GetBagInfo(currentData.productId);

        if (bagData != null)
        {
            int bagsId = ConfigurationManager.Instance.GetBagInfo(bagData.category).id;
            PlayerData.ProductInfo bagsProduct = PlayerData.Instance.GetBagsInfo(bagsId);
            amount = 0;

            if (bagsProduct != null)
            {
                amount += bagsProduct.quantity;
            }

            userOwnsThisBag = amount > 0;
        }

        if (userOwnsThisBag)
        {
            QuantityPanel.SetActive(true);
            tfQuantity.text = amount.ToString();
            tfProductPrice.text = LocalizationManager.Instance.GetLocaleString("menu_open");
            productCurrencyIcon.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            QuantityPanel.SetActive(false);
            tfProductPrice.text = StringUtils.FormatGroupSeparator(currentData.price);
            // "cash" gets the hard currency icon and anything else the soft one; the icon's parent
            // is hidden for "matrix".
            productCurrencyIcon.sprite = currentData.currency == "cash" ? data.hardCurrencyBaseIcon : data.softCurrencyBaseIcon;
            productCurrencyIcon.transform.parent.gameObject.SetActive(currentData.currency != "matrix");
        }

        if (bagData != null) productIcon.sprite = data.GetBagSprite(bagData.category);

        // A null bagData matches no case, so the name and stroke stay as set above.
        switch (bagData?.category)
        {
            case BagData.BagCategory.common:

                tfProductName.text = LocalizationManager.Instance.GetLocaleString(@"shop_common_bag");
                externalStroke.sprite = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>("shop_card_stroke_bag01");

                for (int x = 0; x < internalStroke.Count; x++)
                {
                    internalStroke[x].color = internalStrokeColorCommon;
                }

                break;
            case BagData.BagCategory.premium:

                tfProductName.text = LocalizationManager.Instance.GetLocaleString(@"shop_premium_bag");
                externalStroke.sprite = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>("shop_card_stroke_bag02");

                for (int x = 0; x < internalStroke.Count; x++)
                {
                    internalStroke[x].color = internalStrokeColorPremium;
                }

                break;
            case BagData.BagCategory.vip:

                tfProductName.text = LocalizationManager.Instance.GetLocaleString(@"shop_vip_bag");
                externalStroke.sprite = DatabaseHandler.GetDatabaseOfType<SpriteDatabase>().Get<Sprite>("shop_card_stroke_bag03");

                for (int x = 0; x < internalStroke.Count; x++)
                {
                    internalStroke[x].color = internalStrokeColorVip;
                }

                break;
        }

        // Exactly one of the two extra graphics objects is active, chosen by the new shop setting.
        bool isNewShopEnabled = ConfigurationManager.Instance.IsNewShopEnabled();

        if (isNewShopEnabled)
        {
            newGFXExtraGO.SetActive(true);
            oldGFXExtraGO.SetActive(false);
        }
        else
        {
            newGFXExtraGO.SetActive(false);
            oldGFXExtraGO.SetActive(true);
        }
    }

    public override void AnimateEntrance(float delay) { }
    public override void GetReadyForAnimation() { }
    public override void AssertNoAnimation() { }

    /// <summary>
    /// Called by name through BroadcastMessage from UIPOMSection.OnPurchaseFinished. It repeats
    /// Setup's ownership check and buy/open switch; when bagData is null, the ownership flag keeps
    /// its earlier value.
    /// </summary>
    private void RefreshBagsQuantitiesBadges()
    {
        int amount = 0;

        if (bagData != null)
        {
            int bagsId = ConfigurationManager.Instance.GetBagInfo(bagData.category).id;
            PlayerData.ProductInfo bagsProduct = PlayerData.Instance.GetBagsInfo(bagsId);
            if (bagsProduct != null)
            {
                amount += bagsProduct.quantity;
            }

            this.userOwnsThisBag = amount > 0;
        }

        if (userOwnsThisBag)
        {
            QuantityPanel.SetActive(true);
            tfQuantity.text = amount.ToString();
            tfProductPrice.text = LocalizationManager.Instance.GetLocaleString("menu_open");
            productCurrencyIcon.transform.parent.gameObject.SetActive(false);
        }
        else
        {
            QuantityPanel.SetActive(false);
            UIData data = Manager<UIData>.Get();           
            tfProductPrice.text = StringUtils.FormatGroupSeparator(currentData.price);
            productCurrencyIcon.sprite = currentData.currency == "cash" ? data.hardCurrencyBaseIcon : data.softCurrencyBaseIcon;
            productCurrencyIcon.transform.parent.gameObject.SetActive(currentData.currency != "matrix");
        }
    }

    /// <summary>
    /// Ignored while the in-game page is active. Without the bag it opens the single-bag
    /// description panel for this product; with it, it opens multiple-bag mode for this category
    /// and hands off to the shop page.
    /// </summary>
    public void Signal_OnBagRelease()
    {
        if(UIManager.Instance.ActivePageName == "IngamePage")
        {
            return;
        }

        GameAudioManager.Instance.PlaySound(@"click");
       
        if (!this.userOwnsThisBag)
        {
            UIOpenBagPage.SetOpenSingleBagMode();
            UIRoot.Instance.ShowShopBagsDescriptionPanel(this.currentData, false);
        }
        else
        {
            UIOpenBagPage.SetOpenMultipleBagMode(new OpenBagSetupData(bagData.category.ToCriteriaCategory(), false, new BagData.BagCategory[0]));
            UIShopPopup.SelectedBagCategory = bagData.category;
            UIRoot.Instance.ShopScrollerPage.OnBagBought();
        }
    }

    #endregion
}
