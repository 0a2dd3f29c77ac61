using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Popup listing the cups and rewards of the active event's prize stages, with the player's own
/// cup and the VIP pass offer.
/// </summary>
public class UISpecialEventCupInfoPopup : MonoBehaviour
{
    public Animator anim;
    public LocalizedText title;
    public LocalizedText coinsInfo;
    public UISliderElement userCup;
    public Image userIcon;
    public Transform cupPrizeInfoContainer;
    public SpecialEventCupPrizeInfo cupPrizeInfoPrefab;
    public SpecialEventCupPrizeInfo cupPrizeInfoVipPrefab;
    public Text tfVipBonusLabel;
    public GameObject goVipGo;
    public Text tfGetVipPass;
    public Text tfVipPassLabel;
    public Text tfPurchaseVipPass;

    protected ActiveEventState activeEvent;
    protected SpecialEventDataSO so;
    protected SpecialEventCupSO soCup;
    protected List<SpecialEventCupPrizeInfo> prizesPool;
    protected List<SpecialEventStageDescription> stagesWithPrize;
    protected bool exiting;

    /// <summary>
    /// Hash of the full state path. Update pops the popup once the closing animator reaches this
    /// state.
    /// </summary>
    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

    protected virtual void OnShow(UIPopup popup)
    {
        activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent();
        so = Manager<SpecialEventsManager>.Get().GetEventRamData(activeEvent.thisEventId).data;
        soCup = Manager<SpecialEventsManager>.Get().GetCupRamData(activeEvent.thisEventId).data;

        title.SetLocalizationId(activeEvent.thisEvent.nameId);

        // Rows from an earlier showing are destroyed so that reopening doesn't add duplicates.
        if (prizesPool != null)
        {
            foreach (SpecialEventCupPrizeInfo prize in prizesPool)
            {
                Destroy(prize.gameObject);
            }
        }

        prizesPool = new List<SpecialEventCupPrizeInfo>();
        SetupPrizes();

        // The VIP offer shows only when the event allows VIP and the pass isn't owned yet.
        goVipGo.SetActive(Manager<SpecialEventsManager>.Get().SpecialEventCanBeVip(activeEvent.thisEventId) && !Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId));

        GameAudioManager.Instance.PlaySound("menu_panel");
        anim.Play("PopupStart");
        anim.SetBool("entering", true);
        // Reset so that the popup can be closed again after reopening.
        exiting = false;
    }

    /// <summary>
    /// One row per prize stage, showing the reward the stage pays at its current counter; a stage
    /// below the player's current one in a run marks the stage reward as received.
    /// </summary>
    protected virtual void SetupPrizes()
    {
        int userStagePosition = GetUserStagePosition();

        stagesWithPrize = new List<SpecialEventStageDescription>();

        // Rows follow the event's stage order.
        foreach (SpecialEventStageDescription stage in activeEvent.thisEvent.stages)
        {
            if (activeEvent.StageHasAnyPrize(stage.stagePosition))
            {
                stagesWithPrize.Add(stage);
            }
        }

        foreach (SpecialEventStageDescription stage in stagesWithPrize)
        {
            int cnt = activeEvent.GetCounterForStagePosition(stage.stagePosition, false);
            int vipCnt = activeEvent.GetCounterForStagePositionVip(stage.stagePosition, false);
            // The VIP row prefab is used only when the stage has a VIP prize at the VIP counter.
            bool hasVipPrize = stage.HasAnyVipPrize(vipCnt, activeEvent.playerStartLevel);

            SpecialEventCupPrizeInfo prize = Instantiate(hasVipPrize ? cupPrizeInfoVipPrefab : cupPrizeInfoPrefab, cupPrizeInfoContainer);
            // The cup index is the cup value less one, so value 1 gives 0. Outside a run
            // userStagePosition is -1, so no stage at position 0 or above is marked received.
            prize.Setup(stage.GetRewards(cnt, activeEvent.playerStartLevel),
                        soCup.CupUIPrefab,
                        so.cupSpriteLogoTransformPrefab,
                        (int)stage.cup - 1,
                        stage.stagePosition,
                        so,
                        stage.stagePosition < userStagePosition,
                        true,
                        false,
                        stage.GetVipRewards(vipCnt, activeEvent.playerStartLevel));

            prizesPool.Add(prize);
        }
    }

    /// <summary>
    /// The position of the stage the player is on in a run of the event, or -1 outside a run.
    /// </summary>
    protected int GetUserStagePosition()
    {
        // A run needs both an ongoing state and active play; otherwise -1 is returned.
        if (!activeEvent.IsInOngoingState() || !activeEvent.IsPlaying())
        {
            return -1;
        }
        return activeEvent.thisEvent.GetStageById(activeEvent.currentProgress.currentStageId).stagePosition;
    }

    public void Signal_OnCloseRelease()
    {
        // Further presses while closing are ignored, so the click sound and the animator change
        // happen only once.
        if (exiting)
            return;

        GameAudioManager.Instance.PlaySound("click");
        exiting = true;
        anim.SetBool("entering", false);
    }

    protected void OnBackButtonAction()
    {
        Signal_OnCloseRelease();
    }

    private void Update()
    {
        if (exiting && anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
        {
            Manager<UIManager>.Get().PopPopup();
        }
    }
}
