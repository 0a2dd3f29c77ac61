/*
 * Shows a popup before a special event starts. On show, it reads the active event from
 * SpecialEventsManager and fills in the localized name, description, entry level and countdown. It
 * then shows a locked section, a VIP pass section or a bottom extension, depending on the player's
 * level and whether the event can be VIP. Styling from the event's data asset is applied once per
 * event and reset when the active event changes. Closing sets exiting and clears the animator's
 * entering flag, and Update pops the popup once the animator reaches the watched state.
 */
using StateManagement;
using UnityEngine;
using UnityEngine.UI;

public class UISpecialEventStartPopup : MonoBehaviour
{
    public Animator anim;
    public LocalizedText eventName;
    public LocalizedText desc;
    public LocalizedText endLabel;
    public CountdownShower endTimmer;
    public LocalizedText requiresLabel;
    public LocalizedText requiresValue;
    public Transform uiParticlePlaceHolder;
    public Image logo;
    public LocalizedText customLabel;

    [SerializeField] private GameObject vipSectionContainer;
    [SerializeField] private Text tfVipPassDesc;
    [SerializeField] private Text tfVipPassLabel;
    [SerializeField] private Text tfNew;
    [SerializeField] private GameObject vipBt;
    [SerializeField] protected GameObject lockedSectionContainer;
    [SerializeField] protected GameObject bottomExtension;

    /// <summary>
    /// Created on first show under uiParticlePlaceHolder and reused on later shows; on close it is
    /// only stopped and cleared, not destroyed.
    /// </summary>
    private ParticleSystem uiParticleEffect;
    protected ActiveEventState activeEvent;
    protected SpecialEventDataSO so;

    /// <summary>
    /// Stops the close logic from running twice, and tells Update to start watching the animator
    /// state that pops the popup.
    /// </summary>
    private bool exiting;
    private bool setupedUi;

    protected virtual void OnShow(UIPopup popup)
    {
        // Compares against the event stored on the previous show, before it is replaced, so that a
        // different event clears the cached styling flag and data asset.
        if (Manager<SpecialEventsManager>.Get().GetActiveEvent() != activeEvent)
        {
            setupedUi = false;
            so = null;
        }

        Manager<AppStateManager>.Get().ChangeState(State.SpecialEventComingSoonPopup);

        activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent();
        // so must be assigned here, before the particle step and SetupUi read its effect, logo and
        // colors.
        so = Manager<SpecialEventsManager>.Get().GetEventRamData(activeEvent.thisEventId).data;

        if (uiParticleEffect == null && so.eventUIEffect != null && uiParticlePlaceHolder != null)
        {
            uiParticleEffect = Instantiate(so.eventUIEffect, uiParticlePlaceHolder).GetComponent<ParticleSystem>();
        }

        if (uiParticleEffect)
        {
            uiParticleEffect.Play();
        }

        eventName.SetLocalizationId(activeEvent.thisEvent.nameId);
        desc.SetLocalizationId(activeEvent.thisEvent.enterPopupDescription);

        var customEnterLabel = activeEvent.thisEvent.customEnterLabel;
        if (string.IsNullOrEmpty(customEnterLabel))
        {
            customLabel.gameObject.SetActive(false);
        }
        else
        {
            if (!customLabel.gameObject.activeInHierarchy)
            {
                customLabel.gameObject.SetActive(true);
            }

            customLabel.SetLocalizationId(customEnterLabel);
        }

        endLabel.SetLocalizationId("special_event_starts_in");
        requiresLabel.SetLocalizationId("menu_requires");

        // For a minEntryLevel of 12 this gives the "level_label" text, a space, then 12.
        requiresValue.SetText(LocalizationManager.Instance.GetLocaleString("level_label") + " " + activeEvent.thisEvent.minEntryLevel);
        endTimmer.SetRemainigTime(activeEvent.secsToStart);

        // If the player is below the entry level, the locked section is shown and the VIP section
        // is hidden; bottomExtension keeps whatever state it had.
        if (activeEvent.thisEvent.minEntryLevel > PlayerData.Instance.userData.level)
        {
            if (!lockedSectionContainer.activeSelf)
            {
                lockedSectionContainer.SetActive(true);
            }

            if (vipSectionContainer.activeSelf)
            {
                vipSectionContainer.SetActive(false);
            }
        }
        else
        {
            if (lockedSectionContainer.activeSelf)
            {
                lockedSectionContainer.SetActive(false);
            }

            // For a VIP-capable event, the VIP section takes the place of bottomExtension;
            // otherwise the reverse happens in the else branch.
            if (Manager<SpecialEventsManager>.Get().SpecialEventCanBeVip(activeEvent.thisEventId) && vipSectionContainer != null)
            {
                if (!vipSectionContainer.activeSelf)
                {
                    vipSectionContainer.SetActive(true);
                }

                if (bottomExtension.activeSelf)
                {
                    bottomExtension.SetActive(false);
                }

                var e = Manager<SpecialEventsManager>.Get().GetActiveEvent();

                // For event ids 1017 and 1018, the badge's parent is shown with the "label_new"
                // text; for other ids it is hidden.
                if (e != null && (e.thisEventId == 1017 || e.thisEventId == 1018))
                {
                    if (!tfNew.transform.parent.gameObject.activeSelf)
                    {
                        tfNew.transform.parent.gameObject.SetActive(true);
                    }

                    tfNew.text = LocalizationManager.Instance.GetLocaleString("label_new");
                }
                else
                {
                    if (tfNew.transform.parent.gameObject.activeSelf)
                    {
                        tfNew.transform.parent.gameObject.SetActive(false);
                    }
                }

                // This runs after the badge step, so an owned pass overwrites the badge text with
                // "vip_pass_owned" and shows the badge for any event id. It also hides the buy
                // button and sets the description to full scale.
                if (Manager<SpecialEventsManager>.Get().HasVipPass(e.thisEventId))
                {
                    if (!tfNew.transform.parent.gameObject.activeSelf)
                    {
                        tfNew.transform.parent.gameObject.SetActive(true);
                    }

                    tfNew.text = LocalizationManager.Instance.GetLocaleString("vip_pass_owned");
                    tfVipPassDesc.text = LocalizationManager.Instance.GetLocaleString("you_are_vip");
                    tfVipPassDesc.rectTransform.localScale = Vector3.one;

                    if (vipBt.gameObject.activeSelf)
                    {
                        vipBt.SetActive(false);
                    }
                }
                else
                {
                    tfVipPassLabel.text = LocalizationManager.Instance.GetLocaleString("vip_pass_label");
                    tfVipPassDesc.text = LocalizationManager.Instance.GetLocaleString("vip_pass_desc");
                    // Without the pass, the description is scaled to 80% and the buy button is
                    // shown.
                    tfVipPassDesc.rectTransform.localScale = Vector3.one * 0.8f;

                    if (!vipBt.gameObject.activeSelf)
                    {
                        vipBt.SetActive(true);
                    }
                }
            }
            else
            {
                if (vipSectionContainer.activeSelf)
                {
                    vipSectionContainer.SetActive(false);
                }

                if (!bottomExtension.activeSelf)
                {
                    bottomExtension.SetActive(true);
                }
            }
        }

        // Applies the data-asset styling only on the first show of each event; the flag is cleared
        // at the top when the event changes.
        if (!setupedUi)
        {
            SetupUi();
        }

        anim.Play("PopupStart");
        // entering stays true while the popup is open; ClosePopupInternal sets it to false to
        // start the exit.
        anim.SetBool("entering", true);
        GameAudioManager.Instance.PlaySound("menu_panel");

        // Cleared last so that Update's automatic close can fire again for this showing.
        exiting = false;
    }

    private void SetupUi()
    {
        logo.sprite = so.Logo;
        eventName.color = so.Text1Color;
        eventName.GetComponent<Outline>().effectColor = so.TextOutline;

        desc.color = so.Text1Color;

        endLabel.color = so.Text1Color;
        requiresLabel.color = so.Text1Color;
        requiresValue.color = so.Text2Color;

        endTimmer.GetComponent<Text>().color = so.Text2Color;

        setupedUi = true;
    }

    //-------------close---------------
    private void ClosePopupInternal()
    {
        // The close button and Update's automatic close can both call this; only the first call
        // has any effect.
        if (exiting)
            return;

        if (uiParticleEffect != null)
        {
            uiParticleEffect.Stop();
            uiParticleEffect.Clear();
        }

        exiting = true;
        anim.SetBool("entering", false);
    }

    public void Signal_OnCloseRelease()
    {
        GameAudioManager.Instance.PlaySound("click");
        ClosePopupInternal();
    }

    public void Signal_OnVipPassRelease()
    {
        // Taps are ignored while UIRoot reports input as invalid or disabled.
        if (!UIRoot.IsInputValid || !UIRoot.inputsEnabled)
        {
            return;
        }

        // If the player already has the pass, the button does nothing.
        if (Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId))
        {
            return;
        }

        GameAudioManager.Instance.PlaySound("click");
        // The return-page flag and the analytics placement are set before the VIP panel opens, so
        // both are in place when it appears.
        VipTournamentHandler.fromRewardPage = false;

        SoccerAnalyticsEvents.Instance.SetVipPassPurchasePlacement(SoccerAnalyticsEvents.VipPassPlacement.TournamentTeaser);
        UIRoot.Instance.ShowBecomeVipPanel();
    }

    protected void OnBackButtonAction()
    {
        Signal_OnCloseRelease();
    }

    //-------------Update---------------
    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
    private void Update()
    {
        // Starts closing on its own once the event has left its coming-soon state, unless a close
        // is already running.
        if (!activeEvent.IsInComingSoonState() && !exiting)
        {
            ClosePopupInternal();
        }

        if (exiting)
        {
            // After exiting is set, the popup is popped from UIManager whenever layer 0's current
            // state matches pageExitId.
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {
                Manager<UIManager>.Get().PopPopup();
            }
        }
    }
}
