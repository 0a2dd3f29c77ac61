using UnityEngine;
using UnityEngine.UI;
using DALTETEC.Core;

/// <summary>
/// A currency prize shown as its icon and amount.
/// </summary>
public class UICurrencyItem : MonoBehaviour
{
	public Image icon;
	public Text tfQuantity;
	public Animator anim;

	public PlayerData.CurrencyPrize currency;

	public void Setup(PlayerData.CurrencyPrize currency)
	{
		this.currency = currency;
		UIData uiData = Manager<UIData>.Get();
		icon.sprite = currency.isHardCurrency ? uiData.GetHardCurrencyIconByQuantity(currency.quantity) : uiData.GetSoftCurrencyIconByQuantity(currency.quantity);
		tfQuantity.text = currency.quantity.FormatGroupSeparator();
	}

	// Plays the item's "receiving" animation while its amount flies to the currency bar.
	public void TogglePrizeRecivingAnim(bool receiving)
	{
		anim.SetBool("receiving", receiving);
	}
}
