using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The price button of an in-app offer: the store price, with the previous price struck through
/// when there is one.
/// </summary>
public class UIinApp : MonoBehaviour {
	public Text tfPrice;
	public GameObject previousPriceGO;
	public Text tfPreviousPrice;
	public Button button;

	/// <summary>
	/// An empty previous price hides it.
	/// </summary>
	public void Setup(string price, string previousPrice)
	{
		tfPrice.text = price;
		previousPriceGO.SetActive(!string.IsNullOrEmpty(previousPrice));
		tfPreviousPrice.text = previousPrice;
		button.interactable = true;
	}

	/// <summary>
	/// The store does not sell the product: no price, and the button can't be tapped.
	/// </summary>
	public void SetNotAvailable()
	{
		tfPrice.text = string.Empty;
		previousPriceGO.SetActive(false);
		button.interactable = false;
	}
}
