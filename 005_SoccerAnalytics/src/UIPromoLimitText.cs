/*
 * Shows on a Text how many purchases remain for one promo action, and hides the Text when none
 * remain. Awake loads the three localized templates once. OnEnable refreshes the text and
 * subscribes to purchase-progress notifications, and OnDisable unsubscribes. Each notification for
 * the matching promo id and action index triggers another refresh through Edit.
 */
using UnityEngine;
using UnityEngine.UI;
using Mit_PromotionSystem.FoundationData;

/// <summary>
/// Simple class for updating a Text according to remaining purchases allowed for a promo
/// </summary>
[RequireComponent(typeof(Text))]
public class UIPromoLimitText : MonoBehaviour, PromoPurchaseLimit.PromoPurchaseProgressListener
{
    [SerializeField] private Text myText;

    [SerializeField] private LocalizationIDs localizationData;

    [SerializeField] private string promoID;

    [SerializeField, Range(0, 10)] private int actionIndex;

    private bool isInitialized;
    private string textMultiple;
    private string textSingle;
    private string textNoAvailable;

    public bool IsInitialized { get { return isInitialized; } }

    private void Edit()
    {
        SoccerPromotions soccerPromotions = SoccerPromotions.Instance;
        if (string.IsNullOrEmpty(promoID) || soccerPromotions == null)
        {
            return;
        }

        int remainingPurchases = soccerPromotions.PromoPurchaseLimit.GetNumRemainingPurchasesForPromo(promoID, actionIndex);
        SetTextValue(remainingPurchases);
        // The text is disabled at zero, so the no-available template is written but not shown
        // while the count stays at zero.
        SetTextVisibility(remainingPurchases > 0);
    }

    private void SetTextValue(int availablePurchases)
    {
        if (myText == null)
        {
            return;
        }

        string textToPick;

        // Picks the template by count: zero or less uses the no-available text, exactly one uses
        // the single text, and anything else uses the multiple text. A missing template gives an
        // empty string.
        if (availablePurchases <= 0)
        {
            textToPick = string.IsNullOrEmpty(textNoAvailable) ? string.Empty : textNoAvailable;
        }
        else if (availablePurchases == 1)
        {
            textToPick = string.IsNullOrEmpty(textSingle) ? string.Empty : textSingle;
        }
        else
        {
            textToPick = string.IsNullOrEmpty(textMultiple) ? string.Empty : textMultiple;
        }

        // Every $ in the template becomes the count; for example, "$ left" with 3 gives "3 left".
        const string toBeReplaced = "$";

        if (textToPick.Contains(toBeReplaced))
        {
            textToPick = textToPick.Replace(toBeReplaced, availablePurchases.ToString());
        }

        myText.text = textToPick;
    }

    private void SetTextVisibility(bool value)
    {
        if (myText == null || myText.enabled == value)
        {
            return;
        }

        myText.enabled = value;
    }

    private void Initialize()
    {
        TryParseLocaleString(localizationData.singlePurchaseId, ref textSingle);
        TryParseLocaleString(localizationData.multiplePurchaseId, ref textMultiple);
        TryParseLocaleString(localizationData.noAvailablePurchaseId, ref textNoAvailable);
    }

    /// <summary>
    /// Loads a localized string only while target is still empty, so later calls keep the first
    /// value loaded. Returns true when target was already set, and false when the manager is
    /// missing, the id is empty or the lookup fails.
    /// </summary>
    private bool TryParseLocaleString(string id, ref string target)
    {
        bool toReturn = true;
        if (string.IsNullOrEmpty(target))
        {
            LocalizationManager localizationManager = LocalizationManager.Instance;
            toReturn = localizationManager != null && !string.IsNullOrEmpty(id) && localizationManager.TryGetLocaleString(id, out target);
        }

        return toReturn;
    }

    private void Awake()
    {
        Initialize();
    }

    private void OnEnable()
    {
        Edit();
        SoccerPromotions.Instance.PromoPurchaseLimit.Subscribe(this);
    }

    private void OnDisable()
    {
        SoccerPromotions soccerPromotions = SoccerPromotions.Instance;
        if (soccerPromotions != null && soccerPromotions.PromoPurchaseLimit != null)
        {
            soccerPromotions.PromoPurchaseLimit.Unsubscribe(this);
        }
    }

    /// <summary>
    /// Unity editor Reset hook that links the Text on the same object when the component is added
    /// or reset.
    /// </summary>
    private void Reset()
    {
        myText = GetComponent<Text>();
    }

    public void OnPromoPurchaseProgress(string promoId, int actionIndex)
    {
        // Only progress for this component's own promo and action triggers a refresh.
        if (promoId != promoID || actionIndex != this.actionIndex)
        {
            return;
        }

        Edit();
    }

    [System.Serializable]
    public class LocalizationIDs
    {
        /// <summary>
        /// Has no default id, so unless it is set in the inspector the no-available text stays
        /// empty.
        /// </summary>
        public string noAvailablePurchaseId;

        public string multiplePurchaseId = "n_purchase_remaining";

        public string singlePurchaseId = "one_purchase_remaining";
    }
}
