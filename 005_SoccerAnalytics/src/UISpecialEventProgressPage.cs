/*
 * Shows the progress screen of the active special event and returns to the main page when no event
 * is left. Signal_OnShow pops a leftover entry popup, caches the event and its data asset, and
 * subscribes to the event's state updates and the VIP pass purchase. It then rebuilds the progress
 * panel and the texts. Static AnimateEntrance lets a caller skip the entrance animation for one
 * show. The particle effect is paused while the info popup is open and restarted in OnPopupClosed.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISpecialEventProgressPage : MonoBehaviour
{
    public Animator anim;
    public LocalizedText eventName;
    public LocalizedText desc;
    public LocalizedText endLabel;
    public LocalizedText chooseLabel;
    public LocalizedText endIfNLosses;
    public CountdownShower endTimer;
    public Transform currencyBarPlaceholder;
    public Transform progressPanelContainer;
    public Image[] logoBgs;
    public Image logo;
    
    public Transform uiParticlePlaceHolder;

    /// <summary>
    /// Set it to false to play Idle instead of Starting on the next show; Signal_OnShow sets it
    /// back to true.
    /// </summary>
    public static bool AnimateEntrance = true;

    protected ActiveEventState activeEvent;
    protected SpecialEventDataSO so;
    protected bool setupedUi;
    /// <summary>
    /// Tracks whether OnEventUpdate is subscribed to the cached event, so repeated shows for the
    /// same event subscribe only once.
    /// </summary>
    protected bool registered;
    protected UISpecialEventProgressPanel specialEventProgressPanel;
    protected ParticleSystem uiParticleEffect;

    void OnShow(UIPage page) { Signal_OnShow(page); }

    protected virtual void Signal_OnShow(UIPage page)
    {
        // Removes the entry popup if it is still on top when this page opens.
        if(UIManager.Instance.FrontPopup != null && UIManager.Instance.FrontPopup.gameObject.name == "SpecialEventEnterPopup")
        {
            UIManager.Instance.PopPopup();
        }

        Manager<StateManagement.AppStateManager>.Get().ChangeState(StateManagement.State.SpecialEventProgressPage);

        // On a change of event, the handler is removed from the old event and all cached state is
        // cleared, so the new event is subscribed and styled.
        if (Manager<SpecialEventsManager>.Get().GetActiveEvent(false) != activeEvent)
        {
            if (activeEvent != null)
            {
                activeEvent.OnEventStateUpdated -= OnEventUpdate;
            }

            setupedUi = false;
            registered = false;
            so = null;
        }

        // Subscribed on every show and removed in the parameterless Signal_OnHide.
        Manager<SpecialEventsManager>.Get().OnVipPassBought += OnVipPassBought;

        if(AnimateEntrance)
        {
            anim.Play("Starting");
            GameAudioManager.Instance.PlaySoundDelayed("menu_big_panel_close", 0.2f);
        }
        else
        {
            anim.Play("Idle");
        }

        activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(false);

        so = Manager<SpecialEventsManager>.Get().GetEventRamData(activeEvent.thisEventId).data;

        UIBackgroundController.Instance.logoCanvasGroup.gameObject.SetActive(false);

        if (!registered)
        {
            registered = true;
            activeEvent.OnEventStateUpdated += OnEventUpdate;
        }

        // Prewarm makes the effect appear already running instead of starting empty.
        if (uiParticleEffect == null && so.eventUIEffect != null && uiParticlePlaceHolder != null)
        {
            uiParticleEffect =  (Instantiate(so.eventUIEffect, uiParticlePlaceHolder) as Transform).GetComponent<ParticleSystem>();
        }
        if(uiParticleEffect != null)
        {
            var mainModule = uiParticleEffect.main;
            mainModule.prewarm = true;
            uiParticleEffect.gameObject.SetActive(true);
            uiParticleEffect.Play();
        }

        eventName.SetLocalizationId(activeEvent.thisEvent.nameId);
        desc.SetLocalizationId( "special_event_defeat_opponents");
        chooseLabel.SetLocalizationId("special_event_choose_next_match");

        if(endIfNLosses != null)
        {
            endIfNLosses.SetLocalizationId("special_event_end_losses", "$", activeEvent.thisEvent.numberOfLifes.ToString());
        }
        // In the last-chance state the countdown is hidden and a last-chance label is shown;
        // otherwise the timer is set and reactivated. OnEventUpdate repeats this logic.
        if (activeEvent.IsInLastChanceState())
        {
            endLabel.SetLocalizationId("pom_lastchance");
            endTimer.gameObject.SetActive(false);
        }
        else
        {
            endLabel.SetLocalizationId("special_event_ends_in");
            endTimer.SetRemainigTime(activeEvent.secsToUIEnd);
            
            if(!endTimer.gameObject.activeSelf)
            {
                endTimer.gameObject.SetActive(true);
            }
        }

        // The panel is destroyed and instantiated again from the current event's prefab on every
        // show, then reset to the container's origin.
        if (specialEventProgressPanel != null)
        {
            Destroy(specialEventProgressPanel.gameObject);
        }

        UISpecialEventProgressPanel panelPrefab = Manager<SpecialEventsManager>.Get().GetProgressPanelPrefabForCurrentEvent();
        specialEventProgressPanel = Instantiate(panelPrefab, progressPanelContainer) as UISpecialEventProgressPanel;
        specialEventProgressPanel.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
        specialEventProgressPanel.Setup();


        if (!setupedUi)
        {
            SetupUi();
        }

        // Opens the info popup automatically while the stored preference asks for it, then updates
        // that preference.
        if (Manager<UserPlayerPrefsHandler>.Get().GetSpecialEventAutoOpenPopup())
        {
            UIRoot.InputsEnabled = true;
            Signal_OnInfoRelease();
            Manager<UserPlayerPrefsHandler>.Get().SetSpecialEventAutoOpenPopup();
        }

        Manager<CurrencyBarManager>.Get().ShowCurrencyBar(currencyBarPlaceholder as RectTransform, false).SetButtonActiveForBoth(false)
            .SetUpdateInterfaceEnabled(true).CurrencyBar.UpdateCurrencyBar(false);

        AnimateEntrance = true;

        // With a VIP pass for a VIP-capable event, the background switches to the VIP material and
        // the losses text is cleared.
        if (Manager<SpecialEventsManager>.Get().SpecialEventCanBeVip(activeEvent.thisEventId) && Manager<SpecialEventsManager>.Get().HasVipPass(activeEvent.thisEventId))
        {
            UIBackgroundController.Instance.SetVipTournamentMaterial();
            if (endIfNLosses != null)
            {
                endIfNLosses.text = string.Empty;
            }
        }

        UIRoot.InputsEnabled = true;
    }

    protected virtual void Signal_OnHide(UIPage page)
    {
        Signal_OnHide();
    }

    void Update()
    {
        // Leaves the page as soon as the manager has no active event. Signal_OnBackRelease still
        // returns early while inputs are disabled or invalid.
        if (Manager<SpecialEventsManager>.Get().GetActiveEvent(false) == null)
        {
            Signal_OnBackRelease();
        }
    }

    /// <summary>
    /// Undoes what Signal_OnShow added: the VIP subscription, the particles, the progress panel and
    /// the VIP background.
    /// </summary>
    public virtual void Signal_OnHide()
    {
        Manager<SpecialEventsManager>.Get().OnVipPassBought -= OnVipPassBought;

        if (uiParticleEffect != null)
        {
            uiParticleEffect.Stop();
            Destroy(uiParticleEffect.gameObject);
        }

        if (specialEventProgressPanel != null)
        {
            Destroy(specialEventProgressPanel.gameObject);
            specialEventProgressPanel = null;
        }

        UIBackgroundController.Instance.SetStandardMaterial();
    }

    public void Signal_OnBackRelease()
    {
        // Both input checks must pass before the page navigates to MainPage.
        if (!UIRoot.IsInputValid)
        {
            return;
        }

        if (!UIRoot.InputsEnabled)
        {
            return;
        }

        if (uiParticleEffect != null)
        {
            uiParticleEffect.Stop();
            Destroy(uiParticleEffect.gameObject);
        }

        GameAudioManager.Instance.PlaySound("click");
        Manager<UIManager>.Get().GoToPage("MainPage");
        GameManager.Instance.OnChangingToPage("MainPage", false);
        UIBackgroundController.Instance.SetStandardMaterial();
    }

    void SetupUi()
    {
        if(logo != null)
        {
            logo.sprite = so.Logo;
        }

        if (logoBgs != null)
        {
            foreach (Image logoBg in logoBgs)
            {
                logoBg.color = so.LogoBgColor;
            }
        }

        eventName.color = so.Text1Color;
        eventName.GetComponent<Outline>().effectColor = so.TextOutline;
        chooseLabel.color = so.Text1Color;
        chooseLabel.GetComponent<Outline>().effectColor = so.TextOutline;
        desc.color = so.Text1Color;
        endLabel.color = so.Text1Color;
        endTimer.GetComponent<Text>().color = so.Text2Color;

        setupedUi = true;
    }

    /// <summary>
    /// Closes the info popup, plays the VIP background animation and clears the losses text. The
    /// panel animation plays only when the current panel is the VIP panel type.
    /// </summary>
    protected virtual void OnVipPassBought()
    {
        //Close vip info popup
        UIManager.Instance.RemovePopupFromStack("SpecialEventCupInfoPopup");

        UIBackgroundController.Instance.TriggerVipTournamentAnimation();

        if (endIfNLosses != null)
        {
            endIfNLosses.text = string.Empty;
        }

        UISpecialEventProgressPanelVip vipPanel = specialEventProgressPanel as UISpecialEventProgressPanelVip;
        if (vipPanel != null)
        {
            vipPanel.TriggerVipAnimation();
        }
    }

    public virtual void Signal_OnInfoRelease()
    {
        if (!UIRoot.IsInputValid)
        {
            return;
        }

        if (!UIRoot.InputsEnabled)
        {
            return;
        }

        GameAudioManager.Instance.PlaySound("click");

        // The particles are cleared and stopped while the info popup is open; OnPopupClosed
        // restarts them.
        UIManager.Instance.PushPopup("SpecialEventCupInfoPopup");

        if (uiParticleEffect != null)
        {
            uiParticleEffect.Clear();
            uiParticleEffect.Stop();
        }
    }

    public void OnPopupClosed()
    {
        if (uiParticleEffect != null)
        {
            // Prewarm is turned off so the effect restarts from empty after the popup closes.
            ParticleSystem.MainModule mainModule = uiParticleEffect.main;
            mainModule.prewarm = false;
            uiParticleEffect.Play();
        }
    }

    public void Signal_OnPlayRelease(bool shootingRace)
    {
        if (!UIRoot.InputsEnabled)
        {
            return;
        }

        if (!UIRoot.IsInputValid)
        {
            return;
        }

        GameAudioManager.Instance.PlaySound("click");

        // The shootingRace flag is passed straight to the game start.
        GameManager.Instance.StartSpecialEventGame(shootingRace);

        if (uiParticleEffect != null)
        {
            uiParticleEffect.Stop();
            Destroy(uiParticleEffect.gameObject);
        }
    }

    /// <summary>
    /// Handler for the cached event's state updates. It switches between the last-chance label and
    /// the countdown with the same rules as Signal_OnShow.
    /// </summary>
    public void OnEventUpdate(System.Object sender, System.EventArgs e)
    {
        if (activeEvent.IsInLastChanceState())
        {
            endLabel.SetLocalizationId("pom_lastchance");
            endTimer.gameObject.SetActive(false);
        }
        else
        {
            endLabel.SetLocalizationId("special_event_ends_in");
            endTimer.SetRemainigTime(activeEvent.secsToUIEnd);
            if (!endTimer.gameObject.activeSelf)
            {
                endTimer.gameObject.SetActive(true);
            }
        }
    }
}
