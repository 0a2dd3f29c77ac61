/*
 * Carousel item for the shop promo, which has no badge display of its own. Show, exit animation
 * and hide are forwarded to the SoccerPromotions singleton under this item's ItemId. The big badge
 * and gfx prefabs are only held and exposed through getters.
 */
using UnityEngine;

public class SoccerPromoCarouselItem_Shop : SoccerPromoCarouselItem
{
    private const float GFX_INTENTION_EXIT_DURATION = 100.2f;

    /// <summary>
    /// Reference to the big badge, which behaves like the small (main) badge.
    /// </summary>
    private GameObject bigBadgePrefab;
    /// <summary>
    /// Gfx for impact and highlight.
    /// </summary>
    private GameObject gfxPrefab;

    public SoccerPromoCarouselItem_Shop(string itemId, int priority, float cooldown, Mit_PromotionSystem.Carousel.Carousel carousel, GameObject bigBadgePrefab, GameObject gfxPrefab)
        : base(itemId, priority, cooldown, carousel, GFX_INTENTION_EXIT_DURATION)
    {
        this.bigBadgePrefab = bigBadgePrefab;
        this.gfxPrefab = gfxPrefab;
    }

    public GameObject BigBadgePrefab
    {
        get { return bigBadgePrefab; }
    }

    public GameObject GfxPrefab
    {
        get { return gfxPrefab; }
    }

    protected override void ShowBadge(bool advanceForward)
    {
        SoccerPromotions.Instance.ShopBadge_ShowBadge(ItemId, advanceForward);
    }

    protected override void TriggerBadgeExitAnimation(bool advanceForward)
    {
        SoccerPromotions.Instance.ShopBadge_TriggerBadgeExitAnimation(ItemId, advanceForward);
    }

    protected override void HideBadge()
    {
        SoccerPromotions.Instance.ShopBadge_HideBadge(ItemId);
    }
}
