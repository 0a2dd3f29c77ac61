/*
 * Shows a purchase-confirmation popup for a bundle of products priced in hard or soft currency.
 * OnShow sorts the products into customization equipment, shown in a grid, and other items, shown
 * in a prize list. It reuses item views it has already instantiated and then plays the start
 * animation. The buy signal and the close paths both end in ClosePopupInternal, which sets exiting
 * and clears the animator's "entering" flag. Update resizes the panel whenever the two sections
 * change height. While exiting, once the animator reaches the watched state, Update calls the
 * close callback with the bought flag and asks UIRoot to hide the popup. OnShow must run before
 * OnHide, because it creates the view lists.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using soccer;
using System;

public class UIPopupPromoConfirm : MonoBehaviour
{
	public Text tfTitle;
	public RectTransform equipmentRectTransform;
	public GridLayoutGroup multipleEquipmentGrid;
	public UIPrizeItem mainProductItem;
	public Text tfPrice;
	public Image tfCurrencyIcon;
	public RectTransform prizeItemsRootRectTransform;
	public RectTransform mainRectTransform;
	public GameObject infoPrizeItemPrefab;
	public GameObject infoEquipItemPrefab;
	public Animator anim;
	
	/// <summary>
	/// Set by ClosePopupInternal and cleared by OnShow. While set, it blocks repeated buy or close
	/// handling and makes Update watch the animator.
	/// </summary>
	private bool exiting = false;
	/// <summary>
	/// Views for non-equipment products; null until the first OnShow.
	/// </summary>
	private List<UIPrizeItem> prizeItemList = null;
	/// <summary>
	/// Views for customization items; kept across shows, with any surplus hidden rather than
	/// destroyed.
	/// </summary>
	private List<UIPrizeItem> equipItemList = null;
	private bool showMainProduct;
    private Action<bool> OnCloseAction;
    /// <summary>
    /// Reported to OnCloseAction only after the exit animation reaches the watched state.
    /// </summary>
    private bool bought;
    // variables for state of call-to-action
    private int price;
    private bool hardCurrency;

    public void OnShow(List<user_info_update> products, int price, bool hardCurrency, string title, Action< bool> OnCloseCallback)
    {
        this.OnCloseAction = OnCloseCallback;
        // state of price
        this.price = price;
        this.hardCurrency = hardCurrency;

        // Prize views from a previous show are destroyed and the list emptied, so the growth loop
        // below recreates all of them; equipment views are reused instead.
        if (this.prizeItemList == null)
        {
            this.prizeItemList = new List<UIPrizeItem>();
        }
        else
        {
            for (int i = 0; i < prizeItemList.Count; i++)
            {
                GameObject.Destroy(prizeItemList[i].gameObject);
            }
            this.prizeItemList.Clear();
        }

        if (this.equipItemList == null)
        {
            this.equipItemList = new List<UIPrizeItem>();
        }

        this.tfTitle.text = title;

        if (hardCurrency)
        {
            this.tfCurrencyIcon.sprite = Manager<UIData>.Get().hardCurrencyBaseIcon;
        }
        else
        {
            this.tfCurrencyIcon.sprite = Manager<UIData>.Get().softCurrencyBaseIcon;
        }
        this.tfPrice.text = price.ToString();

        List <CustomizationItemData> equipmentList = new List<CustomizationItemData>();
        List<user_info_update> items = new List<user_info_update>();

        // ITEM products that are balls, event tickets with no active event, pom items, promotions,
        // or that have delta_amount of 0 or less are dropped. ITEM customization items that
        // resolve to data go to the grid; everything else goes to the prize list.
        foreach (user_info_update update in products)
        {
            //Hide the ball item from this menu (the reward will come banked for it)
            if(update.type == user_info_update.type_enum.ITEM &&
               PlayerData.ProductIsBall(update.product_id))
            {
                continue;
            }

            //No Event=No Ticket
            if(update.type == user_info_update.type_enum.ITEM &&
               PlayerData.ProductIsSpecialEventTicket(update.product_id) &&
               !Manager<SpecialEventsManager>.Get().HasActiveEvent())
            {
                continue;
            }


            if (update.type == user_info_update.type_enum.ITEM &&
                PlayerData.ProductIsPomItem(update.product_id))
            {
                continue;
            }

            if (update.type == user_info_update.type_enum.ITEM &&
                PlayerData.ProductIsPromotion(update.product_id))
            {
                continue;
            } 

			// Also hide it if the amount is 0
			if(update.type == user_info_update.type_enum.ITEM &&
               update.delta_amount <= 0)
            {
                continue;
            }
				
			bool isEquipment = (update.type == user_info_update.type_enum.ITEM);
            if (isEquipment && PlayerData.ProductIsCustomizationItem(update.product_id))
            {
                CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(update.product_id);

                // A customization id with no data falls through and is shown as an ordinary prize
                // item.
                if(item != null)
                {
                    equipmentList.Add(item);
                    continue;
                }
            }
			
			items.Add(update);
        }

        showMainProduct = (equipmentList.Count > 0);
		
		equipmentRectTransform.gameObject.SetActive(showMainProduct);
		
		if(showMainProduct)
		{
			mainProductItem.gameObject.SetActive(false);
			multipleEquipmentGrid.gameObject.SetActive(true);
			
			// Five or more equipment items switch the grid to a constraint count of 3; with four
			// or fewer, the grid keeps its current count.
			if(equipmentList.Count > 4)
			{
				multipleEquipmentGrid.constraintCount = 3;
			}
			
			int nConsumables = equipmentList.Count;
			
			// Instantiate new items if there are not enough.
			
			if(this.equipItemList.Count < nConsumables)
			{
				// Starts at the current pool size, so only the missing views are created; with 2
				// pooled and 5 needed, this creates prizeEquip_2 to prizeEquip_4.
				for (int i = this.equipItemList.Count; i < nConsumables; i++)
				{
			        GameObject itemGo = (GameObject) Instantiate(infoEquipItemPrefab);
			        itemGo.name = "prizeEquip_" + i;
			        // Passing false keeps the prefab's local layout instead of preserving its
			        // world position.
			        itemGo.transform.SetParent(multipleEquipmentGrid.transform, false);

			        this.equipItemList.Add(itemGo.GetComponent<UIPrizeItem>());
				}
			}

			// The first nConsumables views show an item id with amount "1" on a grey background;
			// any views beyond that are hidden.
			for (int i = 0; i < equipItemList.Count; i++)
			{
				if (i < nConsumables)
                {
                    equipItemList[i].gameObject.SetActive(true);
                    UIPrizeItem item = equipItemList[i];
					item.FillProduct(equipmentList[i].id.ToString(), "1");
                    item.bgGrey.gameObject.SetActive(true);
				}
				else
				{
                    equipItemList[i].gameObject.SetActive(false);
				}
			}
		}
		
        int nItems = items.Count;

		prizeItemsRootRectTransform.gameObject.SetActive(nItems > 0);
		
        // Instantiate new items if there are not enough.

        if(this.prizeItemList.Count < nItems)
        {
			for (int i = this.prizeItemList.Count; i < nItems; i++)
            {
		        GameObject itemGo = (GameObject) Instantiate(infoPrizeItemPrefab);
		        itemGo.name = "prizeItem_" + i;
		        itemGo.transform.SetParent(prizeItemsRootRectTransform, false);

		        this.prizeItemList.Add(itemGo.GetComponent<UIPrizeItem>());
            }
        }

        // Uses the same fill-or-hide pattern as the equipment grid, but without the grey
        // background.
        for (int i = 0, size = this.prizeItemList.Count; i < size; i++)
        {
            if (i < nItems)
            {
                this.prizeItemList[i].gameObject.SetActive(true);
                UIPrizeItem item = this.prizeItemList[i];

                item.FillProduct(items[i]);
                item.bgGrey.gameObject.SetActive(false);
            }
            else
            {
                prizeItemList[i].gameObject.SetActive(false);
            }
                    
        }

        // force update size of panel

        this.prizeItemsRootHeight = -1f;
        // Together with prizeItemsRootHeight, resetting this cache to -1 makes the next Update see
        // a change and redo the layout.
        this.equipItemsRootHeight = -1f;

        GameAudioManager.Instance.PlaySound("menu_roulette_win", false);

        // If the shop page is visible behind the popup, its scroll is reset.
        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            UIRoot.Instance.ShopScrollerPage.shopScroller.ResetScroll();
        }
        
        // start animation

        anim.Play("PopupStart");
        // Clearing exiting lets a reopened popup accept a buy again.
        this.anim.SetBool("entering", true);
        this.exiting = false;
    }

	public void OnHide()
	{
		// Frees every pooled view, active or hidden.
		for(int i = 0; i < equipItemList.Count; i++)
		{
			equipItemList[i].Free();
		}

		for (int i = 0; i < prizeItemList.Count; i++)
			prizeItemList[i].Free();
	}

    protected void OnBackButtonAction()
    {
        OnClose();
    }

    public void OnClose()
    {
        bought = false;
        ClosePopupInternal();
    }

    public void Signal_OnBuyRelease()
    {
        // While closing, further taps cannot repeat the purchase or the shop navigation.
        if (exiting)
        {
            return;
        }

        
        // Only affordability is checked; nothing in this method deducts currency. The outcome
        // reaches the caller through OnCloseAction.
        if (PlayerData.Instance.CanAfford(this.hardCurrency ? CostData.CurrencyType.HARD : CostData.CurrencyType.SOFT, this.price))
        {
            bought = true;
            UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
            GameAudioManager.Instance.PlaySound("menu_button_collect", false);
            ClosePopupInternal();
        }
        else
        {
            // teleport user to currency
            if (hardCurrency) UIShopScrollerPage.areaToBeShownAtStartup = "Cash";
            else UIShopScrollerPage.areaToBeShownAtStartup = "Coins";

         


            // If the shop is already showing, it scrolls to the currency area over 0.3 seconds.
            // Otherwise the shop is pushed and opens at areaToBeShownAtStartup. Either way, the
            // popup closes with bought false.
            if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
            {
                UIRoot.Instance.ShopScrollerPage.shopScroller.AnimateTo((this.hardCurrency?"Cash":"Coins"), 0.3f);
                bought = false;
                ClosePopupInternal();
            }
            else
            {
                UIShopScrollerPage.shopOpenedFromFooter = false;
                UIManager.Instance.PushPopup("ShopScrollerPage");
                bought = false;
                ClosePopupInternal();
            }
        }
    }

    void ClosePopupInternal()
    {
        // Makes closing run once: the first call wins until OnShow clears the flag.
        if (exiting)
        {
            return;
        }

        exiting = true;
        // Clearing "entering" lets the animator leave the popup state; Update then waits for the
        // state to match.
        this.anim.SetBool("entering", false);
    }



	/// <summary>
	/// Compared against fullPathHash, so it needs the layer-qualified state path.
	/// </summary>
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

    /// <summary>
    /// Cached section heights; Update relayouts whenever the current heights differ from these
    /// values.
    /// </summary>
    private float prizeItemsRootHeight = -1f;
	private float equipItemsRootHeight = -1f;

	void Update () 
	{
		float height = prizeItemsRootRectTransform.rect.height;
		float equipHeight = equipmentRectTransform.rect.height;
		
		// A hidden prize list, or the absence of equipment, counts as zero height.
		if(!prizeItemsRootRectTransform.gameObject.activeSelf)
		{
			height = 0;
		}
		
		if(!showMainProduct)
		{
			equipHeight = 0;
		}
		
		// Example: equipHeight 200 and height 150 put the prize root at y -110 and the equipment
		// at y -230, and give the panel a height of 600.
		if(this.prizeItemsRootHeight != height || this.equipItemsRootHeight != equipHeight)
		{
			prizeItemsRootRectTransform.anchoredPosition = new Vector2(0, -10 - equipHeight / 2);
			mainRectTransform.sizeDelta = new Vector2(mainRectTransform.sizeDelta.x, height + 250 + equipHeight);
			equipmentRectTransform.anchoredPosition = new Vector2(0, -130 - equipHeight / 2);
			
			this.prizeItemsRootHeight = height;
			this.equipItemsRootHeight = equipHeight;
		}
		
		if(this.exiting)
		{
			// Checked every frame while exiting; the callback and the hide run once the current
			// state on layer 0 matches pageExitId.
			if(this.anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
			{
                if (OnCloseAction != null)
                {
                    OnCloseAction(bought);
                }
                UIRoot.Instance.HidePopupPromoConfirm();
			}
		}
	}
}
