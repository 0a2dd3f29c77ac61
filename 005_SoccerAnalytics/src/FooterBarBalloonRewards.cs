/*
 * Drives two footer indicators, a free-rewards balloon and an exclamation point, from tutorial,
 * career, configuration, deal and reward state read from other singletons. OnUpdatingFeedbacks is
 * the entry point and also runs on enable; it re-evaluates both only on the main page with the
 * shop scroller closed. The balloon is decided first, and its cached flag blocks the exclamation
 * point.
 */
using UnityEngine;
using UnityEngine.UI;

public class FooterBarBalloonRewards : MonoBehaviour {

    public GameObject rewardBalloon;
    public GameObject exclamationPoint;
    public Text rewardBalloonText;

    /// <summary>
    /// Holds the balloon state last set by ManageRewardBalloon or HideRewardBalloon.
    /// ExclamationPointShouldBeShown reads it, so the balloon must be evaluated first.
    /// </summary>
    private bool rewardBalloonVisibile;
    /// <summary>
    /// Set once the exclamation point is shown for rewards and never cleared here, so the rewards
    /// branch returns true at most once; the deals branch ignores it.
    /// </summary>
    private bool exclamationPointShown;

    public bool FreeRewardsBalloonIsVisible
    {
        get
        {
            return rewardBalloonVisibile;
        }
    }

    public bool ExclamationPointVisible
    {
        get
        {
            // This reads the object's own active flag directly rather than a cached value.
            return exclamationPoint.activeSelf;
        }
    }

    public void OnChangeLanguage()
    {
        if (rewardBalloonText != null)
        {
            rewardBalloonText.text = LocalizationManager.Instance.GetLocaleString("free_rewards_balloon");
        }
    }

    public void HideAll()
    {
        HideRewardBalloon();
        HideExclamationPoint();
    }

    public void HideExclamationPoint()
    {
        SetVisibility(exclamationPoint, false);
    }

    public void HideRewardBalloon()
    {
        // The assignment inside the argument clears the cached flag and hides the balloon in one
        // step.
        SetVisibility(rewardBalloon, rewardBalloonVisibile = false);
    }

    private void ManageRewardBalloon()
    { 
        SetVisibility(rewardBalloon, rewardBalloonVisibile = RewardBalloonShouldBeShown());
    }

    private void ManageExclamationPoint()
    {
        SetVisibility(exclamationPoint, ExclamationPointShouldBeShown());
    }

    private void SetVisibility(GameObject target, bool status)
    { 
        // This returns early when the state already matches, so SetActive is only called on a real
        // change. The target must be assigned.
        if (target.activeSelf == status)
            return;

        target.SetActive(status);
    }

    private bool ExclamationPointShouldBeShown()
    {
        bool isTutorialComplete = Manager<TutorialManager>.Get().IsCompleted() && CareerManager.Instance.IsUnlocked();
        bool exclamationPointIsEnabled = ConfigurationManager.Instance.ExclamationPointOnFooterIsEnabled();
        // The point stays hidden while the reward balloon or a deal/kit balloon is showing.
        bool anotherFeedbackIsNOTActive = !rewardBalloonVisibile && !UIPromoSmallBadgeStateManager.Instance.NewDealOrNewKitBalloonIsActive();

        if (!isTutorialComplete || !exclamationPointIsEnabled || !anotherFeedbackIsNOTActive)
            return false;

        // Deals.
        FootballDailyDealsManager dailyDealsManager = FootballDailyDealsManager.GetInstance;

        if (dailyDealsManager == null)
            return false;

        bool dealIsAvailable = dailyDealsManager.AreOffersAvaiableAndBuyable() && dailyDealsManager.isDealNew(PlayerData.Instance.userData.id);

        // With NumActivePromotions 0, a new buyable deal shows the point at once. With 1, the
        // check falls through to the rewards test.
        bool activePromotionNotAvailable = UIPromoSmallBadgeStateManager.Instance.NumActivePromotions <= 0;

        if (dealIsAvailable && activePromotionNotAvailable)
            return true;

        // Rewards.

        bool freeCoinsBonusIsAvailable = GameManager.Instance.IsFreeCoinsBonusReady(true);
        bool progressivePrizesAreAvailabe = SoccerVideoAds.Instance.ShouldShowVideoButtonForProgressiveRewards && !SoccerVideoAds.Instance.GetVideoAdsConfig().progressivePrizeConfig.IsCompleted();

        if ((freeCoinsBonusIsAvailable || progressivePrizesAreAvailabe) && !exclamationPointShown)
        {
            exclamationPointShown = true;   // Only show at start.
            return true;
        }

        return false;
    }

    private bool RewardBalloonShouldBeShown()
    {
        bool freeRewardsAreEnabled = ConfigurationManager.Instance.CollectRewardBalloonIsEnabled();

        bool anotherFeedbackIsNOTActive = !UIPromoSmallBadgeStateManager.Instance.NewDealOrNewKitBalloonIsActive();

        bool freeRewardsAreReady = GameManager.Instance.IsFreeCoinsBonusReady(true);
        bool tutitorialIsCompleted = Manager<TutorialManager>.Get().IsCompleted();
        bool careerIsUnlocked = CareerManager.Instance.IsUnlocked();

        return tutitorialIsCompleted && freeRewardsAreEnabled && anotherFeedbackIsNOTActive && freeRewardsAreReady && careerIsUnlocked;
    }

    public void OnUpdatingFeedbacks()
    {
        UIManager uiManager = UIManager.Instance;

        if (uiManager == null)
            return;

        UIRoot uiRoot = UIRoot.Instance;

        if (uiRoot == null)
            return;

        bool shopScrollerPageIsOpen = uiRoot.ShopScrollerPage.gameObject.activeSelf;

        // Any other page with the shop closed only hides the balloon and leaves the exclamation
        // point in its current state.
        if (uiManager.ActivePageName == "MainPage" && !shopScrollerPageIsOpen)
        {
            ManageRewardBalloon();
            ManageExclamationPoint();
        }
        else if (shopScrollerPageIsOpen)
        {
            HideAll();
        }
        else
        {
            HideRewardBalloon();
        }
    }

    void OnEnable()
    {
        // Visibility is refreshed first, then the balloon text is set for the current language.
        OnUpdatingFeedbacks();
        OnChangeLanguage();
    }
}
