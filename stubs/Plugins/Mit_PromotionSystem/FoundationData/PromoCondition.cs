// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoCondition, a rule a promo's player must meet before it starts.
using System.Collections.Generic;
using Mit_PromotionSystem.Components;
using Newtonsoft.Json.Linq;

namespace Mit_PromotionSystem.FoundationData
{
    internal class PromoCondition
    {
        private string property;
        private Dictionary<string, object> propertyInfo;
        private string ownedProductId;
        private string op;
        private JToken value;

        // { "property": "UserLevel", "op": ">=", "value": 5 } asks the game for a number property;
        // { "property": "CountryCode", "op": "==", "value": "ES" } for a string one, with "info" handed on when given
        // (e.g. { "property": "ABtest", "info": { "t1": "groupA" }, "value": "groupA" });
        // { "ownsProduct": "301", "value": false } asks whether the player owns a product.
        internal static PromoCondition Parse(JObject json)
        {
            PromoCondition condition = new PromoCondition();
            condition.property = (string)json["property"] ?? string.Empty;
            condition.ownedProductId = (string)json["ownsProduct"];
            condition.op = (string)json["op"] ?? "==";
            condition.value = json["value"];

            JObject info = json["info"] as JObject;
            if (info != null)
            {
                condition.propertyInfo = new Dictionary<string, object>();
                foreach (JProperty entry in info.Properties())
                {
                    condition.propertyInfo[entry.Name] = ((JValue)entry.Value).Value;
                }
            }
            return condition;
        }

        internal bool IsMet(PromoDataAccess dataAccess)
        {
            if (ownedProductId != null)
            {
                bool mustOwn = value == null || (bool)value;
                return dataAccess.PlayerOwnsProduct(ownedProductId) == mustOwn;
            }

            if (value != null && (value.Type == JTokenType.Integer || value.Type == JTokenType.Float))
            {
                double actual = dataAccess.GetNumberProperty(property);
                double expected = (double)value;
                switch (op)
                {
                    case "==": return actual == expected;
                    case "!=": return actual != expected;
                    case ">": return actual > expected;
                    case ">=": return actual >= expected;
                    case "<": return actual < expected;
                    case "<=": return actual <= expected;
                }
                return false;
            }

            string actualString = propertyInfo != null ? dataAccess.GetStringProperty(property, propertyInfo) : dataAccess.GetStringProperty(property);
            bool equal = actualString == (string)value;
            return op == "!=" ? !equal : equal;
        }
    }
}
