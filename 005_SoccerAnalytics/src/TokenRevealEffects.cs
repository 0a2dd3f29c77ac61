using UnityEngine;

/// <summary>
/// The effect played when a card is flipped. Each kind of card has its own effect root, whose
/// children are named after the rarities; the one of the card's rarity is switched on.
/// </summary>
public class TokenRevealEffects : MonoBehaviour
{
	public Transform skillEffects;
	public Transform itemEffects;
	public Transform ballEffects;

	public void ShowSkillEffect(CustomizationItemRarity rarity)
	{
		ShowEffect(skillEffects, rarity);
	}

	public void ShowItemEffect(CustomizationItemRarity rarity)
	{
		ShowEffect(itemEffects, rarity);
	}

	public void ShowBallEffect(CustomizationItemRarity rarity)
	{
		ShowEffect(ballEffects, rarity);
	}

	private void ShowEffect(Transform effects, CustomizationItemRarity rarity)
	{
		effects.gameObject.SetActive(true);
		for (int i = 0; i < effects.childCount; i++)
		{
			Transform child = effects.GetChild(i);
			child.gameObject.SetActive(child.name == rarity.ToString());
		}
	}
}
