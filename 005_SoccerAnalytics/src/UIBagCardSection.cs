/*
 * Shows a bag's cards: reveals as many card icons and glows as the VIP or premium card count,
 * tints the glows by tier, and fills in the amount and a localized description.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIBagCardSection : MonoBehaviour
{
	public static Color[] cardColors = new Color[3]
	{
		new Color(0f, 0f, 0f, 0f),
		new Color(0.5568628f, 0.8784314f, 0.99607843f),
		new Color(0.99215686f, 0.8627451f, 0f)
	};

	public List<Image> cardIcons;

	public List<Image> cardGlows;

	public Text tfAmount;

	public Text tfDesc;

	public void Setup(BagData data, bool vip)
	{
		int cardCount = (vip ? data.vipCards : data.premiumCards);
		// cardGlows needs at least as many entries as cardIcons, since both are indexed by i.
		for (int i = 0; i < cardIcons.Count; i++)
		{
			if (i < cardCount)
			{
				cardIcons[i].gameObject.SetActive(true);
				cardGlows[i].gameObject.SetActive(true);
				cardGlows[i].color = (vip ? cardColors[2] : cardColors[1]);
			}
			else
			{
				cardIcons[i].gameObject.SetActive(false);
				cardGlows[i].gameObject.SetActive(false);
			}
		}
		tfAmount.text = "x" + cardCount;
		// E.g. VIP with one card gives "card_vip_singular"; zero or several cards use the plural
		// key.
		string key = "card_" + (vip ? "vip_" : "premium_") + ((cardCount == 1) ? "singular" : "plural");
		tfDesc.text = LocalizationManager.Instance.GetLocaleString(key);
	}
}
