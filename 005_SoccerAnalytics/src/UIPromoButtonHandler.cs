/*
 * Fills a fixed pool of promo buttons from the actions loaded for one promo and sends their clicks
 * back to the promo graphics. SetupButtons must run first, because it stores the promo id, the
 * graphics reference and a copy of the action list that the click handlers read later. In-app
 * clicks are forwarded at once. Soft-currency clicks first open a confirmation popup, and its
 * close callback forwards the index that the click handler saved. GenerateBtName builds each
 * button's name and numbers repeats of the same type and price.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using System.Text;

public class UIPromoButtonHandler : MonoBehaviour
{
    /// <summary>
    /// Fixed pool of buttons. Actions beyond its size get no button, and buttons left unused are
    /// hidden at the end of setup.
    /// </summary>
    [SerializeField]
    private List<UIPromoButton> promoButtons;
    [HideInInspector]
    public string promoId;
    private UIPromoGfx promoGfxRef;
    /// <summary>
    /// Copy of the promo's actions. The soft-currency click handler uses the clicked index as a
    /// position in this list.
    /// </summary>
    private List<Mit_PromotionSystem.FoundationData.PromoAction> promoActions;
    /// <summary>
    /// Action index of the soft-currency click that is waiting for the popup's answer, read later
    /// by OnConfirmationPopupClosed.
    /// </summary>
    private int waitingForAcceptanceIndex;

    [SerializeField]
    private string textWithInAppId = "promo_panel_buy_label";
    [SerializeField]
    private string promoTitleId = "promo_panel_title";

    public void SetupButtons(string promoId, UIPromoGfx promoGfxRef)
    {
        this.promoId = promoId;
        this.promoGfxRef = promoGfxRef;

        List<Mit_PromotionSystem.FoundationData.PromoAction> loadedActions = SoccerPromotions.Instance.GetPromoActions(promoId);
        promoActions = new List<Mit_PromotionSystem.FoundationData.PromoAction>(loadedActions);

        // Name counters are created fresh on each setup, so numbering applies only among one
        // promo's buttons.
        Dictionary<int, int> createdNames = new Dictionary<int, int>();

        int currentButtonIndex = 0;
        for (int i = 0; i < promoActions.Count; ++i)
        {
            if (currentButtonIndex >= promoButtons.Count)
            {
                break;
            }

            int index = promoActions[i].Index;
            // Only soft-currency actions take a button. Other action types are skipped without
            // advancing the button index.
            if (promoActions[i].Type == Mit_PromotionSystem.FoundationData.PromoAction.ActionType.SOFT_CURRENCY)
            {
                ProductData money = ConfigurationManager.Instance.GetProductInfo(promoActions[i].Parameter);
                if (money.purchaseType == "soft_purchase")
                {
                    string btName = GenerateBtName(money.currency, money.price.ToString(), ref createdNames);
                    bool available = !SoccerPromotions.Instance.PromoPurchaseLimit.IsPromoPurchaseLimit(promoId, index);
                    promoButtons[currentButtonIndex].SetupAsGameCurrency(money.price, money.currency == "cash", index, this, btName, available);
                }
                else if (money.purchaseType == "inapp_purchase")
                {
                    string price = SoccerInApps.Instance.GetPriceString(money.id);
                    string buttonPrefix = LocalizationManager.Instance.GetLocaleString(textWithInAppId);
                    string btName = GenerateBtName(money.purchaseType, price, ref createdNames);
                    bool available = !SoccerPromotions.Instance.PromoPurchaseLimit.IsPromoPurchaseLimit(promoId, index);
                    promoButtons[currentButtonIndex].SetupAsInApp(price, buttonPrefix, index, this, btName, available);
                }
                // The button slot is used up whatever the product's purchase type is, even one
                // matching neither branch.
                ++currentButtonIndex;
            }
        }
        // Hides the leftover buttons; for example, two filled slots in a four-button pool hide
        // buttons 2 and 3.
        for (int i = currentButtonIndex; i < promoButtons.Count; ++i)
        {
            promoButtons[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Callback for promo button click
    /// </summary>
    /// <param name="callbackIndex">The index of the button clicked.</param>
    /// <param name="isInApp">
    /// True if it's an in-app purchase, false if it's a game currency.
    /// </param>
    public void OnButtonClicked(int callbackIndex, bool isInApp)
    {
        if (isInApp == true)
        {
            promoGfxRef.OnPromoButtonClick(promoId, callbackIndex);
        }
        else
        {
            ProductData money = ConfigurationManager.Instance.GetProductInfo(promoActions[callbackIndex].Parameter);
            List<soccer.user_info_update> items = ConfigurationManager.Instance.GetPromoPackItem(money.id);
            UIRoot.Instance.ShowPopupPromoConfirm(items, money.price, money.currency == "cash", LocalizationManager.Instance.GetLocaleString(promoId + "_" + callbackIndex + "_name"), OnConfirmationPopupClosed);
            waitingForAcceptanceIndex = callbackIndex;
        }
    }

    /// <summary>
    /// Called when the confirmation popup for a soft currency promo is closed.
    /// </summary>
    /// <param name="bought">
    /// True if the purchase was confirmed.
    /// </param>
    public void OnConfirmationPopupClosed(bool bought)
    {
        if (bought == true)
        {
            promoGfxRef.OnPromoButtonClick(promoId, waitingForAcceptanceIndex);
            UIRoot.Instance.ShowWaitingPanel(LocalizationManager.Instance.GetLocaleString("feedback_please_wait"), true, 0f);
        }
    }

    /// <summary>
    /// Builds bt_{type}_{first space-separated token of price}_N. For example, type cash and price
    /// 100 give bt_cash_100_1, and a second identical call gives bt_cash_100_2. Repeats are found
    /// by the string's hash code. The base name always ends in 1, so dropping the last character
    /// and appending the count gives the next number.
    /// </summary>
    public string GenerateBtName(string type, string price, ref Dictionary<int, int> createdNames)
    {
        StringBuilder sb = new StringBuilder();
        sb.Append("bt_");
        sb.Append(type);
        sb.Append("_");
        sb.Append(price.Split(new char[] { ' ' })[0]);
        sb.Append("_");
        sb.Append(1);

        // A null dictionary is replaced through the ref parameter, so the caller's variable then
        // holds the new counters.
        if (createdNames == null)
        {
            createdNames = new Dictionary<int, int>();
        }

        string created = sb.ToString();
        int hashedName = created.GetHashCode();
        if (createdNames.ContainsKey(hashedName))
        {
            int number = createdNames[hashedName] + 1;
            created = created.Substring(0, created.Length - 1) + number.ToString();
            createdNames[hashedName] = number;
        }
        else
        {
            createdNames.Add(hashedName, 1);
        }

        return created;
    }
}
