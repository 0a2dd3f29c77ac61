using System.Collections.Generic;
using SoccerAnalytics.EventsData;

namespace SoccerAnalytics
{
    /// <summary>
    /// Every builder here returns a new dictionary on each call, so the caller may add or change
    /// keys without affecting other events.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Builds the parameters of each analytics event from its data object, one entry per
        /// value, with snake_case names.
        /// </summary>
        public static class ParametersBuilder
        {
            /// <summary>
            /// Where the install came from, as the attribution SDK tells it.
            /// </summary>
            public static Dictionary<string, object> AdjustAttribution()
            {
                // The six attribution fields are copied as they stand, and each key is added even
                // when its field is empty, so every event carries all six.
                com.adjust.sdk.AdjustAttribution attribution = com.adjust.sdk.Adjust.getAttribution();
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["tracker_token"] = attribution.trackerToken;
                parameters["tracker_name"] = attribution.trackerName;
                parameters["network"] = attribution.network;
                parameters["campaign"] = attribution.campaign;
                parameters["adgroup"] = attribution.adgroup;
                parameters["creative"] = attribution.creative;
                return parameters;
            }

            public static Dictionary<string, object> SpinWin(SpinWinData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["placement"] = data.placement;
                parameters["is_gold_spin"] = data.isGoldSpin;
                parameters["spin_skipped"] = data.spinSkipped;
                parameters["prize_type"] = data.prizeType;
                parameters["prize_amount"] = data.prizeAmount;
                parameters["previous_free_spins"] = data.previousFreeSpin;
                parameters["previous_gold_spins"] = data.previousGoldSpin;
                return parameters;
            }

            /// <summary>
            /// Items are listed as "id:quantity:type", separated by commas.
            /// </summary>
            public static Dictionary<string, object> SportBags(SportBagData data)
            {
                List<string> items = new List<string>();
                foreach (SportBagData.SportBagItem item in data.items)
                {
                    // Item ball with quantity 3 and type T becomes "ball:3:T", and two items join
                    // as "ball:3:T,cone:1:T". Neither separator is escaped, so the parts must not
                    // contain ':' or ','.
                    items.Add(item.itemId + ":" + item.quantity + ":" + item.type);
                }
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["category"] = data.category;
                parameters["placement"] = data.placement;
                // An empty item list yields an empty string, and the key is still present.
                parameters["items"] = string.Join(",", items.ToArray());
                return parameters;
            }

            public static Dictionary<string, object> MatchMaking(MatchMakingData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["placement"] = data.placement;
                parameters["match_id"] = data.matchId;
                parameters["tier_id"] = data.tierId;
                parameters["is_free_kicks"] = data.isFreeKicks;
                parameters["is_rematch"] = data.isRematch;
                parameters["duration"] = data.duration;
                parameters["result"] = data.result;
                return parameters;
            }

            public static Dictionary<string, object> Upgrade(UpgradeData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["id"] = data.id;
                parameters["type"] = data.type;
                parameters["amount"] = data.amount;
                // Only the currency kind is sent, as "hard" or "soft", and the amount goes as
                // given.
                parameters["currency"] = data.isHardCurrency ? "hard" : "soft";
                return parameters;
            }

            public static Dictionary<string, object> FacebookLogin(string placement)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["placement"] = placement;
                return parameters;
            }

            public static Dictionary<string, object> FacebookDetails(FacebookDetailsData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["friends_count"] = data.friendsCount;
                parameters["invitable_count"] = data.invitableCount;
                return parameters;
            }

            public static Dictionary<string, object> FacebookChallenge(FacebookChallengeData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["placement"] = data.placement;
                parameters["action"] = data.action;
                parameters["is_sender"] = data.isSender;
                parameters["is_offgame"] = data.isOffgame;
                parameters["is_postponed"] = data.isPostponed;
                parameters["is_free_kicks"] = data.isFreeKicks;
                parameters["tier_id"] = data.tier_id;
                return parameters;
            }

            public static Dictionary<string, object> FacebookFriendStatus(FacebookFriendStatusData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["from_notification"] = data.fromNotification;
                parameters["action"] = data.action;
                return parameters;
            }

            /// <summary>
            /// A negative friends count means the channel does not tell how many were invited, and
            /// is left out.
            /// </summary>
            public static Dictionary<string, object> InviteSent(string channel, string placement, int friendsCount)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["channel"] = channel;
                parameters["placement"] = placement;
                // Zero is a real count and is still sent. Only negative values drop the key, so
                // consumers must accept events without friends_count.
                if (friendsCount >= 0)
                {
                    parameters["friends_count"] = friendsCount;
                }
                return parameters;
            }

            public static Dictionary<string, object> FacebookInviteAccepted(int friendsCount, int rewardAmount, string rewardType)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["friends_count"] = friendsCount;
                parameters["reward_amount"] = rewardAmount;
                parameters["reward_type"] = rewardType;
                return parameters;
            }

            /// <summary>
            /// A promo offer either dismissed or bought; success tells how a purchase ended.
            /// </summary>
            public static Dictionary<string, object> Offer(string promoSystemId, string promoId, string placement, bool dismissed, bool success)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["promo_system_id"] = promoSystemId;
                parameters["promo_id"] = promoId;
                parameters["placement"] = placement;
                // A dismissal never carries success, so the success argument is ignored when
                // dismissed is true.
                parameters["action"] = dismissed ? "dismiss" : "purchase";
                if (!dismissed)
                {
                    parameters["success"] = success;
                }
                return parameters;
            }

            public static Dictionary<string, object> CareerLevelUp(int level)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["level"] = level;
                return parameters;
            }

            public static Dictionary<string, object> Tutorial(TutorialData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["state"] = data.State;
                parameters["result"] = data.result;
                // wrong_shots and user_paid appear only on the tutorial steps that produce them.
                // On other steps the keys are absent, not zero.
                if (data.IsShootingRaceTutorialStep())
                    parameters["wrong_shots"] = data.wrongShots;
                if (data.IsBagOpenedTutorialStep())
                    parameters["user_paid"] = data.userPaid;
                return parameters;
            }

            public static Dictionary<string, object> Achievement(AchievementData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["achievement_id"] = data.achievementId;
                // One data object serves both events, and isCollected picks "collect" or
                // "complete", so OnAchieve or OnCollect must run before this is built.
                parameters["action"] = data.isCollected ? "collect" : "complete";
                parameters["reward_amount"] = data.rewardAmount;
                parameters["currency"] = data.isHardCurrency ? "hard" : "soft";
                return parameters;
            }

            public static Dictionary<string, object> PomRewardRedeemed(string promoId)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["promo_id"] = promoId;
                return parameters;
            }

            public static Dictionary<string, object> CupEventStart(CupEventData data)
            {
                // CupEvent supplies event_id and attempts first. The keys added here are distinct,
                // and indexer assignment would overwrite a matching key rather than throw.
                Dictionary<string, object> parameters = CupEvent(data);
                parameters["started_for_free"] = data.StartedForFree;
                // A free start has no purchase, so virtual_purchase_event_id is sent only when
                // StartedForFree is false.
                if (!data.StartedForFree)
                {
                    parameters["virtual_purchase_event_id"] = data.VirtualPurchaseEventId;
                }
                return parameters;
            }

            public static Dictionary<string, object> CupEventMatch(CupEventData data)
            {
                Dictionary<string, object> parameters = CupEvent(data);
                parameters["match_id"] = data.MatchId;
                parameters["is_free_kicks"] = data.IsFreeKicks;
                parameters["stage"] = data.CurrentStage;
                parameters["won"] = data.Won;
                return parameters;
            }

            public static Dictionary<string, object> CupEventEnd(CupEventData data)
            {
                Dictionary<string, object> parameters = CupEvent(data);
                parameters["stage"] = data.CurrentStage;
                // Any non-null WonCup counts as winning the cup. Only its presence is reported,
                // not its contents.
                parameters["won_cup"] = data.WonCup != null;
                return parameters;
            }

            /// <summary>
            /// Shared base for the three cup events. Each call returns a new dictionary that the
            /// caller extends.
            /// </summary>
            private static Dictionary<string, object> CupEvent(CupEventData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["event_id"] = data.EventId;
                parameters["attempts"] = data.AttemptsCount;
                return parameters;
            }

            public static Dictionary<string, object> Customization(CustomizationData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["placement"] = data.placement;
                parameters["category"] = data.category;
                parameters["duration"] = data.duration;
                return parameters;
            }

            public static Dictionary<string, object> VipPassPurchase(string productId, ulong inAppPurchaseEventId, SoccerAnalyticsEvents.VipPassPlacement placement)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["product_id"] = productId;
                // The ulong id is boxed as it is, not turned into text like the placement below.
                parameters["inapp_purchase_event_id"] = inAppPurchaseEventId;
                // Sent as the enum member name, so renaming a VipPassPlacement member changes the
                // reported value.
                parameters["placement"] = placement.ToString();
                return parameters;
            }

            /// <summary>
            /// Deals are listed as "offer:product:status:before:after", separated by commas, and
            /// purchase event ids likewise.
            /// </summary>
            public static Dictionary<string, object> ShopVisit(ShopVisitData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["origin"] = data.Origin;
                parameters["section_entry"] = data.SectionEntry;
                parameters["duration"] = data.Duration;
                // Both buttons are sent as their ToString text.
                parameters["opening_button"] = data.OpeningButton.ToString();
                parameters["button_status"] = data.ButtonStatus.ToString();
                // Ids 12 and 40 become "12,40", and an empty list gives an empty string.
                // ConvertAll is called on both lists, so neither may be null.
                parameters["inapp_purchase_event_ids"] = string.Join(",", data.InAppPurchaseEventIds.ConvertAll(id => id.ToString()).ToArray());
                parameters["virtual_purchase_event_ids"] = string.Join(",", data.VirtualPurchaseEventIds.ConvertAll(id => id.ToString()).ToArray());
                // Active and elapsed deals share one format and go under separate keys.
                parameters["deals"] = Deals(data.DealsItems);
                parameters["elapsed_deals"] = Deals(data.ElapsedDealsItems);
                return parameters;
            }

            private static string Deals(List<DealsItem> deals)
            {
                List<string> entries = new List<string>();
                foreach (DealsItem deal in deals)
                {
                    // Offer 7, settled 3, status S, before B and after A become "7:3:S:B:A".
                    // Entries are comma-joined without escaping, and an empty list gives an empty
                    // string.
                    entries.Add(deal.offerId + ":" + deal.SettledId + ":" + deal.dealStatus + ":" + deal.itemStatusBefore + ":" + deal.itemStatusAfter);
                }
                return string.Join(",", entries.ToArray());
            }

            public static Dictionary<string, object> FreeCoins(string step, string placement, int rewardAmount)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["step"] = step;
                parameters["placement"] = placement;
                parameters["reward_amount"] = rewardAmount;
                return parameters;
            }

            public static Dictionary<string, object> FreeCoinsCollected(int amount, string placement)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["amount"] = amount;
                parameters["placement"] = placement;
                return parameters;
            }

            public static Dictionary<string, object> Incentivization(IncentivizationData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["type"] = data.type;
                parameters["placement"] = data.placement;
                // A false isClicked is reported as "dismiss", and there is no third outcome.
                parameters["action"] = data.isClicked ? "click" : "dismiss";
                return parameters;
            }

            public static Dictionary<string, object> GiftAction_AcceptingFree(GiftingData data)
            {
                // count holds a different counter for each action: accepted free gifts here, and
                // accepted friend gifts, accepted requests, requested gifts or spontaneously sent
                // gifts in the sibling builders.
                Dictionary<string, object> parameters = GiftAction(data, "accept_free");
                parameters["count"] = data.NumAcceptedFreeGifts;
                parameters["amount"] = data.AmountFreeGifts;
                return parameters;
            }

            public static Dictionary<string, object> GiftAction_AcceptingFromFriends(GiftingData data)
            {
                Dictionary<string, object> parameters = GiftAction(data, "accept_from_friends");
                parameters["count"] = data.NumAcceptedGifts;
                parameters["amount"] = data.AmountFromFriends;
                return parameters;
            }

            public static Dictionary<string, object> GiftAction_AcceptingRequests(GiftingData data)
            {
                Dictionary<string, object> parameters = GiftAction(data, "accept_requests");
                parameters["count"] = data.NumAcceptedRequests;
                return parameters;
            }

            public static Dictionary<string, object> GiftAction_Requesting(GiftingData data)
            {
                Dictionary<string, object> parameters = GiftAction(data, "request");
                parameters["count"] = data.NumRequestedGifts;
                return parameters;
            }

            public static Dictionary<string, object> GiftAction_Sending(GiftingData data)
            {
                Dictionary<string, object> parameters = GiftAction(data, "send");
                parameters["count"] = data.NumGiftsSentSpontaneously;
                // Suggested sends go under their own key, apart from the spontaneous count.
                parameters["suggested_count"] = data.NumSentSuggestedGifts;
                return parameters;
            }

            public static Dictionary<string, object> GiftAction_None(GiftingData data)
            {
                // Carries only the four shared keys, with action "none".
                return GiftAction(data, "none");
            }

            /// <summary>
            /// Shared keys for every gift action. The section is sent as its ToString text.
            /// </summary>
            private static Dictionary<string, object> GiftAction(GiftingData data, string action)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["action"] = action;
                parameters["section"] = data.LastPlayWithFriendsSection.ToString();
                parameters["inbox_size"] = data.StartingInboxSize;
                parameters["suggestions_in_inbox"] = data.StartingNumSuggestionsInInbox;
                return parameters;
            }

            public static Dictionary<string, object> TrackGdprPrivacyPolicyLink(bool policyWithAdConsent)
            {
                return Gdpr("privacy_policy_link", policyWithAdConsent);
            }

            public static Dictionary<string, object> TrackGdprPrivacyPolicyPopupSeen(bool policyWithAdConsent)
            {
                return Gdpr("privacy_policy_popup_seen", policyWithAdConsent);
            }

            public static Dictionary<string, object> TrackGdprPrivacyPolicyAdPermission(bool policyWithAdConsent, bool adConsentIsGiven)
            {
                // Adds ad_consent on top of the shared Gdpr keys. The link and popup-seen events
                // carry no consent choice.
                Dictionary<string, object> parameters = Gdpr("privacy_policy_ad_permission", policyWithAdConsent);
                parameters["ad_consent"] = adConsentIsGiven;
                return parameters;
            }

            /// <summary>
            /// Unlike the events built through Gdpr, this one and the two below carry no
            /// policy_with_ad_consent key.
            /// </summary>
            public static Dictionary<string, object> TrackGdprOptionsTargetedAdsAllowed()
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["action"] = "options_targeted_ads_allowed";
                return parameters;
            }

            public static Dictionary<string, object> TrackUserSawTargetedAdsPopup(bool isRevokingConsent)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["action"] = "targeted_ads_popup_seen";
                parameters["revoking_consent"] = isRevokingConsent;
                return parameters;
            }

            public static Dictionary<string, object> TrackAdConsentPopupChoice(bool isRevokingConsent, bool adConsentIsGiven)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["action"] = "ad_consent_popup_choice";
                parameters["revoking_consent"] = isRevokingConsent;
                parameters["ad_consent"] = adConsentIsGiven;
                return parameters;
            }

            /// <summary>
            /// Shared base of the three privacy policy events. Each call returns a new dictionary.
            /// </summary>
            private static Dictionary<string, object> Gdpr(string action, bool policyWithAdConsent)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["action"] = action;
                parameters["policy_with_ad_consent"] = policyWithAdConsent;
                return parameters;
            }

            public static Dictionary<string, object> TrackVideoAds(string placement, string action, string result)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["placement"] = placement;
                parameters["action"] = action;
                parameters["result"] = result;
                return parameters;
            }

            public static Dictionary<string, object> MatchEnd(MatchData data)
            {
                // Every counter is sent even when zero, unlike the conditional keys in Tutorial.
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["match_id"] = data.MatchId;
                // Game type and end reason go as ToString text.
                parameters["game_type"] = data.GameType.ToString();
                parameters["end_reason"] = data.GetEndReason().ToString();
                parameters["is_bot_match"] = data.IsBotMatch;
                parameters["is_fake_avatar_match"] = data.IsFakeAvatarMatch;
                parameters["bot_motivation"] = data.BotMotivation;
                parameters["player_is_male"] = data.PlayerIsMale;
                parameters["shots"] = data.ShotsDone;
                parameters["shots_inside_goal_area"] = data.ShotsInsideGoalArea;
                parameters["avg_shot_power"] = data.AvgShotPower;
                parameters["goals"] = data.GoalsScored;
                parameters["wall_hits"] = data.WallHits;
                parameters["target_hits"] = data.TargetHits;
                parameters["target_misses"] = data.TargetMisses;
                parameters["shots_received"] = data.ShotsReceived;
                parameters["shots_received_hi_power"] = data.ShotsReceived_HiPower;
                parameters["shots_received_low_power"] = data.ShotsReceived_LowPower;
                parameters["saved_shots"] = data.SavedShots;
                parameters["saved_shots_hi_power"] = data.SavedShotsHiPower;
                parameters["saved_shots_low_power"] = data.SavedShotsLowPower;
                parameters["missed_saves_too_early"] = data.MissedSaves_TooEarly;
                parameters["missed_saves_too_late"] = data.MissedSaves_TooLate;
                parameters["missed_saves_wrong_altitude"] = data.MissedSaves_WrongAlitude;
                parameters["missed_saves_wrong_direction"] = data.MissedSaves_WrongDirection;
                parameters["triggered_replays"] = data.TriggeredReplays;
                return parameters;
            }

            public static Dictionary<string, object> MatchPractice(PracticeData data)
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters["duration"] = data.Duration;
                return parameters;
            }
        }
    }
}
