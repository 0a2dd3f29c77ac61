/*
 * Shows one daily-deal product as a card. SetupById classifies the product id into a card_type,
 * activates only the matching child card and then calls UpdateAndAnimate, which hands off to a
 * per-type handler. Each handler either fills its card and records the card's scaled size, or,
 * once the product is bought, plays a reveal animation just once. A random placeholder card sets
 * animating while its reveal runs. OnRevealAnimationPeak clears it, writes the found-item text to
 * the description panel, redraws the card and sets switched, which freezes further setup. The
 * cached id and offer data let that callback and the bundle-loaded listener callback redraw the
 * card later.
 */
using UnityEngine;
using Soccer;
using UnityEngine.UI;

public class UIDailyItemDescriptionContainer : MonoBehaviour, AssetBundleDownloadsManager.IListener
{
  /// <summary>
  /// The card kinds a product id can map to; none marks an id that matched no product check.
  /// </summary>
  public enum card_type
	{
		none = 0,
		ball,
		skill,
		randomItem,
		customizationItem,
		currency,
        bag,
	}
	
	[SerializeField]
	UIBallItem ballCard;

	[SerializeField]
	UISkillItem skillCard;

	[SerializeField]
	UIDailyItemRandom randomItemCard;

	[SerializeField]
	UICustomizationItemData customizeItemCard;

	[SerializeField]
	UIDailyItemCurrencies currencyItemCard;

	[SerializeField]
	UIDailyItemBag bagItemCard;

	[SerializeField]
	Animation anim;

	[SerializeField]
	private GameObject cardCountGO;

	[SerializeField]
	private Text tfCardCount;

	/// <summary>
	/// Starts as none and is only assigned when a check matches, so an unmatched id after an
	/// earlier success keeps the previous type.
	/// </summary>
	card_type currentType;

	int cachedProductId;
	DailyDeals.OfferItemData cachedOfferItemData;

	/// <summary>
	/// Set when the random reveal starts; the next SetupById then skips the Idle clip and clears
	/// the flag.
	/// </summary>
	bool isSetupAfterAnim;
	/// <summary>
	/// Set at the reveal peak and never cleared here, so afterwards SetupById and UpdateAndAnimate
	/// return true without touching the card.
	/// </summary>
	bool switched;
	/// <summary>
	/// True from the start of a random reveal until OnRevealAnimationPeak, blocking every setup and
	/// update in between.
	/// </summary>
	bool animating;
	/// <summary>
	/// One-shot guard so each handler plays its reveal once; SetBought(true) re-arms it.
	/// </summary>
	bool alreadyAnimated;
	bool bought;

	/// <summary>
	/// Scaled size of the active card, sizeDelta times localScale per axis: 200x300 at scale 0.5
	/// gives 100x150.
	/// </summary>
	Vector2 mySize;
	/// <summary>
	/// Localisation key of the shown ball, filled by HandleBall and read by GetCustomTitle.
	/// </summary>
	string ballName = string.Empty;

	UIDailyDealDescriptionPanel descriptionPanelRef;
	
	public card_type GetCurrentType()
	{
		return currentType;
	}

	public void SetDescriptionPanelRef(UIDailyDealDescriptionPanel descriptionPanelRef) {
	 	this.descriptionPanelRef = descriptionPanelRef;
	}
		
	/// <summary>
	/// Returns false only when the id maps to no card type; otherwise returns the handler's result
	/// from a non-animated update.
	/// </summary>
	public bool SetupById(int productId, DailyDeals.OfferItemData offerData)
	{

		if (!isSetupAfterAnim)
        {
			anim.Play("DailyItemRandom@Idle");
		}

		// While a reveal runs or after the switch, the call still reports success so callers do
		// not treat it as a failure.
		if (switched || animating)
        	return true;

		isSetupAfterAnim = false;
		cachedProductId = productId;
		cachedOfferItemData = offerData;

		// Checks run in order and the first match wins, so an id passing several checks gets the
		// earliest type.
		if (PlayerData.ProductIsCustomizationItem(productId))
			currentType = card_type.customizationItem;
		else if (PlayerData.ProductIsBall(productId) || PlayerData.ProductIsBallQuantity(productId))
			currentType = card_type.ball;
		else if (PlayerData.ProductIsSkill(productId) || PlayerData.ProductIsSkillQuantity(productId))
			currentType = card_type.skill;
		else if (PlayerData.ProductIsRandomPlaceholder(productId))
			currentType = card_type.randomItem;
		else if (PlayerData.ProductIsSoftCurrency(productId) || PlayerData.ProductIsHardCurrency(productId))
			currentType = card_type.currency;
		else if (PlayerData.ProductIsBag(productId))
			currentType = card_type.bag;

		if (currentType == card_type.none)
		{
			Debug.LogError("No type defined for id:" + productId);
			return false;
		}

		// SetActive is called only when the current state differs from the wanted one, leaving
		// exactly the matching card active.
		if (ballCard.gameObject.activeSelf != (currentType == card_type.ball))
			ballCard.gameObject.SetActive(currentType == card_type.ball);

		if (customizeItemCard.gameObject.activeSelf != (currentType == card_type.customizationItem))
			customizeItemCard.gameObject.SetActive(currentType == card_type.customizationItem);

		if (skillCard.gameObject.activeSelf != (currentType == card_type.skill))
			skillCard.gameObject.SetActive(currentType == card_type.skill);

		if (randomItemCard.gameObject.activeSelf != (currentType == card_type.randomItem))
		{
			randomItemCard.gameObject.SetActive(currentType == card_type.randomItem);
		}

		if (currencyItemCard.gameObject.activeSelf != (currentType == card_type.currency))
		{
			currencyItemCard.gameObject.SetActive(currentType == card_type.currency);
		}

		if (bagItemCard.gameObject.activeSelf != (currentType == card_type.bag))
		{
			bagItemCard.gameObject.SetActive(currentType == card_type.bag);
		}

        // The count badge is managed only for ball and skill cards; for other types it keeps
        // whatever state it had.
        if (currentType == card_type.skill || currentType == card_type.ball)
        {
			if (offerData.productQuantity > 1)
			{
				if (!cardCountGO.activeSelf)
					cardCountGO.SetActive(true);
				// A quantity of 3 shows "x3"; a quantity of 1 or less hides the badge.
				tfCardCount.text = "x" + offerData.productQuantity;
			}
			else
			{
				if (cardCountGO.activeSelf)						
					cardCountGO.SetActive(false);							
			}
		}

		// Passes animate false, so setup alone never starts a reveal.
		bool updateMe = UpdateAndAnimate(productId, offerData, false);
		return updateMe;
	}	

	/// <summary>
	/// Dispatches on the type chosen by SetupById, so SetupById must run first; with the type still
	/// none it returns false.
	/// </summary>
	public bool UpdateAndAnimate(int productId, DailyDeals.OfferItemData offerData, bool animate = true)
	{
		if (switched || animating)
			return true;

		cachedProductId = productId;
		cachedOfferItemData = offerData;

		if (currentType == card_type.ball)
			return HandleBall(productId, animate);

		if (currentType == card_type.customizationItem)
			return HandleCustomizationItem(productId, animate);
		
		if (currentType == card_type.skill)
			return HandleSkill(productId, animate);
		
		if (currentType == card_type.randomItem)
		{
			return HandleRandomItem(offerData, animate);
		}

		if (currentType == card_type.currency)
		{
			return HandleCurrencyItem(offerData, animate);
		}

		if (currentType == card_type.bag)
		{
			return HandleBagItem(offerData, animate);
		}

		return false;
	}

	public string GetCustomTitle()
	{
		switch (currentType)
		{
			case card_type.ball:
				// Replace fills every "$" in the title with the localised ball name.
				string offerBallTitle = LocalizationManager.Instance.GetLocaleString("daily_offer_ball_title");
				return offerBallTitle.Replace("$", LocalizationManager.Instance.GetLocaleString(ballName));
		}
		return string.Empty;
	}

	/// <summary>
	/// Reports true only for a random card whose placeholder info the configuration returns;
	/// otherwise randomType comes back null.
	/// </summary>
	public bool IsRandomCard(out FakeProductData randomType)
	{
		randomType = null;
		if (currentType == card_type.randomItem)
		{
			FakeProductData productType = ConfigurationManager.Instance.GetProductPlaceholderInfo(cachedProductId);
			randomType = productType;
		}

		if (randomType == null)
		{
			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Ends a random reveal: text is built first, then SetupById redraws the card with animate
	/// false, and only then is switched set, since the redraw would be skipped once switched is
	/// true.
	/// </summary>
	public void OnRevealAnimationPeak()
	{
		animating = false;

		if (currentType == card_type.randomItem)
		{
			string foundTitle = LocalizationManager.Instance.GetLocaleString("you_have_found");
			// Looks up the placeholder by the offer's productId, while the found ball or skill is
			// looked up by the cached product id.
			FakeProductData productType = ConfigurationManager.Instance.GetProductPlaceholderInfo(cachedOfferItemData.productId);
			if (productType.type == FakeProductData.FakeProductType.ball)
			{
				BallObj revealBall = Manager<BallsManager>.Get().GetBallByQuantityId(this.cachedProductId);
				// Two passes: the first puts the found_ball text into every "$" of the title, the
				// second fills the "$" left by that text with the ball name, so "You found $" plus
				// "a $ ball" gives "You found a Rocket ball".
				string descFoundBall = foundTitle.Replace("$", LocalizationManager.Instance.GetLocaleString("found_ball"));
				descFoundBall = descFoundBall.Replace("$", LocalizationManager.Instance.GetLocaleString(revealBall.BallData.BallName));
				descriptionPanelRef.SetDescription(descFoundBall);
			}
			else if (productType.type == FakeProductData.FakeProductType.skill)
			{
				Soccer.Skill revealSkill = SkillsManager.Instance.GetSkillByQuantityId(cachedProductId);
				string descFoundSkill = foundTitle.Replace("$", LocalizationManager.Instance.GetLocaleString(revealSkill.SkillData.TitleTag));
				descriptionPanelRef.SetDescription(descFoundSkill);
			}
			else if (productType.type == FakeProductData.FakeProductType.item)
			 	descriptionPanelRef.SetDescription(string.Empty);
		}

		SetupById(cachedProductId, cachedOfferItemData);
		switched = true;		
	}

	/// <summary>
	/// Marking bought re-arms alreadyAnimated so the next animated update can play the reveal;
	/// unmarking leaves the guard as it is.
	/// </summary>
	public void SetBought(bool val)
	{
		bought = val;
		if (val)
			alreadyAnimated = false;
	}

	public Vector2 GetSize()
	{
		return mySize;
	}

	/// <summary>
	/// Returns false when the ball card is missing or no ball matches the id. The reveal branch
	/// leaves mySize as it was; only the plain branch measures the card.
	/// </summary>
	bool HandleBall(int productId, bool animate)
	{
		if (ballCard != null)
		{
			BallObj ballObj = null;
			
			if (PlayerData.ProductIsBallQuantity(productId))
				ballObj = Manager<BallsManager>.Get().GetBallByQuantityId(productId);
			else if (PlayerData.ProductIsBall(productId))
				ballObj = Manager<BallsManager>.Get().GetBall(productId);

			if (ballObj == null)
				return false;

			ballName = ballObj.BallData.BallName;

			if (bought && animate && !alreadyAnimated)
			{
				alreadyAnimated = true;

				// The experience animation runs only while the object is active in the hierarchy;
				// the sound and reveal clip play either way.
				if (gameObject.activeInHierarchy)
                {
					ballCard.AnimateExpFromCurrentToActual();
				}

				GameAudioManager.Instance.PlaySound("dd_light_small");		
				anim.Play("DailyItemEquipment@Reveal");
			}
			else
			{
				// While the ball card is upgrading, Setup and the size update are skipped so the
				// running upgrade display is not overwritten.
				if (!ballCard.IsUpgrading())
				{
					ballCard.Setup(ballObj, false, true);
					RectTransform myRectTransform = ballCard.GetComponent<RectTransform>();
					mySize = new Vector2(myRectTransform.sizeDelta.x * myRectTransform.localScale.x, myRectTransform.sizeDelta.y * myRectTransform.localScale.y);
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns true whenever the card exists, even if no item was found.
	/// </summary>
	bool HandleCustomizationItem(int productId, bool animate)
	{
		if (customizeItemCard != null)
		{
			CustomizationItemData item = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(productId);
			if (bought && animate && !alreadyAnimated)
			{
				alreadyAnimated = true;
				GameAudioManager.Instance.PlaySound("dd_light_small");	
				anim.Play("DailyItemEquipment@Reveal");
				customizeItemCard.Setup(item, false);
				// The 1.3 scale is set after Setup on the icon, raw icon and tint together.
				customizeItemCard.icon.rectTransform.localScale = new Vector3(1.3f, 1.3f, 1);
				customizeItemCard.rawIcon.rectTransform.localScale = new Vector3(1.3f, 1.3f, 1);
				customizeItemCard.iconTint.rectTransform.localScale = new Vector3(1.3f, 1.3f, 1);
			}
			else
			{
				// With no item found, card and mySize stay unchanged; OnPackageLoadInRAMEnded
				// calls this handler again later.
				if(item != null)
				{
					customizeItemCard.Setup(item, false);
					customizeItemCard.icon.rectTransform.localScale = new Vector3(1.3f, 1.3f, 1);
					customizeItemCard.rawIcon.rectTransform.localScale = new Vector3(1.3f, 1.3f, 1);
					customizeItemCard.iconTint.rectTransform.localScale = new Vector3(1.3f, 1.3f, 1);
					RectTransform myRectTransform = customizeItemCard.GetComponent<RectTransform>();
					mySize = new Vector2(myRectTransform.sizeDelta.x * myRectTransform.localScale.x, myRectTransform.sizeDelta.y * myRectTransform.localScale.y);
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns false when the skill card is missing or no skill matches the id as a plain or
	/// quantity id.
	/// </summary>
	bool HandleSkill(int productId, bool animate)
	{
		if (skillCard != null)
		{
			Soccer.Skill skill = null;

			if (PlayerData.ProductIsSkill(productId))
			{
				skill = SkillsManager.Instance.GetSkill(productId);
			}		
			else if (PlayerData.ProductIsSkillQuantity(productId))
			{
				skill = SkillsManager.Instance.GetSkillByQuantityId(productId);
			}

			if (skill == null)
				return false;

			if (bought && animate && !alreadyAnimated)
			{
				alreadyAnimated = true;

				// Sound and experience animation are skipped if the object is inactive or the card
				// is already animating, but the guard is still spent and the reveal clip still
				// plays.
				if (gameObject.activeInHierarchy && !skillCard.IsAnimating()) {
					GameAudioManager.Instance.PlaySound("dd_light_small");	
					skillCard.AnimateExpFromPrevToCurrent();
				}

				anim.Play("DailyItemEquipment@Reveal");
			}
			else
			{
				
				// The card is rebuilt from the skill type alone, with the want-more option off.
				UISkillsPanel.UISkillItemData skillItemData;
				skillItemData = new UISkillsPanel.UISkillItemData();
				skillItemData.isWantMore = false;
				skillItemData.skillType = skill.Skilltype;
				// Setup is skipped while the card animates, yet mySize is always refreshed.
				if (!skillCard.IsAnimating()) {
					skillCard.Setup(skillItemData, false);
				}
				RectTransform myRectTransform = skillCard.GetComponent<RectTransform>();
				mySize = new Vector2(myRectTransform.sizeDelta.x * myRectTransform.localScale.x, myRectTransform.sizeDelta.y * myRectTransform.localScale.y);
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Unlike the other reveals this one does not require bought: the first animated update reveals
	/// the item. Null offer data still returns true with nothing changed.
	/// </summary>
	bool HandleRandomItem(DailyDeals.OfferItemData offerData, bool animate)
	{
		if (randomItemCard != null)
		{
			if (offerData != null)
			{
				if (animate && !alreadyAnimated)
				{
					alreadyAnimated = true;
					// Blocks all updates until OnRevealAnimationPeak clears it and redraws the
					// card.
					animating = true;
					anim.Play("DailyItemRandom@Reveal");
					GameAudioManager.Instance.PlaySound("dd_light");					
					isSetupAfterAnim = true;
				}
				else
				{
					randomItemCard.OnSetup(offerData);
					RectTransform myRectTransform = randomItemCard.GetComponent<RectTransform>();
					mySize = new Vector2(myRectTransform.sizeDelta.x * myRectTransform.localScale.x, myRectTransform.sizeDelta.y * myRectTransform.localScale.y);
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// A bought currency plays the collect sound and the coin coroutine in place of a reveal clip;
	/// null offer data returns true with nothing changed.
	/// </summary>
	bool HandleCurrencyItem(DailyDeals.OfferItemData offerData, bool animate)
	{
		if (currencyItemCard != null)
		{
			if (offerData != null)
			{
				if (bought && animate && !alreadyAnimated)
				{
					alreadyAnimated = true;
					GameAudioManager.Instance.PlaySound("menu_button_collect");
					StartCoroutine(CoinsCollectAnimation(offerData));
				}
				else
				{
					currencyItemCard.OnSetup(offerData);
					RectTransform myRectTransform = currencyItemCard.GetComponent<RectTransform>();
					mySize = new Vector2(myRectTransform.sizeDelta.x * myRectTransform.localScale.x, myRectTransform.sizeDelta.y * myRectTransform.localScale.y);
				}
			}
			return true;
		}
		return false;
	}

	/// <summary>
	/// Has no reveal branch: it fills the card when offer data exists and always measures it.
	/// </summary>
	bool HandleBagItem(DailyDeals.OfferItemData offerData, bool animate)
    {
		if (bagItemCard != null)
		{
			if (offerData != null)
			{
				bagItemCard.OnSetup(offerData);
				
			}

			RectTransform myRectTransform = bagItemCard.GetComponent<RectTransform>();
			mySize = new Vector2(myRectTransform.sizeDelta.x * myRectTransform.localScale.x, myRectTransform.sizeDelta.y * myRectTransform.localScale.y);
			return true;
		}
		return false;
	}

	void Awake()
	{
		// The IsSubscribed check keeps the card from being subscribed twice.
		if (!CustomizationDownloadsManager.Get().IsSubscribed(this))
			CustomizationDownloadsManager.Get().Subscribe(this);
	}

	void OnDestroy()
	{
		// The manager is checked for null before unsubscribing.
		if (CustomizationDownloadsManager.Get() != null)
		{
			if (CustomizationDownloadsManager.Get().IsSubscribed(this))
				CustomizationDownloadsManager.Get().Unsubscribe(this);
		}
	}

	/// <summary>
	/// Waits one frame, bursts 3 coins for soft currency or 8 cash otherwise at the card, then
	/// after 0.3 s refreshes the interface and after another 0.3 s closes the panel.
	/// </summary>
	System.Collections.IEnumerator CoinsCollectAnimation(DailyDeals.OfferItemData offerData)
	{	
		yield return null;
		if (PlayerData.ProductIsSoftCurrency(offerData.productId))
		{	
			UICoinsFeedback.Instance.SpawnCoins(3, currencyItemCard.transform.position, 0.1f);
		}
		else
		{
			UICoinsFeedback.Instance.SpawnCash(8, currencyItemCard.transform.position, 0.1f);
		}

	 	yield return new WaitForSeconds(0.3f);
		UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
		//Updating here the currencies and buttons because I need to wait for the feedback coins to sync perfectli
		yield return new WaitForSeconds(0.3f);
		descriptionPanelRef.Signal_OnCloseRelease();
	}

	// implementation IListener customization manager

	public int GetPriority()
	{
		return 1000;
	}

	public void OnRequestReceived()
	{
	}

	public void OnPackageDownloadStarted(string packageName)
	{
	}

	public void OnPackageDownloadEnded(string packageName, string error)
	{
	}

	public void OnPackageLoadFromCacheStarted(string packageName)
	{
	}

	public void OnPackageLoadFromCacheEnded(string packageName)
	{
	}

	public void OnPackageLoadInRAMStarted(string packageName)
	{
	}

	/// <summary>
	/// Ignores which package loaded and redraws only ball or customization cards from the cached id
	/// with animate false, so no reveal is triggered.
	/// </summary>
	public void OnPackageLoadInRAMEnded(string packageName)
	{
		if (PlayerData.ProductIsCustomizationItem(cachedProductId))
			HandleCustomizationItem(cachedProductId, false);
		else if (PlayerData.ProductIsBall(cachedProductId) || PlayerData.ProductIsBallQuantity(cachedProductId))
			HandleBall(cachedProductId, false);
	}

	public void OnPackageUnloadFromRAM(string packageName)
	{
	}

	public void OnCurrentRequestsCompleted(bool newContentDownloaded)
	{
	}

	public void OnUpdateContentAllowed()
	{
	}
}
