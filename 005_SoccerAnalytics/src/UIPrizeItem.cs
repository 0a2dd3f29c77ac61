/*
 * Renders one reward entry (icon, optional outline, tint, grey background and an "x amount" label)
 * from either a bundle product id and amount string pair or a user_info_update record. Both
 * FillProduct overloads subscribe the item to CustomizationDownloadsManager and reset the shared
 * visuals. They then branch on currency, product type, placeholder data, ball or skill quantity,
 * special event item or customization item, and pass the detailed drawing to the Setup and
 * SetupTicket overloads. Whichever overload ran last decides which input is kept for replay when a
 * package finishes loading into RAM. Free undoes the subscription and destroys any render texture
 * the item created.
 */
using UnityEngine;
using UnityEngine.UI;
using Soccer;
using soccer;
using DALTETEC.Core;

public class UIPrizeItem : MonoBehaviour, AssetBundleDownloadsManager.IListener
{
    public Image bgGrey;
    public Image icon;
	public RawImage rawIcon;
    public Image iconTint;
    public Text tfLabel;
    public Image iconOutline;
    public GameObject shadowForRandomItems;

	/// <summary>
	/// Last string input of FillProduct, kept so OnPackageLoadInRAMEnded can redraw the item; the
	/// user_info_update overload sets it to null.
	/// </summary>
	private string bundleProductID;
	private string bundleProductAmount;
	/// <summary>
	/// Last record passed to FillProduct(user_info_update); it takes priority over the string pair
	/// in OnPackageLoadInRAMEnded, and the string overload clears it.
	/// </summary>
	private user_info_update product;

	/// <summary>
	/// Accepts "coins", "cash", a numeric product id or a product name; an empty id or "none"
	/// leaves only the reset visuals. Amounts are read with int.Parse, so a non-integer amount
	/// throws FormatException, except on the customization path, which shows the raw string.
	/// </summary>
	public void FillProduct (string bundleProductID, string bundleProductAmount)
    {
    	// Clearing the record makes later package-load refreshes replay this string input instead
    	// of an older record.
    	product = null;

    	this.bundleProductID = bundleProductID;
    	this.bundleProductAmount = bundleProductAmount;

    	// Subscribing only when not already subscribed keeps repeated fills of the same item from
    	// registering it twice.
    	if(!CustomizationDownloadsManager.Get().IsSubscribed(this))
    	{
    		CustomizationDownloadsManager.Get().Subscribe(this);
    	}

		// Resets to the sprite-based icon; Setup(CustomizationItemData) may switch to rawIcon or
		// hide both again.
		icon.gameObject.SetActive(true);
		rawIcon.gameObject.SetActive(false);

		if(iconTint.gameObject.activeSelf)
		{
			iconTint.gameObject.SetActive(false);
		}

		if(bgGrey != null)
		{
			bgGrey.gameObject.SetActive(false);
		}

		if(iconOutline != null)
		{
			iconOutline.gameObject.SetActive(false);
		}

        if(bundleProductID == "coins")
        {
            icon.sprite = UIData.Get().hardCurrencyIcons[2];
            // Only this branch moves the icon, to x 70 and y -5; the string overload does not
            // restore that position for other rewards, while the record overload resets y to 0.
            icon.rectTransform.anchoredPosition = new UnityEngine.Vector2(70, -5);
            if(tfLabel != null)
            {
                tfLabel.text = "x" + int.Parse(bundleProductAmount).FormatGroupSeparator();
            }
        }
        else if(bundleProductID == "cash")
        {
            icon.sprite = UIData.Get().softCurrencyIcons[3];
            if(tfLabel != null)
            {                
                tfLabel.text = "x" + int.Parse(bundleProductAmount).FormatGroupSeparator();
            }
        }
        else if(!string.IsNullOrEmpty(bundleProductID) && !bundleProductID.Equals("none"))
        {
        	ProductData productData = null;
            int productId = -1;
            string productType = string.Empty;

            // On a failed parse TryParse sets productId to 0, so a lookup by name continues with
            // id 0 in the ball, event, customization and skill checks below.
            if(int.TryParse(bundleProductID, out productId))
            {
            	productData = ConfigurationManager.Instance.GetProductInfo(productId);
            }
            else
            {
            	productData = ConfigurationManager.Instance.GetProductInfo(bundleProductID);
            }

            // Unknown products keep productType empty and fall through to the id-based checks.
            if(productData != null)
            {
                productType = productData.productType;
            }

            if(productType == "type_daily_spin")
            {
                icon.sprite = UIData.Get().DailySpinSprite;
                if(tfLabel != null)
                {                
                    tfLabel.text = "x" + int.Parse(bundleProductAmount).FormatGroupSeparator();
                }
            }

            if(productType == "type_golden_shot")
            {
                icon.sprite = UIData.Get().GoldenShotSprite;
                if(tfLabel != null)
                {                
                    tfLabel.text = "x" + int.Parse(bundleProductAmount).FormatGroupSeparator();
                }
            }
            else if(productType == "type_bag")
            {
                // The bag sprite is chosen by the category of the bag looked up from the product's
                // id.
                BagData bagData = ConfigurationManager.Instance.GetBagInfo(productData.productId);
                if(bagData != null)
                {
                    icon.sprite = UIData.Get().GetBagSprite(bagData.category);
                    if(tfLabel != null)
                    {
                        tfLabel.text = "x" + int.Parse(bundleProductAmount).FormatGroupSeparator();
                    }
                }
            }
            else if(productType == "type_cup_event_ticket")
            {
                SetupTicket(productId, int.Parse(bundleProductAmount));
            }
            else if(PlayerData.ProductIsBallQuantity(productId))
            {
                Setup(productId,int.Parse(bundleProductAmount));
            }
            else if(PlayerData.ProductIsSpecialEventItem(productId) 
                && Manager<SpecialEventsManager>.Get().HasActiveEvent())
            {
                SetupTicket(productId,int.Parse(bundleProductAmount));
            }
            else
            {
            	// Customization items are tried first; if none matches the id a skill with that id
            	// is tried, and if neither exists the item keeps the reset visuals.
            	CustomizationItemData customizationItemData = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(productId);
	            if (customizationItemData != null)
	            {
	                Setup(customizationItemData);
                    if(tfLabel != null)
                    {
                        // Unlike the other branches, the amount is appended unparsed and without
                        // group separators.
                        tfLabel.text = "x" + bundleProductAmount;
                    }
	            }
	            else
	            {
	                Skill skill = SkillsManager.Instance.GetSkill(productId);
	                if (skill != null)
	                {
	                    Setup(skill.SkillData, int.Parse(bundleProductAmount));
	                }
	            }
            }
        }
    }

    /// <summary>
    /// Same flow as the string overload, but driven by the record's type, product_id and
    /// delta_amount with no parsing. For type_product the lookup order is real product data, then
    /// placeholder data for random rewards, then ball quantity, special event item, customization
    /// and skill quantity ids.
    /// </summary>
    public void FillProduct (user_info_update product)
    {
        this.product = product;

        // Clearing the string pair makes package-load refreshes replay this record.
        bundleProductID = null;

        bundleProductAmount = null;

        if(!CustomizationDownloadsManager.Get().IsSubscribed(this))
        {
            CustomizationDownloadsManager.Get().Subscribe(this);
        }

		icon.gameObject.SetActive(true);
        // Resets only the vertical offset to 0 and keeps the current x; the hard currency branch
        // below moves it to -5.
        icon.rectTransform.anchoredPosition = new UnityEngine.Vector2(icon.rectTransform.anchoredPosition.x, 0);

		if(iconTint.gameObject.activeSelf)
		{
			iconTint.gameObject.SetActive(false);
		}
		
		rawIcon.gameObject.SetActive(false);

		if(bgGrey != null)
		{
			bgGrey.gameObject.SetActive(false);
		}

		if(iconOutline != null)
		{
			iconOutline.gameObject.SetActive(false);
		}

        // The shadow marks random placeholder rewards and is turned back on only in the
        // placeholder branch.
        if(shadowForRandomItems != null && shadowForRandomItems.activeSelf)
        {
            shadowForRandomItems.SetActive(false);
        }

        if (product.type == user_info_update.type_enum.type_hard_currency)
        {
            icon.sprite = UIData.Get().hardCurrencyIcons[2];
            icon.rectTransform.anchoredPosition = new UnityEngine.Vector2(icon.rectTransform.anchoredPosition.x, -5);
            if(tfLabel != null)
            {                
                tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator();
            }
        }
        else if (product.type == user_info_update.type_enum.type_soft_currency)
        {
            icon.sprite = UIData.Get().softCurrencyIcons[3];
            if(tfLabel != null)
            {                
                tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator();
            }
        }
        else if (product.type == user_info_update.type_enum.type_product)
        {
        	ProductData product_data = ConfigurationManager.Instance.GetProductInfo(product.product_id);
        	// Both are looked up up front, but real product data wins when it exists, so
        	// placeholder data only matters when GetProductInfo finds nothing.
        	FakeProductData fProduct_data = ConfigurationManager.Instance.GetProductPlaceholderInfo(product.product_id);

            string productType = string.Empty;

            // When product data exists but its type matches none of the checks, nothing more is
            // drawn and the fallbacks below are not reached.
            if(product_data != null)
            {
                productType = product_data.productType;    

                if(productType == "type_daily_spin")
                {
                    icon.sprite = UIData.Get().DailySpinSprite;
                    if(tfLabel != null)
                    {                
                        tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator();
                    }
                }

                if(productType == "type_golden_shot")
                {
                    icon.sprite = UIData.Get().GoldenShotSprite;
                    if(tfLabel != null)
                    {                
                        tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator();
                    }
                }
                else if(productType == "type_bag")
                {
                    BagData bagData = ConfigurationManager.Instance.GetBagInfo(product_data.productId);
                    if(bagData != null)
                    {
                        icon.sprite = UIData.Get().GetBagSprite(bagData.category);
                        if(tfLabel != null)
                        {
                            tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator();
                        }
                    }
                }
                else if(productType == "type_cup_event_ticket")
                {
                    SetupTicket(product.product_id,product.delta_amount);
                }
            }
            else if(fProduct_data != null)
            {
                if (shadowForRandomItems != null && !shadowForRandomItems.activeSelf)
                {
                    shadowForRandomItems.SetActive(true);
                }

                if(fProduct_data.type == FakeProductData.FakeProductType.ball)
                {
                    // The localized text carries a $ placeholder that is replaced with the vip,
                    // premium or common tag; any other filter gets the common tag and sprite. For
                    // example, with delta_amount 3 the label is "x3" followed by a space and the
                    // filled-in message.
                    string randomBallMessage = " " + LocalizationManager.Instance.GetLocaleString("confirm_random_ball");
                    if(fProduct_data.filter == FakeProductData.FakeProductFilter.vip)
                    {                        
                        randomBallMessage = randomBallMessage.Replace("$", LocalizationManager.Instance.GetLocaleString("items_vip_tag"));
                        icon.sprite = UIData.Get().RandomVipBallSprite;
                        if(tfLabel != null)
                        {                     
                            tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator() + randomBallMessage;
                        }
                    }
                    else if(fProduct_data.filter == FakeProductData.FakeProductFilter.premium)
                    {                        
                        randomBallMessage = randomBallMessage.Replace("$", LocalizationManager.Instance.GetLocaleString("items_premium_tag"));
                        icon.sprite = UIData.Get().RandomPremiumBallSprite;
                        if(tfLabel != null)
                        {          
                            tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator() + randomBallMessage;
                        }
                    }
                    else
                    {                        
                        randomBallMessage = randomBallMessage.Replace("$", LocalizationManager.Instance.GetLocaleString("items_common_tag"));
                        icon.sprite = UIData.Get().RandomCommonBallSprite;
                        if(tfLabel != null)
                        {          
                            tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator() + randomBallMessage;
                        }
                    }
                }
                else if(fProduct_data.type == FakeProductData.FakeProductType.skill)
                {
                    icon.sprite = UIData.Get().RandomSkillSprite;
                    if(tfLabel != null)
                    {                
                        // Random skills use a fixed title string instead of a filter-specific
                        // message.
                        tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator() + " " + LocalizationManager.Instance.GetLocaleString("skills_info_title");
                    }
                }
                else if(fProduct_data.type == FakeProductData.FakeProductType.item)
                {
                    string randomItemMessage = " " + LocalizationManager.Instance.GetLocaleString("confirm_random_item");
                    if(fProduct_data.filter == FakeProductData.FakeProductFilter.vip)
                    {
                        randomItemMessage = randomItemMessage.Replace("$", LocalizationManager.Instance.GetLocaleString("items_vip_tag"));
                        icon.sprite = UIData.Get().RandomVipItemSprite;
                        if(tfLabel != null)
                        {          
                            tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator() + randomItemMessage;
                        }
                    }
                    else if(fProduct_data.filter == FakeProductData.FakeProductFilter.premium)
                    {
                        randomItemMessage = randomItemMessage.Replace("$", LocalizationManager.Instance.GetLocaleString("items_premium_tag"));
                        icon.sprite = UIData.Get().RandomPremiumItemSprite;
                        if(tfLabel != null)
                        {          
                            tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator() + randomItemMessage;
                        }
                    }
                    else
                    {
                        randomItemMessage = randomItemMessage.Replace("$", LocalizationManager.Instance.GetLocaleString("items_common_tag"));
                        icon.sprite = UIData.Get().RandomCommonItemSprite;
                        if(tfLabel != null)
                        {          
                            tfLabel.text = "x" + product.delta_amount.FormatGroupSeparator() + randomItemMessage;
                        }
                    }
                }
            }
            else if (PlayerData.ProductIsBallQuantity(product.product_id))
            {
                Setup(product.product_id, product.delta_amount);
            }
            else if(PlayerData.ProductIsSpecialEventItem(product.product_id) 
                && Manager<SpecialEventsManager>.Get().HasActiveEvent())
            {
                SetupTicket(product.product_id, product.delta_amount);
            }
            else
            {
	            CustomizationItemData customizationItemData = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(product.product_id);
	            if (customizationItemData != null)
	            {
	                Setup(customizationItemData);
                    if(tfLabel != null)
                    {
                        tfLabel.text = "x" + product.delta_amount;
                    }
	            }
	            else if (PlayerData.ProductIsSkillQuantity(product.product_id))
	            {
	                Skill skill = SkillsManager.Instance.GetSkillByQuantityId(product.product_id);
	                if (skill != null)
	                {
	                    Setup(skill.SkillData, product.delta_amount);
	                }
	            }
            }
        }
    }

    /// <summary>
    /// Picks one of three renderings: a plain sprite when blitIcon is false and EquipIcon exists, a
    /// blitted RenderTexture when blitIcon is true and the texture, mask and blit material all
    /// exist, or no icon at all. The caller must pass a non-null item, since model is read without
    /// checking the item itself.
    /// </summary>
    public void Setup(CustomizationItemData customizationItemData)
    {
        if(customizationItemData.model != null && customizationItemData.model.blitIcon == false && customizationItemData.model.EquipIcon != null)
        {
            icon.gameObject.SetActive(true);
		    rawIcon.gameObject.SetActive(false);
            // UntexturedIcon
            icon.sprite = customizationItemData.model.EquipIcon;

            if(bgGrey != null)
            {
                bgGrey.gameObject.SetActive(true);
            }
        }
        else if(customizationItemData.model != null && customizationItemData.model.blitIcon == true && customizationItemData.model.EquipIconTexture != null && customizationItemData.model.EquipIconMask != null && customizationItemData.model.EquipIconBlitMaterial != null)
        {
            icon.gameObject.SetActive(false);
		    rawIcon.gameObject.SetActive(true);
            // Texturized Icon
            if(rawIcon.texture == null || rawIcon.texture.width != customizationItemData.model.EquipIconTexture.width || rawIcon.texture.height != customizationItemData.model.EquipIconTexture.height)
            {
                if(rawIcon.texture != null)
                {
                    UnityEngine.Texture tex = rawIcon.texture;
                    // Detaching before Destroy keeps the RawImage from pointing at a destroyed
                    // texture.
                    rawIcon.texture = null;
                    UnityEngine.Object.Destroy(tex);
                }
                rawIcon.texture = customizationItemData.model.GenerateRenderTextureForIcon();
            }

            // Blitting runs on every call, including when the texture was reused, so its content
            // matches the current item.
            customizationItemData.model.BlitIconOnRenderTexture(rawIcon.texture as UnityEngine.RenderTexture);            
        }
        else
        {
            icon.gameObject.SetActive(false);
		    rawIcon.gameObject.SetActive(false);
        }

        //Tint texture if there are needed
        if(customizationItemData.model != null && customizationItemData.model.EquipIconTint != null)
        {
            iconTint.gameObject.SetActive(true);
            iconTint.sprite = customizationItemData.model.EquipIconTint;
        }
        else
        {
            if(iconTint.gameObject.activeSelf)
            {
                iconTint.gameObject.SetActive(false);
            }            
        }
    }

    /// <summary>
    /// ballId is a quantity id resolved through BallsManager, and the result is used without a null
    /// check, so the id must match a ball.
    /// </summary>
    public void Setup(int ballId, int quantity)
    {
        BallObj ball = BallsManager.Get().GetBallByQuantityId(ballId);
        icon.sprite = ball.GetBallIconForUi();

        if(iconOutline != null)
        {
            iconOutline.gameObject.SetActive(true);
            UnityEngine.RectTransform iconRect = icon.GetComponent<UnityEngine.RectTransform>();
            UnityEngine.RectTransform outlineRect = iconOutline.GetComponent<UnityEngine.RectTransform>();
            float height = iconRect.sizeDelta.y;
            // The outline width follows the sprite's aspect ratio at the icon's height, plus 2
            // units on each axis. For example, an icon height of 100 and a 50x100 sprite give
            // 100*50/100+2 = 52 wide and 102 high.
            outlineRect.sizeDelta = new UnityEngine.Vector2(height * icon.sprite.rect.width/icon.sprite.rect.height + 2, height + 2);
        }

        if(tfLabel != null)
        {
            tfLabel.gameObject.SetActive(true);
            // The label is the localized ball tag followed by " x" and the plain quantity, without
            // group separators.
            tfLabel.text = LocalizationManager.Instance.GetLocaleString(ball.BallData.Tag) + " x" + quantity;
        }
    }

    public void Setup(Soccer.SkillData skillData, int quantity)
    {
        icon.sprite = UIData.Get().GetSkillIcon(skillData.Icon);

        if(iconOutline != null)
        {
            iconOutline.gameObject.SetActive(true);

            UnityEngine.RectTransform iconRect = icon.GetComponent<UnityEngine.RectTransform>();
            UnityEngine.RectTransform outlineRect = iconOutline.GetComponent<UnityEngine.RectTransform>();
            float height = iconRect.sizeDelta.y;
            // Same sizing as the ball overload: an 80x40 sprite at icon height 60 gives 60*80/40+2
            // = 122 wide and 62 high.
            outlineRect.sizeDelta = new UnityEngine.Vector2(height * icon.sprite.rect.width/icon.sprite.rect.height + 2, height + 2);
        }

        if(tfLabel != null)
        {
            tfLabel.gameObject.SetActive(true);
            tfLabel.text = LocalizationManager.Instance.GetLocaleString(skillData.TitleTag) + " x" + quantity;
        }
    }

    /// <summary>
    /// Every ticket and event item gets the same special event ticket sprite; id does not affect
    /// the look.
    /// </summary>
    public void SetupTicket(int id, int amount)
    {
        UnityEngine.Sprite icon_sprite = UIData.Get().GetSpecialEventTicketIcon();
        icon.sprite = icon_sprite;           
        if(iconOutline != null)
        {
            iconOutline.gameObject.SetActive(false);
        }
        if(tfLabel != null)
        {
            tfLabel.gameObject.SetActive(true);
            // Written as "x " plus the amount, with a space, unlike the other labels.
            tfLabel.text = "x " + amount;
        }
    }

    /// <summary>
    /// Call when the item is released: it stops download callbacks and destroys the render texture
    /// created by Setup, so a later blitted item generates a fresh one.
    /// </summary>
    public void Free()
    {
    	if(CustomizationDownloadsManager.Get().IsSubscribed(this))
    	{
        	CustomizationDownloadsManager.Get().Unsubscribe(this);	
    	}

    	if(rawIcon.texture != null)
        {
            UnityEngine.Texture tex = rawIcon.texture;
            rawIcon.texture = null;
            UnityEngine.Object.Destroy(tex);
        }
    }

    #region IListener
    /// <summary>
    /// Priority reported to CustomizationDownloadsManager; of the callbacks below, only the
    /// RAM-load-ended one does any work.
    /// </summary>
    public int GetPriority()
    {
    	return 1;
    }

    public void OnRequestReceived()
    {}

    public void OnPackageDownloadStarted(string packageName)
    {}

    public void OnPackageDownloadEnded(string packageName, string error)
    {}

    public void OnPackageLoadFromCacheStarted(string packageName)
    {}

    public void OnPackageLoadFromCacheEnded(string packageName)
    {}

    public void OnPackageLoadInRAMStarted(string packageName)
    {}

    /// <summary>
    /// Redraws from whichever input was stored last, with the record taking priority; an item never
    /// filled, or filled with an empty id or amount, is left as is.
    /// </summary>
    public void OnPackageLoadInRAMEnded(string packageName)
    {
    	if(product != null)
    	{
    		FillProduct(product);
    	}
    	else if(!string.IsNullOrEmpty(bundleProductID) && !string.IsNullOrEmpty(bundleProductAmount))
    	{
    		FillProduct(bundleProductID, bundleProductAmount);
    	}
    }

    public void OnPackageUnloadFromRAM(string packageName)
    {}

    public void OnCurrentRequestsCompleted(bool newContentDownloaded)
    {}

    public void OnUpdateContentAllowed()
    {}
    #endregion
}
