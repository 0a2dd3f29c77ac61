using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the textures and sprites loaded from downloaded bundles, by name.
/// </summary>
public class DynamicImageCacher : Manager<DynamicImageCacher>
{
	public class TextureIdentifier
	{
		public string name;
		public Texture texture;

		public TextureIdentifier(string name, Texture texture)
		{
			this.name = name;
			this.texture = texture;
		}
	}

	public class SpriteIdentifier
	{
		public string name;
		public Sprite sprite;

		public SpriteIdentifier(string name, Sprite sprite)
		{
			this.name = name;
			this.sprite = sprite;
		}
	}

	/// <summary>
	/// Plain public lists: nothing here checks names, so a name may appear more than once.
	/// </summary>
	public List<TextureIdentifier> allTextures = new List<TextureIdentifier>();
	public List<SpriteIdentifier> allSprites = new List<SpriteIdentifier>();
}
