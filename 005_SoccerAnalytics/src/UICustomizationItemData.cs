using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Card for a customization item: its name, its icon, either a sprite or a blitted texture, the
/// tint on top, optionally its rarity, and whether it is equipped. A tap on it goes to the
/// customize page.
/// </summary>
public class UICustomizationItemData : MonoBehaviour
{
	public Text tfName;
	public Text tfEquipped;
	public Image icon;
	public RawImage rawIcon;
	public Image iconTint;
	public RectTransform rarity;

	[System.NonSerialized]
	public CustomizationItemData item;

	/// <summary>
	/// An item whose model is not loaded yet shows no icon and has its package requested.
	/// </summary>
	public void Setup(CustomizationItemData item, bool showRarity)
	{
		this.item = item;
		tfName.text = LocalizationManager.Instance.GetLocaleString("item_" + item.tag);
		rarity.gameObject.SetActive(showRarity);
		if (showRarity)
		{
			for (int i = 0; i < rarity.childCount; i++)
			{
				Transform child = rarity.GetChild(i);
				child.gameObject.SetActive(child.name == item.rarity.ToString());
			}
		}

		if (item.model == null)
		{
			Manager<CharacterCustomizationManager>.Get().RequestLoadPackage(item.id);
			icon.gameObject.SetActive(false);
			rawIcon.gameObject.SetActive(false);
			iconTint.gameObject.SetActive(false);
			return;
		}

		if (item.model.blitIcon && item.model.EquipIconTexture != null && item.model.EquipIconMask != null && item.model.EquipIconBlitMaterial != null)
		{
			icon.gameObject.SetActive(false);
			rawIcon.gameObject.SetActive(true);
			if (rawIcon.texture == null || rawIcon.texture.width != item.model.EquipIconTexture.width || rawIcon.texture.height != item.model.EquipIconTexture.height)
			{
				if (rawIcon.texture != null)
				{
					Texture oldTexture = rawIcon.texture;
					rawIcon.texture = null;
					Destroy(oldTexture);
				}
				rawIcon.texture = item.model.GenerateRenderTextureForIcon();
			}
			item.model.BlitIconOnRenderTexture(rawIcon.texture as RenderTexture);
		}
		else if (!item.model.blitIcon && item.model.EquipIcon != null)
		{
			icon.gameObject.SetActive(true);
			rawIcon.gameObject.SetActive(false);
			icon.sprite = item.model.EquipIcon;
		}
		else
		{
			icon.gameObject.SetActive(false);
			rawIcon.gameObject.SetActive(false);
		}

		iconTint.gameObject.SetActive(item.model.EquipIconTint != null);
		if (item.model.EquipIconTint != null)
		{
			iconTint.sprite = item.model.EquipIconTint;
		}
	}

	public void SetEquipped(bool equipped)
	{
		tfEquipped.gameObject.SetActive(equipped);
		tfEquipped.text = LocalizationManager.Instance.GetLocaleString("ball_equipped");
	}

	public void Signal_OnItemClicked()
	{
		UIRoot.Instance.CustomizePage.OnItemClicked(this);
	}
}
