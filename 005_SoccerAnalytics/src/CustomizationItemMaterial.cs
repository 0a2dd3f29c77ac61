/*
 * Material setup data: a material with texture name, texture and color, plus blit settings.
 */
using UnityEngine;

public class CustomizationItemMaterial
{
	public Material materialReference;
	public string materialTextureName;
	public Texture textureReference;
	public Color color;

	public Material blitMaterialReference;
	public Texture blitTextureReference;
	public Rect blitRect;
	public string blitColorParameterName;
	public Color blitColor;
}
