/*
 * A Unity popup that sells the active special event's VIP pass. Showing it fills the price and
 * buy-button state from the store, sets up prizes, plays the entering animation, shows the
 * currency bar and changes the app state. Hiding starts the exit animation, and Update then
 * deactivates the panel and restores the previous currency bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIBecomeVipPanel : VipPassPrizesGenerator, SoccerInAppsPricesRefreshListener
{
    [SerializeField]
    private Animator anim;

    [SerializeField]
    private RectTransform currencyBarPlaceholder;

    [SerializeField]
    private Text tfPrice;

    [SerializeField]
    private Button btInApp;

    /// <summary>
    /// Computed once and compared in Update with the animator's current full-path hash on layer 0.
    /// </summary>
    private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

    /// <summary>
    /// Set by ClosePanelInternal and cleared by OpenPanelInternal; while true, Update checks the
    /// animator every frame.
    /// </summary>
    private bool exiting;

    private void SetupInAppButton()
    {
        // The price text and the button's interactable flag both come from this pass's
        // purchase_id.
        VipTournamentHandler.VipPassData vipPassData = Manager<SpecialEventsManager>.Get().GetVipPassData(Manager<SpecialEventsManager>.Get().GetActiveEvent(false).thisEventId);
        tfPrice.text = SoccerInApps.Instance.GetPriceString(vipPassData.purchase_id);

        if (SoccerInApps.Instance.IsProductAvailable(vipPassData.purchase_id))
        {
            btInApp.interactable = true;
        }
        else
        {
            btInApp.interactable = false;
        }
    }

    public void Signal_OnBuyVipPassRelease()
    {
        GameAudioManager.Instance.PlaySound("click", false);
        Manager<SpecialEventsManager>.Get().TryBuyVipPass();
    }

    public void Signal_OnBackRelease()
    {
        OnHide();
        GameAudioManager.Instance.PlaySound("click", false);
    }

    public void OnShow()
    {
        SetupInAppButton();
        SetupPrizes(false);
        OpenPanelInternal();
        Manager<CurrencyBarManager>.Get().ShowCurrencyBar(currencyBarPlaceholder, true);
        Manager<CurrencyBarManager>.Get().SetButtonActiveForBoth(false);
        Manager<StateManagement.AppStateManager>.Get().ChangeState(StateManagement.State.SpecialEventVipPassPanel, "PopupDisabled");
    }

    public void OnHide()
    {
        ClosePanelInternal();
    }

    private void OpenPanelInternal()
    {
        GameAudioManager.Instance.PlaySound("free_golden_switch", false);
        anim.SetBool("entering", true);
        exiting = false;
    }

    private void ClosePanelInternal()
    {
        GameAudioManager.Instance.PlaySound("menu_panel", false);
        anim.SetBool("entering", false);
        exiting = true;
    }

    protected void OnBackButtonAction()
    {
        OnHide();
    }

    private void Update()
    {
        if (exiting)
        {
            if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId)
            {
                // Deactivating the object stops Update calls, so BackToPrevious runs once per
                // exit.
                gameObject.SetActive(false);
                Manager<CurrencyBarManager>.Get().BackToPrevious();
            }
        }
    }

    /// <summary>
    /// Re-runs SetupInAppButton so the price text and button state follow the latest store data.
    /// </summary>
    public void RefreshPrices()
    {
        SetupInAppButton();
    }
}
