/*
 * Drives one reward card from a bag opening or a cup reward: it flies out, settles into a slot,
 * and on tap flips to show a customization item, a skill, a ball or a currency prize. InitPos must
 * run first, since it caches the Rigidbody and sets the waypoint and slot. One of InitEquip,
 * InitSkill, InitBall or InitCurrency then fills the content, clearing the other content fields as
 * it goes. Once `showed` is set, Update moves the card each frame, and OnTokenClick starts the
 * CollectTask coroutine that plays the reveal. That coroutine reports back to whichever of the
 * open-bag page or the cup reward page is active. Rarity for skills comes from how many new copies
 * arrived, measured against a VIP line.
 */
using UnityEngine;
using StateManagement;
using Soccer.Cameras;
using Soccer;
using soccer;

public class EquipToken : MonoBehaviour
{
	/// <summary>
	/// Skill repeats (Quantity - PrevQuantity) from 2 up to this value count as premium, and
	/// anything above it as VIP; e.g. 3 new copies is premium and 6 is VIP.
	/// </summary>
	const int skillVipLine = 5; // arbitrary number of card that determines if repeated skills are vip or not
	/// <summary>
	/// Chosen in InitSkill when the active page has a UISpecialEventCupRewardPage; with 4 new
	/// copies a skill is VIP there but premium in a normal bag.
	/// </summary>
	const int skillVipLineForSpecialEvents = 3;

	/// <summary>
	/// Fetched in InitPos; Update and ChangeDestination dereference it, so InitPos must run before
	/// either.
	/// </summary>
	Rigidbody m_pRigidbody = null;
	[System.NonSerialized]
	public float MoveSpeed = 4f;
	[System.NonSerialized]
	public float RotSpeed = 4f;

	[System.NonSerialized]
	public CustomizationItemData item = null;
	[System.NonSerialized]
	public Soccer.Skill skill = null;
	[System.NonSerialized]
	public BallObj ball;
	[System.NonSerialized]
	public bool ballIsReady;
	public BallObj prevBall;
	public PlayerData.CurrencyPrize currency = null;

	BagData.BagCategory thisBagCategory;
	BagsProduct replaceWithProduct;
	/// <summary>
	/// A positive duplicateId marks the card as a duplicate, which CollectTask swaps for the
	/// currency described by replaceWithProduct.
	/// </summary>
	bool isDuplicate => replaceWithProduct.duplicateId > 0;

	[HideInInspector]
	public int tapCount = 0;
	[SerializeField]
	GameObject goalkeeperOnly = null;
	[SerializeField]
	GameObject strikerOnly = null;

	[SerializeField]
	GameObject OldLevelObj = null;
	[SerializeField]
	GameObject NewLevelObj = null;
	[SerializeField]
	GameObject ShinyWhirlObj = null;
	[SerializeField]
	GameObject WaveEffectObj = null;
	[SerializeField]
	Transform IncreaseTexts = null;

	public GameObject cardInsideRandomGO = null;
	public GameObject cardInsideGO = null;
	public RevealEffectsElement revealEffectsBefore;
	public Transform revealEffectsAfter;
	public AnimationCurve revealEffectsAfterAnim;
	public Color categoryVipColorFade;
	public Color categoryPremiumColorFade;
	public GameObject EquipIconBack;
	public MeshRenderer EquipIconBackTexture;
	public SpriteRenderer EquipIconBackSprite;
	public SpriteRenderer EquipIconBackSpriteTint;
	public GameObject EquipIconButton;
	public GameObject EquippedIcon;
	public Animation Anim;
	public Animation AnimEffect;
	public TokenRevealEffects TokenRevealEffects = null;
	public GameObject Specular = null;

	/// <summary>
	/// Set per skill in InitSkill and read by checkRevealEffectBefore, CollectTask and the rarity
	/// helpers.
	/// </summary>
	int currentSkillVipLine = skillVipLine;

	UIOpenBagPage openBagPage = null;
	UISpecialEventCupRewardPage cupRewardPage = null;
	RenderTexture iconBlitTex = null;
	/// <summary>
	/// Latches once the pre-reveal trigger in Update has fired, so it fires once per flight.
	/// </summary>
	bool check;

	bool reachedFirstPos;
	/// <summary>
	/// The spawn position plus startDir; in both directions the card passes through this waypoint
	/// before heading on.
	/// </summary>
	Vector3 m_kFirstPosOutOfBag;

	[HideInInspector]
	public bool showed = false;
	public ParticleSystem stars;
	public bool isRandomCard;

	public UISkillItem uiSkillItem;
	public UIBallItem uiBallItem;
	public UICurrencyItem uiCurrencyItem;
	public UnityEngine.UI.Text uiCountIndicator;
	public Canvas uiContainer = null;

	public GameObject newTextUi = null;
	public UnityEngine.UI.Text tfNew = null;
	public UnityEngine.UI.Text tfDuplicate = null;
	public GameObject cardDuplicate = null;
	public GameObject FxDuplicatedItemSwap = null;

	[SerializeField]
	TextMesh premium = null;
	[SerializeField]
	TextMesh vip = null;
	[SerializeField]
	TextMesh equipIcon = null;
	[SerializeField]
	TextMesh equippedIcon = null;
	[SerializeField]
	GameObject cardCountGO = null;
	[SerializeField]
	GenderTokenSprite genderSprite = null;

	Transform m_pDestination = null;
	Vector3 startPosition;
	Vector3 destinationPosition;
	/// <summary>
	/// Selects Update's branch: false while flying into the slot, true after ChangeDestination
	/// sends it back.
	/// </summary>
	bool goingOut;
	/// <summary>
	/// Blend weight for the return flight; Update resets it at the waypoint and grows it by frame
	/// time.
	/// </summary>
	float interpTime;

	bool m_bShown = false;
	/// <summary>
	/// True while CollectTask runs; taps are ignored meanwhile.
	/// </summary>
	bool m_bShowing = false;
	bool m_bCollectingFinal = false;
	bool m_bEquipped = false;
	public bool ForceOpenTest = false;

	public Color TokenRotatedColor;
	public MeshRenderer TokenMesh;

	/// <summary>
	/// Each frame lerps the position by deltaTime * MoveSpeed, an eased approach that slows near
	/// the target, so arrival is tested with distance thresholds instead of equality.
	/// </summary>
	void Update()
	{
		if (!showed)
		{
			return;
		}

		if (!goingOut)
		{
			// The distance is measured before the move, and the return keeps the card from also
			// heading to the slot on the same frame.
			if (!reachedFirstPos && transform.position != m_kFirstPosOutOfBag)
			{
				float fDist = Vector3.Distance(transform.position, m_kFirstPosOutOfBag);
				transform.position = Vector3.Lerp(transform.position, m_kFirstPosOutOfBag, TimeManager.deltaTime * MoveSpeed);

				if (fDist < 0.06f)
				{
					reachedFirstPos = true;
					Anim.Play("EquipTokenFloating@");
				}
				return;
			}
			else
			{
				transform.position = Vector3.Lerp(transform.position, destinationPosition, TimeManager.deltaTime * MoveSpeed);
			}

			float fDistance = Vector3.Distance(transform.position, destinationPosition);

			// Relies on the enum order: categories below commonsOver get the quiet pre-reveal
			// here, and the others get the two-tap reveal in OnTokenClick.
			bool bIsCommon = thisBagCategory < BagData.BagCategory.commonsOver;

			if (!check)
			{
				// A fresh random threshold each frame, so the trigger point varies between 0.2 and
				// 0.8 units from the slot; fDistance > 0 excludes a card already sitting exactly
				// on it.
				if (fDistance < UnityEngine.Random.Range(0.2f, 0.8f) && fDistance > 0f)
				{
					if (bIsCommon)
					{
						// No shake and no particle burst, only the pre-reveal layer for
						// premium/VIP content.
						checkRevealEffectBefore(false, true);
					}

					check = true;
				}
			}

			// Once the shake clip is 80% through, hand over to floating or the tap pose; with
			// tapCount 2 the collect animation is left alone.
			if (Anim["EquipTokenShake@"].normalizedTime >= 0.8f)
			{
				if (tapCount == 0)
				{
					Anim.CrossFade("EquipTokenFloating@");
				}
				else if (tapCount == 1)
				{
					Anim.CrossFade("EquipTokenTap@");
				}
			}

			if (fDistance < 0.1f)
			{
				// The rigidbody is still non-kinematic only on the first frame inside the radius,
				// so the state change fires once per arrival.
				if (!m_pRigidbody.isKinematic)
				{
					// Restore Card Tap.
					AppStateManager.Get().ChangeState(State.OpenBagPage, "CanTapCards");
				}

				m_pRigidbody.isKinematic = true;
				transform.rotation = Quaternion.Lerp(transform.rotation, m_pDestination.rotation, TimeManager.deltaTime * RotSpeed);
			}

			// Looked up lazily from whichever page is active; the page type that is absent stays
			// null and is looked up again next frame.
			if (openBagPage == null)
			{
				openBagPage = UIManager.Instance.ActivePage.GetComponent<UIOpenBagPage>();
			}

			if (cupRewardPage == null)
			{
				cupRewardPage = UIManager.Instance.ActivePage.GetComponent<UISpecialEventCupRewardPage>();
			}

			// Update equip icon in case it was changed remotely
			if (item != null)
			{
				int iActiveSlot = PlayerCustomizationDataManager.Get().GetBestFitActiveSlotForCharacter(item.availableForCharacters);
				if (PlayerCustomizationDataManager.Get().IsEquipped(iActiveSlot, item.id) != m_bEquipped)
				{
					m_bEquipped = !m_bEquipped;
					EquipIconButton.SetActive((!m_bEquipped) && PlayerCustomizationDataManager.Get().IsEquippable(iActiveSlot, item.id));
					EquippedIcon.SetActive(m_bEquipped);
				}
			}

		}
		else
		{
			//going out
			float fDist = Vector3.Distance(transform.position, m_kFirstPosOutOfBag);

			// The return flight uses a looser 1.5 radius than the 0.06 used on the way in.
			if (!reachedFirstPos && transform.position != m_kFirstPosOutOfBag)
			{
				transform.position = Vector3.Lerp(transform.position, m_kFirstPosOutOfBag, TimeManager.deltaTime * MoveSpeed);
				if (fDist < 1.5f)
				{
					reachedFirstPos = true;
					interpTime = 0f;
				}
				return;
			}

			float TweenThreshold = 6.25f;
			// Near the waypoint, or after 0.4 s of blending, the step mixes a pull toward the
			// waypoint with one toward the spawn point by interpTime. E.g. at 0.25 it is 75%
			// waypoint step and 25% spawn step; past 1 the lerp clamps and only the spawn step
			// remains.
			if (fDist < TweenThreshold || interpTime > 0.4f)
			{
				Vector3 lerpOut = Vector3.Lerp(transform.position, m_kFirstPosOutOfBag, TimeManager.deltaTime * MoveSpeed);
				Vector3 lerpIn = Vector3.Lerp(transform.position, destinationPosition, TimeManager.deltaTime * MoveSpeed);
				transform.position = Vector3.Lerp(lerpOut, lerpIn, interpTime);
				interpTime += Time.deltaTime;
			}
			else
			{
				transform.position = Vector3.Lerp(transform.position, destinationPosition, TimeManager.deltaTime * MoveSpeed);
				float fDistance = Vector3.Distance(transform.position, destinationPosition);
				// Taps are re-enabled once the card is within 2.5 of the spawn point, using the
				// same kinematic latch as the inbound path.
				if (fDistance < 2.5f)
				{
					if (!m_pRigidbody.isKinematic)
					{
						// Restore Card Tap.
						AppStateManager.Get().ChangeState(State.OpenBagPage, "CanTapCards");
					}

					m_pRigidbody.isKinematic = true;
				}
			}
		}
	}

	/// <summary>
	/// Gathers the ball items of every card that carries a ball on the active page; with two or
	/// more, each shows the equipped label only if its ball is the current ball. If both page
	/// references exist, the cup page's list wins.
	/// </summary>
	void ManageMultipleEquippedBalls()
	{
		System.Collections.Generic.List<EquipToken> equipTokens = null;
		if (openBagPage != null)
		{
			equipTokens = openBagPage.EquipTokens;
		}
		if (cupRewardPage != null)
		{
			equipTokens = cupRewardPage.EquipTokens;
		}
		if (equipTokens == null)
		{
			return;
		}

		System.Collections.Generic.List<UIBallItem> allEquippedBalls = new System.Collections.Generic.List<UIBallItem>();
		for (int i = 0; i < equipTokens.Count; i++)
		{
			if (equipTokens[i].ball == null)
			{
				continue;
			}
			allEquippedBalls.Add(equipTokens[i].uiBallItem);
		}

		if (allEquippedBalls.Count < 2)
		{
			return;
		}

		for (int i = 0; i < allEquippedBalls.Count; i++)
		{
			allEquippedBalls[i].ShowEquippedLabel(allEquippedBalls[i].ballObj == BallsManager.Get().CurrentBall);
		}
	}

	public bool IsItemEquipped(EquipToken equipToken)
	{
		// Only an item whose flags are exactly Goalkeeper uses the GK slot; mixed flags fall to
		// the field slot, unlike Update, which asks the manager for a best-fit slot.
		if (equipToken.item != null)
		{
			if (equipToken.item.availableForCharacters == CharacterFilterFlag.Goalkeeper)
			{
				return PlayerCustomizationDataManager.Get().IsEquipped((int)PlayerCustomizationDataManager.ActiveSlotsType.GK_Items, equipToken.item.id);
			}
			else
			{
				return PlayerCustomizationDataManager.Get().IsEquipped((int)PlayerCustomizationDataManager.ActiveSlotsType.Field_Items, equipToken.item.id);
			}
		}
		return false;
	}

	public bool IsItemEquippable(EquipToken equipToken)
	{
		if (equipToken.item != null)
		{
			if (equipToken.item.availableForCharacters == CharacterFilterFlag.Goalkeeper)
			{
				return PlayerCustomizationDataManager.Get().IsEquippable((int)PlayerCustomizationDataManager.ActiveSlotsType.GK_Items, equipToken.item.id);
			}
			else
			{
				return PlayerCustomizationDataManager.Get().IsEquippable((int)PlayerCustomizationDataManager.ActiveSlotsType.Field_Items, equipToken.item.id);
			}
		}
		return false;
	}

	/// <summary>
	/// Resets the card for an inbound flight to pDestination. pos offsets the specular mask index
	/// and sorting order from 15 so each card's mask is distinct (pos 2 gives 17).
	/// </summary>
	public void InitPos(Transform pDestination, int pos, Vector3 startDir)
	{
		if (!cardInsideGO.activeInHierarchy)
		{
			cardInsideGO.SetActive(true);
		}
		if (cardInsideRandomGO.activeInHierarchy)
		{
			cardInsideRandomGO.SetActive(false);
		}
		uiContainer.gameObject.SetActive(false);
		m_kFirstPosOutOfBag = transform.position + startDir;
		startPosition = transform.position;
		MoveSpeed = 4;
		goingOut = false;
		m_pDestination = pDestination;
		destinationPosition = pDestination.position;
		m_pRigidbody = GetComponent<Rigidbody>();

		// A random impulse of up to 5 on each axis makes the card tumble while the rigidbody is
		// still non-kinematic.
		m_pRigidbody.AddTorque(new Vector3(UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(-5f, 5f), UnityEngine.Random.Range(-5f, 5f)), ForceMode.Impulse);
		EquipIconBack.gameObject.SetActive(false);
		AnimEffect.gameObject.SetActive(false);
		stars.Play();

		// Labels are localized only when the card has an equip button.
		if (EquipIconButton != null)
		{
			EquipIconButton.SetActive(false);
			EquippedIcon.SetActive(false);

			LocalizationManager Localization = LocalizationManager.Instance;
			premium.text = Localization.GetLocaleString("items_premium_tag");
			vip.text = Localization.GetLocaleString("items_vip_tag");
			equipIcon.text = Localization.GetLocaleString("menu_equip");
			equippedIcon.text = Localization.GetLocaleString("items_equipped");
		}

		Specular.GetComponentInChildren<MeshRenderer>().material.SetFloat("MaskIndex", 15 + pos);
		Specular.GetComponentInChildren<SpriteRenderer>().material.SetFloat("MaskIndex", 15 + pos);
		Specular.GetComponentInChildren<SpriteRenderer>().sortingOrder = 15 + pos;
	}

	/// <summary>
	/// Sends the card back to its spawn point. Clearing reachedFirstPos makes Update route it
	/// through the waypoint again, and the non-kinematic body lets the tap-restore fire once more
	/// on arrival.
	/// </summary>
	public void ChangeDestination()
	{
		reachedFirstPos = false;
		destinationPosition = startPosition;
		m_pRigidbody.isKinematic = false;
		MoveSpeed = 2.5f;
		goingOut = true;
	}

	public void SetupBagCategory(BagData.BagCategory bagCategory)
	{
		thisBagCategory = bagCategory;
	}

	bool EquippableByPlayerGender()
	{
		return false;
	}

	public bool IsSkillToken()
	{
		return (skill != null);
	}

	/// <summary>
	/// Sets up a skill card. The VIP line is picked from the active page type before anything else
	/// reads it.
	/// </summary>
	public void InitSkill(Soccer.Skill pSkill)
	{
		currentSkillVipLine = UIManager.Instance.ActivePage.GetComponent<UISpecialEventCupRewardPage>() != null ? skillVipLineForSpecialEvents : skillVipLine;

		tfNew.text = LocalizationManager.Instance.GetLocaleString("label_new");
		uiContainer.gameObject.SetActive(false);
		EquipIconBack.SetActive(false);

		// The field is overwritten with the clone, so later calls instantiate from that clone.
		uiSkillItem = Instantiate(uiSkillItem, uiContainer.transform);
		uiSkillItem.transform.SetAsFirstSibling();
		uiSkillItem.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
		UISkillsPanel.UISkillItemData data = new UISkillsPanel.UISkillItemData();
		data.isWantMore = false;
		data.skillType = pSkill.Skilltype;
		uiSkillItem.Setup(data);

		// Shows only the newly gained copies: Quantity 7 and PrevQuantity 4 gives "x3".
		uiCountIndicator.text = "x" + (pSkill.Quantity - pSkill.PrevQuantity);
		cardCountGO.SetActive(false);
		newTextUi.SetActive(false);

		item = null;
		currency = null;
		ball = null;
		skill = pSkill;
		m_bEquipped = false;

		if (skill == null)
		{
			return;
		}

		uiContainer.worldCamera = GameplayManager.Get().GetStateData().cameraManager.cam;

		if (!isDuplicate)
		{
			cardDuplicate.SetActive(false);
		}
	}

	/// <summary>
	/// A null ball only clears ballIsReady and keeps the previous content. The same ball that is
	/// already ready returns early so the UI is not built twice.
	/// </summary>
	public void InitBall(BallObj pBall)
	{
		if (pBall == null)
		{
			ballIsReady = false;
			return;
		}

		if (ball == pBall && ballIsReady)
			return;

		ballIsReady = false;
		item = null;
		skill = null;
		currency = null;
		ball = pBall;

		// Without an icon the ball is stored but ballIsReady stays false, so a later call with the
		// same ball passes the early-out and retries.
		if (!pBall.IsBallIconAvailable())
			return;

		ballIsReady = true;

		tfNew.text = LocalizationManager.Instance.GetLocaleString("label_new");
		uiContainer.gameObject.SetActive(false);
		EquipIconBack.SetActive(false);

		uiBallItem = Instantiate(uiBallItem, uiContainer.transform);
		uiBallItem.transform.SetAsFirstSibling();
		uiBallItem.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
		uiCountIndicator.text = "x" + (pBall.Quantity - pBall.PrevQuantity);
		cardCountGO.SetActive(false);
		newTextUi.SetActive(false);

		uiContainer.worldCamera = GameplayManager.Get().GetStateData().cameraManager.cam;

		uiBallItem.Setup(pBall);

		m_bEquipped = false;

		if (!isDuplicate)
		{
			cardDuplicate.SetActive(false);
		}
	}

	/// <summary>
	/// Also called from CollectTask to turn a duplicate into its currency replacement. Setup runs
	/// before the null check.
	/// </summary>
	public void InitCurrency(PlayerData.CurrencyPrize prize)
	{
		uiContainer.gameObject.SetActive(false);
		EquipIconBack.SetActive(false);

		uiCurrencyItem = Instantiate(uiCurrencyItem, uiContainer.transform);
		uiCurrencyItem.transform.SetAsFirstSibling();
		uiCurrencyItem.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
		cardCountGO.SetActive(false);
		newTextUi.SetActive(false);

		item = null;
		skill = null;
		ball = null;
		currency = prize;
		uiCurrencyItem.Setup(currency);

		m_bEquipped = false;

		if (currency == null)
		{
			return;
		}

		uiContainer.worldCamera = GameplayManager.Get().GetStateData().cameraManager.cam;

		if (!isDuplicate)
		{
			cardDuplicate.SetActive(false);
		}
	}

	/// <summary>
	/// Stores replaceWithProduct, which isDuplicate reads from then on.
	/// </summary>
	public void InitEquip(CustomizationItemData itemData, BagsProduct _replaceWithProduct)
	{
		uiContainer.gameObject.SetActive(false);
		skill = null;
		ball = null;
		currency = null;
		item = itemData;
		m_bEquipped = false;
		replaceWithProduct = _replaceWithProduct;

		if (item == null)
		{
			return;
		}

		// Enables the Rarity child whose name matches the rarity enum text.
		GameUtils.ActivateChild(Anim.transform.Find("equipIconBack/Rarity").transform, itemData.rarity.ToString());

		if (itemData.model == null)
		{
			return;
		}

		// The blit path needs every piece. The previous render texture is destroyed before a new
		// one is generated, and x is scaled to keep the aspect: a 256x128 texture with y scale 1
		// gives x 2.
		if (itemData.model.blitIcon == true && itemData.model.EquipIconTexture != null && itemData.model.EquipIconMask != null && itemData.model.EquipIconBlitMaterial != null)
		{
			EquipIconBackSprite.gameObject.SetActive(false);
			EquipIconBackTexture.gameObject.SetActive(true);

			if (iconBlitTex != null)
			{
				Destroy(iconBlitTex);
			}

			iconBlitTex = itemData.model.GenerateRenderTextureForIcon();
			itemData.model.BlitIconOnRenderTexture(iconBlitTex);

			EquipIconBackTexture.material.SetTexture("_MainTex", iconBlitTex);
			EquipIconBackTexture.transform.localScale = new Vector3(iconBlitTex.width / (float)iconBlitTex.height * (float)EquipIconBackTexture.transform.localScale.y, EquipIconBackTexture.transform.localScale.y, EquipIconBackTexture.transform.localScale.z);
		}
		else if (itemData.model.EquipIcon != null && itemData.model.blitIcon == false)
		{
			EquipIconBackSprite.gameObject.SetActive(true);
			EquipIconBackTexture.gameObject.SetActive(false);

			EquipIconBackSprite.sprite = itemData.model.EquipIcon;
			EquipIconBackSprite.transform.localScale = new Vector3(itemData.model.EquipIcon.rect.width / itemData.model.EquipIcon.rect.height * (float)EquipIconBackSprite.transform.localScale.y, EquipIconBackSprite.transform.localScale.z);
		}
		else
		{
			// No logo?
		}

		// A leftover tint from a previous item is hidden when the new one has none.
		if (itemData.model.EquipIconTint != null)
		{
			EquipIconBackSpriteTint.gameObject.SetActive(true);
			EquipIconBackSpriteTint.sprite = itemData.model.EquipIconTint;
		}
		else if (EquipIconBackSpriteTint.gameObject.activeSelf)
		{
			EquipIconBackSpriteTint.gameObject.SetActive(false);
		}

		EquipIconBackSprite.transform.localScale = new Vector3(0.82f, 0.82f, 1f);

		// Exactly one flag shows that badge; items for both roles, or for neither, show no badge.
		goalkeeperOnly.SetActive((itemData.availableForCharacters & CharacterFilterFlag.Goalkeeper) != 0 && (itemData.availableForCharacters & CharacterFilterFlag.Striker) == 0);
		strikerOnly.SetActive((itemData.availableForCharacters & CharacterFilterFlag.Goalkeeper) == 0 && (itemData.availableForCharacters & CharacterFilterFlag.Striker) != 0);

		genderSprite.SetCharacter(itemData.availableForCharacters);

		if (isDuplicate)
		{
			tfDuplicate.text = LocalizationManager.Instance.GetLocaleString("duplicate");
		}
		else
		{
			cardDuplicate.SetActive(false);
		}
	}

	public bool IsEquipped
	{
		get { return m_bEquipped; }
	}

	public bool IsShow
	{
		get { return m_bShown; }
	}

	public bool IsInPosition()
	{
		if (m_pDestination != null)
		{
			// Same 0.05 tolerance that OnTokenClick uses to accept taps.
			return Vector3.Distance(destinationPosition, transform.position) <= 0.05f;
		}

		return false;
	}

	public void UnequipToken()
	{
	}

	/// <summary>
	/// True only on the frame the mouse button goes down over a Button or EventTrigger that is not
	/// a swipe area, so that tap belongs to the UI and the card ignores it.
	/// </summary>
	bool TappedOnUI()
	{
		if (Input.GetMouseButtonDown(0))
		{
			UnityEngine.EventSystems.PointerEventData pointerData = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
			pointerData.position = Input.mousePosition;
			var buttonRaycastResults = new System.Collections.Generic.List<UnityEngine.EventSystems.RaycastResult>();
			UnityEngine.EventSystems.EventSystem.current.RaycastAll(pointerData, buttonRaycastResults);
			for (int iResult = 0; iResult < buttonRaycastResults.Count; iResult++)
			{
				if ((buttonRaycastResults[iResult].gameObject.GetComponent<UnityEngine.UI.Button>() != null || buttonRaycastResults[iResult].gameObject.GetComponent<UnityEngine.EventSystems.EventTrigger>() != null) && !buttonRaycastResults[iResult].gameObject.name.Contains("SwipeArea"))
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Toggles a ball card's equip. If its ball is current and an earlier ball is remembered, that
	/// ball is re-equipped (with a click only when it differs); otherwise the current ball is
	/// remembered and this one is equipped. Labels on all ball cards are then refreshed.
	/// </summary>
	public void OnCanvasTokenClick()
	{
		if (ball == null || m_bShowing || TappedOnUI())
		{
			return;
		}

		if (BallsManager.Get().CurrentBall == ball && prevBall != null)
		{
			if (BallsManager.Get().CurrentBall != prevBall)
			{
				GameAudioManager.Instance.PlaySound("click");
			}

			BallsManager.Get().onEquipBall(prevBall);
			uiBallItem.SetupStatus(false);
		}
		else
		{
			prevBall = BallsManager.Get().CurrentBall;
			uiBallItem.Signal_OnEquipRelease();
		}

		ManageMultipleEquippedBalls();
	}

	/// <summary>
	/// Taps are ignored while revealing, over UI, behind a panel, before the card sits in its slot,
	/// or on an empty card.
	/// </summary>
	public void OnTokenClick()
	{
		if (m_bShowing)
			return;

		if (TappedOnUI())
		{
			return;
		}

		if (UIRoot.Instance.IsPanelActive() && !GameManager.Instance.CanIgnorePanel())
		{
			return;
		}

		if (Vector3.Distance(destinationPosition, transform.position) > 0.05f)
		{
			return;
		}

		if (item == null && skill == null && ball == null && currency == null)
		{
			return;
		}

		if (m_bShown)
		{
			// After the reveal, another tap on a non-duplicate item equips it through the active
			// page and clears its new-item marker.
			if (!m_bCollectingFinal && skill == null && item != null && !isDuplicate) // If it's a item, tap again to auto equip
			{
				GameAudioManager.Instance.PlaySound("menu_close_sticker");
				if (openBagPage != null)
				{
					openBagPage.OnEquipItem(this);
				}
				if (cupRewardPage != null)
				{
					cupRewardPage.OnEquipItem(this);
				}
				UserPlayerPrefsHandler.Get().RemoveNewItem(item.id);
			}
		}
		else
		{
			bool commonBags = thisBagCategory >= BagData.BagCategory.commonsOver;
			// On commonsOver-or-higher bags the first tap tries the star pre-reveal and stops only
			// if one was shown. Common content returns false and flips on that same tap.
			if (commonBags && tapCount != 1)
			{
				// In Commons Bags start revealing stars that notices card type,
				// so first Tap reveals more stars, second Tap flips card and shows up.
				tapCount = 1;
				isRandomCard = false;
				if (checkRevealEffectBefore(true))
				{
					GameAudioManager.Instance.PlaySound("menu_card_fx");
					return;
				}
			}

			// From here the card flips: pre-reveal layers are hidden, sounds follow the rarity,
			// and CollectTask runs.
			tapCount = 2;
			revealEffectsBefore.SetActiveEffectByType(RevealEffectsTypes.Premium, false);
			revealEffectsBefore.SetActiveEffectByType(RevealEffectsTypes.Vip, false);
			revealEffectsBefore.SetActiveEffectByType(RevealEffectsTypes.Random, false);

			CustomizationItemRarity tokenRarity = CustomizationItemRarity.common;
			if (item != null)
			{
				tokenRarity = item.rarity;

				if (tokenRarity == CustomizationItemRarity.common)
					GameAudioManager.Instance.PlaySoundDelayed("menu_sticker_common", 0.75f);
			}

			if (skill != null || ball != null)
			{
				GameAudioManager.Instance.PlaySound("menu_skills_sticker");
			}
			else
			{
				GameAudioManager.Instance.PlaySound("menu_skills_sticker_short");
			}

			if (tokenRarity == CustomizationItemRarity.premium || (ball != null && ball.BallData.category == BallJsonData.BallCategory.premium))
			{
				GameAudioManager.Instance.PlaySound("menu_sticker_premium");
				GameAudioManager.Instance.PlaySound("menu_career_crowd");
			}
			else if (tokenRarity == CustomizationItemRarity.vip || (ball != null && ball.BallData.category == BallJsonData.BallCategory.vip))
			{
				GameAudioManager.Instance.PlaySound("menu_sticker_epic");
				GameAudioManager.Instance.PlaySound("menu_career_crowd");
			}

			StartCoroutine(CollectTask());
		}
	}

	/// <summary>
	/// Shows the pre-reveal effect for premium or VIP content and reports whether it did. Items and
	/// balls map VIP to type 1 and premium to type 0; random cards use Random.
	/// </summary>
	bool checkRevealEffectBefore(bool shake = true, bool noExplosion = false, bool noBack = false)
	{
		if (item != null)
		{
			if (item.rarity == CustomizationItemRarity.vip || item.rarity == CustomizationItemRarity.premium)
			{
				RevealEffectsTypes type = (RevealEffectsTypes)((item.rarity == CustomizationItemRarity.vip) ? 1 : 0);
				revealEffectsAfter.gameObject.SetActive(true);
				if (isRandomCard)
					type = RevealEffectsTypes.Random;
				SetRevealEffectsBefore(type, shake, noExplosion, noBack);
				return true;
			}
		}
		if (ball != null)
		{
			if (ball.BallData.category == BallJsonData.BallCategory.premium || ball.BallData.category == BallJsonData.BallCategory.vip)
			{
				revealEffectsAfter.gameObject.SetActive(true);
				RevealEffectsTypes type = (RevealEffectsTypes)((ball.BallData.category == BallJsonData.BallCategory.vip) ? 1 : 0);
				if (isRandomCard)
					type = RevealEffectsTypes.Random;
				SetRevealEffectsBefore(type, shake, noExplosion, noBack);
				return true;
			}
		}
		if (skill != null)
		{
			// Skills use the repeat count: with a line of 5, rep 3 gives Premium and true, and rep
			// 6 gives Vip and true. Rep 1 or less may show Random but still falls through to hide
			// the after-effect and return false.
			int rep = skill.Quantity - skill.PrevQuantity;
			revealEffectsAfter.gameObject.SetActive(true);
			if (rep <= 1)
			{
				if (isRandomCard)
				{
					SetRevealEffectsBefore(RevealEffectsTypes.Random, shake, noExplosion, noBack);
				}
			}
			else if (rep >= 2 && rep <= currentSkillVipLine)
			{
				if (isRandomCard)
				{
					SetRevealEffectsBefore(RevealEffectsTypes.Random, shake, noExplosion, noBack);
				}
				else
				{
					SetRevealEffectsBefore(RevealEffectsTypes.Premium, shake, noExplosion, noBack);
				}
				return true;
			}
			else if (rep > currentSkillVipLine)
			{
				if (isRandomCard)
				{
					SetRevealEffectsBefore(RevealEffectsTypes.Random, shake, noExplosion, noBack);
				}
				else
				{
					SetRevealEffectsBefore(RevealEffectsTypes.Vip, shake, noExplosion, noBack);
				}
				return true;
			}
		}
		revealEffectsAfter.gameObject.SetActive(false);
		return false;
	}

	/// <summary>
	/// noExplosion stops emission. Non-random types take their particle colour from cardColors at
	/// the type index plus one.
	/// </summary>
	void SetRevealEffectsBefore(RevealEffectsTypes effectType, bool shake, bool noExplosion, bool noBack)
	{
		revealEffectsBefore.SetActiveEffectByType(effectType, true);
		ParticleSystem[] emitters = revealEffectsBefore.GetParticleSystems(effectType);
		if (emitters != null)
		{
			for (int i = 0; i < emitters.Length; ++i)
			{
				var emission = emitters[i].emission;
				emission.enabled = !noExplosion;

				if(effectType != RevealEffectsTypes.Random)
				{
					var main = emitters[i].main;
					main.startColor = UIBagCardSection.cardColors[(int)effectType + 1];
				}
				
			}
		}
		// The shake clip is what Update later crossfades out of; without it the shake dispatcher
		// is turned off instead.
		if (shake)
		{
			Anim.Play("EquipTokenShake@");
		}
		else
		{
			revealEffectsBefore.SetShakeDispatcherEnable(effectType, false);
		}
		if (noBack)
		{
			revealEffectsBefore.SetBackOverEnable(effectType, false);
		}
	}

	public void FadeEffect()
	{
		StartCoroutine(CollectFinalTask());
	}

	/// <summary>
	/// Hides the card, restarts the effect object by toggling it off and on, and destroys the card
	/// a second later.
	/// </summary>
	System.Collections.IEnumerator CollectFinalTask()
	{
		Anim.gameObject.SetActive(false);
		AnimEffect.gameObject.SetActive(false);
		AnimEffect.gameObject.SetActive(true);
		GameAudioManager.Instance.PlaySound("menu_close_sticker");
		yield return new WaitForSeconds(1.0f);
		Destroy(gameObject);
	}

	/// <summary>
	/// Releases the blitted render texture and the wave effect, which InitEquip and the card do not
	/// free otherwise.
	/// </summary>
	void OnDestroy()
	{
		if (WaveEffectObj != null)
		{
			Destroy(WaveEffectObj);
		}
		if (iconBlitTex != null)
		{
			Destroy(iconBlitTex);
		}
	}

	System.Collections.IEnumerator LerpTokenColor()
	{
		MaterialPropertyBlock kBlock = new MaterialPropertyBlock();
		Color kCurrent = TokenMesh.material.GetColor("_Color");
		while (kCurrent != TokenRotatedColor)
		{
			kCurrent = Color.Lerp(kCurrent, TokenRotatedColor, Time.deltaTime * 2.0f);
			kBlock.SetColor("_Color", kCurrent);
			TokenMesh.SetPropertyBlock(kBlock);

			yield return new WaitForEndOfFrame();
		}
	}

	/// <summary>
	/// Plays the flip and staged reveal. Rarity comes from the item, from the ball category, or for
	/// skills from the bag category; categories not listed leave a skill common.
	/// </summary>
	System.Collections.IEnumerator CollectTask()
	{
		SpriteRenderer effectAfter = null;

		CustomizationItemRarity eRarity = CustomizationItemRarity.common;
		if (item != null)
			eRarity = item.rarity;

		if (ball != null)
			eRarity = ball.BallData.category == BallJsonData.BallCategory.common ? CustomizationItemRarity.common : (ball.BallData.category == BallJsonData.BallCategory.premium ? CustomizationItemRarity.premium : CustomizationItemRarity.vip);

		if (skill != null)
		{
			if (thisBagCategory == BagData.BagCategory.common || thisBagCategory == BagData.BagCategory.commonPromo || thisBagCategory == BagData.BagCategory.premium || thisBagCategory == BagData.BagCategory.premiumPromo)
			{
				eRarity = CustomizationItemRarity.premium;
			}
			else if (thisBagCategory == BagData.BagCategory.vip || thisBagCategory == BagData.BagCategory.vipPromo || thisBagCategory == BagData.BagCategory.legendary)
			{
				eRarity = CustomizationItemRarity.vip;
			}
		}

		m_bShowing = true;

		//open card
		Anim.Play("EquipTokenCollect@");

		if (item != null)
		{
			EquipIconBack.gameObject.SetActive(true);
		}

		float fWait = Anim["EquipTokenCollect@"].length;
		// Waits a fraction of the clip: a 1.4 s clip waits 0.4 s before the after-effect appears.
		float halfWait = fWait / 3.5f;
		yield return new WaitForSeconds(halfWait);

		if (revealEffectsAfter.gameObject.activeInHierarchy)
		{
			// Child 0 is for items, 1 for balls and 2 for anything else.
			effectAfter = revealEffectsAfter.GetChild((item != null ? 0 : (ball != null ? 1 : 2))).GetComponent<SpriteRenderer>();
			effectAfter.gameObject.SetActive(true);
			effectAfter.color = (eRarity == CustomizationItemRarity.premium ? categoryPremiumColorFade : categoryVipColorFade);
		}

		if (skill != null || ball != null || currency != null)
		{
			uiContainer.gameObject.SetActive(true);
		}

		// Holds until the collect clip reaches 65%, or stops playing.
		while (Anim.IsPlaying("EquipTokenCollect@") && Anim["EquipTokenCollect@"].normalizedTime < 0.65f)
		{
			yield return null;
		}

		Specular.gameObject.SetActive(true);

		if (eRarity == CustomizationItemRarity.premium)
		{
			GameplayManager.Get().GetStateData().cameraManager.shake.RandomShake(0.012f, 5f, 0.3f);
		}
		else if (eRarity == CustomizationItemRarity.vip)
		{
			GameplayManager.Get().GetStateData().cameraManager.shake.RandomShake(0.016f, 5f, 0.33f);
		}
		else if (skill != null)
		{
			GameplayManager.Get().GetStateData().cameraManager.shake.RandomShake(0.012f, 5f, 0.3f);
		}
		else
		{
			GameplayManager.Get().GetStateData().cameraManager.shake.RandomShake(0.003f, 5.0f, 0.3f);
		}

		if (TokenRevealEffects != null)
		{
			if (skill != null)
			{
				// The reveal effect grades a skill by its repeat count, not by the bag category
				// used for eRarity above.
				CustomizationItemRarity skillRarity;
				int rep = skill.Quantity - skill.PrevQuantity;
				if (rep >= 2 && rep <= currentSkillVipLine)
				{
					skillRarity = CustomizationItemRarity.premium;
				}
				else if (rep > currentSkillVipLine)
				{
					skillRarity = CustomizationItemRarity.vip;
				}
				else
				{
					skillRarity = CustomizationItemRarity.common;
				}

				TokenRevealEffects.ShowSkillEffect(skillRarity);
			}
			else if (item != null)
			{
				TokenRevealEffects.ShowItemEffect(eRarity);
			}
			else
			{
				TokenRevealEffects.ShowBallEffect(eRarity);
			}
		}

		// Random is cleared so the after-flip effect shows the real rarity; noBack hides the back
		// layer.
		isRandomCard = false;
		if (checkRevealEffectBefore(true, false, true))
		{
			GameAudioManager.Instance.PlaySound("menu_card_fx");
		}

		if (revealEffectsAfter.gameObject.activeInHierarchy && effectAfter != null)
		{
			yield return new WaitForSeconds(0.15f);
			float duration = 0.55f;
			float t = 0f;
			Color newColor = Color.white;
			while (t < duration)
			{
				// Fades the after sprite over 0.55 s, with alpha = 1 - curve(t).
				float progress = revealEffectsAfterAnim.Evaluate(t / duration);
				newColor.a = 1f - progress;
				effectAfter.color = newColor;
				t += TimeManager.deltaTime;
				yield return null;
			}
		}

		if (ball != null && ball.PrevQuantity == 0)
		{
			newTextUi.gameObject.SetActive(true);
		}

		// && binds tighter than ||, so either a ball or a skill with more than one new copy shows
		// the count.
		if (ball != null && ball.Quantity - ball.PrevQuantity > 1 || skill != null && skill.Quantity - skill.PrevQuantity > 1)
		{
			cardCountGO.SetActive(true);
		}

		yield return new WaitForSeconds(0.1f);

		// A duplicate first shows its badge, then swaps to the currency prize. Clearing item keeps
		// the equip logic below from running for it.
		if (isDuplicate)
		{
			cardDuplicate.SetActive(true);
			newTextUi.SetActive(false);
			GameAudioManager.Instance.PlaySound("baloon_rematch_yes");
			cardCountGO.SetActive(false);
			uiContainer.gameObject.SetActive(true);
			yield return new WaitForSeconds(1.2f);

			FxDuplicatedItemSwap.SetActive(true);
			GameAudioManager.Instance.PlaySound("menu_skills_sticker_short", 0.8f);
			yield return new WaitForSeconds(0.1f);
			item = null;
			PlayerData.CurrencyPrize currencyPz = new PlayerData.CurrencyPrize();
			currencyPz.quantity = replaceWithProduct.quantity;
			currencyPz.isHardCurrency = replaceWithProduct.type == BagsProduct.BagsProductType.hardCurr;
			Anim.Play("EquipTokenShakeDuplicate@");
			InitCurrency(currencyPz);
			uiContainer.gameObject.SetActive(true);
			yield return new WaitForSeconds(0.3f);
		}

		yield return new WaitForSeconds(0.3f);

		m_bShowing = false;
		// From here a tap goes to the equip branch of OnTokenClick.
		m_bShown = true;

		if (OldLevelObj != null && skill != null)
		{
			yield return new WaitForSeconds(0.15f);
			Animation pAnimWhirl = ShinyWhirlObj.GetComponent<Animation>();
			pAnimWhirl["EquipTokenSkillShiny@"].speed = 0.6f;
			yield return new WaitForSeconds(0.35f);
			GameAudioManager.Instance.PlaySound("menu_skills_level_up");
			yield return new WaitForSeconds(0.15f);
			IncreaseTexts.gameObject.SetActive(true);
			NewLevelObj.SetActive(true);
			yield return new WaitForSeconds(0.15f);
			ShinyWhirlObj.SetActive(false);
			ShinyWhirlObj.SetActive(true);
		}

		if (openBagPage != null)
		{
			openBagPage.OnEquipTokenShown(this);
		}
		if (cupRewardPage != null)
		{
			cupRewardPage.OnEquipTokenShown(this);
		}

		if (item != null)
		{
			int iActiveSlot = PlayerCustomizationDataManager.Get().GetBestFitActiveSlotForCharacter(item.availableForCharacters);
			m_bEquipped = PlayerCustomizationDataManager.Get().IsEquipped(iActiveSlot, item.id);

			EquippedIcon.SetActive(m_bEquipped);

			if (!isDuplicate)
			{
				EquipIconButton.SetActive(!m_bEquipped && PlayerCustomizationDataManager.Get().IsEquippable(iActiveSlot, item.id));
			}
			else
			{
				EquipIconButton.SetActive(false);
			}
		}

		yield return new WaitForSeconds(0.3f);

		if (skill != null)
		{
			uiSkillItem.AnimateExpFromPrevToCurrent();
		}

		if (ball != null)
		{
			uiBallItem.AnimateExpFromPrevToCurrent();
		}

		if (currency != null)
		{
			//do the feedback
			Vector3 source = CameraManager.Instance.cam.WorldToScreenPoint(transform.position);
			source = UIRoot.Instance.UICamera.ScreenToWorldPoint(source);
			if (uiCurrencyItem.currency.isHardCurrency)
			{
				PlayerData.Instance.AddHardCurrency(currency.quantity);
				UICoinsFeedback.Instance.SpawnCash(3, source, 0.1f);
			}
			else
			{
				PlayerData.Instance.AddSoftCurrency(currency.quantity);
				UICoinsFeedback.Instance.SpawnCoins(5, source, 0.1f);
			}
			uiCurrencyItem.TogglePrizeRecivingAnim(true);
			yield return new WaitForSeconds(uiCurrencyItem.currency.isHardCurrency ? 0.5f : 0.8f);
			if (openBagPage != null)
			{
				// The argument is true for soft currency.
				Manager<CurrencyBarManager>.Get().CurrencyBar.UpdateInterfaceCurrency(!uiCurrencyItem.currency.isHardCurrency);
			}
			if (cupRewardPage != null)
			{
				Manager<CurrencyBarManager>.Get().CurrencyBar.UpdateInterfaceCurrency(!uiCurrencyItem.currency.isHardCurrency);
			}
			uiCurrencyItem.TogglePrizeRecivingAnim(false);
		}
	}

	/// <summary>
	/// Soft currency only; hard currency and non-currency cards give 0.
	/// </summary>
	public int GetCoinsAmount()
	{
		if (currency != null)
		{
			return currency.isHardCurrency ? 0 : currency.quantity;
		}
		return 0;
	}

	public int GetCashAmount()
	{
		if (currency != null)
		{
			return currency.isHardCurrency ? currency.quantity : 0;
		}
		return 0;
	}

	/// <summary>
	/// Checked in the order ball, item, skill. Skills with 1 or fewer new copies are common, 2 up
	/// to the line premium, and above it VIP, matching checkRevealEffectBefore; currency cards are
	/// none of the three.
	/// </summary>
	public bool IsCommon()
	{
		CustomizationItemRarity rarity;
		if (ball != null)
		{
			return ball.BallData.category == BallJsonData.BallCategory.common;
		}
		else if (item != null)
		{
			rarity = item.rarity;
			return rarity == CustomizationItemRarity.common;
		}
		else if (skill != null && skill.Quantity - skill.PrevQuantity <= 1)
		{
			return true;
		}
		return false;
	}
	public bool IsPremium()
	{
		CustomizationItemRarity rarity;
		if (ball != null)
		{
			return ball.BallData.category == BallJsonData.BallCategory.premium;
		}
		else if (item != null)
		{
			rarity = item.rarity;
			return rarity == CustomizationItemRarity.premium;
		}
		else if (skill != null)
		{
			int rep = skill.Quantity - skill.PrevQuantity;
			if (rep >= 2 && rep <= currentSkillVipLine)
			{
				return true;
			}
		}
		return false;
	}
	public bool IsVip()
	{
		CustomizationItemRarity rarity;
		if (ball != null)
		{
			return ball.BallData.category == BallJsonData.BallCategory.vip;
		}
		else if (item != null)
		{
			rarity = item.rarity;
			return rarity == CustomizationItemRarity.vip;
		}
		else if (skill != null && skill.Quantity - skill.PrevQuantity > currentSkillVipLine)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only true changes visuals; false leaves the random interior until InitPos restores the
	/// normal one.
	/// </summary>
	public void SetIsRandom(bool val)
	{
		isRandomCard = val;

		if(val)
		{
			cardInsideRandomGO.SetActive(true);
			cardInsideGO.SetActive(false);
		}
	}

	/// <summary>
	/// Unlike IsCommon, these three consider items only.
	/// </summary>
	public bool IsCommonItem()
	{
		if (item != null)
		{
			return item.rarity == CustomizationItemRarity.common;
		}
		return false;
	}

	public bool IsPremiumItem()
	{
		if (item != null)
		{
			return item.rarity == CustomizationItemRarity.premium;
		}
		return false;
	}

	public bool IsVipItem()
	{
		if (item != null)
		{
			return item.rarity == CustomizationItemRarity.vip;
		}
		return false;
	}
}
