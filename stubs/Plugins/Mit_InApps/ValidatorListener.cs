// Stands in for the maker's billing SDK (Mit_InApps): ValidatorListener, which a validator tells each result.
namespace Mit_InApps.Validation
{
    public interface ValidatorListener
    {
        void Listener_OnValidationResult(PurchaseValidationResult result);
    }
}
