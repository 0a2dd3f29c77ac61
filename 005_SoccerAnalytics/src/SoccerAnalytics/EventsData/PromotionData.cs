/*
 * Holds no data and only defines the type.
 */
namespace SoccerAnalytics.EventsData
{
    public class PromotionData
    {
        public PromotionData()
        {}
    }
}
