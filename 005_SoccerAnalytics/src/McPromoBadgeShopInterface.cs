using System;

/// <summary>
/// A promo's big badge in the shop carousel. Without a UIPromoGfx the badge fills in its own
/// texts, timer, prices and purchase button.
/// </summary>
public interface McPromoBadgeShopInterface
{
	float ExitAnimationDuration { get; }

	bool IsInIdleState { get; }

	void SetPromoGfx(UIPromoGfx promoGfx);

	void SetupIdleEnterAnimationEvent(Action onIdleEntered);

	void SetupLanguageContents();

	void SetupTimer(float remainingSeconds);

	void SetupPrices(string productId);

	void SetupButtonAction(Action onPurchase);

	void SetupCustomGfx();

	void SetButtonUnlockedState(bool unlocked);

	void ForceIdleState();

	void TriggerEnterAnimation(bool advanceForward);

	void TriggerExitAnimation(bool advanceForward);
}
