using UnityEngine;

/// <summary>
/// Makes the square render textures the game draws into; -1 for depth or format keeps the default.
/// </summary>
public class RenderTextureGenerator : Manager<RenderTextureGenerator>
{
	private const int DEFAULT_DEPTH = 0;

	public RenderTexture GenerateRenderTexture(int size, string textureName, int depth, int format)
	{
		int textureDepth = depth >= 0 ? depth : DEFAULT_DEPTH;
		RenderTexture renderTexture = format >= 0 ? new RenderTexture(size, size, textureDepth, (RenderTextureFormat)format) : new RenderTexture(size, size, textureDepth);
		renderTexture.name = textureName;
		return renderTexture;
	}
}
