// Stands in for the maker's billing SDK (Mit_InApps): InAppManager, the base of the game's SoccerInApps; the store answers unpaid unless a test calls PayNextPurchaseForTest.
using System;
using System.Collections;
using System.Collections.Generic;
using Mit_InApps.Utils;
using Mit_InApps.Validation;
using Mit_ServicesUtils;
using UnityEngine;

namespace Mit_InApps
{
    public abstract class InAppManager : MonoBehaviour, ValidatorListener
    {
        private const double STORE_PRICE = 0.99;
        private const string STORE_PRICE_STRING = "$0.99";
        private const string STORE_CURRENCY_CODE = "USD";

        protected static InAppManager instance = null;

        private static string productIdHeader = string.Empty;
        private static int purchasesToPayForTest = 0;

        private List<string> storeProducts = new List<string>();
        private ValidatorImplementation validator = null;
        private Dictionary<string, string> validatingOrderIdsByProductId = new Dictionary<string, string>();

        public static InAppManager Instance
        {
            get { return instance; }
        }

        protected void Awake()
        {
            instance = this;
        }

        // Product ids are given without the header; the store knows them as header + id. The store
        // answers with the products' details on the next frame.
        public void Initialize(string productIdHeader, List<string> productIds, ValidatorImplementation validator)
        {
            InAppManager.productIdHeader = productIdHeader ?? string.Empty;
            this.validator = validator;
            if (validator != null)
            {
                validator.SetValidatorListener(this);
            }
            StartCoroutine(RequestProducts(new List<string>(productIds)));
        }

        private IEnumerator RequestProducts(List<string> productIds)
        {
            yield return null;

            storeProducts = productIds;
            OnProductsReceived();
        }

        public bool IsProductAvailable(string productId)
        {
            return productId != null && storeProducts.Contains(RemoveProductIdHeader(productId));
        }

        public string GetPriceString(string productId)
        {
            return IsProductAvailable(productId) ? STORE_PRICE_STRING : string.Empty;
        }

        public double GetLocalizedNumericPrice(string productId)
        {
            return IsProductAvailable(productId) ? STORE_PRICE : -1.0;
        }

        public string GetCurrencyCode(string productId)
        {
            return IsProductAvailable(productId) ? STORE_CURRENCY_CODE : string.Empty;
        }

        public void PurchaseProduct(string productId)
        {
            string storeProductId = productIdHeader + RemoveProductIdHeader(productId);
            if (!IsProductAvailable(productId))
            {
                OnPurchaseFailed(storeProductId);
                return;
            }

            OnPurchaseStarted(storeProductId);
            StartCoroutine(StorePurchase(storeProductId));
        }

        // The store's answer comes on the next frame: not paid, unless a test has paid for it.
        private IEnumerator StorePurchase(string storeProductId)
        {
            yield return null;

            if (purchasesToPayForTest <= 0)
            {
                OnPurchaseFailed(storeProductId);
                yield break;
            }
            purchasesToPayForTest--;

            string orderId = Guid.NewGuid().ToString("N");
            GenericParameters parameters = new GenericParameters();
            parameters.AddParameter("googlePurchaseData", "{\"orderId\":\"" + orderId + "\",\"productId\":\"" + storeProductId + "\"}");

            if (validator == null)
            {
                OnPurchaseSucceeded(new InAppPurchase(storeProductId, orderId, parameters));
                yield break;
            }

            validatingOrderIdsByProductId[RemoveProductIdHeader(storeProductId)] = orderId;
            validator.ValidatePurchase(storeProductId, orderId, parameters);
        }

        public void Listener_OnValidationResult(PurchaseValidationResult result)
        {
            string headerlessProductId = RemoveProductIdHeader(result.ProductId);
            string orderId;
            if (!validatingOrderIdsByProductId.TryGetValue(headerlessProductId, out orderId))
            {
                orderId = string.Empty;
            }
            validatingOrderIdsByProductId.Remove(headerlessProductId);

            if (result.IsValid)
            {
                OnPurchaseSucceeded(new InAppPurchase(result.ProductId, orderId, result.ExtraParams));
            }
            else
            {
                OnPurchaseFailed(result.ProductId);
            }
        }

        public static string RemoveProductIdHeader(string productId)
        {
            if (!string.IsNullOrEmpty(productId) && productIdHeader.Length > 0 && productId.StartsWith(productIdHeader, StringComparison.Ordinal))
            {
                return productId.Substring(productIdHeader.Length);
            }
            return productId;
        }

        // For tests only: the store's next answer to a purchase is paid instead of unpaid.
        public static void PayNextPurchaseForTest()
        {
            purchasesToPayForTest++;
        }

        protected abstract void OnProductsReceived();

        protected abstract void OnPurchaseStarted(string productId);

        protected abstract void OnPurchaseSucceeded(InAppPurchase purchase);

        protected abstract void OnPurchaseFailed(string productId);
    }
}
