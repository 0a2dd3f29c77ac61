/*
 * Handles VIP passes: looks up pass configuration, checks ownership, starts purchases and asks the
 * server to consume a bought pass. Initialize must run first; until then every lookup finds
 * nothing. It also records which events' VIP animation the player has seen. It loads the set from
 * PlayerPrefs on first use under a key made from the user id, and saves it back after every
 * addition.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class VipTournamentHandler
{
    //This class is on charge of all logic related to vip Tournaments.

    public static bool fromRewardPage;
    /// <summary>
    /// Handle sent with the consume request when fromRewardPage is set.
    /// </summary>
    public static string dHandle = string.Empty;
    private const string ppVipAnimation = "_vip_animation_seen";
    private Dictionary<string, VipPassData> allVipPassData;
    /// <summary>
    /// Lazily loaded; null means PlayerPrefs has not been read yet.
    /// </summary>
    private HashSet<int> eventWithAnimationSeen;

    public void Initialize()
    {
        allVipPassData = ConfigurationManager.Instance.GetVipPassData();
    }

    //OWNING
    public bool HasVipPass(string vipPassId)
    {
        // Ownership is checked against the pass's vipProduct, not its id; unknown ids count as not
        // owned.
        if (allVipPassData != null && allVipPassData.ContainsKey(vipPassId))
        {
            return PlayerData.Instance.OwnProduct(allVipPassData[vipPassId].vipProduct);
        }
        return false;
    }

    public VipPassData GetVipPassData(string vipPassId)
    {
        if (allVipPassData != null && allVipPassData.ContainsKey(vipPassId))
        {
            return allVipPassData[vipPassId];
        }
        return null;
    }

    //BUYING
    public bool TryBuyVipPass(string vipPassId)
    {
        if (allVipPassData == null || !allVipPassData.ContainsKey(vipPassId))
        {
            return false;
        }

        if (SoccerInApps.Instance.IsProductAvailable(allVipPassData[vipPassId].purchase_id))
        {
            UIRoot.Instance.ShowWaitingPanel(LocalizationManager.Instance.GetLocaleString("feedback_purchase_wait"));
            SoccerInApps.Instance.PurchaseProduct(allVipPassData[vipPassId].purchase_id);
            return true;
        }
        return false;
    }

    //Consume requests. 
    public void OnVipPassBought()
    {
        // A purchase made from the reward page consumes with dHandle; any other purchase sends an
        // empty handle.
        if (fromRewardPage)
        {
            ServerConnection.Instance.RequestVipPassConsume(dHandle);
        }
        else
        {
            ServerConnection.Instance.RequestVipPassConsume(String.Empty);
        }
    }


    public bool HasSeenVipAnimationForEvent(int eventId)
    {
        if (eventWithAnimationSeen == null)
        {
            ParseVipAnimationSeenFromPlayerPref();
        }

        return eventWithAnimationSeen.Contains(eventId);
    }

    public void SetVipAnimationAsSeenForEvent(int eventId)
    {
        if (eventWithAnimationSeen == null)
        {
            ParseVipAnimationSeenFromPlayerPref();
        }

        // Duplicate ids leave the set unchanged, but the preference is rewritten anyway.
        eventWithAnimationSeen.Add(eventId);
        SaveVipAnimationSeenToPlayerPref();
    }

    /// <summary>
    /// The stored value is ids separated by semicolons, e.g. "4;7;" gives {4, 7}. Entries that fail
    /// to parse, such as the empty piece after a trailing semicolon, are skipped.
    /// </summary>
    private void ParseVipAnimationSeenFromPlayerPref()
    {
        eventWithAnimationSeen = new HashSet<int>();
        string seenAnimation = PlayerPrefs.GetString(PlayerData.Instance.userData.id + ppVipAnimation, String.Empty);
        string[] eventIds = seenAnimation.Split(';'); ;

        for (int i = 0; i < eventIds.Length; i++)
        {
            int thisId = 0;
            if (int.TryParse(eventIds[i], out thisId))
            {
                eventWithAnimationSeen.Add(thisId);
            }
        }
    }

    /// <summary>
    /// Each id is written followed by a semicolon, in the set's enumeration order.
    /// </summary>
    private void SaveVipAnimationSeenToPlayerPref()
    {
        string prefToSave = String.Empty;
        foreach (var eventWithSeenId in eventWithAnimationSeen)
        {
            prefToSave += eventWithSeenId + ";";
        }

        prefToSave.Remove(prefToSave.Length-1, 1);
        PlayerPrefs.SetString(PlayerData.Instance.userData.id + ppVipAnimation, prefToSave);
    }

    /// <summary>
    /// Configuration record for one pass; purchase_id is the store product and vipProduct is the
    /// owned-product id checked by HasVipPass.
    /// </summary>
    public class VipPassData
    {
        public string vipId;
        public string purchase_id;
        public int vipProduct;
        public string descriptionId;
        public string group;

        public override string ToString()
        {
            return "vipId=>" + vipId + " purchase_id=>" + purchase_id + " vipProduct=>" + vipProduct + " descriptionId=>" + descriptionId;
        }
    }

    //The same as SpecialEventReward, but with an extra item up at hand. Whether or not the ticket is clickable
    public class SpecialEventVipReward : SpecialEventReward
    {
        public bool canBeClaimed;
        public int eventId;

        /// <summary>
        /// Type, text id, quantity and id go to the base reward, and only the claim flag and event
        /// id are stored here.
        /// </summary>
        public SpecialEventVipReward(SpecialEventReward.Type type, string infoTextId, bool canBeClaimed, int eventId, int quantity = 1, int id = 0)
                    : base(type, infoTextId, quantity, id)
        {
            this.canBeClaimed = canBeClaimed;
            this.eventId = eventId;
        }

        public override string ToString()
        {
            return base.ToString() + " can be claimed:" + canBeClaimed;
        }
    }

}
