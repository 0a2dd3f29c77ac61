// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoDataAccess, the game's answers to a promo's conditions.
using System.Collections.Generic;

namespace Mit_PromotionSystem.Components
{
    public interface PromoDataAccess
    {
        string GetStringProperty(string propertyType);

        string GetStringProperty(string propertyType, Dictionary<string, object> propertyInfo);

        double GetNumberProperty(string propertyType);

        bool PlayerOwnsProduct(string productId);

        Dictionary<string, string> GetPromoAbTestEventsFromConfiguration();
    }
}
