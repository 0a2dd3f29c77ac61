/*
 * Fills one currency pack row in the shop. The pack's index in the store list chooses the icon
 * sprite and size, and the row also gets a bonus badge with a struck-through previous amount, the
 * amount, the store price, and either the new or old extra graphics. Clicking while online passes
 * the pack to the shop page.
 */
using DALTETEC.Core;
using UnityEngine;
using UnityEngine.UI;

public class UIShopCurrencyItem : UIShopPurchaseItem {

	private const bool isOfferActive = false;
	public GameObject OfferGo;
	public Text tfOfferPerc;

	public Text tfTitle;
	public Transform icon;
	public Image prizeIconGo; 
	public GameObject PrevPriceGo;
	public Text tfPrevPrice;
	public Text tfTotal;
	public Text tfPrice;
	public Button button;

	public RectTransform lineRectTransform;

	public Color prevPriceHardCurrColor;
	public Color prevPriceSoftCurrColor;
	public Color priceHardCurrColor;
	public Color priceSoftCurrColor;

	[SerializeField]
	private GameObject oldGFXExtraGO;
	[SerializeField]
	private GameObject newGFXExtraGO;

	[HideInInspector]
	public string productId;

	private bool isHardCurrency;
	private ProductData currentProduct;
	private int rowIndex = -1;

	private float rowWidthMult = 16f;
	private float minRowWidth = 30f;
	private float maxRowWidth = 250f;

	public override void Setup(ProductData purchase) {
		currentData = purchase;

		isHardCurrency = currentData.productType == "type_cash";
		
		// This index selects from the hard or soft sprite arrays below, so the pack's position in
		// the store list decides its icon.
		rowIndex = SoccerInApps.Instance.GetShopProductIndex(currentData.id);
		
		tfTitle.text = LocalizationManager.Instance.GetLocaleString(currentData.id);

		tfPrevPrice.color = prevPriceHardCurrColor;
		tfTotal.color = priceHardCurrColor;
		tfPrice.color = Color.white;

		ShopCurrencyIcon s = isHardCurrency ? Manager<UIData>.Get().hardCurrencyShopSprite[rowIndex] : Manager<UIData>.Get().softCurrencyShopSprite[rowIndex];

		prizeIconGo.gameObject.GetComponent<RectTransform>().sizeDelta = s.sizeDelta;
        prizeIconGo.sprite = s.sprite;

        RectMask2D rectMask = icon.GetComponent<RectMask2D>();

        // Icons flagged useMask get a mask and lose their material; others lose any existing
        // RectMask2D.
        if (s.useMask) {
			if (rectMask == null) {
				icon.gameObject.AddComponent<Mask>();
			}
			prizeIconGo.material = null;
		} else if (rectMask != null && !s.useMask) {
			Destroy(rectMask);
		}

		productId = currentData.id;

		// The button is usable only if the store reports the product as available.
		button.interactable = SoccerInApps.Instance.IsProductAvailable(productId);
     
        // get product data
        ProductData curProductData = ConfigurationManager.Instance.GetProductInfo(productId);
        // Without configuration data the method stops here, leaving the offer, amounts, price and
        // graphics toggles as they were.
        if (curProductData == null) {
			return;
		}

		// setup bonus
		if (curProductData.freePercentage > 0){

			// logo
			OfferGo.SetActive(true);
			tfOfferPerc.text = "+" + curProductData.freePercentage.ToString() + "%";

			// prev price
			PrevPriceGo.SetActive(true);
			tfPrevPrice.text = StringUtils.FormatGroupSeparator(curProductData.previousAmount);

			// line of prev price
			float width = Mathf.Clamp(tfPrevPrice.text.Length * rowWidthMult, minRowWidth, maxRowWidth);
			lineRectTransform.sizeDelta = new Vector2(width, 2f);

		}else{
			OfferGo.SetActive(false);
			PrevPriceGo.SetActive(false);
		}

		// amount
		tfTotal.text = StringUtils.FormatGroupSeparator(curProductData.amount);
		tfPrice.text = SoccerInApps.Instance.GetPriceString(productId);

        bool newShopEnabled = ConfigurationManager.Instance.IsNewShopEnabled();

        if(newShopEnabled) {
            newGFXExtraGO.SetActive(true);
            oldGFXExtraGO.SetActive(false);
        } else {
            newGFXExtraGO.SetActive(false);
            oldGFXExtraGO.SetActive(true);
        }
	}

	public override void AnimateEntrance(float delay) {
        
	}

	public override void GetReadyForAnimation() {
	}

	public override void AssertNoAnimation() {
	}

	public void Signal_OnClick(){
		// Offline clicks go to the network handler; the click sound plays only when a shop page is
		// in front.
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			GameManager.Instance.OnNetworkNotReachable();
			return;
		}

        UIShopScrollerPage shopPage = UIManager.Instance.FrontPopup.GetComponent<UIShopScrollerPage>();

		if (shopPage != null) {
			shopPage.OnCurrencyReleased(currentData);
			GameAudioManager.Instance.PlaySound("click");
		}
	}
}
