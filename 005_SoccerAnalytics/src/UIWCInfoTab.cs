/*
 * Info tab content for the championship popup. It derives from UISpecialEventCupInfoPopup and is
 * driven by that popup through Show rather than opened on its own. OnShow loads the active event's
 * event and cup data and fills the user badge, avatar and labels. It then destroys old prize
 * entries, rebuilds one entry per stage that has a prize, and shows or hides the VIP purchase
 * block. The entries live in prizesPool, which Clear, StopAnimations and StartAnimations walk when
 * the popup switches tabs or closes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIWcInfoTab : UISpecialEventCupInfoPopup
{
    [SerializeField]
    private GameObject scrollbarGo;
    [SerializeField]
    private ScrollRect scrollRect;

    /// <summary>
    /// Gets a null popup when called through Show. The cup badge uses the last entry of badgeBgs as
    /// its background. The avatar falls back to the default sprite unless one has been received and
    /// is non-null.
    /// </summary>
    protected override void OnShow(UIPopup popup)
	{
        activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent();
        so = Manager<SpecialEventsManager>.Get().GetEventRamData(activeEvent.thisEventId).data;
        soCup = Manager<SpecialEventsManager>.Get().GetCupRamData(activeEvent.thisEventId).data;

        UISliderElementContent sliderContent = new UISliderElementContent(so.Logo, 0, so.badgeBgs[(int)so.badgeBgs.Length - 1], true);
        userCup.SetNewContent(sliderContent);

        if (PlayerData.Instance.avatarReceived && PlayerData.Instance.userData.avatar != null)
        {
            userIcon.sprite = PlayerData.Instance.userData.avatar;
        }
        else
        {
            userIcon.sprite = Manager<UIData>.Get().DefaultAvatarSprite;
        }

        coinsInfo.SetLocalizationId("special_event_coins_leaderboard");
        title.SetLocalizationId("special_event_display_cups_profile");
        tfVipBonusLabel.text = LocalizationManager.Instance.GetLocaleString("vip_bonus_label");
        // Hidden here. SetupPrizes turns it back on only if at least one stage gets the VIP
        // prefab.
        tfVipBonusLabel.gameObject.SetActive(false);

        // Old entries are destroyed before the list reference is replaced, so they don't stay in
        // the container.
        if (prizesPool != null && prizesPool.Count > 0)
        {
            Clear();
        }

        prizesPool = new List<SpecialEventCupPrizeInfo>();

        SetupPrizes();

        // The purchase block shows only when the event supports VIP and the user has no pass. It
        // is hidden in the other two cases.
        if (Manager<SpecialEventsManager>.Get().SpecialEventCanBeVip(activeEvent.thisEventId))
        {
            if (!Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId))
            {
                tfGetVipPass.text = LocalizationManager.Instance.GetLocaleString("vip_pass_panel_bottom_description");
                tfVipPassLabel.text = LocalizationManager.Instance.GetLocaleString("vip_pass_label");
                tfPurchaseVipPass.text = LocalizationManager.Instance.GetLocaleString("purchase_vip_pass");

                if (!goVipGo.activeSelf)
                {
                    goVipGo.SetActive(true);
                }
            }
            else
            {
                if (goVipGo.activeSelf)
                {
                    goVipGo.SetActive(false);
                }
            }
        }
        else
        {
            if (goVipGo.activeSelf)
            {
                goVipGo.SetActive(false);
            }
        }

        exiting = false;
    }

    /// <summary>
    /// Keeps the event's stages that have any prize, in stage order. For each one it builds a prize
    /// entry from the normal and VIP counters, the user's stage position and the user's level, and
    /// it sums the entry heights to size the scroll container.
    /// </summary>
    protected override void SetupPrizes()
    {
        int userStagePosition = GetUserStagePosition();
        stagesWithPrize = new List<SpecialEventStageDescription>();

        foreach (var stage in activeEvent.thisEvent.stages)
        {
            if (activeEvent.StageHasAnyPrize(stage.stagePosition))
            {
                stagesWithPrize.Add(stage);
            }
        }

        float finalSize = 0f;
        for (int i = 0; i < stagesWithPrize.Count; i++)
        {
            var stage = stagesWithPrize[i];
            SpecialEventCupPrizeInfo prize = null;
            int cnt = activeEvent.GetCounterForStagePosition(stagesWithPrize[i].stagePosition);
            int vipCnt = activeEvent.GetCounterForStagePositionVip(stagesWithPrize[i].stagePosition);
            // Stages below the user's position lose one from both counters. Example: at stage 2
            // with the user at 4, counters of 3 become 2. The same condition sets the received
            // flag further down.
            if (stagesWithPrize[i].stagePosition < userStagePosition)
            {//Correction for rank received rewards, when user clicks on the ramkButton we increment counter for 1
                vipCnt--;
                cnt--;
            }

            // Users who could buy VIP but lack the pass have VIP rewards evaluated with a counter
            // of 0.
            if (Manager<SpecialEventsManager>.Get().SpecialEventCanBeVip(activeEvent.thisEventId) && !Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId))
            {
                vipCnt = 0;
            }

            if (stagesWithPrize[i].HasAnyVipPrize(vipCnt, PlayerData.Instance.userData.level))
            {
                prize = Instantiate(cupPrizeInfoVipPrefab, cupPrizeInfoContainer);
                if (!tfVipBonusLabel.gameObject.activeSelf)
                {
                    tfVipBonusLabel.gameObject.SetActive(true);
                }
            }
            else
            {
                prize = Instantiate(cupPrizeInfoPrefab, cupPrizeInfoContainer);
            }

            // Heights are read from each prefab instance's sizeDelta.y, so the total matches the
            // prefabs actually chosen, VIP or normal.
            finalSize += prize.GetComponent<RectTransform>().sizeDelta.y;

            // A stage below the player's current one marks the stage reward as received.
            bool received = stagesWithPrize[i].stagePosition < userStagePosition;

            prize.Setup(stagesWithPrize[i].GetRewards(cnt, PlayerData.Instance.userData.level), 
                        soCup.CupUIPrefab,
                        so.cupSpriteLogoTransformPrefab,
                        (int)stagesWithPrize[i].cup - 1,
                        stagesWithPrize[i].stagePosition, 
                        so, 
                        received,
                        true,
                        false, 
                        stagesWithPrize[i].GetVipRewards(vipCnt, PlayerData.Instance.userData.level));

            prizesPool.Add(prize);
        }

        // With more than three stages, the container takes the summed entry height, is scrolled
        // back to the top (y = 0), and gets its scrollbar and ScrollRect enabled. With three or
        // fewer, scrolling is switched off and the container size is left as it is.
        if (stagesWithPrize.Count > 3)
        {
            RectTransform containerHolderRt = cupPrizeInfoContainer.GetComponent<RectTransform>();
            Vector2 v = containerHolderRt.sizeDelta;
            containerHolderRt.sizeDelta = new Vector2(v.x, finalSize);

            if (!scrollbarGo.activeSelf)
            {
                scrollbarGo.SetActive(true);
            }

            containerHolderRt.anchoredPosition = new Vector2(containerHolderRt.anchoredPosition.x, 0);

            scrollRect.enabled = true;
        }
        else
        {
            scrollRect.enabled = false;
            if (scrollbarGo.activeSelf)
            {
                scrollbarGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Active entries get OnClose before being destroyed. The list is emptied but stays non-null,
    /// so later OnShow calls skip this cleanup branch.
    /// </summary>
    public void Clear()
    {
        if (prizesPool != null)
        {
            for (int i = 0; i < prizesPool.Count; i++)
            {
                // cup info is on
                if (prizesPool[i].gameObject.activeInHierarchy)
                {
                    prizesPool[i].OnClose();
                }

                Destroy(prizesPool[i].gameObject);
            }

            prizesPool.Clear();
        }
    }

    /// <summary>
    /// Does nothing before the first OnShow, while prizesPool is still null.
    /// </summary>
    public void StopAnimations()
    {
        if (prizesPool == null)
        {
            return;
        }

        foreach (var prize in prizesPool)
        {
            prize.StopCoroutines();
        }
    }

    /// <summary>
    /// Restarts the animations on existing entries only. It creates no entries.
    /// </summary>
    public void StartAnimations()
    {
        if (prizesPool == null)
        {
            return;
        }

        foreach (var prize in prizesPool)
        {
            prize.RestartAnimations();
        }
    }

    // Called directly from WCINfoPopup class
    public void Show()
    {
        OnShow(null);
    }
}
