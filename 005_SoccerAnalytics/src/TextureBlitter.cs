using UnityEngine;

public static class TextureBlitter
{
	/// <summary>
	/// Draws source into destination through material; with generateMips the destination's
	/// mipmaps are made again from the result.
	/// </summary>
	public static void Blit(RenderTexture destination, Texture source, Material material, bool generateMips)
	{
		Graphics.Blit(source, destination, material);
		if (generateMips && destination.useMipMap)
			destination.GenerateMips();
	}
}
