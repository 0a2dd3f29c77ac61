using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A card of the shop's POM section: one promo item with its content, how many of it the player
/// owns out of those required, and the button that buys it.
/// </summary>
public class UIPOMItem : MonoBehaviour
{
	private static readonly string acquiredStateName = "Acquired";

	public Image background;
	public RectTransform contentContainer;
	public Text tfOwned;
	public Text tfPrice;
	public Button buyButton;
	public GameObject completedGo;
	public Animator animator;

	public event EventHandler OnAnimationEnded;

	private SoccerPom.PromoItem promoItem;
	private RectTransform contentInstance;

	public void Setup(SoccerPom.PromoItem promoItem, Sprite backgroundSprite, GameObject contentPrefab)
	{
		this.promoItem = promoItem;
		// The card is named after the product it sells, so a tap can name it.
		name = promoItem.ProductId;
		background.sprite = backgroundSprite;
		contentInstance = Instantiate(contentPrefab, contentContainer).transform as RectTransform;

		RefreshPrice();
		RefreshData(false);
	}

	/// <summary>
	/// The content takes the card's new size.
	/// </summary>
	public void OnResize()
	{
		if (contentInstance != null)
		{
			contentInstance.sizeDelta = GetComponent<RectTransform>().sizeDelta;
		}
	}

	public void RefreshPrice()
	{
		ProductData productData = ConfigurationManager.Instance.GetProductInfo(promoItem.ProductId);
		if (productData == null)
		{
			tfPrice.text = string.Empty;
		}
		else if (productData.purchaseType == "inapp_purchase")
		{
			tfPrice.text = SoccerInApps.Instance.GetPriceString(productData.id);
		}
		else
		{
			tfPrice.text = productData.price.ToString();
		}
	}

	/// <summary>
	/// With animate the card plays its acquired animation and raises OnAnimationEnded once it has
	/// played through.
	/// </summary>
	public void RefreshData(bool animate)
	{
		tfOwned.text = Mathf.Min(promoItem.NumOwnedItems, promoItem.NumRequiredItems) + "/" + promoItem.NumRequiredItems;
		completedGo.SetActive(promoItem.OwnsAllRequired);
		buyButton.interactable = !promoItem.OwnsAllRequired;

		if (animate)
		{
			StartCoroutine(PlayAcquiredAnimation());
		}
	}

	/// <summary>
	/// The promo ended: its items can no longer be bought.
	/// </summary>
	public void OnDeactivate()
	{
		buyButton.interactable = false;
	}

	public void Signal_OnBuyRelease()
	{
		SoccerPom.Instance.TriggerPurchase(promoItem.ButtonIdx);
	}

	private IEnumerator PlayAcquiredAnimation()
	{
		animator.Play(acquiredStateName, 0, 0f);
		yield return null;
		while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f)
		{
			yield return null;
		}

		if (OnAnimationEnded != null)
		{
			OnAnimationEnded(this, EventArgs.Empty);
		}
	}
}
