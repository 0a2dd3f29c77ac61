// Stands in for the maker's billing SDK (Mit_InApps): PurchaseValidationResult.
using Mit_ServicesUtils;

namespace Mit_InApps.Validation
{
    public class PurchaseValidationResult
    {
        public PurchaseValidationResult(string productId, bool isValid)
        {
            ProductId = productId;
            IsValid = isValid;
            ExtraParams = new GenericParameters();
        }

        public string ProductId { get; private set; }

        public bool IsValid { get; private set; }

        public GenericParameters ExtraParams { get; private set; }
    }
}
