/*
 * Drives the career refill popup. OnShow fills the localized texts, store prices and refill cost,
 * then plays the enter animation. The buttons start purchases, and the purchase callbacks wait
 * until CareerManager stops waiting for a status update before they close the popup. Closing only
 * sets exiting and clears the animator's "entering" flag; Update then removes the panel through
 * UIRoot once the animator reaches the PopupStart state. While exiting, every button handler
 * returns early, so a second tap cannot start another purchase or close.
 */
using UnityEngine;
using System.Collections;
using StateManagement;
using UnityEngine.UI;
using DALTETEC.Core;

/// <summary>
/// Dialogo de la pagina de carreras
/// </summary>
public class UICareerRefillPanel : MonoBehaviour {
    public UnityEngine.UI.Text tfTitle;
    public GameObject refillSingleGo;
	public GameObject refillGo;
	public GameObject infiniteMatchesGo;
	public Button btRefillSingle;
	public Button btRefill;
	public Button btInfiniteMatches;
	public Text tfInfiniteMatchesBtnLabel;
    public Text tfRefillTitle;
    public Text tfRefillCost;
	public Text tfRefillTitleSingle;
	public Text tfRefillCostSingle;
	public GameObject refillCostRoot;

	public GameObject refillCostCashIco;
	public GameObject refillCostGoldIco;
	public Text tfInfiniteMatchesTitle;
    public Text tfInfiniteMatchesDescr;
    public Text tfInfiniteMatchesCost;
    public Animator anim;

	public bool CanShowVideoAds;
	protected bool exiting;



	public void OnShow() {
		// canRefill is fixed to true, so the full refill layout is shown and the single-refill
		// layout is hidden.
		bool canRefill = true;

		refillGo.SetActive(canRefill);
		refillSingleGo.SetActive(!canRefill);
        tfTitle.text = LocalizationManager.Instance.GetLocaleString("career_match_refill_popup_title");
        tfRefillTitle.text = LocalizationManager.Instance.GetLocaleString("career_match_refill_popup_matchs_refill");
		tfRefillTitleSingle.text = LocalizationManager.Instance.GetLocaleString("career_match_refill_popup_matchs_refill");
		// Both branches use the same title but differ in description and product: the unlimited
		// product when CanBuyEndlessInfiniteMatches is true, otherwise the endless product.
		// Signal_OnInfiniteMatchesRelease makes the same choice, so the shown price matches the
		// purchase.
		if (CareerManager.Instance.CanBuyEndlessInfiniteMatches())
		{
			tfInfiniteMatchesTitle.text = LocalizationManager.Instance.GetLocaleString ("career_match_refill_popup_unlimited_matches");
			tfInfiniteMatchesDescr.text = LocalizationManager.Instance.GetLocaleString ("career_match_refill_popup_endless_matches_descr");
			string priceProductId = SoccerInApps.Instance.GetCareerEndlessMatchesUnlimitedProductId ();
			tfInfiniteMatchesCost.text = SoccerInApps.Instance.GetPriceString (priceProductId);
		}
		else
		{
			tfInfiniteMatchesTitle.text = LocalizationManager.Instance.GetLocaleString ("career_match_refill_popup_unlimited_matches");
			tfInfiniteMatchesDescr.text = LocalizationManager.Instance.GetLocaleString ("career_match_refill_popup_unlimited_matches_descr");
			string priceProductId = SoccerInApps.Instance.GetCareerEndlessMatchesProductId ();
			tfInfiniteMatchesCost.text = SoccerInApps.Instance.GetPriceString (priceProductId);
		}
		CostData refillCostData = CareerManager.Instance.GetRefillCost ();
		// Exactly one currency icon is visible: gold for hard currency, cash for any other
		// currency type.
		bool refillHardCurrency = refillCostData.currencyType == CostData.CurrencyType.HardCurrency;
		refillCostCashIco.SetActive(!refillHardCurrency);
		refillCostGoldIco.SetActive(refillHardCurrency);
		// Both cost labels get the same grouped number, so the price is right whichever layout is
		// active.
		tfRefillCost.text = StringUtils.FormatGroupSeparator (refillCostData.cost);
		tfRefillCostSingle.text = StringUtils.FormatGroupSeparator (refillCostData.cost);

		GameAudioManager.Instance.PlaySound("menu_panel");
        anim.Play("PopupStart");
		anim.SetBool("entering", true);

        // Cleared so the handlers respond again when the popup is shown after an earlier close.
        exiting = false;

		
	}

	public void OnHide() {
	}




	
	/// <summary>
	/// Hash of the animator state that Update waits for while exiting; reaching it means the exit
	/// transition has finished and the panel can be removed.
	/// </summary>
	private static int pageExitId = Animator.StringToHash("Base Layer.PopupStart");
	
	public void OnRefillProductPurchased()
	{
		StartCoroutine (OnRefillProductPurchasedCoroutine ());
	}

	public void OnInfiniteMatchesProductPurchased()
	{
		StartCoroutine (OnInfiniteMatchesPurchasedCoroutine ());
	}

	/// <summary>
	/// Polls once per frame while CareerManager reports it is waiting for a status update, then
	/// drops the waiting panel and closes.
	/// </summary>
	IEnumerator OnInfiniteMatchesPurchasedCoroutine()
	{
		while (CareerManager.Instance.WaitingUpdateStatus) {
            yield return null;
        }
        UIRoot.Instance.RemoveWaitingPanel();
        ClosePopupInternal ();
	}

    IEnumerator OnRefillProductPurchasedCoroutine()
    {
        // The refill request is sent only here, after the purchase. The loop below then waits
        // until CareerManager stops reporting WaitingUpdateStatus.
        ServerConnection.Instance.SendCareerRefillRequest();
        while (CareerManager.Instance.WaitingUpdateStatus) {
            yield return null;
        }
        UIRoot.Instance.RemoveWaitingPanel();
        ClosePopupInternal();
		GameAudioManager.Instance.PlaySound ("menu_button_collect");
    }


	public void Signal_OnRefillRelease() {
		if (exiting)
			return;
		GameAudioManager.Instance.PlaySound("click");

		// This only starts the store purchase; the refill request itself is sent by
		// OnRefillProductPurchased.
		GameManager.Instance.BuyProductByPurchaseId (CareerManager.RefillProductId);
	}

	public void Signal_OnInfiniteMatchesRelease() {
		if (exiting)
			return;
		
		GameAudioManager.Instance.PlaySound("click");
		if (!CareerManager.Instance.CanBuyEndlessInfiniteMatches ())
		{
			string productId = SoccerInApps.Instance.GetCareerEndlessMatchesProductId ();
			SoccerInApps.Instance.PurchaseProduct (productId);
		}
		else
		{
			string productId = SoccerInApps.Instance.GetCareerEndlessMatchesUnlimitedProductId ();
			SoccerInApps.Instance.PurchaseProduct (productId);
		}
		GameAudioManager.Instance.PlaySound ("menu_bag_light");
	}

	public void Signal_OnCloseRelease() {
		if (exiting)
			return;
		GameAudioManager.Instance.PlaySound("click");
		
		ClosePopupInternal();
	}

	/// <summary>
	/// Guarded so that a close tap and a purchase coroutine closing at the same time clear the
	/// animator flag only once.
	/// </summary>
	void ClosePopupInternal() {
        if (exiting)
            return;
        exiting = true;
		anim.SetBool("entering", false);
	}


    protected void OnBackButtonAction() {
        Signal_OnCloseRelease();
    }

	void Update() {
		// Refill is enabled only while health is below max and infinite matches are off. For
		// example, Health 3 of MaxHealth 5 enables it, while 5 of 5 disables it.
		btRefill.interactable = CareerManager.Instance.Health < CareerManager.Instance.MaxHealth && !CareerManager.Instance.IsInfiniteMatchesActive();
		btRefillSingle.interactable = CareerManager.Instance.Health < CareerManager.Instance.MaxHealth && !CareerManager.Instance.IsInfiniteMatchesActive();
		btInfiniteMatches.interactable = !CareerManager.Instance.IsInfiniteMatchesActive();

		if (exiting) {
			// Only layer 0 is checked. The panel is removed once the animator is in the PopupStart
			// state after exiting was set.
			if (anim.GetCurrentAnimatorStateInfo(0).fullPathHash == pageExitId) {
				UIRoot.Instance.RemoveCareerRefillPanel();
			}
		}
	}
}
