using UnityEngine;

/// <summary>
/// An item's model asset: its equip icon, either a plain sprite or a texture blitted through a mask
/// and material into a render texture, with an optional tint sprite on top.
/// </summary>
public class CharacterCustomizationModelSO : ScriptableObject
{
	/// <summary>
	/// The slots of the customize page; each belongs to a category tab.
	/// </summary>
	public enum EquipmentUIGroups
	{
		skins,
		shirts,
		shorts
	}

	public enum EquipmentUICategories
	{
		player,
		kits
	}

	public bool blitIcon;
	public Sprite EquipIcon;
	public Texture EquipIconTexture;
	public Texture EquipIconMask;
	public Material EquipIconBlitMaterial;
	public Sprite EquipIconTint;

	/// <summary>
	/// Sized like EquipIconTexture. The caller owns the texture and destroys it.
	/// </summary>
	public RenderTexture GenerateRenderTextureForIcon()
	{
		return new RenderTexture(EquipIconTexture.width, EquipIconTexture.height, 0);
	}

	public void BlitIconOnRenderTexture(RenderTexture renderTexture)
	{
		EquipIconBlitMaterial.SetTexture("_MaskTex", EquipIconMask);
		Graphics.Blit(EquipIconTexture, renderTexture, EquipIconBlitMaterial);
	}
}
