/*
 * Turns gameplay, UI, store, social and privacy callbacks into named analytics events posted
 * through SoccerGoliath.Instance.PostEvent. Most flows keep one reusable data object: handler
 * calls fill it, a SoccerAnalytics.Utils.ParametersBuilder method turns it into event parameters,
 * and it is then cleared or reset. The lastPage string is shared by many handlers: some read it as
 * the placement of the event they are recording before moving it to a new page name through
 * UpdateLastPage. Several flows need their calls in order, such as a begin or start call before
 * the matching end call, and a recorded placement before the login or purchase confirmation that
 * reports it. The Adjust attribution event is held back until the session state has arrived.
 */
using System.Collections.Generic;

/// <summary>
/// Single analytics hub built on Manager&lt;SoccerAnalyticsEvents&gt;. Callers reach it through
/// Instance and report each game or UI event to one of its On... methods.
/// </summary>
public class SoccerAnalyticsEvents : Manager<SoccerAnalyticsEvents>
{
    /// <summary>
    /// Records where a VIP pass purchase was started. SetVipPassPurchasePlacement stores a value,
    /// and OnInAppPurchaseEventId reports it and then resets it to Undefined, so each stored
    /// placement applies to one purchase confirmation only.
    /// </summary>
    public enum VipPassPlacement
    {
        Undefined,
        TournamentTeaser,
        TournamentTutorial,
        TournamentTrack,
        TournamentInfo,
        GetAdditionalAttempts
    }

    #region ATTRIBUTES

    // When a user receives an incentivization, this flag is turned on by
    // UIIncentivizationPopup::Login if that came from an incentivization.
    private bool isForIncentivization = false;

    /// <summary>
    /// Starts true. OnPayingCustomerInfo sets it to the inverse of the paying flag, and
    /// OnInAppPurchase forces it to false.
    /// </summary>
    private bool hasNeverPurchased = true;
    
    // The bookAdjustAttributionEventAtNextSessionState is used to control the Adjust Attribution event. It is 
    // required to make sure that the other session state attributes (like userid or payer status) are available
    // when sending the event
    private bool bookAdjustAttributionEventAtNextSessionState = false;

    // Keeps track of the last page (screen) entered
    private string lastPage = string.Empty;

    // Used to know where has a Facebook login happened
    private string fbLoginPlacement = string.Empty;

    // Used to keep track of the latest play-with-friends section before leaving its page
    private UIPlayWithFriendsPage.Sections lastPlayWithFriendsSection;

    /// <summary>
    /// Reset to Undefined after every in-app purchase confirmation, whether or not the product was
    /// a pass.
    /// </summary>
    private SoccerAnalyticsEvents.VipPassPlacement vipPassPurchasePlacement = SoccerAnalyticsEvents.VipPassPlacement.Undefined;

    /// <summary>
    /// Each data object below gathers the fields of one event type across several handler calls.
    /// They are created once and reused, and between events they are reset through their own Clear
    /// or finishing methods rather than being replaced.
    /// </summary>
    private SoccerAnalytics.EventsData.MatchData matchData = new SoccerAnalytics.EventsData.MatchData();
    private SoccerAnalytics.EventsData.SpinWinData spinwin = new SoccerAnalytics.EventsData.SpinWinData();
    private SoccerAnalytics.EventsData.SportBagData sportbag = new SoccerAnalytics.EventsData.SportBagData();
    private SoccerAnalytics.EventsData.MatchMakingData matchmaking = new SoccerAnalytics.EventsData.MatchMakingData();
    private SoccerAnalytics.EventsData.UpgradeData upgrade = new SoccerAnalytics.EventsData.UpgradeData();
    private SoccerAnalytics.EventsData.CustomizationData customization = new SoccerAnalytics.EventsData.CustomizationData();
    private SoccerAnalytics.EventsData.FacebookDetailsData fbFriends = new SoccerAnalytics.EventsData.FacebookDetailsData();
    private SoccerAnalytics.EventsData.FacebookChallengeData fbChallenge = new SoccerAnalytics.EventsData.FacebookChallengeData();
    private SoccerAnalytics.EventsData.FacebookFriendStatusData fbFriendStatus = new SoccerAnalytics.EventsData.FacebookFriendStatusData();
    private SoccerAnalytics.EventsData.IncentivizationData incentivization = new SoccerAnalytics.EventsData.IncentivizationData();
    private SoccerAnalytics.EventsData.ShopVisitData shopVisit = new SoccerAnalytics.EventsData.ShopVisitData();
    private SoccerAnalytics.EventsData.PracticeData practiceData = new SoccerAnalytics.EventsData.PracticeData();
    private SoccerAnalytics.EventsData.TutorialData tutorialData = new SoccerAnalytics.EventsData.TutorialData();
    private SoccerAnalytics.EventsData.VideoAdsEventData videoAdsData = new SoccerAnalytics.EventsData.VideoAdsEventData();
    private SoccerAnalytics.EventsData.AchievementData achievementData = new SoccerAnalytics.EventsData.AchievementData();
    private SoccerAnalytics.EventsData.GiftingData giftingData = new SoccerAnalytics.EventsData.GiftingData();
    /// <summary>
    /// Cup event state spans several matches. It is cleared only when the cup end event is posted,
    /// not after each match.
    /// </summary>
    private CupEventData cupEventData = new CupEventData();
    /// <summary>
    /// The same instance is subscribed to DailyDealsManager and handed to shopVisit in Start, so
    /// deal item replacements it records are visible when the shop visit event is built.
    /// </summary>
    private SoccerAnalytics.EventsData.DealsRandomItemReplacements dealsRandomItemReplacements = new SoccerAnalytics.EventsData.DealsRandomItemReplacements();

    #endregion

    #region PROPERTIES

    /// <summary>
    /// A snapshot copied from SoccerVideoAds.ProgressiveVideoAdsProgress in
    /// OnVideoAdsProgressiveAction. Only this class can set it.
    /// </summary>
    public int ProgressiveVideoAdsStep { get; private set; }

    #endregion

    #region MANAGER FUNCTIONS

    /// <summary>
    /// Returns whatever the Manager base Get call yields for this type.
    /// </summary>
    public static SoccerAnalyticsEvents Instance
    {
        get { return Get(); }
    }

    /// <summary>
    /// base.Awake runs first so the Manager base setup happens. DontDestroyOnLoad then keeps this
    /// object and its accumulated event data alive across Unity scene loads, which flows such as
    /// cup events and shop visits rely on.
    /// </summary>
    private void Awake ()
    {
        base.Awake();
        DontDestroyOnLoad( gameObject );
    }

    /// <summary>
    /// Unity calls Start after Awake, before the first frame. This wires the shared deal
    /// replacement helper both to the daily deals manager and to the shop visit data.
    /// </summary>
    private void Start ()
    {
        DailyDeals.DailyDealsManager.Instance.Subscribe( dealsRandomItemReplacements );
        shopVisit.SetDealsRandomItemsReplacementHelper( dealsRandomItemReplacements );
    }

    #endregion

    #region EVENTS HANDLING

    /// <summary>
    /// Forwards the session state to SoccerGoliath before posting any booked attribution event, in
    /// line with the requirement noted on the booking flag. The flag is reset after posting, so a
    /// booked event goes out once.
    /// </summary>
    public void OnSessionStateReceived ()
    {
        SoccerGoliath.Instance.OnSessionStateReceived();

        if ( bookAdjustAttributionEventAtNextSessionState )
        {
            SoccerGoliath.Instance.PostEvent( "ua_tracker",
                SoccerAnalytics.Utils.ParametersBuilder.AdjustAttribution() );
            bookAdjustAttributionEventAtNextSessionState = false;
        }
    }
    
    /// <summary>
    /// If the session state is already there, the ua_tracker event is posted at once. Otherwise it
    /// is booked for OnSessionStateReceived. Several calls before the session state only set the
    /// flag again, so a single event is posted when it arrives.
    /// </summary>
    public void OnAdjustAttributionReceived ()
    {
        if ( ServerConnection.Instance.SessionStateArrived )
        {
            SoccerGoliath.Instance.PostEvent( "ua_tracker",
                SoccerAnalytics.Utils.ParametersBuilder.AdjustAttribution() );
        }
        else
        {
            bookAdjustAttributionEventAtNextSessionState = true;
        }
    }

    /// <summary>
    /// Overwrites the flag with the server's view, so this call can set it back to true as well as
    /// to false.
    /// </summary>
    public void OnPayingCustomerInfo ( bool isPayingCustomer )
    {
        hasNeverPurchased = !isPayingCustomer;
    }

    public void OnInAppPurchase ( Mit_InApps.Utils.InAppPurchase purchase )
    {
        hasNeverPurchased = false;
    }

    #endregion

    #region ATTENTION EVENTS HANDLING

    /// <summary>
    /// The placement is read from lastPage before UpdateLastPage moves it to "SpinAndWin". Swapping
    /// the two steps would report every spin as placed on the spin page itself.
    /// </summary>
    public void OnSpinAndWinSpin ()
    {
        spinwin.Clear();
        spinwin.SetPlacement( lastPage );
        UpdateLastPage( "SpinAndWin" );
    }

    /// <summary>
    /// Posts the prize result and finishes with OnSpinAndWinDone rather than Clear. The next
    /// OnSpinAndWinSpin clears the data before a new spin.
    /// </summary>
    public void OnSpinAndWinPrize ( bool isGoldSpin, string prizeType, int prizeAmount )
    {
        spinwin.OnSpinAndWinReceived( isGoldSpin, prizeType, prizeAmount );
        SoccerGoliath.Instance.PostEvent( "spin_win",
            SoccerAnalytics.Utils.ParametersBuilder.SpinWin( spinwin ) );

        spinwin.OnSpinAndWinDone();
    }

    /// <summary>
    /// A dismissed spin is also posted as a spin_win event and then fully cleared.
    /// </summary>
    public void OnSpinAndWinDismissed ()
    {
        spinwin.OnSpinAndWinDismissed();
        SoccerGoliath.Instance.PostEvent( "spin_win",
            SoccerAnalytics.Utils.ParametersBuilder.SpinWin( spinwin ) );

        spinwin.Clear();
    }

    /// <summary>
    /// The bag placement must already be set by OnUIPromoBagProposeEnter or OnUIOpenBagPageEnter.
    /// It is part of the posted data and is wiped by Clear afterwards.
    /// </summary>
    public void OnSportBagsOpened ( string bagCategory, List< BagsProduct > bagList )
    {
        sportbag.OnOpened( bagCategory, bagList );
        SoccerGoliath.Instance.PostEvent( "sport_bags",
            SoccerAnalytics.Utils.ParametersBuilder.SportBags( sportbag ) );

        sportbag.Clear();
    }

    /// <summary>
    /// Clears both match and matchmaking data so a new search starts fresh. It takes lastPage as
    /// the placement and tells the cup data whether this is a free kicks match.
    /// </summary>
    public void OnMatchMakingStart ( bool isFreeKicks, int tierId )
    {
        matchData.Clear();
        matchmaking.Clear();
        matchmaking.OnMatchMakingStart( isFreeKicks, tierId, lastPage );
        cupEventData.OnMatchMakingStart( isFreeKicks );
    }

    /// <summary>
    /// A rematch clears the match data but keeps the matchmaking object. It only passes in the
    /// current lastPage, so earlier matchmaking fields stay in place until the next end call.
    /// </summary>
    public void OnMatchMakingRematch ()
    {
        matchData.Clear();
        matchmaking.OnMatchMakingRematch( lastPage );
    }

    /// <summary>
    /// The same match id is given to match, cup and matchmaking data before posting, so later
    /// match-end and cup events refer to this match. Matchmaking data is not cleared here; the next
    /// OnMatchMakingStart does that.
    /// </summary>
    public void OnMatchMakingEnd ( string result, string matchId )
    {
        matchData.OnMatchMakingEnd( matchId );
        cupEventData.OnMatchMakingEnd( matchId );
        matchmaking.OnMatchMakingEnd( result, matchId );
        SoccerGoliath.Instance.PostEvent( "match_making_result",
            SoccerAnalytics.Utils.ParametersBuilder.MatchMaking( matchmaking ) );
    }

    /// <summary>
    /// Stat and ball upgrades post the same upgrade event. The upgrade object is refilled on each
    /// call and not cleared afterwards.
    /// </summary>
    public void OnUpgradeStat ( int id, bool isHardCurrency, int upgradeCost )
    {
        upgrade.OnUpgradeStat( id, isHardCurrency, upgradeCost );
        SoccerGoliath.Instance.PostEvent( "upgrade",
            SoccerAnalytics.Utils.ParametersBuilder.Upgrade( upgrade ) );
    }

    public void OnUpgradeBall ( int id, bool isHardCurrency, int upgradeCost )
    {
        upgrade.OnUpgradeBall( id, isHardCurrency, upgradeCost );
        SoccerGoliath.Instance.PostEvent( "upgrade",
            SoccerAnalytics.Utils.ParametersBuilder.Upgrade( upgrade ) );
    }

    /// <summary>
    /// Uses a placement preset by OnUIFreeCashFacebookLogin ("FreeCash") or
    /// OnUIFacebookIncentivizationPopup ("IncentivePopup"), and falls back to lastPage. Example:
    /// the free cash button sets "FreeCash" and the login posts "FreeCash". The preset is then
    /// emptied, so a later login from MainPage posts "MainPage".
    /// </summary>
    public void OnFacebookLogin ()
    {
        if ( string.IsNullOrEmpty( fbLoginPlacement ) )
        {
            fbLoginPlacement = lastPage;
        }
        SoccerGoliath.Instance.PostEvent( "facebook_login",
            SoccerAnalytics.Utils.ParametersBuilder.FacebookLogin( fbLoginPlacement ) );
        fbLoginPlacement = string.Empty;
    }

    /// <summary>
    /// Friend and invitable counts feed the same object. The facebook_details event is posted, and
    /// the object cleared, as soon as CanSend reports true after either update.
    /// </summary>
    public void OnFacebookFriendsUpdate ( int count )
    {
        fbFriends.OnFacebookFriendsUpdate( count );

        if ( fbFriends.CanSend )
        {
            SoccerGoliath.Instance.PostEvent( "facebook_details",
                SoccerAnalytics.Utils.ParametersBuilder.FacebookDetails( fbFriends ) );
            fbFriends.Clear();
        }
    }

    public void OnFacebookInvitableUpdate ( int count )
    {
        fbFriends.OnFacebookInvitableUpdate( count );

        if ( fbFriends.CanSend )
        {
            SoccerGoliath.Instance.PostEvent( "facebook_details",
                SoccerAnalytics.Utils.ParametersBuilder.FacebookDetails( fbFriends ) );
            fbFriends.Clear();
        }
    }

    /// <summary>
    /// Any placement recorded by OnUIFacebookChallengeClick is still in fbChallenge here and is
    /// posted with the send details before the clear.
    /// </summary>
    public void OnFacebookChallengeSend ( bool isFreeKicks, int tier )
    {
        fbChallenge.OnChallengeSend( isFreeKicks, tier );
        SoccerGoliath.Instance.PostEvent( "facebook_challenge",
            SoccerAnalytics.Utils.ParametersBuilder.FacebookChallenge( fbChallenge ) );
        fbChallenge.Clear();
    }

    /// <summary>
    /// A received challenge is posted and cleared straight away. It carries whether it came while
    /// off-game or postponed, and the chosen action.
    /// </summary>
    public void OnFacebookChallengeReceived ( bool isFreeKicks, int tier, bool isOffgame, bool isPostponed, string action )
    {
        fbChallenge.OnChallengeReceived( isFreeKicks, tier, isOffgame, isPostponed, action );
        SoccerGoliath.Instance.PostEvent( "facebook_challenge",
            SoccerAnalytics.Utils.ParametersBuilder.FacebookChallenge( fbChallenge ) );
        fbChallenge.Clear();
    }

    /// <summary>
    /// Only marks the state as coming from a notification. A later click, dismiss or expire call
    /// posts the event and clears it.
    /// </summary>
    public void OnFacebookFriendStatusFromNotification ()
    {
        fbFriendStatus.OnFacebookFriendStatusFromNotification();
    }

    public void OnFacebookFriendStatusNotificationClick ()
    {
        fbFriendStatus.OnFacebookFriendStatusNotificationClick();
        SoccerGoliath.Instance.PostEvent( "friends_status_notifications",
            SoccerAnalytics.Utils.ParametersBuilder.FacebookFriendStatus( fbFriendStatus ) );
        fbFriendStatus.Clear();
    }

    public void OnFacebookFriendStatusNotificationDismiss ()
    {
        fbFriendStatus.OnFacebookFriendStatusNotificationDismiss();
        SoccerGoliath.Instance.PostEvent( "friends_status_notifications",
            SoccerAnalytics.Utils.ParametersBuilder.FacebookFriendStatus( fbFriendStatus ) );
        fbFriendStatus.Clear();
    }

    public void OnFacebookFriendStatusNotificationExpire ()
    {
        fbFriendStatus.OnFacebookFriendStatusNotificationExpire();
        SoccerGoliath.Instance.PostEvent( "friends_status_notifications",
            SoccerAnalytics.Utils.ParametersBuilder.FacebookFriendStatus( fbFriendStatus ) );
        fbFriendStatus.Clear();
    }

    /// <summary>
    /// Invite events carry the channel name and lastPage as placement. The Facebook variant passes
    /// the friend count.
    /// </summary>
    public void OnFacebookInviteSent ( int countFriends )
    {
        SoccerGoliath.Instance.PostEvent( "invite_sent",
            SoccerAnalytics.Utils.ParametersBuilder.InviteSent( "facebook", lastPage, countFriends ) );
    }

    /// <summary>
    /// Passes -1 where the Facebook variant passes the friend count.
    /// </summary>
    public void OnWhatsappInviteSent ()
    {
        SoccerGoliath.Instance.PostEvent( "invite_sent",
            SoccerAnalytics.Utils.ParametersBuilder.InviteSent( "whatsapp", lastPage, -1 ) );
    }
    
    public void OnFacebookInviteAccepted ( int friendsCount, int rewardAmount, string rewardType )
    {
        SoccerGoliath.Instance.PostEvent( "facebook_invite_accepted",
            SoccerAnalytics.Utils.ParametersBuilder.FacebookInviteAccepted( friendsCount, rewardAmount, rewardType ) );
    }

    /// <summary>
    /// The bot match id is handed to match, matchmaking and cup data so all three describe the same
    /// match when their events are posted.
    /// </summary>
    public void OnBotMatchStart ( string motivation, string matchId )
    {
        matchData.OnBotMatchStart( motivation, matchId );
        matchmaking.OnBotMatchStart( matchId );
        cupEventData.OnBotMatchStart( matchId );
    }
    
    /// <summary>
    /// Both offer handlers post the same "offer" event with lastPage. A dismissal sets the
    /// dismissed flag and leaves success false.
    /// </summary>
    public void OnPromoPopupDismissed ( string promoSystemId, string promoId )
    {
        SoccerGoliath.Instance.PostEvent( "offer",
            SoccerAnalytics.Utils.ParametersBuilder.Offer( promoSystemId, promoId, lastPage, true, false ) );
    }

    /// <summary>
    /// A finished purchase leaves dismissed false and passes the success result through.
    /// </summary>
    public void OnPromoPurchaseFinished( string promoSystemId, string promoId, string productId, bool success )
    {
        SoccerGoliath.Instance.PostEvent( "offer",
            SoccerAnalytics.Utils.ParametersBuilder.Offer( promoSystemId, promoId, lastPage, false, success ) );
    }

    public void OnCareerLevelUp( int currentLevel )
    {
        SoccerGoliath.Instance.PostEvent( "career_level_up",
            SoccerAnalytics.Utils.ParametersBuilder.CareerLevelUp( currentLevel ) );
    }

    /// <summary>
    /// These tutorial handlers only record into tutorialData. The tutorial event is posted by
    /// OnTutorialStateDone.
    /// </summary>
    public void OnTutorialTimedBagPayToOpen ()
    {
        tutorialData.OnUserPayToOpen();
    }

    public void OnTutorialShootingRaceWrongShot()
    {
        tutorialData.OnWrongShot();
    }

    public void OnTutorialMatchWin ()
    {
        tutorialData.OnMatchWin();
    }
    
    public void OnTutorialMatchLost ()
    {
        tutorialData.OnMatchLost();
    }

    /// <summary>
    /// A disconnect, like a quit, ends the tutorial step at once. It records the outcome and then
    /// posts through OnTutorialStateDone.
    /// </summary>
    public void OnTutorialMatchDisconnected ()
    {
        tutorialData.OnMatchDisconnected();
        OnTutorialStateDone();
    }

    public void OnTutorialMatchQuit ()
    {
        tutorialData.OnMatchQuit();
        OnTutorialStateDone();
    }

    /// <summary>
    /// The state name is read from TutorialManager when this runs, so the event reports the
    /// tutorial state current at posting time. The data is cleared so the next step starts empty.
    /// </summary>
    public void OnTutorialStateDone ()
    {
        tutorialData.State = Manager< TutorialManager >.Get().GetTutorialStateType().ToString();
        SoccerGoliath.Instance.PostEvent( "tutorial",
            SoccerAnalytics.Utils.ParametersBuilder.Tutorial( tutorialData ) );
        tutorialData.Clear();
    }

    /// <summary>
    /// Only moves lastPage, so events placed during the shooting race tutorial report
    /// "ShootingRaceTutorial".
    /// </summary>
    public void OnShootingRaceTutorialBegin ()
    {
        UpdateLastPage( "ShootingRaceTutorial" );
    }

    /// <summary>
    /// Completion and collection post the same achievement event with different recorded actions.
    /// Each post is followed by a clear.
    /// </summary>
    public void OnAchievementCompleted( string achievementId, int rewardAmount, bool isHardCurrency )
    {
        achievementData.OnAchieve( achievementId, rewardAmount, isHardCurrency );
        SoccerGoliath.Instance.PostEvent( "achievement",
            SoccerAnalytics.Utils.ParametersBuilder.Achievement( achievementData ) );
        achievementData.Clear();
    }

    public void OnAchievementCollected( string achievementId, int rewardAmount, bool isHardCurrency )
    {
        achievementData.OnCollect( achievementId, rewardAmount, isHardCurrency );
        SoccerGoliath.Instance.PostEvent( "achievement",
            SoccerAnalytics.Utils.ParametersBuilder.Achievement( achievementData ) );
        achievementData.Clear();
    }

    public void OnPomRewardRedeemed( string promoId )
    {
        SoccerGoliath.Instance.PostEvent( "prize_redeemed",
            SoccerAnalytics.Utils.ParametersBuilder.PomRewardRedeemed( promoId ) );
    }
    
    /// <summary>
    /// The start kind is only recorded here. The cup start event itself is posted by the next
    /// OnCupEventServerUpdate.
    /// </summary>
    public void OnCupEventStart_Free ()
    {
        cupEventData.OnCupEventStart_Free();
    }

    public void OnCupEventStart_VirtualPurchase ( ulong purchaseEventId )
    {
        cupEventData.OnCupEventStart_VirtualPurchase( purchaseEventId );
    }
    
    /// <summary>
    /// The null-conditional check returns when either the active event or its thisEvent is null.
    /// Otherwise the name id and attempt count are refreshed, and a pending start is posted once,
    /// since OnStartEventPosted marks it as sent.
    /// </summary>
    public void OnCupEventServerUpdate ()
    {
        var activeEvent = Manager< SpecialEventsManager >.Get().GetActiveEvent();
        if ( activeEvent?.thisEvent == null )
        {
            return;
        }

        cupEventData.SetCoreData( activeEvent.thisEvent.nameId, activeEvent.attemptCount );
        
        if ( cupEventData.IsWaitingToBeStarted )
        {
            SoccerGoliath.Instance.PostEvent( "cup_event_progress",
                SoccerAnalytics.Utils.ParametersBuilder.CupEventStart( cupEventData ) );
            cupEventData.OnStartEventPosted();
        }
    }

    /// <summary>
    /// Runs only while cup data says a match is in play and the game is in special event mode. The
    /// match result is posted first. The end event follows when the event is completed by a win, or
    /// when no lives remain. Example: a loss that drops lifesRemaining to 0 posts progress, then
    /// the end, then clears the cup data.
    /// </summary>
    public void OnCupEventMatchFinished ( bool won )
    {
        if ( !cupEventData.IsPlayingMatch || !GameManager.isInSpecialEventMode )
        {
            return;
        }
        
        cupEventData.OnCupEventMatchFinished( won );

        SoccerGoliath.Instance.PostEvent( "cup_event_progress",
            SoccerAnalytics.Utils.ParametersBuilder.CupEventMatch( cupEventData ) );
        
        // posting the end if this means the event was finished or lost
        var activeEvent = Manager< SpecialEventsManager >.Get().GetActiveEvent();
        // With no active event the method returns here, before OnCupEventMatchPosted is called.
        if ( activeEvent == null )
        {
            return;
        }

        if ( ( activeEvent.IsCompleted() && won ) ||
             ( activeEvent.currentProgress.lifesRemaining == 0 ) )
        {
            SoccerGoliath.Instance.PostEvent( "cup_event_progress",
                SoccerAnalytics.Utils.ParametersBuilder.CupEventEnd( cupEventData ) );
            cupEventData.Clear();
        }

        // Called after the end check as well, including right after Clear.
        cupEventData.OnCupEventMatchPosted();
    }

    /// <summary>
    /// Page-enter handlers like this one only move lastPage, which later events read as their
    /// placement.
    /// </summary>
    public void OnUIMainPageEnter ()
    {
        UpdateLastPage( "MainPage" );
    }

    public void OnUITiersPageEnter ()
    {
        UpdateLastPage( "TiersPage" );
    }

    /// <summary>
    /// Gift data is cleared and inbox counters are refreshed on entry, so later gift events compare
    /// against the inbox as it was when the page opened.
    /// </summary>
    public void OnUIPlayWithFriendsEnter ()
    {
        UpdateLastPage( "PlayWithFriendsPage" );
        giftingData.Clear();
        giftingData.RefreshInboxCounters();
    }

    /// <summary>
    /// Leaving posts a no-action gift event if nothing was done, then clears the gift data.
    /// </summary>
    public void OnUIPlayWithFriendsExit ()
    {
        PostGiftEventOnNoAction();
        giftingData.Clear();
    }
    
    /// <summary>
    /// Only stored here. The section is copied into the gift data when a gift event is about to be
    /// posted.
    /// </summary>
    public void OnUIPlayWithFriendsSection ( UIPlayWithFriendsPage.Sections section )
    {
        lastPlayWithFriendsSection = section;
    }

    public void OnUICareerPageEnter ()
    {
        UpdateLastPage( "CareerPage" );
    }

    /// <summary>
    /// Entering another category while already customising first closes and posts the previous
    /// visit. The placement is taken from lastPage before lastPage becomes the category. Example:
    /// MainPage, then "Hair", then "Shoes" posts a Hair visit placed at MainPage and starts a Shoes
    /// visit placed at "Hair".
    /// </summary>
    public void OnUICustomizationEnter ( string category )
    {
        if ( customization.isInCustomization )
        {
            OnLeavingCustomization();
        }
        customization.OnEnter( lastPage, category );
        UpdateLastPage( category );
    }

    /// <summary>
    /// Shared by explicit exit, category switch and shop entry. It finishes, posts and clears one
    /// customisation visit.
    /// </summary>
    private void OnLeavingCustomization ()
    {
        customization.OnExit();
        SoccerGoliath.Instance.PostEvent( "character_customisation",
            SoccerAnalytics.Utils.ParametersBuilder.Customization( customization ) );

        customization.Clear();
    }
    
    public void OnUICustomizationExit ()
    {
        OnLeavingCustomization();
    }

    /// <summary>
    /// An open customisation visit is posted first. The shop visit records lastPage as its origin
    /// before lastPage becomes "ShopScrollerPage".
    /// </summary>
    public void OnUIShopEnter ( string shopSection )
    {
        if ( customization.isInCustomization )
        {
            OnLeavingCustomization();
        }
        shopVisit.OnShopEnter( lastPage, shopSection );
        UpdateLastPage( "ShopScrollerPage" );
    }

    /// <summary>
    /// The three button handlers record which button opened the shop, then capture the shop button
    /// status.
    /// </summary>
    public void OnFreeCoinsButtonSendingToShop ()
    {
        shopVisit.SetOpeningButton( SoccerAnalytics.EventsData.ShopVisitData.ButtonPlacement.FreeCoins );
        shopVisit.SetShopButtonStatus();
    }

    public void OnFooterButtonSendingToShop ()
    {
        shopVisit.SetOpeningButton( SoccerAnalytics.EventsData.ShopVisitData.ButtonPlacement.FooterBar );
        shopVisit.SetShopButtonStatus();
    }
    
    public void OnCurrencyButtonSendingToShop ()
    {
        shopVisit.SetOpeningButton( SoccerAnalytics.EventsData.ShopVisitData.ButtonPlacement.CurrencyBar );
        shopVisit.SetShopButtonStatus();
    }

    public void OnShopDealsChanged ()
    {
        shopVisit.OnDealsChanged();
    }

    public void OnStartingDealPurchase ( string dealId )
    {
        dealsRandomItemReplacements.OnStartingDealPurchase( dealId );
    }

    /// <summary>
    /// Passes confirmed product updates to the shop visit data so a deal purchase can be matched
    /// with the server's result.
    /// </summary>
    public void TryFixUpDealPurchaseOnSuccess ( List< soccer.user_info_update > productUpdates )
    {
        shopVisit.TryFixUpDealPurchaseOnSuccess( productUpdates );
    }

    /**
     * Server has confirmed an iap, so time to add the event id to the event (required for exchange rate).
     */
    public void OnInAppPurchaseEventId ( string productId, ulong eventId, List< soccer.user_info_update > productUpdates )
    {
        shopVisit.TryFixUpDealPurchaseOnSuccess( productUpdates );
        shopVisit.OnInAppPurchaseEventId( eventId, productUpdates );
        ProductData productInfo = ConfigurationManager.Instance.GetProductInfo( productId );

        if ( productInfo != null && productInfo.productType.Equals( "type_pass" ) )
        {
            OnVipPassPurchased( productId, eventId );
        }

        vipPassPurchasePlacement = VipPassPlacement.Undefined;
    }

    /// <summary>
    /// Reports the placement stored by SetVipPassPurchasePlacement, or Undefined if none was set
    /// since the last confirmation.
    /// </summary>
    private void OnVipPassPurchased ( string productId, ulong inAppPurchaseEventId )
    {
        SoccerGoliath.Instance.PostEvent( "vip_pass_purchase", 
                                          SoccerAnalytics.Utils.ParametersBuilder.VipPassPurchase( productId, inAppPurchaseEventId, vipPassPurchasePlacement ) );

    }

    /// <summary>
    /// Must be called before the purchase confirmation reaches OnInAppPurchaseEventId, or the
    /// stored value is not reported.
    /// </summary>
    public void SetVipPassPurchasePlacement( VipPassPlacement vipPassPlacement )
    {
        vipPassPurchasePlacement = vipPassPlacement;
    }

    /**
     * Server has confirmed a virtual product purchase, here is the duplicated records need to be merged.
     */
    public void OnVirtualPurchaseEventId ( ulong eventId, List< soccer.user_info_update > productUpdates )
    {
        shopVisit.OnVirtualPurchaseEventId( eventId, productUpdates );
    }

    public void RemoveSpecialOffersFromGoliathEvent ()
    {
        shopVisit.RemoveSpecialOffersFromGoliathEvent();
    }

    public void OnUIShopExit ()
    {
        // Trigger the Shop Visit event is the entry point at exiting the shop for Analytics concerns
        TriggerShopVisitEvent();
    }
    
    /// <summary>
    /// The shop visit is finished, posted, then reset through OnEventTriggered rather than Clear.
    /// </summary>
    private void TriggerShopVisitEvent ()
    {
        shopVisit.OnShopExit();

        // Send the Shop Visit event
        SoccerGoliath.Instance.PostEvent( "shop_visit",
            SoccerAnalytics.Utils.ParametersBuilder.ShopVisit( shopVisit ) );

        shopVisit.OnEventTriggered();
    }

    /// <summary>
    /// The three free-coins steps post the same event with a numbered step name and lastPage. Only
    /// the collect step passes a real reward amount; the first two pass 0.
    /// </summary>
    public void OnUIFreeCoinsPopupEnter ()
    {
        SoccerGoliath.Instance.PostEvent( "free_coins",
            SoccerAnalytics.Utils.ParametersBuilder.FreeCoins( "1_press_free_coins_menu", lastPage, 0 ) );
    }

    public void OnUIFreeCoinsButtonClick ()
    {
        SoccerGoliath.Instance.PostEvent( "free_coins",
            SoccerAnalytics.Utils.ParametersBuilder.FreeCoins( "2_press_free_coins_button", lastPage, 0 ) );
    }

    public void OnUIFreeCoinsCollectClick ( int rewardAmount )
    {
        SoccerGoliath.Instance.PostEvent( "free_coins",
            SoccerAnalytics.Utils.ParametersBuilder.FreeCoins( "3_collect_free_coins", lastPage, rewardAmount ) );
    }

    /// <summary>
    /// Unlike the UI steps, this uses a placement supplied by the caller instead of lastPage.
    /// </summary>
    public void OnFreeCoinsCollectResponseReceived( int amount, string placement )
    {
        SoccerGoliath.Instance.PostEvent( "free_coins_collected",
            SoccerAnalytics.Utils.ParametersBuilder.FreeCoinsCollected( amount, placement ) );
    }

    /// <summary>
    /// A one-shot placement that the next OnFacebookLogin consumes and empties.
    /// </summary>
    public void OnUIFreeCashFacebookLogin ()
    {
        fbLoginPlacement = "FreeCash";
    }

    /// <summary>
    /// Sets a fixed placement. A later OnUIOpenBagPageEnter overwrites it with lastPage.
    /// </summary>
    public void OnUIPromoBagProposeEnter ()
    {
        sportbag.placement = "DiscountOffer";
    }

    /// <summary>
    /// The bag placement is taken from lastPage before lastPage changes to "OpenBagPage".
    /// </summary>
    public void OnUIOpenBagPageEnter ()
    {
        sportbag.placement = lastPage;
        UpdateLastPage( "OpenBagPage" );
    }

    /// <summary>
    /// Restores lastPage only. The bag placement recorded earlier is left as it was.
    /// </summary>
    public void OnReturningToOpenBagPageFromShopParenthesis ()
    {
        UpdateLastPage( "OpenBagPage" );
    }

    public void OnUIOptionsPopupEnter ()
    {
        UpdateLastPage( "OptionsPopup" );
    }

    /// <summary>
    /// Clears first, so a new click drops any earlier challenge data. The placement is kept for the
    /// following send event.
    /// </summary>
    public void OnUIFacebookChallengeClick(string placement)
    {
        fbChallenge.Clear();
        fbChallenge.OnChallengeClick(placement);
    }

    /// <summary>
    /// Marks the next login as incentivised and presets its Facebook login placement.
    /// </summary>
    public void OnUIFacebookIncentivizationPopup ()
    {
        isForIncentivization = true;
        fbLoginPlacement = "IncentivePopup";
    }

    /// <summary>
    /// A "login" click with the flag unset returns without posting. Any other type, or "login"
    /// after OnUIFacebookIncentivizationPopup, resets the flag and posts with lastPage. Example:
    /// popup, then click("login"), posts once; a second click("login") posts nothing.
    /// </summary>
    public void OnUIIncentivizationPopupClick(string type)
    {
        if ( type == "login" &&
            isForIncentivization == false )
        {
            // Login has been clicked from an incentivization, by not from an incentivization
            isForIncentivization = false;
            return;
        }

        isForIncentivization = false;
        incentivization.Clear();
        incentivization.OnIncentivizationPopupClick( type, lastPage );
        SoccerGoliath.Instance.PostEvent( "incentivization",
            SoccerAnalytics.Utils.ParametersBuilder.Incentivization( incentivization ) );
    }

    /// <summary>
    /// Same gate as the click handler: a "login" dismiss posts only after
    /// OnUIFacebookIncentivizationPopup has set the flag.
    /// </summary>
    public void OnUIIncentivizationPopupDismiss(string type)
    {
        if ( type == "login" &&
            isForIncentivization == false )
        {
            // Login has been dismissed from an incentivization, by not from an incentivization
            isForIncentivization = false;
            return;
        }

        isForIncentivization = false;
        incentivization.Clear();
        incentivization.OnIncentivizationPopupDismiss( type, lastPage );
        SoccerGoliath.Instance.PostEvent( "incentivization",
            SoccerAnalytics.Utils.ParametersBuilder.Incentivization( incentivization ) );
    }

    public void OnUIRewardEnter ()
    {
        UpdateLastPage( "RewardPage" );
    }

    public void OnUILoginEnter ()
    {
        UpdateLastPage( "LoginPage" );
    }
        
    /// <summary>
    /// Starts a gift action from an empty record and refreshed inbox counters.
    /// </summary>
    public void OnGiftActionBegin ()
    {
        giftingData.Clear();
        giftingData.RefreshInboxCounters();
    }

    /// <summary>
    /// Values above int.MaxValue are clamped to it. Example: 3000000000 becomes 2147483647, and 500
    /// stays 500.
    /// </summary>
    public void OnAcceptingGift ( bool isFreeGift, uint amount )
    {
        var amountClamped = amount > int.MaxValue ? int.MaxValue : (int) amount;
        if ( isFreeGift )
        {
            giftingData.OnAcceptingFreeGift( amountClamped );
        }
        else
        {
            giftingData.OnAcceptingGift( amountClamped );
        }
    }

    public void OnRequestingGifts ( int numGifts )
    {
        giftingData.OnRequestingGifts( numGifts );
    }

    public void OnSendingGifts ( int numGifts )
    {
        giftingData.OnSendingGifts( numGifts );
    }

    public void OnAcceptingRequests ( int numGifts )
    {
        giftingData.OnAcceptingRequests( numGifts );
    }

    public void OnSendingSuggestedGifts ( int numGifts )
    {
        giftingData.OnSendingSuggestedGifts( numGifts );
    }

    /// <summary>
    /// The section is attached first, then one gift_action event is posted for each kind of action
    /// recorded, up to five. The no-action event follows if nothing was recorded. Inbox counters
    /// are refreshed, but the data is not cleared here.
    /// </summary>
    public void OnGiftActionEnd ()
    {
        giftingData.SetLastPlayWithFriendsSection( lastPlayWithFriendsSection );

        if ( giftingData.HasAction_AcceptingFree )
        {
            SoccerGoliath.Instance.PostEvent( "gift_action",
                SoccerAnalytics.Utils.ParametersBuilder.GiftAction_AcceptingFree( giftingData ) );
        }

        if ( giftingData.HasAction_AcceptingFromFriends )
        {
            SoccerGoliath.Instance.PostEvent( "gift_action",
                SoccerAnalytics.Utils.ParametersBuilder.GiftAction_AcceptingFromFriends( giftingData ) );
        }

        if ( giftingData.HasAction_AcceptingRequests )
        {
            SoccerGoliath.Instance.PostEvent( "gift_action",
                SoccerAnalytics.Utils.ParametersBuilder.GiftAction_AcceptingRequests( giftingData ) );
        }

        if ( giftingData.HasAction_Requesting )
        {
            SoccerGoliath.Instance.PostEvent( "gift_action",
                SoccerAnalytics.Utils.ParametersBuilder.GiftAction_Requesting( giftingData ) );
        }

        if ( giftingData.HasAction_Sending )
        {
            SoccerGoliath.Instance.PostEvent( "gift_action",
                SoccerAnalytics.Utils.ParametersBuilder.GiftAction_Sending( giftingData ) );
        }

        PostGiftEventOnNoAction();

        giftingData.RefreshInboxCounters();
    }

    /// <summary>
    /// Attaches the section itself because it is also reached from OnUIPlayWithFriendsExit, which
    /// skips OnGiftActionEnd.
    /// </summary>
    private void PostGiftEventOnNoAction ()
    {
        giftingData.SetLastPlayWithFriendsSection( lastPlayWithFriendsSection );

        if ( giftingData.HasNoAction )
        {
            SoccerGoliath.Instance.PostEvent( "gift_action",
                SoccerAnalytics.Utils.ParametersBuilder.GiftAction_None( giftingData ) );
        }
    }

    #endregion

    #region GDPR EVENTS HANDLING
    
    /// <summary>
    /// The first three privacy events also report whether the ad-consent policy variation is in
    /// use, read from SoccerGDPR at call time.
    /// </summary>
    public void TrackGdprPrivacyPolicyLink ()
    {
        SoccerGoliath.Instance.PostEvent( "privacy_policy_consent",
            SoccerAnalytics.Utils.ParametersBuilder.TrackGdprPrivacyPolicyLink( SoccerGDPR.Instance.ShouldUseVariationPolicyWithAdConsent ) );
    }

    public void TrackGdprPrivacyPolicyPopupSeen ()
    {
        SoccerGoliath.Instance.PostEvent( "privacy_policy_consent",
            SoccerAnalytics.Utils.ParametersBuilder.TrackGdprPrivacyPolicyPopupSeen( SoccerGDPR.Instance.ShouldUseVariationPolicyWithAdConsent ) );
    }

    public void TrackGdprPrivacyPolicyAdPermission ( bool adConsentIsGiven )
    {
        SoccerGoliath.Instance.PostEvent( "privacy_policy_consent",
            SoccerAnalytics.Utils.ParametersBuilder.TrackGdprPrivacyPolicyAdPermission( SoccerGDPR.Instance.ShouldUseVariationPolicyWithAdConsent, adConsentIsGiven ) );
    }

    public void TrackGdprOptionsTargetedAdsAllowed ()
    {
        SoccerGoliath.Instance.PostEvent( "privacy_policy_consent",
            SoccerAnalytics.Utils.ParametersBuilder.TrackGdprOptionsTargetedAdsAllowed() );
    }

    public void TrackUserSawTargetedAdsPopup ( bool isRevokingConsent )
    {
        SoccerGoliath.Instance.PostEvent( "privacy_policy_consent",
            SoccerAnalytics.Utils.ParametersBuilder.TrackUserSawTargetedAdsPopup( isRevokingConsent ) );
    }

    public void TrackAdConsentPopupChoice ( bool isRevokingConsent, bool adConsentIsGiven )
    {
        SoccerGoliath.Instance.PostEvent( "privacy_policy_consent",
            SoccerAnalytics.Utils.ParametersBuilder.TrackAdConsentPopupChoice( isRevokingConsent, adConsentIsGiven ) );
    }

    #endregion

    #region VIDEO ADS EVENTS

    /// <summary>
    /// Copies the progress value at the time of the call. It does not track later changes.
    /// </summary>
    public void OnVideoAdsProgressiveAction ()
    {
        ProgressiveVideoAdsStep = SoccerVideoAds.Instance.ProgressiveVideoAdsProgress;
    }

    /// <summary>
    /// Skip and purchase are recorded with result "none". Only a watched ad passes a real result.
    /// </summary>
    public void OnVideoAdsSuggestionClosed ( string placement )
    {
        TrackVideoAds( placement, "skip", "none" );
    }

    public void OnVideoAdsSuggestionUserPurchase ( string placement )
    {
        TrackVideoAds( placement, "purchase", "none" );
    }

    public void OnVideoAdsWatched ( string placement, string result )
    {
        TrackVideoAds( placement, "watch", result );
    }

    /// <summary>
    /// Shared by the three tracking handlers above. It posts one video_ads event per call.
    /// </summary>
    private void TrackVideoAds ( string placement, string action, string result )
    {
        SoccerGoliath.Instance.PostEvent( "video_ads",
            SoccerAnalytics.Utils.ParametersBuilder.TrackVideoAds( placement, action, result ) );
    }
    
    /// <summary>
    /// Only recorded in videoAdsData. This handler posts nothing.
    /// </summary>
    public void OnVideoAdsPopupShown ()
    {
        videoAdsData.OnVideoAdsPopupShown();
    }

    #endregion

    #region UTILS

    /// <summary>
    /// Returns an empty string until player data reports ready.
    /// </summary>
    private string GetUserId ()
    {
        return PlayerData.Instance.dataPlayerReady ? PlayerData.Instance.userData.id : string.Empty;
    }

    /// <summary>
    /// A one-shot flag: the next UpdateLastPage call consumes it and leaves lastPage unchanged.
    /// </summary>
    bool ignoreNextUpdateLastPage = false;
    public void IgnoreNextUpdateLastPage()
    {
        ignoreNextUpdateLastPage = true;
    }

    /// <summary>
    /// Update lastPage
    /// </summary>
    private void UpdateLastPage ( string newLastPage )
    {
        if( ignoreNextUpdateLastPage )
        {
            ignoreNextUpdateLastPage = false;
        }
        else
        {
            if (lastPage.Equals(newLastPage))
                return;
            lastPage = newLastPage;
        }
    }

    /// <summary>
    /// Checks the ball category by default and the player character category when askForStriker is
    /// true. Returns the tag of the first equipped skin found, or an empty string when none is
    /// equipped.
    /// </summary>
    public string GetEquippedSkin ( bool askForStriker )
    {
        int customizationCategoryIndex = (int)CustomizationItemSO.Category.Ball;
        if ( askForStriker )
        {
            customizationCategoryIndex = (int)CustomizationItemSO.Category.PlayerCharacter;
        }
        var items = Manager<CharacterCustomizationManager>.Get().GetFilteredItems( CharacterFilterFlag.All, CharacterCustomizationModelSO.EquipmentUIGroups.skins );
        foreach ( var item in items )
        {
            if ( Manager< soccer.PlayerCustomizationDataManager >.Get().IsEquipped( customizationCategoryIndex, item.id ) )
            {
                return item.tag;
            }
        }
        return string.Empty;
    }

    #endregion

    #region MATCH EVENTS

    /// <summary>
    /// Records game type, tier, start flags and the opponent id from TurnManager, then marks
    /// lastPage as "Ingame".
    /// </summary>
    public void OnGameStart ( Soccer.GameplayManager.GameType type, Soccer.GameplayManager.GameStartFlags gameStartFlags,
        TierData tierData )
    {
        matchData.OnGameStart( type, tierData, gameStartFlags, TurnManager.Instance.RealOpponentId );
        UpdateLastPage( "Ingame" );
    }

    /// <summary>
    /// Special matches are cleared without posting. Otherwise the end reason is set and the event
    /// name is chosen from the game type before Clear runs, since Clear would lose that type.
    /// </summary>
    public void OnMatchEnded ( soccer.game_ended.type_enum endType )
    {
        if ( matchData.IsSpecialMatch() )
        {
            matchData.Clear();
            return;
        }

        matchData.SetEndReason( endType );
        SoccerGoliath.Instance.PostEvent( GetMatchEventName(),
            SoccerAnalytics.Utils.ParametersBuilder.MatchEnd( matchData ) );
        matchData.Clear();
    }

    /// <summary>
    /// Same flow as OnMatchEnded, with the BotEnd reason.
    /// </summary>
    public void OnBotMatchEnded ()
    {
        if ( matchData.IsSpecialMatch() )
        {
            matchData.Clear();
            return;
        }

        matchData.SetEndReason( SoccerAnalytics.EventsData.MatchData.EndReason.BotEnd );
        SoccerGoliath.Instance.PostEvent( GetMatchEventName(),
            SoccerAnalytics.Utils.ParametersBuilder.MatchEnd( matchData ) );
        matchData.Clear();
    }

    /// <summary>
    /// After posting the aborted match, an abort during a cup match counts as a lost cup match. It
    /// uses the separate cup data, so clearing matchData first does not affect it.
    /// </summary>
    public void OnMatchAborted ()
    {
        if ( matchData.IsSpecialMatch() )
        {
            matchData.Clear();
            return;
        }

        matchData.SetEndReason( SoccerAnalytics.EventsData.MatchData.EndReason.Aborted );
        SoccerGoliath.Instance.PostEvent( GetMatchEventName(),
            SoccerAnalytics.Utils.ParametersBuilder.MatchEnd( matchData ) );
        matchData.Clear();
        
        if ( cupEventData.IsPlayingMatch && GameManager.isInSpecialEventMode )
        {
            OnCupEventMatchFinished( false );
        }
    }

    /// <summary>
    /// Targets maps to the shooting race event and PenaltyKicks to the free kicks event. Any other
    /// type posts as "unknown".
    /// </summary>
    private string GetMatchEventName ()
    {
        switch ( matchData.GameType )
        {
            case Soccer.GameplayManager.GameType.Targets:
                return "client_match_shooting_race";

            case Soccer.GameplayManager.GameType.PenaltyKicks:
                return "client_match_free_kicks";

            default:
                return "unknown";
        }
    }

    public void OnMatchShot ( bool isPlayer, Soccer.Player.PlayerShots.ShotData shotData )
    {
        matchData.OnShot( isPlayer, shotData );
    }

    /// <summary>
    /// Target hits, misses and wall hits are counted for the player only. Opponent calls are
    /// ignored.
    /// </summary>
    public void OnMatchTargetMiss ( bool isPlayer )
    {
        if ( isPlayer )
        {
            matchData.OnTargetMiss();
        }
    }

    public void OnMatchTargetHit ( bool isPlayer )
    {
        if ( isPlayer )
        {
            matchData.OnTargetHit();
        }
    }

    public void OnMatchShotSaved ( bool isPlayer, float strength )
    {
        matchData.OnShotSaved( isPlayer, strength );
    }

    public void OnMatchShotUnSaved ()
    {
        matchData.OnShotUnsaved();
    }

    public void OnMatchWallHit ( bool isPlayer )
    {
        if ( isPlayer )
        {
            matchData.OnWallHit();
        }
    }

    public void OnKicksGoal ( bool isPlayer, float strength )
    {
        matchData.OnKicksGoal( isPlayer, strength );
    }

    public void OnKicksMiss ( bool isPlayer, Soccer.Player.PlayerShots.ShotData shotData )
    {
        matchData.OnKicksMiss( isPlayer, shotData );
    }

    public void OnKicksTooEarly ()
    {
        matchData.OnTooEarly();
    }

    public void OnKicksTooLate ()
    {
        matchData.OnTooLate();
    }

    public void OnKicksSpecialMovePrepared ( Soccer.Soccer.specialMoves specialMove )
    {
        matchData.OnKicksSpecialMove( specialMove );
    }

    public void OnKicksWrongDirection ()
    {
        matchData.OnKicksWrongDirection();
    }

    public void OnKicksTooHigh ()
    {
        matchData.OnKicksTooHigh();
    }

    public void OnKicksTooLow ()
    {
        matchData.OnKicksTooLow();
    }

    public void OnMatchReplay ()
    {
        matchData.OnReplay();
    }

    /// <summary>
    /// Starts practice tracking and sets lastPage to "Ingame_Practice". OnPracticeEnd posts and
    /// clears.
    /// </summary>
    public void OnPracticeBegin ()
    {
        practiceData.OnBegin();
        UpdateLastPage( "Ingame_Practice" );
    }
    
    public void OnPracticeEnd ()
    {
        practiceData.OnEnd();
        SoccerGoliath.Instance.PostEvent( "match_practice",
            SoccerAnalytics.Utils.ParametersBuilder.MatchPractice( practiceData ) );
        practiceData.Clear();
    }
    
    #endregion

    #region Log

    /// <summary>
    /// With ConditionalAttribute, calls to Log and the evaluation of their arguments are compiled
    /// only when UNITY_EDITOR or MC_DEBUG is defined.
    /// </summary>
    [System.Diagnostics.ConditionalAttribute( "UNITY_EDITOR" )]
    [System.Diagnostics.ConditionalAttribute( "MC_DEBUG" )]
    private static void Log ( string logStr )
    {
    }

    #endregion
}
