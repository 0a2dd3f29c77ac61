/*
 * Builds and animates a special-event progress panel: a row of stage markers laid out to fill a
 * bar, a row of life icons, and a stage counter. Setup reads the active event from the events
 * manager, picks either its current or its previous progress, destroys any old items, then
 * rebuilds the markers and lives and snaps their animators to the right states.
 * AnimateProgressToState copies the old progress, starts a coroutine that plays life-loss and
 * stage-gain animations, and at once stores the new progress as current. When the coroutine
 * reaches a prized stage it raises OnRewardsWon and opens either a collect popup or the cup reward
 * page. StopOnGoingAnimation stops that coroutine and runs Setup again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UISpecialEventProgressPanel : MonoBehaviour
{
    /// <summary>
    /// Pixel sizes of the square prize markers: every prized stage is 60, except the last stage,
    /// which is 70.
    /// </summary>
    private const int smallCircleSize = 60;
    private const int bigCircleSize = 70;

    public delegate void RewardsWonListener(List<SpecialEventReward> rewards);
    /// <summary>
    /// Static, so any listener can subscribe without a reference to the panel; the coroutine checks
    /// it for null before invoking it with the rewards of a reached prized stage.
    /// </summary>
    public static RewardsWonListener OnRewardsWon;

    public RectTransform progressBar;
    public SpecialEventProgressUI progressItem;
    public SpecialEventProgressPrizeUI prizeProgressItem;
    public RectTransform lifeItemPrefab;
    public RectTransform lifeItemContainer;
    public Text currentProgressText;
    public Text maxProgressText;
    public Text winsText;
    public Image bar;
    public LocalizedText lostText;

    /// <summary>
    /// Life icons fill this list in left-to-right order, but lives are indexed from the end
    /// (maxIndex - i), so the icons toward the end of the row are the first to go dark.
    /// </summary>
    protected List<Animator> lifeItemsList;
    protected List<SpecialEventProgressUI> progressItemsList;
    protected ActiveEventState activeEvent;
    protected List<SpecialEventStageDescription> stages;
    protected ActiveEventProgress currentProgressState;
    protected SpecialEventDataSO so;
    protected SpecialEventCupSO soCup;
    protected int maxLifes;
    protected int maxProgress;
    /// <summary>
    /// When true, the panel shows previousProgress and passes the flag to the event's prize and
    /// reward queries; ToggleProgress then skips the "next" highlight.
    /// </summary>
    protected bool usePrevProgress;

    protected Animation anim;
    /// <summary>
    /// Holds the running progress coroutine, or null when none is running; StopOnGoingAnimation
    /// uses this to decide whether to rebuild the panel.
    /// </summary>
    protected Coroutine AnimateProgressCoroutine;

    public virtual void Setup(bool usePrevProgress = false, bool interactable = true)
    {
        this.usePrevProgress = usePrevProgress;
        bool eventChanged = activeEvent == null || Manager<SpecialEventsManager>.Get().GetActiveEvent(false).thisEventId != activeEvent.thisEventId;
        activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(false);
        so = Manager<SpecialEventsManager>.Get().GetEventRamData(activeEvent.thisEventId).data;
        soCup = Manager<SpecialEventsManager>.Get().GetCupRamData(activeEvent.thisEventId).data;
        stages = activeEvent.thisEvent.stages;
        // Falls back to currentProgress when previous progress is requested but previousProgress
        // is null.
        currentProgressState = (usePrevProgress && activeEvent.previousProgress != null ? activeEvent.previousProgress : activeEvent.currentProgress);
        maxLifes = activeEvent.thisEvent.numberOfLifes;
        maxProgress = stages.Count;

        // Clearing first is required: SetupLifes only builds icons when lifeItemsList is null or
        // empty, and SetupProgressBar replaces its list without destroying the old markers.
        ClearUIItems();
        SetupUi();
        SetupProgressBar();
        SetupLifes();
        ToggleProgress();
        ToggleLifes();
    }

    public void ClearUIItems()
    {
        if (progressItemsList != null)
        {
            foreach (var item in progressItemsList)
            {
                // Prize markers stop their own coroutines before destruction.
                if (item is SpecialEventProgressPrizeUI)
                    ((SpecialEventProgressPrizeUI)item).KillCoroutines();

                Destroy(item.gameObject);
            }
            progressItemsList.Clear();
        }
            
        if (lifeItemsList != null)
        {
            foreach (var item in lifeItemsList)
            {
                Destroy(item.gameObject);
            }
            lifeItemsList.Clear();
        }
    }

    void SetupUi()
    {
        // Without event data the text and bar keep their prefab colors and the "wins" label is not
        // localized.
        if (so == null)
        {
            return;
        }

        bar.color = so.ProgressBgColor;
        currentProgressText.color = so.PanelText2Color;
        maxProgressText.color = so.PanelText1Color;
        winsText.color = so.PanelText1Color;
        winsText.text = LocalizationManager.Instance.GetLocaleString("special_event_wins");
    }

    public void SetupLifes()
    {
        // The prefab is switched on only while cloning, so the clones start active, and it is
        // hidden again afterwards so the template itself never shows as a life.
        if (lifeItemsList == null || lifeItemsList.Count <= 0)
        {
            lifeItemsList = new List<Animator>();
            lifeItemPrefab.gameObject.SetActive(true);
            for (int i = 0; i < activeEvent.thisEvent.numberOfLifes; i++)
            {
                var item = Instantiate(lifeItemPrefab, lifeItemContainer);
                lifeItemsList.Add(item.GetComponent<Animator>());
            }
            lifeItemPrefab.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Prize markers get fixed sizes, and the plain segments share the remaining width. Example:
    /// bar 600 wide, 5 stages, prizes at positions 2 and 4 (4 is last). sizeTaken = 60 + 70 = 130,
    /// and the spacing term is 5*5 = 25 because the last stage is prized. Each of the 3 plain
    /// segments is then (600 - 130 - 25) / 3 ≈ 148.3 wide. If the last stage has no prize, one
    /// extra spacing of 5 is reserved.
    /// </summary>
    public void SetupProgressBar()
    {
        float sizeX = progressBar.sizeDelta.x;
        float spacingSize = 5;
        int sizeTaken = 0;
        int prizedStages = 0;
        bool isLastWithoutPrize = false;
        foreach (var stage in stages)
        {
            if (activeEvent.StageHasAnyPrize(stage.stagePosition, usePrevProgress))
            {
                prizedStages++;

                var isLast = stage.stagePosition == maxProgress - 1;
                isLastWithoutPrize = isLastWithoutPrize || isLast;

                sizeTaken += isLast ? bigCircleSize : smallCircleSize;
            }
        }

        var progressItemRect = progressItem.GetComponent<RectTransform>();
        var differentSize = new Vector2(
                (sizeX - sizeTaken - ((spacingSize * maxProgress) + (isLastWithoutPrize ? 0 : spacingSize))) / (maxProgress - prizedStages),
                progressItemRect.sizeDelta.y
            );

        progressItemsList = new List<SpecialEventProgressUI>();
        // posX tracks the left edge of the next item. anchoredPosition adds half the width because
        // each item is positioned by its centre, and every item is followed by a 5-unit gap.
        float posX = spacingSize;
        for (int i = 0; i < maxProgress; i++)
        {
            if (activeEvent.StageHasAnyPrize(stages[i].stagePosition, usePrevProgress))
            {
                var size = (i == maxProgress - 1 ? bigCircleSize : smallCircleSize);
                var item = Instantiate(prizeProgressItem, progressBar);
                var rect = item.GetComponent<RectTransform>();
                rect.sizeDelta = new Vector2(size, size);
                rect.anchoredPosition = new Vector2(posX + rect.sizeDelta.x / 2, 0);

                posX = posX + rect.sizeDelta.x + spacingSize;
                // The stage's cup enum value minus one is passed as the index; cup visibility and
                // rewards are looked up by stage index i.
                item.Setup(soCup.CupUIPrefab, so.cupSpriteLogoTransformPrefab, ((int)stages[i].cup) - 1, activeEvent.GetRewards(i, usePrevProgress), so, activeEvent.ShouldReceiveCup(i, usePrevProgress));

                if (item.placeholder != null)
                {
                    item.placeholder.color = so.ProgressPlaceholderColor;
                }
                item.active.color = so.ProgressActiveColor;
                item.bg.color = so.ProgressBgColor;

                progressItemsList.Add(item);
            }
            else
            {
                var item = Instantiate(progressItem, progressBar);
                var rect = item.GetComponent<RectTransform>();
                rect.sizeDelta = differentSize;
                rect.anchoredPosition = new Vector2(posX + rect.sizeDelta.x / 2, 0);
                // Plain segments are moved to the first sibling so they render behind the prize
                // circles.
                rect.SetAsFirstSibling();

                posX = posX + rect.sizeDelta.x + spacingSize;

                if (item.placeholder != null)
                {
                    item.placeholder.color = so.ProgressPlaceholderColor;
                }
                item.active.color = so.ProgressActiveColor;
                item.activeVip.SetActive(false);
                item.activeNormal.SetActive(true);

                progressItemsList.Add(item);
            }
        }
    }

    public void ToggleLifes()
    {
        // Example with 3 lives, 3 icons and 1 remaining: only i = 2 satisfies i >= 3 - 1, so icon
        // 0 plays "active" and icons 1 and 2 play "deactive".
        var maxIndex = lifeItemsList.Count - 1;
        for (int i = 0; i < maxLifes; i++)
        {
            if (i >= (maxLifes - currentProgressState.lifesRemaining))
            {
                lifeItemsList[maxIndex - i].Play("active");
                // Update(0) applies the new state in the same frame, so the icon does not visibly
                // transition.
                lifeItemsList[maxIndex - i].Update(0);
            }
            else
            {
                lifeItemsList[maxIndex - i].Play("deactive");
                lifeItemsList[maxIndex - i].Update(0);
            }
        }
    }

    public void RemoveLastLife()
    {
        if (lifeItemsList != null)
        {
            // Plays on the icon at index maxLifes - 1, the last one in the row, which is the first
            // life lost under the reversed indexing above.
            lifeItemsList[maxLifes - 1].Play("life_removing");
        }
    }

    public virtual void ToggleProgress()
    {
        // A stage id of 0 means no stage yet, so the counter texts and markers are left unchanged.
        if (currentProgressState == null || currentProgressState.currentStageId == 0)
            return;

        var curStagePos = activeEvent.thisEvent.GetStageById(currentProgressState.currentStageId).stagePosition;
        currentProgressText.text = " " + curStagePos.ToString();
        maxProgressText.text = "/" + maxProgress.ToString();

        // Markers before the current position show as reached. The marker at the position starts
        // deactive and cross-fades into "next" over 0.5 s, but only when showing current progress.
        for (int i = 0; i < maxProgress; i++)
        {
            if (i < curStagePos)
            {
                progressItemsList[i].anim.Play("active");
                progressItemsList[i].anim.Update(0);
            }
            else if (i == curStagePos && !usePrevProgress)
            {
                progressItemsList[i].anim.Play("deactive");
                progressItemsList[i].anim.Update(0);
                progressItemsList[i].anim.CrossFade("next", 0.5f);
                progressItemsList[i].anim.Update(0);
            }
            else
            {
                progressItemsList[i].anim.Play("deactive");
                progressItemsList[i].anim.Update(0);
            }
        }
    }

    public virtual void ToggleParticle(bool value)
    {
        if (progressItemsList == null)
            return;

        foreach (var item in progressItemsList)
        {
            if (item is SpecialEventProgressPrizeUI)
                ((SpecialEventProgressPrizeUI)item).ToggleParticles(value);
        }
    }

    /// <summary>
    /// The copy is taken before SetData overwrites the existing progress object with the next
    /// state's data, so the coroutine still sees the old values. The stored reference then points
    /// at nextProgressState itself.
    /// </summary>
    public virtual void AnimateProgressToState(ActiveEventProgress nextProgressState, float delay = 0)
    {
        ActiveEventProgress lastProgressState = new ActiveEventProgress(currentProgressState);
        AnimateProgressCoroutine = StartCoroutine(AnimateProgressInternal(lastProgressState, nextProgressState, delay));
        currentProgressState.SetData(nextProgressState);
        currentProgressState = nextProgressState;
    }

    public bool StopOnGoingAnimation()
    {
        if(AnimateProgressCoroutine != null)
        {
            StopCoroutine(AnimateProgressCoroutine);
            AnimateProgressCoroutine = null;
            // Setup with default arguments rebuilds everything from the manager's current
            // progress, so an interrupted animation jumps straight to its end state.
            Setup();
            return true;
        }
        return false;
    }

    public void PlayAnimation(string animName)
    {
        anim.Play(animName);
    }

    IEnumerator AnimateProgressInternal(ActiveEventProgress prevProgressState, ActiveEventProgress nextProgressState, float delay = 0)
    {
        yield return new WaitForSeconds(delay);
        bool shouldReset = true;

        var maxIndex = lifeItemsList.Count - 1;
        bool lostLife = false;
        // Each lost life dims one icon, 0.6 s apart. Example: 3 lives going from 3 to 2 runs i = 0
        // only and dims icon maxIndex, the last one.
        if (prevProgressState.lifesRemaining != nextProgressState.lifesRemaining && prevProgressState.lifesRemaining > nextProgressState.lifesRemaining)
        {
            for (int i = maxLifes - (int)prevProgressState.lifesRemaining; i < maxLifes - nextProgressState.lifesRemaining; i++)
            {
                lifeItemsList[maxIndex - i].Play("deactivating");
                GameAudioManager.Instance.PlaySound("menu_labelplayer_fadein", 1.2f);
                lostLife = true;
                yield return new WaitForSeconds(0.6f);
            }
        }

        int prevProgress = activeEvent.thisEvent.GetStageById(prevProgressState.currentStageId).stagePosition;
        int currProgress = activeEvent.thisEvent.GetStageById(nextProgressState.currentStageId).stagePosition;
        // Stage advancement is animated only if no life was lost in this run and the stage
        // position moved forward.
        if (prevProgress != currProgress && prevProgress < currProgress && !lostLife)
        {
            for (int i = prevProgress; i < currProgress; i++)
            {
                progressItemsList[i].anim.Play("activating");
                GameAudioManager.Instance.PlaySound("menu_cup_bar_won", false);
                if (activeEvent.StageHasAnyPrize(stages[i].stagePosition, usePrevProgress))
                {
                    GameAudioManager.Instance.PlaySoundDelayed("menu_rew_questionmark_bag", 1f);
                }
                yield return new WaitForSeconds(0.4f);
                // The counter ticks to i + 1 after 0.4 s, then waits 0.8 s for a prized stage or
                // 0.4 s otherwise before moving on.
                currentProgressText.text = " " + (i + 1).ToString();
                yield return new WaitForSeconds(activeEvent.StageHasAnyPrize(stages[i].stagePosition, usePrevProgress) ? 0.8f : 0.4f);
                if (activeEvent.StageHasAnyPrize(stages[i].stagePosition, usePrevProgress))
                {
                    // Rewards are announced only when the event has a last cup reward or is
                    // endless.
                    if (activeEvent.GetLastCupReward() != null || activeEvent.IsEndless)
                    {
                        var rewards = activeEvent.GetRewards(stages[i].stagePosition, true);
                        if (OnRewardsWon != null)
                            OnRewardsWon(rewards);

                        // On the popup path shouldReset stays false, so the event's playing state
                        // is not reset here. The other path sets the reward data, resumes bundle
                        // downloads and navigates to the cup reward page instead.
                        if (so.showCollectPopup)
                        {
                            UISpecialEventCupCollectPopup.stageDescription = stages[i];

                            var popupName = Manager<CustomViewManager>.Get().GetSpecialEventCollectPopupName(activeEvent.thisEvent.customEventTag);
                            // Bundle unloading is disabled before the collect popup is pushed.
                            UIRewardPage.CanUnloadBundles = false;
                            if (!string.IsNullOrEmpty(popupName))
                            {
                                Manager<UIManager>.Get().PushPopup(popupName);
                            }

                            UIRoot.Instance.SpecialEventCupReward.SetData(activeEvent.GetLastCupReward(), stages[i].cup, activeEvent.ShouldReceiveCup(i, usePrevProgress), rewards, activeEvent.GetLastVipReward());
                            shouldReset = false;
                        }
                        else
                        {
                            UIRoot.Instance.SpecialEventCupReward.SetData(activeEvent.GetLastCupReward(), stages[i].cup, activeEvent.ShouldReceiveCup(i, usePrevProgress), rewards, activeEvent.GetLastVipReward());
                            AssetBundleDownloadsManager.ResumeAssetBundles();
                            UIManager.Instance.GoToPage("SpecialEventCupRewardPage");
                            UIShopPopup.SelectedBagCategory = BagData.BagCategory.premium;
                            GameManager.Instance.OnChangingToPage("OpenBagPage", false);
                        }
                    }
                }
            }
        }

        // Runs only when no collect popup was shown, including runs where nothing advanced.
        if(shouldReset)
            Manager<SpecialEventsManager>.Get().GetActiveEvent(false).ResetWasPlayingState();
        // Clears the handle on normal completion so StopOnGoingAnimation does nothing afterwards.
        AnimateProgressCoroutine = null;
    }

    protected void Awake()
    {
        // Caches the panel's own Animation component, which PlayAnimation uses; PlayAnimation
        // depends on Awake having run first.
        anim = GetComponent<Animation>();
    }
}
