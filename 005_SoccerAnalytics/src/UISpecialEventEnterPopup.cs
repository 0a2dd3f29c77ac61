/*
 * Shows the entry popup for the special event that SpecialEventsManager reports as active, and
 * sends the player on into the event or back out of it. OnShow caches the event and its data
 * asset, builds the texts, the locked, free or paid entry state and an optional particle effect,
 * then starts the intro animation. Close, Enter and Back all route through ClosePopupInternal,
 * which only sets flags and starts the exit animation. Update then waits for the animator state
 * and does the real work: it pops the popup and, if Enter was pressed, uses a free or owned ticket
 * or starts the ticket purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISpecialEventEnterPopup : MonoBehaviour
{
    public Animator anim;
    public LocalizedText eventName;
    public LocalizedText desc;
    public GameObject endsInPanel;
    public LocalizedText endLabel;
    public CountdownShower endTimmer;
    public GameObject requiresPanel;
    public LocalizedText requiresLabel;
    public LocalizedText requiresValue;
    public Image logo;
    public Button enterBtn;
    public Button lockedButton;
    public CanvasGroup enterBtnCanvas;
    public Text btEnterText;

    public GameObject firstEntryPanel;
    public LocalizedText firstEntry;
    public GameObject enterCashGo;
    public Transform uiParticlePlaceHolder;
    public Canvas eventImageCanvas;
    public LocalizedText customLabel;

    public GameObject freeEntryGO;
    public GameObject costEntryGO;

    /// <summary>
    /// Both are refreshed on every OnShow. The previous activeEvent is compared with the manager's
    /// current one to detect that a different event is now active.
    /// </summary>
    private ActiveEventState activeEvent;
    private SpecialEventDataSO so;
    /// <summary>
    /// Set by ClosePopupInternal and cleared in OnShow; while true, further closes and Enter
    /// presses are ignored and Update watches for the exit state.
    /// </summary>
    private bool exiting;
    /// <summary>
    /// True from OnShow until layer 0 of the intro animation passes 90% of its normalized time,
    /// when Update starts the particles.
    /// </summary>
    private bool entering;
    private bool setupedUi;
    /// <summary>
    /// Chooses what Update does once the exit animation is done: run the entry flow (true) or
    /// restore inputs and go back a state (false).
    /// </summary>
    private bool entryClicked;

    private Animator lockedButtonAnimator;
    private ParticleSystem uiParticleEffect;

    /// <summary>
    /// Set to true after an Enter press, whether a ticket was used or a purchase was started.
    /// </summary>
    public static bool ShouldShowProgressPage = false;

    /// <summary>
    /// Full-path hashes that are compared with the animator's current state hash in Update and
    /// CheckPadlockAnim.
    /// </summary>
    static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
    static int lockedId = Animator.StringToHash("Base Layer.locked_feedback");

    const float MAX_RADIUS = 0.8f;
    const float MIN_RADIUS = 0.65f;

    void OnShow(UIPopup popup)
    {
        // When the progress page is already the active page, the popup disables itself instead of
        // showing.
        if (UIManager.Instance.ActivePageName == "SpecialEventProgressPage")
        {
            ForceClosing();
            return;
        }

        // A different event resets the cached asset and setupedUi, so SetupUi reapplies the new
        // event's logo and colours below.
        if (Manager<SpecialEventsManager>.Get().GetActiveEvent(false) != activeEvent)
        {
            setupedUi = false;
            so = null;
        }

        activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(false);

        so = Manager<SpecialEventsManager>.Get().GetEventRamData(activeEvent.thisEventId).data;

        // The effect is created only once per popup instance. It is destroyed when the popup
        // closes or is forced shut, so the next show creates it again.
        if (uiParticleEffect == null && so.eventUIEffect != null && uiParticlePlaceHolder != null)
        {
            uiParticleEffect = Instantiate(so.eventUIEffect, uiParticlePlaceHolder).GetComponent<ParticleSystem>();

            // Shrinks the particle shape radius on screens taller than the canvas reference,
            // unless the general parameter ignoreAutoRadius is set.
            if (!ConfigurationManager.Instance.GetGeneralParameter("ignoreAutoRadius"))
            {
                Canvas currentCanvas = GameUtils.GetCanvas(GetComponent<RectTransform>());
                if (currentCanvas != null)
                {
                    CanvasScaler canvasScaler = currentCanvas.GetComponent<CanvasScaler>();
                    float minRatio = 2.16f;
                    float referenceRatio = canvasScaler.referenceResolution.y / canvasScaler.referenceResolution.x;
                    float deviceRatio = (float) Screen.height / Screen.width;

                    if (deviceRatio > referenceRatio && uiParticleEffect != null)
                    {
                        ParticleSystem.ShapeModule shapeModule = uiParticleEffect.shape;

                        // Example with a 1080x1920 reference (ratio 1.778): a 2.0 device ratio
                        // gives (2.16-2.0)/(2.16-1.778)=0.419 and a radius of
                        // 0.65+0.15*0.419=0.713. Ratios of 2.16 and above clamp to 0.65, and
                        // ratios just above the reference approach 0.8.
                        float radiusFactor = Mathf.Clamp01((minRatio - deviceRatio) / (minRatio - referenceRatio));
                        float desiredRadius = Mathf.Lerp(MIN_RADIUS, MAX_RADIUS, radiusFactor);

                        shapeModule.radius = desiredRadius;
                    }
                }
            }
        }

        eventName.SetLocalizationId(activeEvent.thisEvent.nameId);

        string evenCustomEnterLabel = activeEvent.thisEvent.customEnterLabel;
        // An empty or null custom label hides the label object; otherwise it is activated if
        // needed and localized.
        if (string.IsNullOrEmpty(evenCustomEnterLabel))
        {
            customLabel.gameObject.SetActive(false);
        }
        else
        {
            if (!customLabel.gameObject.activeInHierarchy)
            {
                customLabel.gameObject.SetActive(true);
            }

            customLabel.SetLocalizationId(evenCustomEnterLabel);
        }

        desc.SetLocalizationId(activeEvent.thisEvent.enterPopupDescription);
        endLabel.SetLocalizationId("special_event_ends_in");
        endTimmer.SetRemainigTime(activeEvent.secsToUIEnd);

        // Below the event's minimum level: the real button is disabled and dimmed, and the locked
        // button with its padlock animator is shown in its place.
        if (PlayerData.Instance.userData.level < activeEvent.thisEvent.minEntryLevel)
        {
            Manager<StateManagement.AppStateManager>.Get().ChangeState(StateManagement.State.SpecialEventEnterPopup, "LevelTooLow");
            enterBtn.interactable = false;
            lockedButton.gameObject.SetActive(true);
            
            lockedButtonAnimator = lockedButton.GetComponent<Animator>();
            
            if(lockedButtonAnimator)
            {
                lockedButtonAnimator.enabled = true;
            }

            Animation buttonAnim = enterBtn.GetComponent<Animation>();
            if (buttonAnim != null)
            {
                buttonAnim.enabled = false;
            }

            enterBtnCanvas.alpha = 0.5f;
            requiresPanel.SetActive(true);
            requiresLabel.SetLocalizationId("menu_requires");
            requiresValue.SetText(LocalizationManager.Instance.GetLocaleString("level_label") + " " + activeEvent.thisEvent.minEntryLevel);
            firstEntryPanel.SetActive(false);
        }
        else
        {
            enterBtn.interactable = true;
            lockedButton.gameObject.SetActive(false);
            
            Animation buttonAnim = enterBtn.GetComponent<Animation>();
            if (buttonAnim != null)
            {
                buttonAnim.enabled = true;
            }

            enterBtnCanvas.alpha = 1;
            requiresPanel.SetActive(false);
            // With a free ticket the first-entry panel replaces the ends-in panel. This is set
            // only in the unlocked branch; the locked branch hides only the first-entry panel.
            firstEntryPanel.SetActive(activeEvent.freeTicketAvalable);
            endsInPanel.SetActive(!activeEvent.freeTicketAvalable);
        }

        // The free and paid visuals are chosen regardless of level. The app state changes only for
        // eligible players, so the LevelTooLow state set above is kept.
        if (activeEvent.freeTicketAvalable)
        {
            if (PlayerData.Instance.userData.level >= activeEvent.thisEvent.minEntryLevel)
            {
                Manager<StateManagement.AppStateManager>.Get().ChangeState(StateManagement.State.SpecialEventEnterPopup, "FreeEntry");
            }
            
            freeEntryGO.SetActive(true);
            costEntryGO.SetActive(false);
        }
        else
        {
            if (PlayerData.Instance.userData.level >= activeEvent.thisEvent.minEntryLevel)
            {
                Manager<StateManagement.AppStateManager>.Get().ChangeState(StateManagement.State.SpecialEventEnterPopup, "PayToEnter");
            }
            
            // The button text is the localized join label followed by the ticket product's price
            // from configuration.
            btEnterText.text = LocalizationManager.Instance.GetLocaleString("special_event_join_pay")
                + " " + ConfigurationManager.Instance.GetProductInfo(activeEvent.thisEvent.ticketProductId).price.ToString();
            enterCashGo.SetActive(true);
            
            freeEntryGO.SetActive(false);
            costEntryGO.SetActive(true);
        }

        // Runs once per event, because setupedUi is reset only when the active event changes.
        if (!setupedUi)
        {
            SetupUi();
        }

        anim.Play("PopupStart");
        anim.SetBool("entering", true);

        entering = true;

        // Inputs and flags are reset here because ClosePopupInternal disabled inputs and set
        // exiting during the previous close.
        UIRoot.InputsEnabled = true;
        exiting = false;
        entryClicked = false;

        GameAudioManager.Instance.PlaySound("menu_panel");

        // The comparison uses the numeric order of ActiveEventState.State. Any stored value up to
        // PendingEnter is raised to Active, and higher values are left as they are.
        if(Manager<SpecialEventsManager>.Get().GetEventSeen(activeEvent.thisEventId) <= (int)ActiveEventState.State.PendingEnter)
        {
            Manager<SpecialEventsManager>.Get().SetEventSeen(activeEvent.thisEventId, (int)ActiveEventState.State.Active);
        }
    }

     /// <summary>
     /// Resets the padlock pose if the popup is hidden while the locked feedback animation is still
     /// playing.
     /// </summary>
     void OnHide(UIPopup popup)
    {
        CheckPadlockAnim();
    }

    /// <summary>
    /// Requires so to be set, so it is only called from OnShow after the data asset has been
    /// fetched.
    /// </summary>
    void SetupUi()
    {
        logo.sprite = so.Logo;
        eventName.color = so.Text1Color;
        eventName.GetComponent<Outline>().effectColor = so.TextOutline;
        desc.color = so.Text1Color;
        endLabel.color = so.Text1Color;
        endTimmer.GetComponent<Text>().color = so.Text2Color;

        setupedUi = true;
    }

    /// <summary>
    /// Destroys the particle effect and deactivates the object at once, without the exit animation
    /// or Update's pop and entry flow.
    /// </summary>
    public void ForceClosing()
    {
        HideEventParticles();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Repeated calls return early once exiting is set. The popup is popped later in Update, after
    /// the animator reaches the exit state.
    /// </summary>
    void ClosePopupInternal()
    {
        if (exiting)
        {
            return;
        }

        if (uiParticleEffect != null)
        {
            uiParticleEffect.Stop();
            uiParticleEffect.Clear();
        }

        exiting = true;

        // Inputs stay off during the exit animation; Update turns them back on only on the plain
        // close path.
        UIRoot.InputsEnabled = false;
        anim.SetBool("entering", false);
    }

    public void Signal_OnCloseRelease()
    {
        GameAudioManager.Instance.PlaySound("click");

        ClosePopupInternal();
    }

    public void Signal_OnEnterRelease()
    {
        // Ignored once closing has started, so a late Enter press cannot turn a close into an
        // entry.
        if (exiting)
        {
            return;
        }

        entryClicked = true;

        GameAudioManager.Instance.PlaySound("click");

        ClosePopupInternal();
    }

    public void Signal_OnLockedRelease()
    {
        // Restarts the locked feedback only when it is not already playing, so repeated taps do
        // not reset it mid-animation.
        if (lockedButtonAnimator && !GameUtils.IsPlaying(lockedButtonAnimator, "locked_feedback"))
        {
            lockedButtonAnimator.Play(lockedId);
        }
    }

    protected void OnBackButtonAction()
    {
        Signal_OnCloseRelease();
    }

    void HideEventParticles()
    {
        if(uiParticleEffect)
        {
            uiParticleEffect.Stop();
            uiParticleEffect.Clear();
            Destroy(uiParticleEffect.gameObject);
            uiParticleEffect = null;
        }
    }

    void Update()
    {
        // Closes the popup when there is no event or it is no longer ongoing. This also fires
        // before the first OnShow, while activeEvent is still null.
        if (activeEvent == null || !activeEvent.IsInOngoingState())
        {
            ClosePopupInternal();
        }

        if (exiting)
        {
            // The popup is popped once layer 0 reaches the state hashed as pageExitId.
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {
                CheckPadlockAnim();
                Manager<UIManager>.Get().PopPopup();

                if (uiParticleEffect != null)
                {
                    Destroy(uiParticleEffect.gameObject);
                    uiParticleEffect = null;
                }

                if (entryClicked)
                {
                   bool ownsTicketProduct = false;
                   ProductData ticketProdData = ConfigurationManager.Instance.GetProductInfo(activeEvent.thisEvent.ticketProductId);
                   if (ticketProdData != null) 
                   {
                       ownsTicketProduct = PlayerData.Instance.OwnProduct(ticketProdData.productId);
                   }

                    // The entry request is sent when the ticket is free or already owned.
                    // Otherwise the ticket product purchase is started by its purchase id.
                    if (activeEvent.freeTicketAvalable || ownsTicketProduct)
                    {
                        if(SoccerAnalyticsEvents.Instance != null)
                        {
                            SoccerAnalyticsEvents.Instance.OnCupEventStart_Free();
                        }
                        if(!activeEvent.freeTicketAvalable)
                        {
                            // An owned ticket is used up by reducing the player's local quantity
                            // before the entry request.
                            PlayerData.Instance.GetProductInfo(ticketProdData.productId).quantity --;
                        }
                        ServerConnection.Instance.SpecialEventEntryRequest();
                    }
                    else
                    {
                        GameManager.Instance.BuyProductByPurchaseId(activeEvent.thisEvent.ticketProductId);
                    }

                    ShouldShowProgressPage = true;
                }
                else
                {
                    // A plain close hands input back and returns the app state machine to its
                    // previous state.
                    UIRoot.InputsEnabled = true;
                    Manager<StateManagement.AppStateManager>.Get().Back();
                }
            }
        }

        // Particles start only near the end of the intro animation, and only once per show.
        if (entering && anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 0.9)
        {
            entering = false;

            if (uiParticleEffect != null)
            {
                uiParticleEffect.Play();
            }
        }
    }


    /// <summary>
    /// When the padlock animator is in the locked feedback state, it samples that clip at time 0 to
    /// restore the starting pose, then disables the animator. OnShow enables the animator again for
    /// locked players.
    /// </summary>
    public void CheckPadlockAnim()
    {
        if (lockedButtonAnimator != null)
        {
            if (lockedButtonAnimator.GetCurrentAnimatorStateInfo(0).fullPathHash == lockedId)
            {
                AnimatorClipInfo[] currentClipInfo = lockedButtonAnimator.GetCurrentAnimatorClipInfo(0);

                if (currentClipInfo.Length >= 1)
                {
                    foreach (AnimatorClipInfo info in currentClipInfo)
                    {
                        if (info.clip.name == "main_menu_button_locked_feedback")
                        {
                            info.clip.SampleAnimation(lockedButtonAnimator.gameObject, 0);
                        }
                    }
                }
                lockedButtonAnimator.enabled = false;
            }
        }
    }

}
