// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoDefinition, one promo of a promotion system's configuration.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Mit_PromotionSystem.FoundationData
{
    public class PromoDefinition
    {
        public class PopupAction
        {
            private Func<string> typeGetter;
            private Func<string> parameterGetter;
            private Func<List<string>> successEventsGetter = null;
            private Func<List<string>> failureEventsGetter = null;

            public PopupAction(string promoId, string id, Func<string> typeGetter, Func<string> parameterGetter)
            {
                PromoId = promoId;
                Id = id;
                this.typeGetter = typeGetter;
                this.parameterGetter = parameterGetter;
            }

            public string PromoId { get; private set; }

            public string Id { get; private set; }

            public string Type
            {
                get { return typeGetter(); }
            }

            public string Parameter
            {
                get { return parameterGetter(); }
            }

            public List<string> SuccessEvents
            {
                get { return successEventsGetter != null ? successEventsGetter() : new List<string>(); }
            }

            public List<string> FailureEvents
            {
                get { return failureEventsGetter != null ? failureEventsGetter() : new List<string>(); }
            }

            public void SetSuccessEventsGetter(Func<List<string>> getter)
            {
                successEventsGetter = getter;
            }

            public void SetFailureEventsGetter(Func<List<string>> getter)
            {
                failureEventsGetter = getter;
            }
        }

        internal string Id;
        internal string BundleId;
        internal int Priority;
        internal float BadgeCooldown;
        internal bool BadgeHasTimer;
        internal double DurationSeconds;
        internal string Popup;
        internal List<string> StartEvents;
        internal List<string> StopEvents;
        internal List<string> PopupEvents;
        internal List<PromoCondition> Conditions = new List<PromoCondition>();
        internal Dictionary<string, string> StoreReplacements = new Dictionary<string, string>();
        internal List<PopupAction> Actions = new List<PopupAction>();

        // One entry of the configuration's "promos" list, e.g.
        // { "id": "summer", "bundle": "summer_bundle", "priority": 1, "badgeCooldown": 5, "badgeTimer": true,
        //   "duration": 86400, "popup": "standard" | "custom" | "none",
        //   "startEvents": ["SUMMER_START_EVENT"], "stopEvents": ["SUMMER_KILL_EVENT"], "popupEvents": ["SHOP_ENTER"],
        //   "conditions": [ { "property": "UserLevel", "op": ">=", "value": 5 } ],
        //   "storeReplacements": { "101": "201" },
        //   "actions": [ { "id": "summer_0", "type": "transaction", "parameter": "301", "successEvents": [], "failureEvents": [] } ] }
        // A duration of 0 keeps the promo active until one of its stop events.
        internal static PromoDefinition Parse(JObject json)
        {
            PromoDefinition definition = new PromoDefinition();
            definition.Id = (string)json["id"] ?? string.Empty;
            definition.BundleId = (string)json["bundle"] ?? string.Empty;
            definition.Priority = (int?)json["priority"] ?? 0;
            definition.BadgeCooldown = (float?)json["badgeCooldown"] ?? 0f;
            definition.BadgeHasTimer = (bool?)json["badgeTimer"] ?? false;
            definition.DurationSeconds = (double?)json["duration"] ?? 0.0;
            definition.Popup = (string)json["popup"] ?? "standard";
            definition.StartEvents = ParseStrings(json["startEvents"]);
            definition.StopEvents = ParseStrings(json["stopEvents"]);
            definition.PopupEvents = ParseStrings(json["popupEvents"]);

            JArray conditions = json["conditions"] as JArray;
            if (conditions != null)
            {
                foreach (JToken condition in conditions)
                {
                    definition.Conditions.Add(PromoCondition.Parse((JObject)condition));
                }
            }

            JObject replacements = json["storeReplacements"] as JObject;
            if (replacements != null)
            {
                foreach (JProperty replacement in replacements.Properties())
                {
                    definition.StoreReplacements[replacement.Name] = (string)replacement.Value;
                }
            }

            JArray actions = json["actions"] as JArray;
            if (actions != null)
            {
                for (int i = 0; i < actions.Count; i++)
                {
                    JObject action = (JObject)actions[i];
                    string type = (string)action["type"] ?? string.Empty;
                    string parameter = (string)action["parameter"] ?? string.Empty;
                    List<string> successEvents = ParseStrings(action["successEvents"]);
                    List<string> failureEvents = ParseStrings(action["failureEvents"]);
                    PopupAction popupAction = new PopupAction(definition.Id, (string)action["id"] ?? definition.Id + "_" + i,
                        delegate { return type; },
                        delegate { return parameter; });
                    popupAction.SetSuccessEventsGetter(delegate { return successEvents; });
                    popupAction.SetFailureEventsGetter(delegate { return failureEvents; });
                    definition.Actions.Add(popupAction);
                }
            }

            return definition;
        }

        private static List<string> ParseStrings(JToken token)
        {
            List<string> strings = new List<string>();
            JArray array = token as JArray;
            if (array != null)
            {
                foreach (JToken item in array)
                {
                    strings.Add((string)item);
                }
            }
            return strings;
        }
    }
}
