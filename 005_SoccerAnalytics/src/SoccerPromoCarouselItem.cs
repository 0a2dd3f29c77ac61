using Mit_PromotionSystem.Carousel;
using UnityEngine;

/// <summary>
/// Carousel items handle time counting and item show/hide logic. Reasons: promo carousels keep same logic despite graphic representation differs.
/// All specific code for each kind of promo type (Main, Shop, Bundle, CoinPack etc) should be included in such promo carousel item class.
/// </summary>
public abstract class SoccerPromoCarouselItem : CarouselItem
{
    /// <summary>
    /// Subclasses supply only the graphics; timing and advancing live in this class.
    /// </summary>
    protected abstract void ShowBadge(bool advanceForward);
    protected abstract void TriggerBadgeExitAnimation(bool advanceForward);
    protected abstract void HideBadge();

    private Carousel carousel;
    private float cooldown;
    private float remainingTime;
    private float exitAnimDuration;
    private bool triggeredExitAnim;
    private bool logicIsPaused;
    private bool willAutomaticallyAdvanceForward = true;

    /// <param name="exitAnimDuration">Higher than 0.</param>
    /// <param name="cooldown">Can not be lower than exitAnimDuration.</param>
    public SoccerPromoCarouselItem(string itemId, int priority, float cooldown, Carousel carousel, float exitAnimDuration) : base(itemId, priority)
    {
        this.carousel = carousel;
        
        this.cooldown = cooldown;
        this.exitAnimDuration = exitAnimDuration;
    }

    public float Cooldown
    {
        get
        {
            return cooldown;
        }
    }

    public void SetExitAnimDuration(float exitAnimDuration)
    {
        this.exitAnimDuration = exitAnimDuration;
    }
            
    public override void NotifyActivation(bool advanceForward)
    {
        ResetLogic();
        ShowBadge(advanceForward);
    }

    public override void ResetLogic()
    {
        // The visible time is cooldown plus exit animation, so the exit animation starts after the
        // full cooldown. Example: cooldown 5 and exit 0.5 give 5.5, with the exit starting at 0.5
        // left.
        remainingTime = cooldown;
        remainingTime += exitAnimDuration;
        triggeredExitAnim = false;
        logicIsPaused = false;
    }

    public override void PauseLogic()
    {
        logicIsPaused = true;
    }

    public override void ResumeLogic()
    {
        logicIsPaused = false;
    }

    public override void Update(float deltaTime)
    {
        // With a single presentable item the timer is held at its full value, so the item never
        // exits or advances, even when not paused.
        if (carousel.GetPresentableItems().Count == 1)
        {
            remainingTime = cooldown + exitAnimDuration; // Update({delta}) never reaches 0. At least, theoretically.
            return;
        }
        if (logicIsPaused)
        {
            return;
        }

        remainingTime -= deltaTime;
                
        // The flag makes the exit animation start once per activation, even though later frames
        // stay under the threshold.
        if (!triggeredExitAnim && remainingTime <= exitAnimDuration)
        {
            triggeredExitAnim = true;
            TriggerBadgeExitAnimation(willAutomaticallyAdvanceForward);
        }

        if (remainingTime <= 0)
        {
            // Deactivation runs every frame while the time is at or below zero, so the carousel is
            // expected to replace this item on the first call.
            Deactivate(willAutomaticallyAdvanceForward);
        }
    }

    private void Deactivate(bool advanceForward)
    {
        HideBadge();
        
        base.OnDeactivated(advanceForward);

        // A manual direction applies to one advance only; later automatic advances go forward
        // again.
        willAutomaticallyAdvanceForward = true;
    }

    public override void DeactivateImmediately()
    {
        Deactivate(true);
    }

    public override void Dispose()
    {
    }

    public void RequestNextItem(bool advanceForward)
    {
        // Ignored once the exit animation has started, so a running exit is not restarted or
        // redirected.
        if (triggeredExitAnim)
            return;

        // Jumps straight to the exit animation, which then starts on the next Update.
        remainingTime = exitAnimDuration;
        willAutomaticallyAdvanceForward = advanceForward;
    }
}
