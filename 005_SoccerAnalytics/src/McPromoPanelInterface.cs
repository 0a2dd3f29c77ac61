using System;

/// <summary>
/// A promo's popup panel as SoccerPromotions and the bundle instantiation drive it.
/// </summary>
public interface McPromoPanelInterface
{
	void SetPromoSystemId(string promoSystemId);

	void SetOfferId(string offerId);

	string GetOfferId();

	void SetActionBtnCallback(Action<string, int> actionBtnCallback);

	void SetExitBtnCallback(Action<string> exitBtnCallback);

	void SetPromoGfx(UIPromoGfx promoGfx);

	void OnShow();

	void OnClose();

	void OnOfferDeactivated();

	void OnUnloadBundle();
}
