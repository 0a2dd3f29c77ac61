/*
 * Component with only serialized fields: a template model plus replacement name strings, textures
 * and sprites.
 */
using UnityEngine;

public class ItemModelGenerator : MonoBehaviour
{
	public CharacterCustomizationModelSO templateModel;
	public string nameCharsToBeReplaced;
	public string[] nameCharsToUse;
	public Texture[] nameCharsToUseFromTextureNames;
	public Texture textureToBeReplaced;
	public Texture[] texturesToUse;
	public Sprite[] guiSpriteToSet;

}
