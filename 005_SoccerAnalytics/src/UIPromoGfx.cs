using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A promo's graphic, shown in its popup or on its shop badge. Its buttons run the actions the
/// owner sets up: the default and secondary actions, the close action, and the indexed action of
/// the promo's purchase buttons.
/// </summary>
public class UIPromoGfx : MonoBehaviour
{
	private string promotionId;
	private Action<string> defaultAction;
	private Action<string> secondaryAction;
	private Action<string> closeAction;
	private Action<string, int> indexedAction;

	public void SetPromotionId(string promotionId)
	{
		this.promotionId = promotionId;
	}

	/// <summary>
	/// Sets up the promo's buttons and the custom graphic, when the gfx has them.
	/// </summary>
	public void RefreshContents()
	{
		RefreshPrices();

		McPromoCustomGfxAbstractBehaviour customGfx = GetComponentInChildren<McPromoCustomGfxAbstractBehaviour>(true);
		if (customGfx != null)
		{
			customGfx.SetupCustomGfx();
		}
	}

	public void RefreshPrices()
	{
		UIPromoButtonHandler buttonHandler = GetComponentInChildren<UIPromoButtonHandler>(true);
		if (buttonHandler != null)
		{
			buttonHandler.SetupButtons(promotionId, this);
		}
	}

	/// <summary>
	/// Any action may be null; a button without one does nothing.
	/// </summary>
	public void SetupActions(Action<string> defaultAction, Action<string> secondaryAction, Action<string> closeAction, Action<string, int> indexedAction)
	{
		this.defaultAction = defaultAction;
		this.secondaryAction = secondaryAction;
		this.closeAction = closeAction;
		this.indexedAction = indexedAction;
	}

	public void SetupCloseButton(Button closeButton)
	{
		closeButton.onClick.AddListener(Signal_OnCloseClick);
	}

	/// <summary>
	/// A purchase button's click. Without an indexed action the default action runs.
	/// </summary>
	public void OnPromoButtonClick(string promoId, int index)
	{
		if (indexedAction != null)
		{
			indexedAction(promoId, index);
		}
		else if (defaultAction != null)
		{
			defaultAction(promoId);
		}
	}

	public void Signal_OnDefaultActionRelease()
	{
		if (defaultAction != null)
		{
			defaultAction(promotionId);
		}
	}

	public void Signal_OnSecondaryActionRelease()
	{
		if (secondaryAction != null)
		{
			secondaryAction(promotionId);
		}
	}

	public void Signal_OnCloseClick()
	{
		if (closeAction != null)
		{
			closeAction(promotionId);
		}
	}
}
