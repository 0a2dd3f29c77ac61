// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoAbTestData, the A/B tests and groups a promotion system knows of.
using System.Collections.Generic;

namespace Mit_PromotionSystem.Components
{
    public class PromoAbTestData
    {
        private Dictionary<string, string> groupsByTestId = new Dictionary<string, string>();

        internal void Clear()
        {
            groupsByTestId.Clear();
        }

        internal void Add(string testId, string group)
        {
            groupsByTestId[testId] = group;
        }

        internal bool Contains(string testId)
        {
            return groupsByTestId.ContainsKey(testId);
        }
    }
}
