// Stands in for the maker's promotion SDK (Mit_PromotionSystem): RawConfigurationData, one promotion system's configuration as the game hands it over.
namespace Mit_PromotionSystem
{
    public class RawConfigurationData
    {
        public RawConfigurationData(string promoSystemId, string data)
        {
            PromoSystemId = promoSystemId;
            Data = data;
        }

        public string PromoSystemId { get; private set; }

        // JSON: { "promos": [ ... ] }, each entry as PromoDefinition.Parse reads it.
        public string Data { get; private set; }
    }
}
