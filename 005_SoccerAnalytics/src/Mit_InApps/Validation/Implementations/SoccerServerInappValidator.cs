/*
 * Sends in-app purchase receipts to the game server for checking and turns the server's reply into
 * a validation result for a listener. ValidatePurchase adds price, currency and payload to the
 * caller's parameters, builds a validate_transaction message with a random 64-bit id, remembers
 * which product that id belongs to and sends it over the live server connection. The reply arrives
 * in OnSoccerServerInappValidationResult, which matches it back by transaction id, reports it to
 * analytics and then to the listener. SetValidatorListener must be called, and Awake must have
 * run, before a purchase is validated.
 */
using System;
using System.Collections.Generic;
using Mit_InApps;
using Mit_InApps.Validation;
using Mit_InApps.Validation.Implementations;
using Mit_InApps.Utils;
using Mit_ServicesUtils;
using soccer;
using UnityEngine;


namespace Mit_InApps.Validation.Implementations
{
	public class SoccerServerInappValidator : MonoBehaviour,ValidatorImplementation
	{
		/// <summary>
		/// One generator shared by every instance, so ids from different validators come from the
		/// same sequence.
		/// </summary>
		private static System.Random random = new System.Random();
		private ValidatorListener listener = null;
		/// <summary>
		/// Maps each sent transaction id to the product id it was sent for, so a reply that lacks
		/// purchase_id can still be tied to a product. Entries are removed when their reply
		/// arrives.
		/// </summary>
		private Dictionary<ulong, string> validatingTransactions = null;

		public SoccerServerInappValidator()
		{
		}

		protected void Awake()
		{
			// ValidatePurchase and the result handler both use this dictionary, so neither may run
			// before Awake.
			validatingTransactions = new Dictionary<ulong, string>();
		}

		public void SetValidatorListener(ValidatorListener listener)
		{
			this.listener = listener;
		}

		public void ValidatePurchase(string productId, string payload, GenericParameters parameters)
		{
			// With no live connection nothing is sent and no entry is recorded, so the listener
			// gets no result for this call.
			if (ServerConnection.Instance != null && ServerConnection.Instance.IsConnected())
			{
				// These additions, and the payload, are written into the caller's own parameters
				// object, which the builder then reads back by key.
				AddCurrencyCodeAndPriceParameters(productId, parameters);
				parameters.AddParameter("payload", payload);
				validate_transaction vt = BuildValidateTransactionMessage(parameters);
				// Recorded before sending so the entry exists by the time a reply can come back.
				// Dictionary.Add throws if the same random id is still pending.
				validatingTransactions.Add(vt.transaction_id, productId);
				ServerConnection.Instance.SendEventValidateTransaction(vt);
			}
		}


        /// <summary>
        /// Strips the product id header before asking the store for its currency code and numeric
        /// price, which GetCurrencyCodeString and GetLocalizedPriceString later read back under the
        /// keys currencyCode and localizedPrice.
        /// </summary>
        private static void AddCurrencyCodeAndPriceParameters(string productId, GenericParameters parameters)
        {
            string str = InAppManager.RemoveProductIdHeader(productId);
            parameters.AddParameter("currencyCode", SoccerInApps.Instance.GetCurrencyCode(str));
            parameters.AddParameter("localizedPrice", SoccerInApps.Instance.GetLocalizedNumericPrice(str));
        }

        public void OnSoccerServerInappValidationResult(validate_transaction_result data)
		{
			if (data == null)
			{
				return;
			}

			// REPEATED counts as valid, but only OK sets the trackable flag, so a repeated
			// purchase is reported as valid but not trackable.
			bool b_valid = data.result == validate_transaction_result.result_enum.OK ||
						   data.result == validate_transaction_result.result_enum.REPEATED;

			bool trackable = data.result == validate_transaction_result.result_enum.OK;

			// The product id is taken from the server's purchase_id when present, else from the id
			// stored when the request was sent, else left empty. For example, a reply for
			// transaction 42 with no purchase_id yields the product id that ValidatePurchase
			// stored under 42.
			string tempId = string.Empty;
			if (data != null && !string.IsNullOrEmpty(data.purchase_id))
			{
				tempId = data.purchase_id;
			}
			if (string.IsNullOrEmpty(tempId) && validatingTransactions.ContainsKey(data.transaction_id))
			{
				tempId = validatingTransactions[data.transaction_id];
			}
			// Removed whether or not it matched, so each pending entry is cleared by its first
			// reply.
			validatingTransactions.Remove(data.transaction_id);

			// Analytics hear of the result before the listener does, for valid and invalid
			// outcomes alike.
			SoccerAnalyticsEvents.Instance.OnInAppPurchaseEventId(InAppManager.RemoveProductIdHeader(tempId), data.in_app_purchase_event_id, data.product_updates);

			PurchaseValidationResult result = new PurchaseValidationResult(tempId, b_valid);
			if (b_valid && data.product_updates != null)
			{
				// The updates are copied into a new list, which
				// SoccerInAppsUiHelper.ShowCustomUiFeedback_Success reads back under this key.
				result.ExtraParams.AddParameter("validation_product_updates", new List<soccer.user_info_update>(data.product_updates));
			}
			result.ExtraParams.AddParameter("validation_server_transactionId", data.transaction_id);
			result.ExtraParams.AddParameter("validation_is_trackable_purchase", trackable);

			// Throws if SetValidatorListener was never called.
			listener.Listener_OnValidationResult(result);
		}

		/// <summary>
		/// Both Conditional attributes make calls to Log compile away unless UNITY_EDITOR or
		/// MIT_DEBUG is defined.
		/// </summary>
		[System.Diagnostics.Conditional ("UNITY_EDITOR")]
		[System.Diagnostics.Conditional ("MIT_DEBUG")]
		private static void Log(string logStr)
		{
		}


        /// <summary>
        /// Always builds the Google Play variant of the message, whatever platform the app runs on.
        /// </summary>
        private soccer.validate_transaction BuildValidateTransactionMessage(GenericParameters parameters)
        {
            return BuildGoogleValidateTransactionMessage(parameters);
        }

        /// <summary>
        /// Same shape as the Google builder, but puts the receipt in receipt and the store
        /// transaction id in token, and marks the platform APPLE.
        /// </summary>
        private validate_transaction BuildIosValidateTransactionMessage(GenericParameters parameters)
        {
            string iosEncodedreceipt = (string)parameters.TryGetParamterValue("iosEncodedReceipt", string.Empty);
            string iosTransactionId = (string)parameters.TryGetParamterValue("iosTransactionId", string.Empty);
            string currencyCodeString = GetCurrencyCodeString(parameters);
            string localizedPriceString = GetLocalizedPriceString(parameters);
            string payload = (string)parameters.TryGetParamterValue("payload", string.Empty);
            soccer.validate_transaction vt = new soccer.validate_transaction();
            vt.payment_platform = soccer.validate_transaction.payment_plaform_enum.APPLE;
            vt.transaction_id = GetULongRandom();
            if (!string.IsNullOrEmpty(iosEncodedreceipt))
            {
                vt.receipt = iosEncodedreceipt;
            }
            if (!string.IsNullOrEmpty(iosTransactionId))
            {
                vt.token = iosTransactionId;
            }
            // Currency and price are sent only as a pair; if either is missing the server gets
            // neither.
            if (!string.IsNullOrEmpty(currencyCodeString) && !string.IsNullOrEmpty(localizedPriceString))
            {
                vt.local_currency = currencyCodeString;
                vt.local_price = localizedPriceString;
            }
            if (!string.IsNullOrEmpty(payload))
            {
                vt.extra_data.Add(payload);
            }
            return vt;
        }


        private validate_transaction BuildGoogleValidateTransactionMessage(GenericParameters parameters)
        {
            string googlePurchaseData = (string)parameters.TryGetParamterValue("googlePurchaseData", string.Empty);
            string googlePurchaseSignature = (string)parameters.TryGetParamterValue("googlePurchaseSignature", string.Empty);
            string currencyCodeString = GetCurrencyCodeString(parameters);
            string localizedPriceString = GetLocalizedPriceString(parameters);
            string payload = (string)parameters.TryGetParamterValue("payload", string.Empty);
            soccer.validate_transaction vt = new soccer.validate_transaction();
            vt.payment_platform = soccer.validate_transaction.payment_plaform_enum.GOOGLE;
            vt.transaction_id = GetULongRandom();
            if (!string.IsNullOrEmpty(googlePurchaseData))
            {
                vt.receipt = googlePurchaseData;
            }
            if (!string.IsNullOrEmpty(googlePurchaseSignature))
            {
                vt.signature = googlePurchaseSignature;
            }
            if (!string.IsNullOrEmpty(currencyCodeString) && !string.IsNullOrEmpty(localizedPriceString))
            {
                vt.local_currency = currencyCodeString;
                vt.local_price = localizedPriceString;
            }
            if (!string.IsNullOrEmpty(payload))
            {
                vt.extra_data.Add(payload);
            }
            return vt;
        }

        private string GetCurrencyCodeString(GenericParameters parameters)
        {
            return (string)parameters.TryGetParamterValue("currencyCode", string.Empty);
        }

        /// <summary>
        /// A missing price falls back to -1.0 and comes back as an empty string, which makes the
        /// builders leave out both price and currency. Otherwise the value is written with six
        /// decimals under the current culture, so 4.99 becomes 4.990000.
        /// </summary>
        private string GetLocalizedPriceString(GenericParameters parameters)
        {
            double localizedPriceNumber = (double)parameters.TryGetParamterValue("localizedPrice", -1.0);
            if (localizedPriceNumber < 0.0)
            {
                return string.Empty;
            }
            return localizedPriceNumber.ToString("F6");
        }


       

        /// <summary>
        /// Joins two random.Next() values into one ulong: the first becomes the high 32 bits, the
        /// second the low 32. Next() never returns a negative value, so the top bit of each half is
        /// always 0; for example 1 and 2 give 4294967298.
        /// </summary>
        private static ulong GetULongRandom()
        {
            ulong value = (ulong)random.Next();
            ulong value2 = (ulong)random.Next();
            value <<= 32;
            return value | value2;
        } 

	
	}
}
