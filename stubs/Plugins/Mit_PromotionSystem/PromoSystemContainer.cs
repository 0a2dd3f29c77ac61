// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoSystemContainer, one promotion system: its promos, their activation and the game's delegates for it.
using System;
using System.Collections.Generic;
using Mit_PromotionSystem.Components;
using Mit_PromotionSystem.FoundationData;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Mit_PromotionSystem
{
    public abstract class PromoSystemContainer
    {
        private class ActivePromo
        {
            public PromoDefinition definition;
            public DateTime endTime;
            public bool isPresented;
            public bool popupDismissed;
        }

        private RawConfigurationData configuration;
        private PromoSystemManager manager;
        private PromoBundlesDownloader bundlesDownloader;

        private List<PromoDefinition> definitions = new List<PromoDefinition>();
        private Dictionary<string, ActivePromo> activePromos = new Dictionary<string, ActivePromo>();
        private PromoAbTestData abTestData = new PromoAbTestData();

        private PromoActionDelegate actionDelegate;
        private PromoDataAccess dataAccess;
        private PromoPersistenceDelegate persistenceDelegate;
        private PromoBundlesInstantiation bundlesInstantiation;

        protected PromoSystemContainer(RawConfigurationData configuration, PromoSystemManager manager, PromoBundlesDownloader bundlesDownloader)
        {
            this.configuration = configuration;
            this.manager = manager;
            this.bundlesDownloader = bundlesDownloader;

            if (!string.IsNullOrEmpty(configuration.Data))
            {
                JArray promos = JObject.Parse(configuration.Data)["promos"] as JArray;
                if (promos != null)
                {
                    foreach (JToken promo in promos)
                    {
                        definitions.Add(PromoDefinition.Parse((JObject)promo));
                    }
                }
            }
        }

        public string PromoSystemId
        {
            get { return configuration.PromoSystemId; }
        }

        protected abstract PromoActionDelegate CreateActionDelegate();

        protected abstract PromoDataAccess CreateDataAccess(PromoAbTestData abTestData);

        protected abstract PromoPersistenceDelegate CreatePersistenceDelegate();

        protected abstract PromoBundlesInstantiation CreateBundlesInstantiation();

        public void ClearAbTests()
        {
            abTestData.Clear();
        }

        public void AddAbTest(string testId, string group)
        {
            abTestData.Add(testId, group);
        }

        // The events the configuration gives the player's A/B tests, for the tests this system knows of.
        public void TriggerAbTestEvents()
        {
            foreach (KeyValuePair<string, string> eventByTest in dataAccess.GetPromoAbTestEventsFromConfiguration())
            {
                if (abTestData.Contains(eventByTest.Key))
                {
                    TriggerEvent(eventByTest.Value);
                }
            }
        }

        public void GetBadgeInfo(string promoId, ref int priority, ref float cooldown)
        {
            PromoDefinition definition = GetDefinition(promoId);
            if (definition != null)
            {
                priority = definition.Priority;
                cooldown = definition.BadgeCooldown;
            }
        }

        internal void Start()
        {
            actionDelegate = CreateActionDelegate();
            dataAccess = CreateDataAccess(abTestData);
            persistenceDelegate = CreatePersistenceDelegate();
            bundlesInstantiation = CreateBundlesInstantiation();

            RestoreState();
        }

        internal void Reset()
        {
            bundlesInstantiation.Reset();
            activePromos.Clear();
        }

        internal PromoDefinition GetDefinition(string promoId)
        {
            foreach (PromoDefinition definition in definitions)
            {
                if (definition.Id == promoId)
                {
                    return definition;
                }
            }
            return null;
        }

        internal bool IsActive(string promoId)
        {
            return activePromos.ContainsKey(promoId);
        }

        internal List<string> GetActivePromoIds()
        {
            return new List<string>(activePromos.Keys);
        }

        internal float GetRemainingSeconds(string promoId, DateTime now)
        {
            ActivePromo activePromo;
            if (!activePromos.TryGetValue(promoId, out activePromo) || activePromo.endTime == DateTime.MaxValue)
            {
                return 0f;
            }
            return (float)Math.Max(0.0, (activePromo.endTime - now).TotalSeconds);
        }

        internal bool CanStart(string promoId)
        {
            PromoDefinition definition = GetDefinition(promoId);
            return definition != null && !IsActive(promoId) && ConditionsAreMet(definition);
        }

        internal void TriggerEvent(string eventName)
        {
            foreach (PromoDefinition definition in definitions)
            {
                if (IsActive(definition.Id))
                {
                    if (definition.StopEvents.Contains(eventName))
                    {
                        Deactivate(definition.Id);
                    }
                    else if (definition.PopupEvents.Contains(eventName) && !activePromos[definition.Id].popupDismissed)
                    {
                        manager.ShowPromoPanel(definition.Id);
                    }
                }
                else if (definition.StartEvents.Contains(eventName) && ConditionsAreMet(definition))
                {
                    DateTime endTime = definition.DurationSeconds > 0.0 ? DateTime.UtcNow.AddSeconds(definition.DurationSeconds) : DateTime.MaxValue;
                    Activate(definition, endTime);
                    PersistState();
                }
            }
        }

        internal void Update(DateTime now)
        {
            List<string> expiredPromoIds = new List<string>();
            foreach (KeyValuePair<string, ActivePromo> activePromo in activePromos)
            {
                if (activePromo.Value.endTime <= now)
                {
                    expiredPromoIds.Add(activePromo.Key);
                }
            }

            foreach (string promoId in expiredPromoIds)
            {
                Deactivate(promoId);
            }
        }

        internal void OnBundleReady(string bundleId, GameObject dataPrefab)
        {
            foreach (ActivePromo activePromo in new List<ActivePromo>(activePromos.Values))
            {
                if (!activePromo.isPresented && activePromo.definition.BundleId == bundleId)
                {
                    Present(activePromo, dataPrefab);
                }
            }
        }

        internal void OnPopupDismissed(string promoId)
        {
            ActivePromo activePromo;
            if (activePromos.TryGetValue(promoId, out activePromo))
            {
                activePromo.popupDismissed = true;
            }
        }

        // The action's success or failure events are triggered at once, except for a purchase
        // started by the action: that one is kept until OnPurchaseFinished tells how it ended.
        internal void PerformAction(PromoDefinition.PopupAction action)
        {
            ActionResult result = actionDelegate.Perform(action);
            if (result == ActionResult.Failure)
            {
                manager.TriggerPromotionEvents(action.FailureEvents);
            }
            else if (result == ActionResult.RefreshScreenAfterPurchase)
            {
                persistenceDelegate.PersistAction(action);
            }
            else
            {
                manager.TriggerPromotionEvents(action.SuccessEvents);
            }
        }

        internal void OnPurchaseFinished(string productId, bool success)
        {
            foreach (PromoDefinition.PopupAction action in persistenceDelegate.RetrieveActions())
            {
                if (action.Parameter == productId)
                {
                    actionDelegate.NotifyPurchaseFinished(action, productId, success);
                    persistenceDelegate.EraseAction(action);
                    manager.TriggerPromotionEvents(success ? action.SuccessEvents : action.FailureEvents);
                }
            }
        }

        private bool ConditionsAreMet(PromoDefinition definition)
        {
            foreach (PromoCondition condition in definition.Conditions)
            {
                if (!condition.IsMet(dataAccess))
                {
                    return false;
                }
            }
            return true;
        }

        private void Activate(PromoDefinition definition, DateTime endTime)
        {
            ActivePromo activePromo = new ActivePromo();
            activePromo.definition = definition;
            activePromo.endTime = endTime;
            activePromos[definition.Id] = activePromo;

            if (string.IsNullOrEmpty(definition.BundleId))
            {
                Present(activePromo, null);
            }
            else if (bundlesDownloader.IsBundleAvailable(PromoSystemId, definition.BundleId))
            {
                Present(activePromo, bundlesDownloader.GetDataPrefab(PromoSystemId, definition.BundleId));
            }
            else
            {
                bundlesDownloader.Download(PromoSystemId, definition.BundleId);
            }
        }

        private void Present(ActivePromo activePromo, GameObject dataPrefab)
        {
            activePromo.isPresented = true;
            // The bundle's buttons open the popup of the promo that uses the bundle.
            if (dataPrefab != null)
            {
                foreach (McPromoBtn button in dataPrefab.GetComponentsInChildren<McPromoBtn>(true))
                {
                    button.promoId = activePromo.definition.Id;
                }
            }
            bundlesInstantiation.OnPromoActivated(PromoSystemId, activePromo.definition.Id, activePromo.definition.BundleId, dataPrefab);
            manager.NotifyPromoActivated(PromoSystemId, activePromo.definition.Id);
        }

        private void Deactivate(string promoId)
        {
            ActivePromo activePromo = activePromos[promoId];
            activePromos.Remove(promoId);
            PersistState();

            if (activePromo.isPresented)
            {
                bundlesInstantiation.OnPromoDeactivated(PromoSystemId, promoId);
                manager.NotifyPromoDeactivated(PromoSystemId, promoId);
            }

            string bundleId = activePromo.definition.BundleId;
            if (!string.IsNullOrEmpty(bundleId) && !BundleIsInUse(bundleId))
            {
                bundlesDownloader.Unload(PromoSystemId, bundleId);
            }
        }

        private bool BundleIsInUse(string bundleId)
        {
            foreach (ActivePromo activePromo in activePromos.Values)
            {
                if (activePromo.definition.BundleId == bundleId)
                {
                    return true;
                }
            }
            return false;
        }

        // The state is { "active": { "<promoId>": <end time, UTC ticks; 0 for none> } }.
        private void PersistState()
        {
            JObject active = new JObject();
            foreach (KeyValuePair<string, ActivePromo> activePromo in activePromos)
            {
                active[activePromo.Key] = activePromo.Value.endTime == DateTime.MaxValue ? 0L : activePromo.Value.endTime.Ticks;
            }
            JObject state = new JObject();
            state["active"] = active;
            persistenceDelegate.PersistState(state.ToString(Newtonsoft.Json.Formatting.None));
        }

        private void RestoreState()
        {
            string savedState = persistenceDelegate.RetrieveSavedState();
            if (string.IsNullOrEmpty(savedState))
            {
                return;
            }

            JObject active = JObject.Parse(savedState)["active"] as JObject;
            if (active == null)
            {
                return;
            }

            DateTime now = DateTime.UtcNow;
            foreach (JProperty entry in active.Properties())
            {
                PromoDefinition definition = GetDefinition(entry.Name);
                long ticks = (long)entry.Value;
                DateTime endTime = ticks == 0L ? DateTime.MaxValue : new DateTime(ticks, DateTimeKind.Utc);
                if (definition != null && endTime > now)
                {
                    Activate(definition, endTime);
                }
            }
            PersistState();
        }
    }
}
