/*
 * Shows purchase-flow feedback in the game UI: waiting panels while a purchase or restore is
 * processed, localized error messages, and success feedback that depends on what kind of product
 * was bought. Every message goes through UIRoot.Instance and is skipped when it is null.
 * ShowCustomUiFeedback_Success reads the product updates that the server validator stored in the
 * purchase's extra parameters and routes shop-deal results to the daily deals manager.
 */
using UnityEngine;


namespace SoccerInApps_Utils
{
    public class SoccerInAppsUiHelper
    {
        public SoccerInAppsUiHelper()
        {
        }

        /// <summary>
        /// Refreshes the shop list only if the ShopScrollerPage popup exists and carries a
        /// UIShopScrollerPage; otherwise it does nothing.
        /// </summary>
        public void RefreshShop()
        {
            if (UIManager.Instance != null)
            {
                UIPopup popup = UIManager.Instance.GetPopup("ShopScrollerPage");
                if (popup != null)
                {
                    UIShopScrollerPage comp = popup.GetComponent<UIShopScrollerPage>();
                    if (comp != null)
                    {
                        comp.RefreshItems();
                    }
                }
            }
        }

        public void ShowFeedback_Processing()
        {
            if (UIRoot.Instance != null)
            {
                UIRoot.Instance.ShowWaitingPanel(LocalizationManager.Instance.GetLocaleString("feedback_purchase_wait"), true, 0f);
            }
        }

        public void ShowFeedback_ProcessingRestore()
        {
            if (UIRoot.Instance != null)
            {
                UIRoot.Instance.ShowWaitingPanel(LocalizationManager.Instance.GetLocaleString("feedback_please_wait"), true, 0f);
            }
        }

        public void HideUiFeedback()
        {
            if (UIRoot.Instance != null)
            {
                UIRoot.Instance.RemoveWaitingPanel();
            }
        }

        public void ShowUiFeedback_Failed()
        {
            if (UIRoot.Instance != null)
            {
                UIRoot.Instance.ShowFeedbackNegativeMessage(LocalizationManager.Instance.GetLocaleString("purchase_negative"));
            }
        }

        public void ShowUiFeedback_Aborted()
        {
            if (UIRoot.Instance != null)
            {
                UIRoot.Instance.ShowFeedbackNegativeMessage(LocalizationManager.Instance.GetLocaleString("purchase_aborted"));
            }
        }

        public void ShowUiFeedback_TimeOut()
        {
            if (UIRoot.Instance != null)
            {
                UIRoot.Instance.ShowFeedbackNegativeMessage(LocalizationManager.Instance.GetLocaleString("purchase_server_timeout"));
            }
        }

        public void ShowUiFeedback_NativeRestoreSuccess()
        {
            if (UIRoot.Instance != null)
            {
                UIRoot.Instance.ShowFeedbackNegativeMessage(LocalizationManager.Instance.GetLocaleString("option_restore_purchase_success"));
            }
        }

        public void ShowUiFeedback_ServerError()
        {
            if (UIRoot.Instance != null)
            {
                UIRoot.Instance.ShowFeedbackNegativeMessage(LocalizationManager.Instance.GetLocaleString("purchase_server_error"));
            }
        }

        /// <summary>
        /// Hides the waiting panel first, then shows acquisition feedback with the amount taken
        /// from the product's configuration.
        /// </summary>
        public void ShowUiFeedback_Success(string headerlessProductId, bool isCash, int shopIndex)
        {
            HideUiFeedback();
            if (UIRoot.Instance != null)
            {
                UIRoot.Instance.ShowAcquisitionFeedback(LocalizationManager.Instance.GetLocaleString("purchase_completed_title"), LocalizationManager.Instance.GetLocaleString("purchase_completed_descr"), ConfigurationManager.Instance.GetProductInfo(headerlessProductId).amount, isCash, shopIndex, false,false);
            }
        }

        /// <summary>
        /// The waiting panel is removed before any branch, so it goes away even when the product is
        /// unknown and no success message follows.
        /// </summary>
        public void ShowCustomUiFeedback_Success(string headerlessProductId, Mit_InApps.Utils.InAppPurchase purchase)
        {
            HideUiFeedback();
            int amount = 0;
            // The as cast yields null when the key is missing or holds another type, so later code
            // checks the list before use.
            System.Collections.Generic.List<soccer.user_info_update> list = purchase.extraParameters.TryGetParamterValue("validation_product_updates", null) as System.Collections.Generic.List<soccer.user_info_update>;
            if (list != null)
            {
                amount = list.Count;
            }
            if (ConfigurationManager.Instance.IsPackPurchase(headerlessProductId))
            {
                if (list != null)
                {
                    foreach (soccer.user_info_update update in list)
                    {
                    }
                }
            }
            else
            {
                // An id with no product info ends here without further feedback.
                ProductData info = ConfigurationManager.Instance.GetProductInfo(headerlessProductId);
                if (info == null)
                {
                    return;
                }
                bool isCash = info.productType.Equals("type_cash");
                bool isCoins = info.productType.Equals("type_coins");
                bool isShopDeal = info.productType.Equals("type_shop_deal");
                // Cash and coin products get the generic acquisition feedback at shop index 0;
                // shop deals get none here but pass their updates on.
                if (isCash || isCoins)
                {
                    ShowUiFeedback_Success(headerlessProductId, isCash, 0);
                }
                else
                {
                    if (isShopDeal)
                    {
                        // Only a deal the daily deals manager is waiting on receives the updates
                        // and is marked bought; with no waiting deal nothing happens.
                        string waitingInAppDealId = FootballDailyDealsManager.GetInstance.GetWaitingInAppDealId();
                        if (!string.IsNullOrEmpty(waitingInAppDealId))
                        {
                            FootballDailyDealsManager.GetInstance.ProcessInAppResult(waitingInAppDealId, list);
                            FootballDailyDealsManager.GetInstance.BoughtResult(waitingInAppDealId);
                        }
                    }
                }
            }

        }
            /// <summary>
            /// Calls to Log compile away unless UNITY_EDITOR or MIT_DEBUG is defined.
            /// </summary>
            [System.Diagnostics.Conditional ("UNITY_EDITOR")]
            [System.Diagnostics.Conditional ("MIT_DEBUG")]
        private static void Log(string logStr)
        {
        }
        }
    }
