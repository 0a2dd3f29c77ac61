// Stands in for the maker's promo graphics SDK (McPromoGfxSystem): McPromoBtnInterface, a promo's button that goes when its bundle is unloaded.
public interface McPromoBtnInterface
{
    void OnUnloadBundle();
}
