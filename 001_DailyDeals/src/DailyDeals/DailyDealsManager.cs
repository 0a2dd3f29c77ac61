/*
 * Keeps one scene-wide manager of server-supplied daily offers and tells subscribed listeners when
 * those offers change. SetupDeals must run first. It fixes the end time against
 * realtimeSinceStartup, rebuilds the offer list and an id-keyed dictionary holding the same
 * DailyOffer objects, and fires OnDealsChanged. Update then fires OnDealsAreEnding once, when
 * fewer than 5 seconds are left. A confirmed purchase goes through BoughtResult, which raises the
 * offer's per-session count; DailyOffer reads that count to work out the remaining stock, price,
 * currency and discount. PlayerPrefs entries keyed by user id plus a suffix store generation
 * timestamps, used to tell whether a deal is new or was killed.
 */
namespace DailyDeals
{
    using System.Collections.Generic;
    using UnityEngine;

    public class DailyDealsManager : MonoBehaviour
    {
        /// <summary>
        /// Cached singleton. Awake sets it and OnDestroy clears it; Instance, Get and GetOrCreate
        /// fill it lazily with FindObjectOfType when it is null.
        /// </summary>
        static DailyDealsManager instance;
        /// <summary>
        /// Once a manager has been destroyed, this makes GetOrCreate stop building a new
        /// GameObject. It stays set until another manager's Awake resets it.
        /// </summary>
        static bool isDestroyed;


        [SerializeField]
        public GameObject[] DailyDealsOfferPrefab;
        public List<DailyOffer> thisDailyDealsOffers;
        /// <summary>
        /// Holds the same DailyOffer instances as thisDailyDealsOffers, keyed by offerID, so a
        /// purchase recorded through either one shows up in both.
        /// </summary>
        protected Dictionary<string, DailyOffer> DailyDealsOfferDictionaryById;


        /// <summary>
        /// Both suffixes are appended to the user id passed in, giving each user separate
        /// PlayerPrefs entries.
        /// </summary>
        protected const string ppDealTimestamp = "_deal_timestamp";
        protected const string ppDealKilled = "_deal_killed";

        protected bool isDailyDealsAvailable;

        /// <summary>
        /// Absolute realtimeSinceStartup value at which the current deals expire, not a duration.
        /// </summary>
        protected float dealsEndsAtGameTime;
        /// <summary>
        /// Cleared by SetupDeals and set by Update, so OnDealsAreEnding fires at most once for each
        /// set of deals.
        /// </summary>
        protected bool dealIsEndingSignalled;

        /// <summary>
        /// Server generation id. It is compared with the values saved in PlayerPrefs to decide
        /// whether deals are new or killed.
        /// </summary>
        protected long dealsGenerationTimestamp;

        protected List<IDealsListener> allListeners;


        public static DailyDealsManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = FindObjectOfType<DailyDealsManager>();
                }
                return instance;
            }
        }

        /// <summary>
        /// When several managers wake, the last one to run Awake becomes the static instance.
        /// </summary>
        protected virtual void Awake()
        {
            instance = this;
            isDestroyed = false;
        }

        protected virtual void OnDestroy()
        {
            instance = null;
            isDestroyed = true;
        }



        public static DailyDealsManager Get()
        {
            if (instance == null)
            {
                instance = FindObjectOfType<DailyDealsManager>();
            }
            return instance;
        }

        public static DailyDealsManager GetOrCreate(bool dontDestroyOnLoad)
        {
            if (instance == null)
            {
                instance = FindObjectOfType<DailyDealsManager>();
                if (instance == null && isDestroyed == false)
                {

                    // The component is added while the GameObject is built. Its Awake sets
                    // instance, and the GetComponent result is then assigned to the same object.
                    instance = new GameObject(typeof(DailyDealsManager).Name, new System.Type[] { typeof(DailyDealsManager) }).GetComponent<DailyDealsManager>();
                    if (dontDestroyOnLoad)
                    {
                        DontDestroyOnLoad(instance.gameObject);
                    }
                }
            }
            return instance;
        }

        public static DailyDealsManager GetOrCreate()
        {
            return GetOrCreate(false);
        }

        public void SetupDeals(DailyOffers serverData)
        {
            // Converts the server's relative countdown into an end point on the real-time clock.
            // For example, realtimeSinceStartup 100 plus seconds_remaining 3600 gives 3700;
            // timeScale has no effect on this clock.
            dealsEndsAtGameTime = Time.realtimeSinceStartup + serverData.seconds_remaining;

            dealsGenerationTimestamp = serverData.generation_timestamp;

            // Replaces the previous collections outright. Offers from an earlier SetupDeals, along
            // with their boughtInThisSession counts, are no longer reachable from the manager.
            thisDailyDealsOffers = new List<DailyOffer>();
            DailyDealsOfferDictionaryById = new Dictionary<string, DailyOffer>();

            int i;
            for (i = 0; i < serverData.offers.Count; i++)
            {
                DailyOffer tmp = new DailyOffer();
                tmp.offerData = serverData.offers[i];
                tmp.boughtInThisSession = 0;
                // Records the offer's position in the server's order.
                tmp.index = i;

                thisDailyDealsOffers.Add(tmp);
                // Dictionary.Add throws on a repeated offerID, which would leave the list holding
                // more entries than the dictionary.
                DailyDealsOfferDictionaryById.Add(tmp.offerData.offerID, tmp);
            }
           
            // Re-arms the ending signal so Update can notify listeners about this new set of
            // deals.
            dealIsEndingSignalled = false;
            if (allListeners != null)
            {
                for (i = 0; i < allListeners.Count; i++)
                {
                    allListeners[i].OnDealsChanged();
                }
            }
        }




        /// <summary>
        /// Creates the listener list on first use and ignores a listener that is already
        /// subscribed, so no callback is delivered twice.
        /// </summary>
        public void Subscribe(IDealsListener listener)
        {
            if (allListeners == null)
            {
                allListeners = new List<IDealsListener>();
            }

            if (allListeners.Contains(listener) == false)
            {
                allListeners.Add(listener);
            }
        }


        public void Unsubscribe(IDealsListener listener)
        {
            if (allListeners == null)
            {
                allListeners = new List<IDealsListener>();
            }

            if (allListeners.Contains(listener))
            {
                allListeners.Remove(listener);
            }
        }


        /// <summary>
        /// Returns a negative value once the deals have expired. It returns -1 when SetupDeals has
        /// never run.
        /// </summary>
        public float GetThisDealRemainingTime()
        {
            if (thisDailyDealsOffers != null)
            {
                return dealsEndsAtGameTime - Time.realtimeSinceStartup;
            }
            return -1f;
        }



        /// <summary>
        /// Returns null for an id that is not among the current offers.
        /// </summary>
        public DailyOffer GetCurrentOfferById(string dealId)
        {
            if (DailyDealsOfferDictionaryById.ContainsKey(dealId))
            {
                return DailyDealsOfferDictionaryById[dealId];
            }

            return null;
        }


        public bool isAvailable()
        {
            return isDailyDealsAvailable;
        }

        /// <summary>
        /// Stays true after expiry as well, because the difference keeps falling below zero.
        /// </summary>
        public bool GetThisDealIsEndingIn5Secs()
        {
            if (thisDailyDealsOffers != null && dealsEndsAtGameTime - Time.realtimeSinceStartup < 5f)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetThisDealNumberOfCards()
        {
            if (thisDailyDealsOffers != null)
            {
                return thisDailyDealsOffers.Count;
            }

            return 0;
        }

        public DailyOffer GetThisDealCard(int offerNumber)
        {
            // Returns null when offerNumber is at or past the end of the list.
            if (thisDailyDealsOffers != null && thisDailyDealsOffers.Count > offerNumber)
            {
                return thisDailyDealsOffers[offerNumber];
            }

            return null;
        }

        /// <summary>
        /// Requires at least two offers; a single offer does not count.
        /// </summary>
        public bool AreSpecialOffersAvailable()
        {
            bool ret = false;

            if (thisDailyDealsOffers != null)
            {
                ret = thisDailyDealsOffers.Count > 1;
            }

            return ret;
        }


        public List<DailyOffer> GetSpecialOffers()
        {
            List<DailyOffer> ret = thisDailyDealsOffers;
            if (ret == null)
            {
                return new List<DailyOffer>();
            }

            // Leaves out the offer with id "OLD" from a copy, so the live list keeps it.
            ret = new List<DailyOffer>(ret);
            // Find yields null when no offer has that id, and Remove(null) then leaves the copy
            // unchanged.
            ret.Remove(ret.Find(x => x.offerData.offerID.Equals("OLD")));
            return ret;
        }

        /// <summary>
        /// Calls OnDealCardUpdated on every listener for each offer whose id matches, with the
        /// current DailyOffer. Without listeners it does nothing.
        /// </summary>
        public void RequestDealUpdate(string offerID)
        {
            if (allListeners != null)
            {
                for (int i = 0; i < thisDailyDealsOffers.Count; i++)
                {
                    DailyOffer item = thisDailyDealsOffers[i];
                    if (item.offerData.offerID == offerID)
                    {
                        for (int h = 0; h < allListeners.Count; h++)
                        {
                            allListeners[h].OnDealCardUpdated(offerID, item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends one OnDealCardUpdated per offer to every listener, in list order.
        /// </summary>
        public void RequestAllDealUpdate()
        {
            for (int i = 0; i < thisDailyDealsOffers.Count; i++)
            {
                DailyOffer item = thisDailyDealsOffers[i];
                if (allListeners != null)
                {
                    for (int h = 0; h < allListeners.Count; h++)
                    {
                        allListeners[h].OnDealCardUpdated(item.offerData.offerID, item);
                    }
                }
            }
        }

        public long GetDealsGenerationTimestamp()
        {
            return dealsGenerationTimestamp;
        }


        /// <summary>
        /// Returns 0 when the key is missing or not a number, since TryParse sets its out value to
        /// 0 on failure.
        /// </summary>
        public long GetSavedDealsGenerationTimestamp(string forUser)
        {
            string timestampStr = PlayerPrefs.GetString(forUser + ppDealTimestamp, string.Empty);

            long timestamp = 0;
            long.TryParse(timestampStr, out timestamp);
            return timestamp;
        }

        public long GetSavedDealsAsKilledTimestamp(string forUser)
        {

            string killedStr = PlayerPrefs.GetString(forUser + ppDealKilled, string.Empty);

            long timestamp = 0;
            long.TryParse(killedStr, out timestamp);
            return timestamp;
        }


        /// <summary>
        /// Checks only network reachability. A true result just allows the purchase flow to go on,
        /// and subclasses can add further checks.
        /// </summary>
        public virtual bool TryBuyDeal(string dealId)
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                return false;
            }


            return true;
        }





        /// <summary>
        /// True only when the offer exists and has stock left after this session's purchases.
        /// </summary>
        public virtual bool BuyDealCardRequest(string dealId)
        {
            DailyOffer dealCard = GetCurrentOfferById(dealId);
            if (dealCard != null && dealCard.GetCanBeBought() == true)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Treats purchase_id as an offerID. On a match it records one purchase and notifies
        /// listeners; otherwise it returns false.
        /// </summary>
        public virtual bool BoughtResult(string purchase_id)
        {
            DailyOffer tmp = GetCurrentOfferById(purchase_id);

            if (tmp != null)
            {
                CardBoughtUpdate(tmp.offerData.offerID);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Use this function if you want to mark the item with red color (when you'll update the ui with the information)
        /// </summary>
        public virtual DailyOffer GetOldItem()
        {
            return null;
        }

        void CardBoughtUpdate(string ID)
        {
            if (thisDailyDealsOffers == null)
            {
                return;
            }

            // Looks the offer up by the id of one already found, so the same object held in the
            // list is updated.
            DailyOffer stats = DailyDealsOfferDictionaryById[ID];
            // This count drives GetRemaining, GetCanBeBought and the price tier in DailyOffer.
            stats.boughtInThisSession += 1;

            if (allListeners != null)
            {
                for (int i = 0; i < allListeners.Count; i++)
                {
                    allListeners[i].OnDealCardUpdated(ID, stats);
                }
            }
        }




        public void SaveCurrentDealsGenerationTimestamp(string forUser)
        {
            PlayerPrefs.SetString(forUser + ppDealTimestamp, dealsGenerationTimestamp.ToString());
        }

        /// <summary>
        /// Killed means the saved kill timestamp equals the current generation. A missing key
        /// parses to 0, so the result is true only when the generation is 0.
        /// </summary>
        public bool IsDealKilled(string forUser)
        {
            string killedStr = PlayerPrefs.GetString(forUser + ppDealKilled, string.Empty);
            long timestamp = 0;
            long.TryParse(killedStr, out timestamp);

            if (timestamp == dealsGenerationTimestamp)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// New means the saved generation differs from the current one. A missing key reads as 0,
        /// so deals count as new unless their generation is 0.
        /// </summary>
        public bool isDealNew(string forUser)
        {
            string timestampStr = PlayerPrefs.GetString(forUser + ppDealTimestamp, string.Empty);
            long timestamp = 0;
            long.TryParse(timestampStr, out timestamp);

            if (timestamp != dealsGenerationTimestamp)
            {
                return true;
            }
            return false;
        }




        /// <summary>
        /// Stores the current generation, so IsDealKilled returns true until SetupDeals brings a
        /// different generation.
        /// </summary>
        public void SaveCurrentDealsAsKilled(string forUser)
        {
            PlayerPrefs.SetString(forUser + ppDealKilled, dealsGenerationTimestamp.ToString());
        }


        /// <summary>
        /// Stores a caller-chosen timestamp, which IsDealKilled matches against whichever
        /// generation is loaded later.
        /// </summary>
        public void SaveCurrentDealsAsKilled(string forUser, long timestamp)
        {
            PlayerPrefs.SetString(forUser + ppDealKilled, timestamp.ToString());
        }

      


        /// <summary>
        /// Runs the purchase success path directly with the given id.
        /// </summary>
        protected void SimulateDealSuccesful(string purchase_id)
        {
            BoughtResult(purchase_id);

        }




        /// <summary>
        /// Checks every frame once deals exist. For example, with the end at 3700 and real time
        /// 3695.5, 4.5 is below 5, so listeners are told and the flag stops any repeat.
        /// </summary>
        protected void Update()
        {
            if (thisDailyDealsOffers != null && dealIsEndingSignalled == false)
            {
                if (dealsEndsAtGameTime - Time.realtimeSinceStartup < 5f)
                {
                    if (allListeners != null)
                    {
                        for (int i = 0; i < allListeners.Count; i++)
                        {
                            allListeners[i].OnDealsAreEnding();
                        }
                    }
                    dealIsEndingSignalled = true;
                }
            }
        }
    }


    [System.Serializable]
    public class DailyOffer
    {
        public int boughtInThisSession;
        public DailyOfferData offerData;

        public int index = -1;

        public int GetQuantity()
        {
            return offerData.quantity;
        }

        public bool GetCanBeBought()
        {
            // For example, remaining 3 with 2 bought this session gives 1, so true; with 3 bought
            // it gives 0, so false.
            return offerData.remaining - boughtInThisSession > 0;
        }


        public int GetRemaining()
        {
            return offerData.remaining - boughtInThisSession;
        }

        public int GetPrice()
        {
            if (offerData == null || offerData.prizes == null || offerData.prizes.Count == 0)
            {
                return 0;
            }

            // The tier index is the total bought so far: max_buyable minus remaining counts
            // earlier purchases, and the session count is added. With max 5, remaining 3 and 1
            // bought, the index is 3; with only 3 prizes, the last one, prizes[2], is used.
            if (offerData.max_buyable - (offerData.remaining) + boughtInThisSession < offerData.prizes.Count)
            {
                return offerData.prizes[offerData.max_buyable - (offerData.remaining) + boughtInThisSession];
            }
            else
            {
                return offerData.prizes[offerData.prizes.Count - 1];
            }
        }


        public string GetCurrency()
        {
            if (offerData == null || offerData.currencies == null || offerData.currencies.Count == 0)
            {
                return string.Empty;
            }

            // Same tier index as GetPrice. Past the end of the list, the last currency is reused.
            if (offerData.max_buyable - (offerData.remaining) + boughtInThisSession < offerData.currencies.Count)
            {
                return offerData.currencies[offerData.max_buyable - (offerData.remaining) + boughtInThisSession];
            }
            else
            {
                return offerData.currencies[offerData.currencies.Count - 1];
            }
        }




        public int GetDiscount()
        {
            if (offerData == null || offerData.discounts == null || offerData.discounts.Count == 0)
            {
                return 0;
            }

            // Same tier index as GetPrice. Past the end of the list, the last discount is reused.
            if (offerData.max_buyable - (offerData.remaining) + boughtInThisSession < offerData.discounts.Count)
            {
                return offerData.discounts[offerData.max_buyable - (offerData.remaining) + boughtInThisSession];
            }
            else
            {
                return offerData.discounts[offerData.discounts.Count - 1];
            }
        }

    }

    [System.Serializable]
    public class DailyOffers
    {

        /// <summary>
        /// Server payload passed to SetupDeals. Each entry becomes one DailyOffer, in this order.
        /// </summary>
        public List<DailyOfferData> offers;
        /// <summary>
        /// Relative countdown that SetupDeals turns into an absolute end time.
        /// </summary>
        public float seconds_remaining;
        public long generation_timestamp;


    }

    [System.Serializable]
    public class DailyOfferData
    {
        /// <summary>
        /// Price tiers indexed by purchase count. Currencies and discounts use the same indexing.
        /// </summary>
        public List<int> prizes;
        public List<string> currencies;
        public List<int> discounts;

        /// <summary>
        /// Stock as the server reports it. This session's purchases are subtracted in DailyOffer,
        /// not here.
        /// </summary>
        public int remaining;
        public int max_buyable;
        public int quantity;
        public string offerID;
        public string titleTag = string.Empty;
        public string descriptionTag = string.Empty;
        public List<OfferItemData> items;
        public DailyDealType OfferType;

        public bool IsInappPurchase;
        public string InappPurchaseId = string.Empty;

    }

    [System.Serializable]
    public class OfferItemData
    {
        public int productId;
        public int productQuantity;
        public string customDescription = string.Empty;

    }

    /// <summary>
    /// Throw inside this class all the different types of Daily Deals Type you need to recognize
    /// </summary>
    public enum DailyDealType
    {
        SMALL,
        BIG,
        MEDIUM,
        BALL,
        BALL_BOX,
        NORMAL_BOX,
        BIG_OFFER,
        DEAL,
        SPECIAL_DOWNSIZED,
        SPECIAL_UPSIZED,
        SPECIAL_OFFER_BIG,
        SPECIAL_OFFER_SMALL,
    }

    //This is an interface that defines some standard callbacks
    public interface IDealsListener
    {
        void OnDealsChanged();
        void OnDealsAreEnding();
        /// <summary>
        /// Called after a recorded purchase and on explicit update requests, with the offer's
        /// current state.
        /// </summary>
        void OnDealCardUpdated(string id, DailyOffer card);
    }
}
