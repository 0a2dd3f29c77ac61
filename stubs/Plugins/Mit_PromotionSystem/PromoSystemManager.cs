// Stands in for the maker's promotion SDK (Mit_PromotionSystem): PromoSystemManager, the base of the game's SoccerPromotions; it builds a container per configuration the game gives it and activates promos on the events the game triggers.
using System;
using System.Collections.Generic;
using Mit_PromotionSystem.FoundationData;
using UnityEngine;

namespace Mit_PromotionSystem
{
    public abstract class PromoSystemManager : MonoBehaviour
    {
        protected internal static PromoSystemManager instance = null;

        protected Dictionary<string, PromoSystemContainer> containers = new Dictionary<string, PromoSystemContainer>();
        protected PromoBundlesDownloader bundlesDownloader = null;

        private bool isInitialized = false;

        protected void Awake()
        {
            instance = this;
        }

        protected void Update()
        {
            if (!isInitialized)
            {
                return;
            }

            DateTime now = DateTime.UtcNow;
            foreach (PromoSystemContainer container in new List<PromoSystemContainer>(containers.Values))
            {
                container.Update(now);
            }
            OnContainersUpdated();
        }

        // Called by the game once its configurations are ready, and again each time they change:
        // the second and later calls rebuild the containers from the new configurations.
        public void Initialize()
        {
            if (isInitialized)
            {
                RestartContainers();
                return;
            }

            OnInitializationBegin();
            bundlesDownloader = CreateBundlesDownloader();
            bundlesDownloader.promoSystemManager = this;
            isInitialized = true;
            CreateContainers();
            OnInitializationEnd();
        }

        private void RestartContainers()
        {
            OnContainersResetBegin();
            foreach (PromoSystemContainer container in containers.Values)
            {
                container.Reset();
            }
            containers.Clear();
            OnContainersResetDone();

            CreateContainers();
            OnContainersRestartDone();
        }

        private void CreateContainers()
        {
            List<PromoSystemContainer> created = new List<PromoSystemContainer>();
            foreach (RawConfigurationData configuration in GetConfigurations())
            {
                PromoSystemContainer container = CreatePromoSystemContainer(configuration);
                containers[configuration.PromoSystemId] = container;
                created.Add(container);
            }

            foreach (PromoSystemContainer container in created)
            {
                container.Start();
            }
        }

        public void TriggerPromotionEvent(string eventName)
        {
            foreach (PromoSystemContainer container in new List<PromoSystemContainer>(containers.Values))
            {
                container.TriggerEvent(eventName);
            }
        }

        internal void TriggerPromotionEvents(List<string> eventNames)
        {
            foreach (string eventName in eventNames)
            {
                TriggerPromotionEvent(eventName);
            }
        }

        public bool CanTriggerStartEvent(string promoId)
        {
            foreach (PromoSystemContainer container in containers.Values)
            {
                if (container.CanStart(promoId))
                {
                    return true;
                }
            }
            return false;
        }

        public List<string> GetAllActivePromoIds()
        {
            List<string> promoIds = new List<string>();
            foreach (PromoSystemContainer container in containers.Values)
            {
                promoIds.AddRange(container.GetActivePromoIds());
            }
            return promoIds;
        }

        public Dictionary<string, Dictionary<string, string>> GetActiveStoreReplacementsByPromoId()
        {
            Dictionary<string, Dictionary<string, string>> replacementsByPromoId = new Dictionary<string, Dictionary<string, string>>();
            foreach (PromoSystemContainer container in containers.Values)
            {
                foreach (string promoId in container.GetActivePromoIds())
                {
                    PromoDefinition definition = container.GetDefinition(promoId);
                    if (definition.StoreReplacements.Count > 0)
                    {
                        replacementsByPromoId[promoId] = new Dictionary<string, string>(definition.StoreReplacements);
                    }
                }
            }
            return replacementsByPromoId;
        }

        public string GetBundleIdForPromo(string promoSystemId, string promoId)
        {
            PromoDefinition definition = GetDefinition(promoSystemId, promoId);
            return definition != null ? definition.BundleId : string.Empty;
        }

        public void PreloadPromoBundle(string promoSystemId, string bundleId)
        {
            if (bundlesDownloader != null && !string.IsNullOrEmpty(bundleId))
            {
                bundlesDownloader.Download(promoSystemId, bundleId);
            }
        }

        public bool PromoHasVisibilePopup(string promoSystemId, string promoId)
        {
            PromoDefinition definition = GetDefinition(promoSystemId, promoId);
            return definition != null && definition.Popup != "none";
        }

        public bool PromoHasCustomGfxPopup(string promoSystemId, string promoId)
        {
            PromoDefinition definition = GetDefinition(promoSystemId, promoId);
            return definition != null && definition.Popup == "custom";
        }

        public bool GetBadgeHasVisibleTimerForPromo(string promoSystemId, string promoId)
        {
            PromoDefinition definition = GetDefinition(promoSystemId, promoId);
            return definition != null && definition.BadgeHasTimer;
        }

        // Seconds until the active promo ends; 0 for a promo that is not active or has no end.
        public float GetBadgeRemainingTimeForPromo(string promoId)
        {
            PromoSystemContainer container = GetContainerOfPromo(promoId);
            return container != null ? container.GetRemainingSeconds(promoId, DateTime.UtcNow) : 0f;
        }

        public List<PromoDefinition.PopupAction> GetOrderedActions(string promoId)
        {
            PromoSystemContainer container = GetContainerOfPromo(promoId);
            return container != null ? new List<PromoDefinition.PopupAction>(container.GetDefinition(promoId).Actions) : new List<PromoDefinition.PopupAction>();
        }

        public List<PromoAction> GetPromoActions(string promoId)
        {
            List<PromoAction> promoActions = new List<PromoAction>();
            List<PromoDefinition.PopupAction> orderedActions = GetOrderedActions(promoId);
            for (int i = 0; i < orderedActions.Count; i++)
            {
                PromoAction.ActionType type;
                if (PromoAction.TryGetActionType(orderedActions[i].Type, out type))
                {
                    promoActions.Add(new PromoAction(i, type, orderedActions[i].Parameter));
                }
            }
            return promoActions;
        }

        // The product of the promo's first purchase action; empty when it has none.
        public string GetTransactionProductIdForPromo(string promoId)
        {
            foreach (PromoDefinition.PopupAction action in GetOrderedActions(promoId))
            {
                if (action.Type == "transaction")
                {
                    return action.Parameter;
                }
            }
            return string.Empty;
        }

        public string GetTransactionProductIdForPromo(string promoSystemId, string promoId, int actionIndex)
        {
            PromoDefinition definition = GetDefinition(promoSystemId, promoId);
            if (definition == null || actionIndex < 0 || actionIndex >= definition.Actions.Count || definition.Actions[actionIndex].Type != "transaction")
            {
                return string.Empty;
            }
            return definition.Actions[actionIndex].Parameter;
        }

        public void OnPromoPopupAction(string promoId)
        {
            OnPromoPopupAction(promoId, 0);
        }

        public void OnPromoPopupAction(string promoId, int actionIndex)
        {
            PromoSystemContainer container = GetContainerOfPromo(promoId);
            if (container == null)
            {
                return;
            }

            List<PromoDefinition.PopupAction> actions = container.GetDefinition(promoId).Actions;
            if (actionIndex >= 0 && actionIndex < actions.Count)
            {
                container.PerformAction(actions[actionIndex]);
            }
        }

        // A dismissed popup is not shown again by the promo's popup events while the promo stays active.
        public void OnPromoPopupDismissed(string promoId)
        {
            PromoSystemContainer container = GetContainerOfPromo(promoId);
            if (container != null)
            {
                container.OnPopupDismissed(promoId);
            }
        }

        // Called by the game when a purchase ends: a promo action waiting for that product hears
        // how it ended, then the game's HandlePurchaseFinished.
        public void OnPurchaseFinished(string productId, bool success)
        {
            foreach (PromoSystemContainer container in new List<PromoSystemContainer>(containers.Values))
            {
                container.OnPurchaseFinished(productId, success);
            }
            HandlePurchaseFinished(productId, success);
        }

        internal void OnBundleReady(string promoSystemId, string bundleId, GameObject dataPrefab)
        {
            PromoSystemContainer container;
            if (containers.TryGetValue(promoSystemId, out container))
            {
                container.OnBundleReady(bundleId, dataPrefab);
            }
        }

        internal void ShowPromoPanel(string promoId)
        {
            if (CanShowPromoPanel(promoId))
            {
                TriggerPromoPanel(promoId);
            }
        }

        internal void NotifyPromoActivated(string promoSystemId, string promoId)
        {
            OnPromoActivated(promoSystemId, promoId);
        }

        internal void NotifyPromoDeactivated(string promoSystemId, string promoId)
        {
            OnPromoDeactivated(promoSystemId, promoId);
        }

        private PromoDefinition GetDefinition(string promoSystemId, string promoId)
        {
            PromoSystemContainer container;
            return containers.TryGetValue(promoSystemId, out container) ? container.GetDefinition(promoId) : null;
        }

        private PromoSystemContainer GetContainerOfPromo(string promoId)
        {
            PromoSystemContainer found = null;
            foreach (PromoSystemContainer container in containers.Values)
            {
                if (container.IsActive(promoId))
                {
                    return container;
                }
                if (found == null && container.GetDefinition(promoId) != null)
                {
                    found = container;
                }
            }
            return found;
        }

        protected abstract List<RawConfigurationData> GetConfigurations();

        protected abstract PromoBundlesDownloader CreateBundlesDownloader();

        protected abstract PromoSystemContainer CreatePromoSystemContainer(RawConfigurationData configuration);

        protected abstract void OnInitializationBegin();

        protected abstract void OnInitializationEnd();

        protected abstract void OnContainersResetBegin();

        protected abstract void OnContainersResetDone();

        protected abstract void OnContainersRestartDone();

        protected abstract void OnContainersUpdated();

        protected abstract void OnPromoActivated(string promoSystemId, string promoId);

        protected abstract void OnPromoDeactivated(string promoSystemId, string promoId);

        protected abstract bool CanShowPromoPanel(string promoId);

        protected abstract void TriggerPromoPanel(string promoId);

        protected abstract void HandlePurchaseFinished(string productId, bool success);
    }
}
