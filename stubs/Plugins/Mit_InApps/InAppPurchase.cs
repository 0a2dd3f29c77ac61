// Stands in for the maker's billing SDK (Mit_InApps): InAppPurchase, a paid purchase as the store reports it.
using Mit_ServicesUtils;

namespace Mit_InApps.Utils
{
    public class InAppPurchase
    {
        public string productId;
        public string transactionId;
        public GenericParameters extraParameters;

        public InAppPurchase(string productId, string transactionId, GenericParameters extraParameters)
        {
            this.productId = productId;
            this.transactionId = transactionId;
            this.extraParameters = extraParameters;
        }
    }
}
