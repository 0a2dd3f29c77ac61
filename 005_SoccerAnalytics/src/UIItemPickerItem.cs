using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Represents an item in the reward picker.
/// </summary>
public class UIItemPickerItem : UIGenericItem
{
	#region Editor variables

	/// <summary>
	/// The item's icon (texture).
	/// </summary>
	[SerializeField]
	private RawImage iconTexture;

	/// <summary>
	/// The item's icon (sprite).
	/// </summary>
	[SerializeField]
	private Image iconSprite;

	/// <summary>
	/// The item's icon tint.
	/// </summary>
	[SerializeField]
	private Image iconTint;

	/// <summary>
	/// The only goalkeeper indicator object.
	/// </summary>
	[SerializeField]
	private GameObject onlyGoalkeeper;

	/// <summary>
	/// The only striker indicator object.
	/// </summary>
	[SerializeField]
	private GameObject onlyStriker;

	/// <summary>
	/// The rarity.
	/// </summary>
	[SerializeField]
	private RectTransform rarity;

	/// <summary>
	/// The owned GameObject reference.
	/// </summary>
	[SerializeField]
	private GameObject ownedGO;
	/// <summary>
	/// The item's use
	/// </summary>
	[SerializeField]
	private GameObject itemUse;
	/// <summary>
	/// The owned label.
	/// </summary>
	[SerializeField]
	private LocalizedText ownedTf;
	/// <summary>
	/// The selected feedback indicator.
	/// </summary>
	[SerializeField]
	private GameObject selectedFeedback;

	#endregion

	private CustomizationItemData itemData;
	private RenderTexture renderTexture;

	#region Interface
	public void Signal_OnItemClicked()
	{
		TriggerItemClicked();
	}

	/// <summary>
	/// Setups the item with the specified data.
	/// </summary>
	/// <param name="id">Identifier.</param>
	/// <param name="isSelected">If set to <c>true</c> is selected.</param>
	/// <param name="rewardAmount">Reward amount.</param>
	public override void SetupById(int id, bool isSelected, int rewardAmount = 0)
	{
		this.isSelected = isSelected;
		this.productType = UIRewardPickerPage.ProductType.item;

		itemId = id;
		// Must run before SetupStatus, which reads itemData for filters, rarity and the icon.
		itemData = Manager<CharacterCustomizationManager>.Get().GetCustomizationItem(id);

		selectedFeedback.SetActive(isSelected);

		SetupStatus();

		if (PlayerData.Instance.OwnProduct(id) == false)
		{
			ownedGO.SetActive(false);
		}
		else
		{
            ownedGO.SetActive(true);
			ownedTf.text = LocalizationManager.Instance.GetLocaleString("shop_owned").ToUpper();
		}
	}

	public override string GetWantedNextPage()
	{
		return "kits";
	}

	public override int GetWantedNextItem()
	{
		return itemId;
	}

	public override void SetSelectFeedback(bool val)
	{
		isSelected = val;
		selectedFeedback.SetActive(val);
	}
	#endregion

	private void SetupStatus()
	{
		// Each badge shows only on an exact flag match, so an item open to both roles shows
		// neither badge.
		onlyGoalkeeper.SetActive(itemData.availableForCharacters == CharacterFilterFlag.Goalkeeper);
		onlyStriker.SetActive(itemData.availableForCharacters == CharacterFilterFlag.Striker);

		// bind rarity
		GameUtils.DeactivateChildren(rarity);
		GameUtils.ActivateChild(rarity.transform, itemData.rarity.ToString());

		// When the model is not loaded yet, a load is requested and SetIcon hides the icons;
		// RefreshBundleData calls SetIcon again later.
		if (itemData.model == null)
		{
			Manager<CharacterCustomizationManager>.Get().RequestLoadPackage(itemData.id);
		}

		SetIcon();
	}

	/// <summary>
	/// The blitted texture path needs all three blit assets; otherwise a plain sprite is used only
	/// when blitting is off.
	/// </summary>
	private void SetIcon()
	{
		if (itemData.model != null)
		{
			// Determine whether to use .sprite or .blitIcon
			if (itemData.model.blitIcon && itemData.model.EquipIconTexture != null && itemData.model.EquipIconMask != null && itemData.model.EquipIconBlitMaterial != null)
			{
				iconSprite.gameObject.SetActive(false);
				iconTexture.gameObject.SetActive(true);

				// Destroy old texture
				if (renderTexture != null)
				{
					GameObject.Destroy(renderTexture);
				}

				renderTexture = itemData.model.GenerateRenderTextureForIcon();

				// Apply blits to .renderTexture
				itemData.model.BlitIconOnRenderTexture(renderTexture);

				iconTexture.texture = renderTexture;
		
				var itemIconTransform = iconTexture.transform as RectTransform;
				// Keeps the width and sets the height from the texture's aspect ratio, e.g. width
				// 100 with a 256x128 texture gives height 50.
				itemIconTransform.sizeDelta = new Vector3(
					itemIconTransform.sizeDelta.x,
					(float)renderTexture.height / renderTexture.width * itemIconTransform.sizeDelta.x
				);
			}
			else if (itemData.model.EquipIcon != null && itemData.model.blitIcon == false)
			{
				iconSprite.gameObject.SetActive(true);
				iconTexture.gameObject.SetActive(false);

				iconSprite.sprite = itemData.model.EquipIcon;
				var itemIconTransform = iconSprite.transform as RectTransform;
				itemIconTransform.sizeDelta = new Vector3(
					itemIconTransform.sizeDelta.x,
					itemData.model.EquipIcon.rect.height / itemData.model.EquipIcon.rect.width * itemIconTransform.sizeDelta.x
				);
			}

			// The tint is hidden when the model has none, so a reused tile does not keep an
			// earlier item's tint.
			if (itemData.model.EquipIconTint != null)
			{
				iconTint.gameObject.SetActive(true);
				iconTint.sprite = itemData.model.EquipIconTint;
			}
			else if (iconTint.gameObject.activeSelf)
			{
				iconTint.gameObject.SetActive(false);
			}
		}
		else
		{
			iconSprite.gameObject.SetActive(false);
			iconTexture.gameObject.SetActive(false);
			iconTint.gameObject.SetActive(false);
		}
	}

	public override void OnWillDestroy()
	{
		// Clears the texture reference before releasing the render texture so the RawImage never
		// points at freed memory.
		if (renderTexture != null && iconTexture != null)
		{
			iconTexture.texture = null;
			renderTexture.Release();
			GameObject.Destroy(iconTexture);
		}

		PlayerData.ProductInfo itemProduct = PlayerData.Instance.GetProductInfo(itemData.id);

		// Items still marked new are recorded in the user prefs list when the tile goes away.
		if (itemProduct != null &&
			itemProduct.isNew)
		{
			Manager<UserPlayerPrefsHandler>.Get().AddNewItem(itemData);
			Manager<UserPlayerPrefsHandler>.Get().UpdateItemsList();
		}
	}

	public override void RefreshBundleData()
	{
		SetIcon();
	}
}
