/*
 * Recolors textures at runtime. Each entry's source texture and channel mask go into a blit
 * material with three tint colors, and the result is rendered into a RenderTexture that the
 * destination material uses under a named property. While enabled, the component is registered
 * with the StadiumPersonalization manager, which can drive BlitAll with tagged tint groups.
 * BlitWithColors applies one set of tints to every entry. Both methods reuse a RenderTexture
 * already bound to the destination property and create one only when none is there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BlittableTexturesHolder : MonoBehaviour
{
	[Serializable]
	public class BlittableTextureData
	{
		public string blitGroupTag;

		public Texture2D source;

		public Texture2D mask;

		public Material destinationMaterial;

		public string destinationTextureName;

		public Material blitMaterial;

		[SerializeField]
		public List<Renderer> materialInstances;
	}

	[SerializeField]
	public List<BlittableTextureData> allBlittableTextures;

	public bool inEditorBlit;

	private void Start()
	{
	}

	/// <summary>
	/// Registering here and unregistering in OnDisable makes the subscription follow the enabled
	/// state; if no manager exists, registration is skipped.
	/// </summary>
	private void OnEnable()
	{
		StadiumPersonalization stadiumPersonalization = Manager<StadiumPersonalization>.Get();
		if (stadiumPersonalization != null)
		{
			stadiumPersonalization.Subscribe(this);
		}
	}

	private void OnDisable()
	{
		StadiumPersonalization stadiumPersonalization = Manager<StadiumPersonalization>.Get();
		if (stadiumPersonalization != null)
		{
			stadiumPersonalization.Unsubscribe(this);
		}
	}

	/// <summary>
	/// Entries with no tag use the first group. Entries whose tag matches no group are skipped.
	/// </summary>
	public void BlitAll(List<StadiumPersonalization.StadiumConfiguration.RGBMaskTintGroup> tintGroups)
	{
		if (tintGroups == null || tintGroups.Count == 0)
		{
			return;
		}
		for (int i = 0; i < allBlittableTextures.Count; i++)
		{
			StadiumPersonalization.StadiumConfiguration.RGBMaskTintGroup rGBMaskTintGroup = null;
			// Tag matching takes the first group whose groupTag is equal, so when tintGroups holds
			// duplicate tags, the later groups are never picked here.
			if (allBlittableTextures[i].blitGroupTag != null)
			{
				for (int j = 0; j < tintGroups.Count; j++)
				{
					if (allBlittableTextures[i].blitGroupTag.Equals(tintGroups[j].groupTag))
					{
						rGBMaskTintGroup = tintGroups[j];
						break;
					}
				}
			}
			else
			{
				rGBMaskTintGroup = tintGroups[0];
			}
			if (rGBMaskTintGroup == null)
			{
				continue;
			}
			allBlittableTextures[i].blitMaterial.SetTexture("_Texture", allBlittableTextures[i].source);
			allBlittableTextures[i].blitMaterial.SetTexture("_ChannelMask", allBlittableTextures[i].mask);
			allBlittableTextures[i].blitMaterial.SetColor("_Tint1", rGBMaskTintGroup.tint1);
			allBlittableTextures[i].blitMaterial.SetColor("_Tint2", rGBMaskTintGroup.tint2);
			allBlittableTextures[i].blitMaterial.SetColor("_Tint3", rGBMaskTintGroup.tint3);
			// A RenderTexture already bound to the property is reused, so repeated calls overwrite
			// it instead of allocating. Any value there that is not a RenderTexture counts as
			// missing and is replaced.
			RenderTexture renderTexture = allBlittableTextures[i].destinationMaterial.GetTexture(allBlittableTextures[i].destinationTextureName) as RenderTexture;
			if (renderTexture == null)
			{
				// Only the source width is passed to the generator. The wrap mode is copied from
				// the source so tiling matches the original texture.
				renderTexture = Manager<RenderTextureGenerator>.Get().GenerateRenderTexture(allBlittableTextures[i].source.width, "EnvironmentRT", -1, -1);
				renderTexture.wrapMode = allBlittableTextures[i].source.wrapMode;
				allBlittableTextures[i].destinationMaterial.SetTexture(allBlittableTextures[i].destinationTextureName, renderTexture);
			}
			TextureBlitter.Blit(renderTexture, allBlittableTextures[i].source, allBlittableTextures[i].blitMaterial, true);
			if (allBlittableTextures[i].materialInstances == null)
			{
				continue;
			}
			// Renderer.material returns each renderer's own material copy, so those copies need
			// the texture set explicitly; BlitWithColors does not do this step.
			for (int k = 0; k < allBlittableTextures[i].materialInstances.Count; k++)
			{
				allBlittableTextures[i].materialInstances[k].material.SetTexture(allBlittableTextures[i].destinationTextureName, renderTexture);
			}
		}
	}

	public void BlitWithColors(Color tint1, Color tint2, Color tint3)
	{
		for (int i = 0; i < allBlittableTextures.Count; i++)
		{
			allBlittableTextures[i].blitMaterial.SetTexture("_Texture", allBlittableTextures[i].source);
			allBlittableTextures[i].blitMaterial.SetTexture("_ChannelMask", allBlittableTextures[i].mask);
			allBlittableTextures[i].blitMaterial.SetColor("_Tint1", tint1);
			allBlittableTextures[i].blitMaterial.SetColor("_Tint2", tint2);
			allBlittableTextures[i].blitMaterial.SetColor("_Tint3", tint3);
			RenderTexture renderTexture = allBlittableTextures[i].destinationMaterial.GetTexture(allBlittableTextures[i].destinationTextureName) as RenderTexture;
			if (renderTexture == null)
			{
				renderTexture = new RenderTexture(allBlittableTextures[i].source.width, allBlittableTextures[i].source.height, 0, RenderTextureFormat.ARGB32);
				renderTexture.wrapMode = allBlittableTextures[i].source.wrapMode;
				renderTexture.useMipMap = true;
				renderTexture.autoGenerateMips = true;
				allBlittableTextures[i].destinationMaterial.SetTexture(allBlittableTextures[i].destinationTextureName, renderTexture);
			}
			TextureBlitter.Blit(renderTexture, allBlittableTextures[i].source, allBlittableTextures[i].blitMaterial, true);
		}
	}
}
