/*
 * Drives a promo purchase button that has two alternate looks: an in-app variant with two text
 * lines, and a game-currency variant showing a price and a hard or soft currency icon. A setup
 * call shows one variant, stores the callback index and handler, and decides whether the buttons
 * can be clicked. A click forwards the stored index to the handler, with a flag telling which
 * variant was pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPromoButton : MonoBehaviour
{
    [SerializeField]
    private GameObject inAppVersion;

    [SerializeField]
    private GameObject gameCurrencyVersion;

    [Header("InApp Data Section")]
    [SerializeField]
    private Text tfIAUpper;

    [SerializeField]
    private Text tfIALower;

    [SerializeField]
    private Button inAppBt;

    [Header("Game Currency Data Section")]
    [SerializeField]
    private Text tfGCCost;

    [SerializeField]
    private Image currencyIcon;

    [SerializeField]
    private Button gameCurrencyBt;

    /// <summary>
    /// Passed back to the handler on click, and also used as the option index when checking
    /// remaining purchases.
    /// </summary>
    private int callBackIndex;

    private UIPromoButtonHandler promoButtonHandlerRef;

    public void SetupAsInApp(string textUpper, string textLower, int callBackIndex, UIPromoButtonHandler handler, string name, bool isUnlimited)
    {
        gameCurrencyVersion.SetActive(false);
        inAppVersion.SetActive(true);
        inAppBt.name = name;
        tfIAUpper.text = textUpper;
        tfIALower.text = textLower;
        this.callBackIndex = callBackIndex;
        promoButtonHandlerRef = handler;

        bool isActive;
        if (isUnlimited)
        {
            isActive = handler != null;
        }
        else
        {
            // Limited offers stay clickable only while purchase-limit tracking reports at least
            // one remaining purchase for this promo and index; a null handler always disables the
            // button.
            isActive = handler != null && SoccerPromotions.Instance.PromoPurchaseLimit.GetNumRemainingPurchasesForPromo(handler.promoId, callBackIndex) > 0;
        }
        SetButtonInteractable(isActive);
    }

    public void SetupAsGameCurrency(int price, bool hardCurrency, int callBackIndex, UIPromoButtonHandler handler, string name, bool isUnlimited)
    {
        gameCurrencyVersion.SetActive(true);
        inAppVersion.SetActive(false);
        gameCurrencyBt.name = name;

        if (hardCurrency)
        {
            currencyIcon.sprite = Manager<UIData>.Get().hardCurrencyBaseIcon;
        }
        else
        {
            currencyIcon.sprite = Manager<UIData>.Get().softCurrencyBaseIcon;
        }

        tfGCCost.text = price.ToString();
        this.callBackIndex = callBackIndex;
        promoButtonHandlerRef = handler;

        bool isActive;
        if (isUnlimited)
        {
            isActive = handler != null;
        }
        else
        {
            isActive = handler != null && SoccerPromotions.Instance.PromoPurchaseLimit.GetNumRemainingPurchasesForPromo(handler.promoId, callBackIndex) > 0;
        }
        SetButtonInteractable(isActive);
    }

    public void OnInAppClick()
    {
        // Needs a prior setup call with a non-null handler; the true flag marks an in-app click.
        promoButtonHandlerRef.OnButtonClicked(callBackIndex, true);
    }

    public void OnGameCurrencyClick()
    {
        promoButtonHandlerRef.OnButtonClicked(callBackIndex, false);
    }

    private void SetButtonInteractable(bool value)
    {
        // Both buttons get the same state whichever variant is visible, and the null checks let a
        // prefab lack either one.
        if (gameCurrencyBt != null)
            gameCurrencyBt.interactable = value;
        if (inAppBt != null)
            inAppBt.interactable = value;

    }

}
