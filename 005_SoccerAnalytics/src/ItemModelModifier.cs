/*
 * Component with only data fields: per-character materials to add, plus source texture,
 * destination texture and destination material.
 */
using UnityEngine;

public class ItemModelModifier : MonoBehaviour
{
	public ItemModelModifier.MaterialByCharacterDefinition[] MaterialsByCharacters;
	[System.Serializable]
	public class MaterialByCharacterDefinition
	{
		public CharacterFilterFlag characterToSet;
		public Material materialToAdd;
	}

	public Texture2D sourceTexture;
	public Texture2D destinationTexture;
	public Material destinationMaterial;

}
