/*
 * Carousel item for a promo shown as a small badge. The exit-animation time is read from the badge
 * controller at construction and passed to the base countdown.
 */
using UnityEngine;

public class SoccerPromoCarouselItem_Main : SoccerPromoCarouselItem
{
    private GameObject smallBadge;
    private UIPromoBadgeController badgeController;

    public SoccerPromoCarouselItem_Main(string itemId, int priority, float cooldown, Mit_PromotionSystem.Carousel.Carousel carousel, GameObject smallBadge, UIPromoBadgeController badgeController)
        : base(itemId, priority, cooldown, carousel, badgeController.GetExitAnimationDuration())
    {
        this.smallBadge = smallBadge;
		this.badgeController = badgeController;
    }

    protected override void ShowBadge(bool advanceForward)
    {
        smallBadge.SetActive(true);
        badgeController.OnShow();

		// The button component is optional; when present, it is set up and enabled each time the
		// badge is shown.
		var mainPromoBadge = smallBadge.GetComponent<McPromoBtn>();
		if (mainPromoBadge != null)
		{
			mainPromoBadge.Setup();
			mainPromoBadge.SetEnabled(true);
		}
	}

    protected override void TriggerBadgeExitAnimation(bool advanceForward)
    {
        badgeController.StartExitAnim();
    }

    protected override void HideBadge()
    {
        badgeController.Hide();
        smallBadge.SetActive(false);
    }
}
