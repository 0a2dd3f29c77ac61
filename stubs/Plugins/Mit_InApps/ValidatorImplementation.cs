// Stands in for the maker's billing SDK (Mit_InApps): ValidatorImplementation, the game's receipt validator.
using Mit_ServicesUtils;

namespace Mit_InApps.Validation
{
    public interface ValidatorImplementation
    {
        void SetValidatorListener(ValidatorListener listener);

        void ValidatePurchase(string productId, string payload, GenericParameters parameters);
    }
}
