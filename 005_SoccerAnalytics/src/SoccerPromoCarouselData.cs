/*
 * Holds the rotation state of one promo in a carousel, with one badge per badge controller and a
 * separate countdown for each. Activate shows the badges and restarts their timers, and Update
 * counts them down and starts each exit animation once. Update also reports when any timer has run
 * out, after which Deactivate hides the badges. SetFixedState(true) freezes the countdown so the
 * promo stays shown.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoccerPromoCarouselData
{
    public string promoId;
    public Dictionary<UIPromoBadgeController, BadgeData> badgesByController = new Dictionary<UIPromoBadgeController, BadgeData>();
    private bool fix;

    /// <summary>
    /// remainingTime covers the visible cooldown plus the exit animation. With cooldown 5 and
    /// exitAnimTime 0.5 it starts at 5.5, the exit animation starts once it falls to 0.5, and the
    /// timer runs out at 0.
    /// </summary>
    public class BadgeData
    {
        public GameObject badgeGo;
        public float remainingTime;
        public float cooldown;
        public float exitAnimTime;
        public bool triggeredExitAnim;

        public void ResetRemainingTime()
        {
            remainingTime = cooldown + exitAnimTime;
        }

        public void DecreaseTime(float deltaTime)
        {
            remainingTime -= deltaTime;
        }
    }

    public SoccerPromoCarouselData(string promoId)
    {
        this.promoId = promoId;
    }

    public void AddBadge(UIPromoBadgeController promoBadgeController, GameObject badge)
    {
        if (promoBadgeController == null || badge == null)
            return;

        // cooldown stays 0 until SetCooldown is called, so a badge added after that call counts
        // down only its exit animation time.
        BadgeData badgeData = new BadgeData();
        badgeData.badgeGo = badge;
        badgeData.exitAnimTime = promoBadgeController.GetExitAnimationDuration();

        // Badges are keyed by controller, so a second badge for the same controller replaces the
        // first one along with its timer.
        if (badgesByController.ContainsKey(promoBadgeController))
        {
            badgesByController[promoBadgeController] = badgeData;
        }
        else
        {
            badgesByController.Add(promoBadgeController, badgeData);
        }
    }

    public void SetCooldown(float cooldown)
    {
        foreach (var controllerToBadgeData in badgesByController)
        {
            BadgeData badgeData = controllerToBadgeData.Value;
            badgeData.cooldown = cooldown;
            badgeData.ResetRemainingTime();
        }
    }

    public void Activate()
    {
        foreach (var controllerToBadgeData in badgesByController)
        {
            UIPromoBadgeController promoBadgeController = controllerToBadgeData.Key;
            BadgeData badgeData = controllerToBadgeData.Value;

            badgeData.ResetRemainingTime();
            badgeData.triggeredExitAnim = false;

            if (badgeData.badgeGo != null)
            {
                badgeData.badgeGo.SetActive(true);

                promoBadgeController.OnShow();

                McPromoBtn btnController = badgeData.badgeGo.GetComponent<McPromoBtn>();
                if (btnController != null)
                {
                    btnController.Setup();
                    btnController.SetEnabled(true);
                }
            }
        }
    }

    public void SetFixedState(bool fix)
    {
        this.fix = fix;

        // Timers are reset when fixing, and Update doesn't count down while fixed, so an unfixed
        // promo starts again from a full cooldown.
        if (fix)
        {
            foreach (var controllerToBadgeData in badgesByController)
            {
                BadgeData badgeData = controllerToBadgeData.Value;
                badgeData.ResetRemainingTime();
            }
        }
    }

    /// <summary>
    /// Returns true as soon as any badge's timer reaches zero, even if other badges still have time
    /// left; while fixed it returns false and counts nothing down.
    /// </summary>
    public bool Update(float deltaTime)
    {
        if (fix) return false;

        bool deactivateBadges = false;
        
        foreach (var controllerToBadgeData in badgesByController)
        {
            UIPromoBadgeController promoBadgeController = controllerToBadgeData.Key;
            BadgeData badgeData = controllerToBadgeData.Value;

            badgeData.DecreaseTime(deltaTime);
                
            // triggeredExitAnim is never cleared here; Activate clears it, so the exit animation is
            // started once per activation.
            if (!badgeData.triggeredExitAnim && badgeData.remainingTime <= badgeData.exitAnimTime)
            {
                badgeData.triggeredExitAnim = true;
                promoBadgeController.StartExitAnim();
            }

            if (badgeData.remainingTime <= 0)
            {
                deactivateBadges = true;
            }
        }

        return deactivateBadges;
    }

    /// <summary>
    /// Hides every badge regardless of its remaining time; the timers are restarted only by the
    /// next Activate.
    /// </summary>
    public void Deactivate()
    {
        foreach (var controllerToBadgeData in badgesByController)
        {
            UIPromoBadgeController promoBadgeController = controllerToBadgeData.Key;
            BadgeData badgeData = controllerToBadgeData.Value;

            promoBadgeController.Hide();
            badgeData.badgeGo.SetActive(false);
        }
    }
}
