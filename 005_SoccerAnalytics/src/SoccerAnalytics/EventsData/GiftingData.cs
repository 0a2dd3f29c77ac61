/*
 * Accumulates counts of gift actions during one visit to the friends and gifts page, along with a
 * snapshot of the inbox size taken when the counters are reset. Callers report each action through
 * the On methods, which only add to the counters. The HasAction_ properties and HasNoAction derive
 * yes/no flags from those counters. Clear resets everything and retakes the snapshot, and the
 * constructor runs it once.
 */
namespace SoccerAnalytics.EventsData {

public class GiftingData {

    public GiftingData() {
        Clear();
    }

    public UIPlayWithFriendsPage.Sections LastPlayWithFriendsSection { get; private set; }
    public int StartingInboxSize { get; private set; }
    public int StartingNumSuggestionsInInbox { get; private set; }
    public int NumAcceptedFreeGifts { get; private set; }
    public int NumAcceptedGifts { get; private set; }
    public int NumRequestedGifts { get; private set; }
    public int NumSentGifts { get; private set; }
    public int NumAcceptedRequests { get; private set; }
    public int NumSentSuggestedGifts{ get; private set; }

    /// <summary>
    /// Unlike the counts above, these totals have public setters, so they can change outside
    /// OnAcceptingFreeGift and OnAcceptingGift.
    /// </summary>
    public int AmountFreeGifts { get; set; }
    public int AmountFromFriends { get; set; }

    public bool HasAction_AcceptingFree => NumAcceptedFreeGifts > 0;
    public bool HasAction_AcceptingFromFriends => NumAcceptedGifts > 0;
    public bool HasAction_AcceptingRequests => NumAcceptedRequests > 0;
    public bool HasAction_Requesting => NumRequestedGifts > 0;
    public bool HasAction_Sending => NumGiftsSentSpontaneously > 0;
    /// <summary>
    /// Gifts sent minus those sent to accept requests: with 5 sent and 3 answering requests, 2 are
    /// spontaneous and HasAction_Sending is true.
    /// </summary>
    public int NumGiftsSentSpontaneously => NumSentGifts - NumAcceptedRequests;

    /// <summary>
    /// Built only from the five flags above; NumSentSuggestedGifts and the amount totals play no
    /// part.
    /// </summary>
    public bool HasNoAction => !HasAction_AcceptingFree && !HasAction_AcceptingFromFriends 
        && !HasAction_AcceptingRequests && !HasAction_Requesting && !HasAction_Sending;

    public void Clear() {
        // The snapshot is retaken first, so it matches the moment the counters restart.
        RefreshInboxCounters();
        LastPlayWithFriendsSection = UIPlayWithFriendsPage.Sections.playSection;

        NumAcceptedFreeGifts = 0;
        NumAcceptedGifts = 0;
        NumRequestedGifts = 0;
        NumSentGifts = 0;
        NumAcceptedRequests = 0;
        NumSentSuggestedGifts = 0;

        AmountFreeGifts = 0;
        AmountFromFriends = 0;
    }

    public void RefreshInboxCounters() {
        // Without the gifts singleton the previous snapshot stays, which is zero for a fresh
        // instance.
        if (SoccerGifts.Instance == null) {
            return;
        }
        StartingNumSuggestionsInInbox = SoccerGifts.Instance.GetAllFulfillableGiftSuggestedRequests().Count;
        // Sums received gifts, fulfillable requests and the suggested-request count taken on the
        // line above.
        StartingInboxSize = SoccerGifts.Instance.GetAllReceivedGifts().Count + SoccerGifts.Instance.GetAllFulfillableGiftRequests().Count + StartingNumSuggestionsInInbox;
    }

    public void OnAcceptingFreeGift(int amount) {
        NumAcceptedFreeGifts++;
        AmountFreeGifts += amount;
    }

    /// <summary>
    /// The count rises by one per call while amount adds its value, so the count and the total can
    /// differ.
    /// </summary>
    public void OnAcceptingGift(int amount) {
        NumAcceptedGifts++;
        AmountFromFriends += amount;
    }

    public void OnRequestingGifts(int numGifts) {
        NumRequestedGifts += numGifts;
    }

    public void OnSendingGifts(int numGifts) {
        NumSentGifts += numGifts;
    }

    public void OnAcceptingRequests(int numGifts) {
        NumAcceptedRequests += numGifts;
    }

    public void OnSendingSuggestedGifts(int numGifts) {
        NumSentSuggestedGifts += numGifts;
    }

    public void SetLastPlayWithFriendsSection(UIPlayWithFriendsPage.Sections lastPlayWithFriendsSection) {
        LastPlayWithFriendsSection = lastPlayWithFriendsSection;
    }
}
}
