using UnityEngine;

/// <summary>
/// Shows the gender sign of an item limited to one gender; items for both genders, or for none,
/// show no sign.
/// </summary>
public class GenderTokenSprite : MonoBehaviour
{
	public SpriteRenderer spriteRenderer;
	public Sprite maleSprite;
	public Sprite femaleSprite;

	public void SetCharacter(CharacterFilterFlag character)
	{
		bool male = (character & CharacterFilterFlag.Male) != 0;
		bool female = (character & CharacterFilterFlag.Female) != 0;

		gameObject.SetActive(male != female);
		if (male != female)
		{
			spriteRenderer.sprite = male ? maleSprite : femaleSprite;
		}
	}
}
