// Stands in for the maker's promo graphics SDK (McPromoGfxSystem): McPromoBtn, a promo badge's button; a click on it asks the promotion system to show the promo's popup.
using Mit_PromotionSystem;
using UnityEngine;

public class McPromoBtn : MonoBehaviour, McPromoBtnInterface
{
    public string promoId = string.Empty;

    private bool isSetUp = false;
    private bool isEnabled = false;

    public void Setup()
    {
        isSetUp = true;
    }

    public void SetEnabled(bool enabled)
    {
        isEnabled = enabled;
    }

    public void OnUnloadBundle()
    {
        isEnabled = false;
        Destroy(gameObject);
    }

    // Wired to the badge's button in the bundle's prefab.
    public void OnClick()
    {
        if (isSetUp && isEnabled && PromoSystemManager.instance != null)
        {
            PromoSystemManager.instance.ShowPromoPanel(promoId);
        }
    }
}
