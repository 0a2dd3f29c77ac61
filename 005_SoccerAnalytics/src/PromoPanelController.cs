/*
 * Drives a promo popup's show and hide animations and keeps its prices current while it is on
 * screen. OnShow registers the panel as a price-refresh listener, activates it and sets the
 * animator's entering flag. ClosePanel, OnOfferDeactivated and the OnClose animation event clear
 * that flag, and Update then waits for the animator to reach the PopupStart state before OnHide
 * unregisters and deactivates the panel.
 */
using System;
using UnityEngine;
using AssetBundles2;


public class PromoPanelController : MonoBehaviour, McPromoPanelInterface, SoccerInAppsPricesRefreshListener
{
    /// <summary>
    /// The promo-panel interface members accept their arguments but ignore them; GetOfferId always
    /// returns an empty string.
    /// </summary>
    void McPromoPanelInterface.SetPromoSystemId(string promoSystemId)
    {
        // nothing to do
    }

    void McPromoPanelInterface.SetOfferId(string offerId)
    {
        // nothing to do
    }

    string McPromoPanelInterface.GetOfferId()
    {
        // nothing to do
        return string.Empty;
    }

    void McPromoPanelInterface.SetActionBtnCallback(System.Action<string, int> actionBtnCallback)
    {
        // nothing to do
    }

    void McPromoPanelInterface.SetExitBtnCallback(System.Action<string> exitBtnCallback)
    {
        // nothing to do
    }    

    /// <summary>
    /// When set, OnShow skips the sound and jumps to the end of PopupEnter; OnHide clears it, so it
    /// covers a single showing.
    /// </summary>
    private static bool NoEnterAnim = false;
	/// <summary>
	/// Reaching this state while exiting is what ends the close animation and triggers OnHide.
	/// </summary>
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");

	public Animator animator;
	private bool exiting;
    private UIPromoGfx promoGfx;
    

    public void SetPromoGfx(UIPromoGfx promoGfx)
    {
        if (promoGfx != null)
			this.promoGfx = promoGfx;
    }

	public void RefreshPrices()
    {
		this.promoGfx.RefreshPrices();
    }

    public virtual void OnShow()
	{
        // A panel without child objects is not shown at all.
        if (this.transform.childCount == 0)
            return;

        if (this.promoGfx != null)
		    this.promoGfx.RefreshContents();

		SoccerInApps.Instance.AddListener(this);

        this.gameObject.SetActive(true);
		if (! NoEnterAnim)
		{
            GameAudioManager.Instance.PlaySound("menu_panel", false);
		}

        if (NoEnterAnim)
	    {
            // Skip the enter animation
            this.animator.Play("PopupEnter", 0, 1f);
        }
	    else
	    {
            // A normalized time of 1 starts the animator at the end of the chosen state, and from
            // there the entering flag takes over.
            this.animator.Play("PopupStart", 0, 1f);
	    }

        this.animator.SetBool("entering", true);
        this.exiting = false;
    }

    public void ClosePanel()
    {
        if (this.exiting)
			return;

		ClosePopupInternal();
    }

    //called from UI animation event
    public void OnClose()
    {
        ClosePopupInternal();
    }

	//called from UI animation event
	public void OnHide()
	{
        SoccerInApps.Instance.RemoveListener(this);

        // Retire the NoEnterAnim flag
        NoEnterAnim = false;
        this.gameObject.SetActive(false);
	}

    public bool IsActive()
    {
        return this.gameObject.activeInHierarchy;
    }

    public void OnUnloadBundle()
    {
        SoccerInApps.Instance.RemoveListener(this);
        UnityEngine.Object.DestroyImmediate(this.gameObject);
    }

    public void OnOfferDeactivated()
	{
        if(this.exiting)
            return;

        this.ClosePopupInternal();
    }

    protected void OnBackButtonAction ()
	{
		promoGfx.Signal_OnCloseClick ();
    }

    void ClosePopupInternal()
    {
        if (this.exiting)
            return;

        // Set before clearing entering, so repeated close requests leave the running animation
        // alone.
        this.exiting = true;
        this.animator.SetBool("entering", false);
    }

    void Update()
    {
        if (this.exiting)
        {
            if (this.animator.GetCurrentAnimatorStateInfo(0).fullPathHash == PromoPanelController.pageExitId)
            {
                this.OnHide();
            }
        }
    }
}
