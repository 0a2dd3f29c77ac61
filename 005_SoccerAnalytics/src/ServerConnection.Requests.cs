/*
 * Builds and sends the client's typed requests to the game server and handles several of its
 * answers, covering login, referee checks, walls, timed bags, deals, minigames, purchases, special
 * events, avatars and match results. Each sender fills a soccer.req with a type and a payload and
 * passes it to SendRequest. Each Received method forwards the server's data to the manager that
 * owns it. Several static flags and instance fields carry state from one call to a later one: the
 * referee shot owner, the last wall data and the saved login realm and tokens. CupEventData tracks
 * one special event run, from its start through matchmaking to the posted result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

using UnityEngine;

using Soccer.Wall;

public partial class ServerConnection : MonoBehaviour
{
    public static bool disableServerConnectionTimeout = false;

    /// <summary>
    /// Flags shared as statics across the connection's parts; this file only declares them.
    /// </summary>
    public static bool tokenHasChanged = true;
    public static bool readExceptionOccurred = false;

    public static bool retryUpgrade = false;
    public static bool initSessionStateArrived = false;  // waiting for session state
    public static bool initPlayerDataArrived = false;  // waiting for all player datas

    public static bool resumeFromPause = false; // true if resumed from pause

	/// <summary>
	/// PlayerPrefs keys: tokenGuestID and realmID are read by CheckLastLoginCredentials and
	/// LoginWithCredentials, and alternateTokenID is read for the Facebook login.
	/// </summary>
	public static string tokenGuestID = "token_guest_id";
	public static string tokenFBID = "token_fb_id";
	public static string realmID = "realm_id";
    public static string alternateTokenID = "alternate_token_id";

    public static int CLIENT_VERSION = 1;  // client version
    public static int CLIENT_VERSION_IOS = 330; //soccer client version
    public static int CLIENT_VERSION_ANDROID = 40; //soccer client version

    private static GameDTO  basketballDTO = new GameDTO ();

    public static ServerConnection Instance = null; // singleton pattern

    #region Client states

    private static readonly float FADE_DURATION = 0.2f; // fade between pages

    #endregion Client states

    /// <summary>
    /// Holds a TcpClient together with a success flag.
    /// </summary>
    private class StateTcp
    {
        public StateTcp()
        {
        }
        public TcpClient Client
        {
            set;
            get;
        }

        public bool Success
        {
            set;
            get;
        }
    }

    /// <summary>
    /// Set by LoginWithCredentials: canLoginToServer becomes false and isUpgradingToFB true when a
    /// guest account is upgraded instead of a fresh login. OnThreadEnded reads isUpgradingToFB to
    /// go on with reconnection even in offline mode.
    /// </summary>
    private bool canLoginToServer = true;
    private bool isUpgradingToFB = false;

    /// <summary>
    /// Player id from the last referee request received. Both referee responses send it back, so a
    /// request has to arrive before its response is sent.
    /// </summary>
    private string refereeShotOwner;
    /// <summary>
    /// Wall data kept by SetupWalls(WallData) so that the parameterless SetupWalls can apply it
    /// again later.
    /// </summary>
    private Soccer.Wall.WallData wallData;

    private static bool connectionTimeoutActive = false;
    /// <summary>
    /// -1 marks the timer as not running; StopConnectionTimeoutCheat returns it to this value.
    /// </summary>
    private static float connectionTimeoutTimer = -1f;
    private static float connectionTimeout = 1f;
    
    /// <summary>
    /// Maps the saved realm to a login situation. No saved realm gives None. A guest realm without
    /// a saved guest token also gives None. The player realm gives Facebook whatever token is
    /// stored. Enum.Parse throws ArgumentException if the saved string names no realm_enum member.
    /// </summary>
    public LoginManager.ConnectionSituation CheckLastLoginCredentials()
    {
		 //Check if device token guest id exists
        string tokenGuest = PlayerPrefs.GetString (tokenGuestID, string.Empty);
        string savedRealm = PlayerPrefs.GetString (realmID, string.Empty);
        if (string.IsNullOrEmpty(savedRealm))
        {
            return LoginManager.ConnectionSituation.None;
        }
        
        // The saved string is written by LoginWithCredentials as realm.ToString(), so it parses
        // back to the same member.
        soccer.create_session.realm_enum lastRealm = (soccer.create_session.realm_enum)Enum.Parse (typeof(soccer.create_session.realm_enum), savedRealm);

        switch (lastRealm)
        {
            case soccer.create_session.realm_enum.guest:
			    if (string.IsNullOrEmpty(tokenGuest))
			    {
                    return LoginManager.ConnectionSituation.None;
			    }
                return LoginManager.ConnectionSituation.Guest;
            case soccer.create_session.realm_enum.player:
                return LoginManager.ConnectionSituation.Facebook;
            default:
                return LoginManager.ConnectionSituation.None;
        }
    }

    //When the user click the login facebook button:
    //      accessToken is returned from FacebookManager and used in the "token" field.
    // If it has to create a new guest account the token guest sended is "".
    public void LoginWithCredentials(soccer.create_session.realm_enum realm, bool tryUpdateGuest = false)
    {
        GameAudioManager.Instance.PlayOffgameMusic();
        PlayerData.LoginData loginData = new PlayerData.LoginData();
        loginData.realm = realm;
        loginData.offlineMode = false;
		
		string realmString = PlayerPrefs.GetString (realmID, string.Empty);
	    soccer.create_session.realm_enum lastRealm = (realmString == string.Empty) ? soccer.create_session.realm_enum.guest : (soccer.create_session.realm_enum)Enum.Parse (typeof(soccer.create_session.realm_enum), realmString);
		
		string tokenGuest = PlayerPrefs.GetString (tokenGuestID, string.Empty);
        PlayerPrefs.SetString(realmID, realm.ToString ());
        Instance.isLoggingIn = true;
        isUpgradingToFB = false;
        canLoginToServer = true;
        switch (realm)
        {
            // Guest login reuses the stored guest token, which may be empty, and logs Facebook out
            // so both sessions are not active at once.
            case soccer.create_session.realm_enum.guest:
                loginData.push_notification_token = PluginsUtils.GetRemoteNotificationToken();
                loginData.authentication_token = tokenGuest;
                loginData.username = null;
                loginData.password = null;
				
                // Logout facebook
                if (SoccerFacebook.Instance != null && SoccerFacebook.Instance.IsLoggedIn)
                    SoccerFacebook.Instance.LogOut();

                break;
            case soccer.create_session.realm_enum.player:

                string tokenFB = (SoccerFacebook.Instance != null) ? SoccerFacebook.Instance.Token : string.Empty;
                string tokenAlt = PlayerPrefs.GetString(alternateTokenID, string.Empty);

                LoginManager.Instance.isLoggingingFacebook = false;

                bool isGuest = (lastRealm == soccer.create_session.realm_enum.guest);

                // The upgrade path runs only when asked, when a client connection object exists
                // and when the last realm was guest. It sends the Facebook token through
                // SendUpgradeGuestRequest and blocks the normal login below.
                if (tryUpdateGuest && client != null && isGuest)
                {
                    canLoginToServer = false;
                    isUpgradingToFB = true;
                    Instance.SendUpgradeGuestRequest(SoccerFacebook.Instance.Token);
                }
                else
                {
                    // A full Facebook login sends the Facebook token plus the saved alternate
                    // token and sets PlayerData.hasToResetLocalProduct.
                    PlayerData.hasToResetLocalProduct = true;
                    loginData.push_notification_token = PluginsUtils.GetRemoteNotificationToken();
                    loginData.authentication_token = tokenFB;
                    loginData.alternate_token = tokenAlt;
                    loginData.username = null;
                    loginData.password = null;
                }

                break;
        }
              
        if (canLoginToServer)
        {
            // loginData is stored only when a login will go ahead, so an upgrade leaves the
            // previous login data in place.
            PlayerData.Instance.loginData = loginData;

            if (client != null)
            {
                if (threadLooping)
                {
                    threadLooping = false;

                    // Interrupting a thread in WaitSleepJoin raises ThreadInterruptedException
                    // inside it, which wakes it from Sleep, Wait or Join so it can see
                    // threadLooping set to false.
                    if (networkThread != null && networkThread.ThreadState == ThreadState.WaitSleepJoin)
                    {
                        networkThread.Interrupt();
                    }

                    exceptionCatched = false;
                }
                else
                {
                    this.LoginToServer();
                }
            }
            else
            {
                this.LoginToServer();
            }
        }
    }
    

    /// <summary>
    /// Runs when the network thread stops and decides what the user sees next. If the app has not
    /// resumed from pause, it only records threadEndWhenInPause and stops there. Otherwise it tells
    /// every listener and the gameplay manager that the connection is lost. Outside practice
    /// gameplay, it then finishes a logout, retries after a failure, logs in again, or shows a
    /// no-network error, depending on state and reachability.
    /// </summary>
    private void OnThreadEnded()
    {
        networkThread = null;
        threadLooping = false;

        if(!resumeArrived)
        {
            threadEndWhenInPause = true;
            return;
        }

        // Practice gameplay counts only when not in career mode; in practice the listeners are
        // told but no reconnection or error page follows.
        bool isInPractice = GameManager.Instance.IsInPracticeGameplay && !GameManager.isInCareerMode;

        if (gameResultsDelayedCoroutine != null)
        {
            StopCoroutine(gameResultsDelayedCoroutine);
            gameResultsDelayedCoroutine = null;
        }

        // Walking the list from the end means a listener that removes itself during
        // OnConnectionLost does not make the loop skip the next one.
        for (int i = allConnectionStateListener.Count - 1; i >= 0; i--)
		{
			allConnectionStateListener[i].OnConnectionLost(false);
		}

        if (Manager<Soccer.GameplayManager>.Get() != null)
        {
            Manager<Soccer.GameplayManager>.Get().OnDisconnected();
        }


        if (!isInPractice)
        {
            // Offline-mode sessions reconnect only while a Facebook upgrade is under way.
            if (!PlayerData.Instance.loginData.offlineMode || isUpgradingToFB)
            {
                if (Application.internetReachability != NetworkReachability.NotReachable)
                {
                    if (isLoggingOut)
                    {
                        // Logout completed
                        isLoggingOut = false;
                        DisconnectFromServer();
                    }
                    else if (connectionHasFailed)
                    {
                        // Network errors
                        if (!isWaitingForReconnection)
                        {
                            // The retry budget is spent one attempt at a time. With
                            // retryReconnections at 2, two failures each start RetryConnection
                            // after retryTimer and reduce the count to 1 and then 0. A third
                            // failure shows the wait-connection panel's failure state.
                            if (retryReconnections == 0)
                            {
                                UIRoot.Instance.waitConnectionPanelGo.GetComponent<UIWaitConnectionPanel>().OnConnectionFailed();
                            }
                            else
                            {
                                retryReconnections--;
                                StartCoroutine(RetryConnection(retryTimer));
                            }
                        }
                    }
                    else
                    {
                        // When the thread ended without a logout or failure, a new login through
                        // the preloader starts if the socket is closed. It also starts if the
                        // socket is open but the user is neither in matchmaking or a match nor
                        // looking at the login page's network error.
                        if (CurrentState != ClientState.None)
                        {
                            bool isInMatch = uiMng.ActivePageName.Equals("MatchMakingPage") ||
                                               uiMng.ActivePageName.Equals("IngamePage");

                            bool isNetworkErrorNotVisible = !(uiMng.ActivePageName.Equals("LoginPage") &&
                                    UIRoot.Instance.networkErrorGo.activeInHierarchy);


                            bool isSocketClosed = (client != null && !ClientIsConnectedSafe());

                            if (isSocketClosed)
                            {
                                LoginManager.Instance.PreloaderLogin("thread ended", false);

                            }
                            else if (isNetworkErrorNotVisible && !isInMatch)
                            {
                                LoginManager.Instance.PreloaderLogin("thread ended", false);

                            }
                        }
                    }
                }
                else
                {
                    // With no network, the user is sent to the login page with a no-network error,
                    // unless a hard tutorial is running.
                    if(!Manager<TutorialManager>.Get().IsInHardTutorial())
                    {
                        UIRoot.Instance.ShowNetworkError(UINetworkError.NetworkErrorTypes.NO_NETWORK);
                        UIManager.Instance.GoToPage("LoginPage");
                        GameManager.Instance.OnChangingToPage("LoginPage", false);
                        UIRoot.Instance.RemovePanelsOfflineMode();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Stores the shot's owner before handing the request to the referee, so SendRefereeResponse
    /// can name that player.
    /// </summary>
    public void RefereeRequestReceived(soccer.referee_request data)
    {
        refereeShotOwner = data.shot_taken.player_id;
        Soccer.Referee.OnRefereeRequest(data);
    }

    public void RefereeRequestGoalkeeperReceived(soccer.referee_request_goalkeeper data)
    {
        refereeShotOwner = data.goalkeeper_outcome.player_id;
        Soccer.Referee.OnrefereeGoalkeeperRequest(data);
    }

    /// <summary>
    /// Answers a shot referee request with the outcome position, converted to a soccer.vector and
    /// tagged with the stored shot owner.
    /// </summary>
    public void SendRefereeResponse(Vector3 result)
    {
        soccer.referee_response refereeResponse = new soccer.referee_response();
        refereeResponse.player_id = refereeShotOwner;
        refereeResponse.result = ConvertVectorForPB(result);
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.REFEREE_RESPONSE;
        request.referee_response_data = refereeResponse;

        SendRequest(request, false, true);
    }

    /// <summary>
    /// Answers a goalkeeper referee request with a yes or no outcome, using the same response type
    /// and stored owner as SendRefereeResponse.
    /// </summary>
    public void SendRefereeGolkeeperResponse(bool result)
    {
        soccer.referee_response refereeResponse = new soccer.referee_response();
        refereeResponse.player_id = refereeShotOwner;
        refereeResponse.result_goalkeeper = result;
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.REFEREE_RESPONSE;
        request.referee_response_data = refereeResponse;

        SendRequest(request, false, true);
    }

    /// <summary>
    /// Copies each component of a Unity vector into a new soccer.vector message.
    /// </summary>
    public soccer.vector ConvertVectorForPB(Vector3 data)
    {
        soccer.vector vect = new soccer.vector();
        vect.x = data.x;
        vect.y = data.y;
        vect.z = data.z;

        return vect;
    }

    public void FriendOnlineInfoReceived(soccer.friend_online data)
    {
        //Null simbol considerated
        if (data == null)
        {
            return;
        }

        PlayWithFriendsManager.Instance.FriendOnline(data, false);
    }

    /// <summary>
    /// Each friend challenge in the activity is handed over one at a time. After that the online
    /// list is passed on, then the recently-online notification is checked, and finally that list
    /// is saved to PlayerPrefs.
    /// </summary>
    public void FriendsActivityReceived(soccer.friends_activity data)
    {
        for (int i = 0; i < data.friend_challenge_activity_data.Count; i++)
        {
            soccer.friend_challenge friendChallenge = data.friend_challenge_activity_data[i];
            Manager<PlayWithFriendsManager>.Get().PlayWithFriendReceived(data.friend_challenge_activity_data[i]);
        }
        PlayWithFriendsManager.Instance.FriendsOnlineReceived(data.friend_online_activity_data);

        PlayWithFriendsManager.Instance.CheckForFriendRecentlyOnlineNotif();
        PlayWithFriendsManager.Instance.SaveFriendsRecentlyOnlineByPlayerPrefs();
    }

    #region walls

    /// <summary>
    /// Applies the wallData kept by the overload below; wallData starts null, so that overload has
    /// to run at least once before this one is called.
    /// </summary>
    public void SetupWalls()
    {
        Soccer.WallManager.WallPosition position = wallData.position;

        //in penaltykick the server send the wall data on the StartCurrentRound
        //in normal game the server send the wall data on the StartCurrentRound which is only a position
        if (position != Soccer.WallManager.WallPosition.Count && Manager<Soccer.GameplayManager>.Get().GetStateData().playerShots.ShotStartPosition != null)
        {
            Manager<Soccer.WallManager>.Get().ShowServerWall(wallData);
        }

        // A position equal to WallPosition.Count hides the wall in target race, and in penalty
        // kick when the data carries any configuration.
        if (position == Soccer.WallManager.WallPosition.Count)
        {
            if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick && wallData.configuration.Count > 0)
            {
                Manager<Soccer.WallManager>.Get().HideWall();
            }

            if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace)
            {
                Manager<Soccer.WallManager>.Get().HideWall();
            }
		}
	
    }

    // StartCurrentRound
    //in penaltykick the server send the wall data on the StartCurrentRound
    //in normal game the server send the wall data on the StartCurrentRound which is only a position
    public void SetupWalls(Soccer.Wall.WallData wallData)
    {
        // Keeps the data so the parameterless SetupWalls can use it again, then applies the same
        // show or hide rules.
        this.wallData = wallData;

        Soccer.WallManager.WallPosition position = wallData.position;

        //in penaltykick the server send the wall data on the StartCurrentRound
        //in normal game the server send the wall data on the StartCurrentRound which is only a position
        if (position != Soccer.WallManager.WallPosition.Count && Manager<Soccer.GameplayManager>.Get().GetStateData().playerShots.ShotStartPosition != null)
        {
            Manager<Soccer.WallManager>.Get().ShowServerWall(this.wallData);
        }

        if (position == Soccer.WallManager.WallPosition.Count)
        {
            if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.Penaltykick && wallData.configuration.Count > 0)
            {
                Manager<Soccer.WallManager>.Get().HideWall();
            }
            if (GameManager.Instance.CurrentGameplay == GameManager.GameplayTypes.TargetRace)
            {
                Manager<Soccer.WallManager>.Get().HideWall();
            }
        }
    }
    #endregion walls

    #region TimedBag

    public void AskForTimedBag()
    {
        // Goes through the test-purchase path, which adds the given test name to the purchase's
        // multiplier codes.
        Instance.PurchaseProductTest("timed_bag", "3100", 1, false);
    }

    public void AskForTimedBagCheat(int seconds_remaining)
    {
        // Uses the purchase_other overload: the test name becomes the id and the remaining seconds
        // become the quantity.
        Instance.PurchaseProductTest("timed_bag_cheat", seconds_remaining, false);
    }
    /// <summary>
    /// Asks the server to start the timer of the timed bag in the given slot; the answer goes to
    /// TimedBagManager.
    /// </summary>
    public void SendStartTimedBag(int SlotIndex)
    {
        soccer.start_timed_bag_for_slot_request startTimedBagForSlotReq = new soccer.start_timed_bag_for_slot_request();
        startTimedBagForSlotReq.slot = SlotIndex;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.START_TIMED_BAG_FOR_SLOT_REQ;
        request.start_timed_bag_for_slot_request_field = startTimedBagForSlotReq;
        SendRequest(request, false, true);
    }
    private void ReceivedStartTimedBagResponse(soccer.start_timed_bag_for_slot_response response)
    {
        Manager<TimedBagManager>.Get().receivedStartTimedBagResponse(response);
    }

    /// <summary>
    /// Asks the server to open the bag in the given slot; the answer is handled by
    /// ReceivedOpenReadyTimedBagResponse.
    /// </summary>
    public void SendOpenReadyTimedBag(int SlotIndex)
    {
        soccer.open_timed_bag_for_slot_request openTimedBagForSlotReq = new soccer.open_timed_bag_for_slot_request();
        openTimedBagForSlotReq.slot = SlotIndex;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.OPEN_TIMED_BAG_FOR_SLOT_REQ;
        request.open_timed_bag_for_slot_request_field = openTimedBagForSlotReq;
        SendRequest(request, false, true);
    }
    /// <summary>
    /// Turns each won item into a BagsProduct and shows them all in the open-bag menu. Items that
    /// are not soft or hard currency are written to player data with SET_PRODUCTS. A customization
    /// item not equipped on either the striker or the goalkeeper, and flagged new, is added to the
    /// new-items list. Currencies are only shown, not written here. The bag is then removed from
    /// the currently selected slot.
    /// </summary>
    private void ReceivedOpenReadyTimedBagResponse(soccer.open_timed_bag_for_slot_response response)
    {
        List<BagsProduct> created_products = new List<BagsProduct>();
        foreach (soccer.item_won item in response.items_won)
        {
            BagsProduct product = new BagsProduct();
            product.id = item.items_id;
            product.quantity = item.quantity;
            product.duplicateId = item.duplicate_id;
            product.setproductTypeById();

            if (!PlayerData.ProductIsSoftCurrency(product.id) && !PlayerData.ProductIsHardCurrency(product.id))
            {
                PlayerData.Instance.UpdateProduct(product.id.ToString(), soccer.user_info_update.type_enum.SET_PRODUCTS, product.quantity);

                if (PlayerData.ProductIsCustomizationItem(product.id))
                {
                    bool isEquipped = Manager<soccer.PlayerCustomizationDataManager>.Get().IsEquipped(CharacterFilterFlag.Striker, product.id, false)
                        || Manager<soccer.PlayerCustomizationDataManager>.Get().IsEquipped(CharacterFilterFlag.Goalkeeper, product.id, false);

                    if (!isEquipped && PlayerData.Instance.GetProductInfo(product.id).isNew)
                    {
                        Manager<UserPlayerPrefsHandler>.Get().AddNewItem(product.id);
                        Manager<UserPlayerPrefsHandler>.Get().UpdateItemsList();
                    }
                }
            }

            created_products.Add(product);
        }

        UIRoot.Instance.OpenBagMenu.ReceivedItems(created_products);
        Manager<TimedBagManager>.Get().RemoveBagInSlot(Manager<TimedBagManager>.Get().currentSelectedBag);

        // The first timed bag opened ends the tutorial's timed bags step.
        if (response.items_won.Count > 0 && Manager<TutorialManager>.Get().IsInTimedBagsTutorial())
        {
            Manager<TutorialManager>.Get().OnStateDone();
        }
    }

    /// <summary>
    /// Shows a waiting panel that stays until ReceivedOpenWaitingTimedBagResponse removes it, then
    /// asks to open the bag early by paying.
    /// </summary>
    public void SendOpenWaitingTimedBag(int SlotIndex)
    {
        UIRoot.Instance.ShowWaitingPanel(LocalizationManager.Instance.GetLocaleString("feedback_please_wait"), true, 0f);
        soccer.open_timed_bag_for_product_request openTimedBagForProductReq = new soccer.open_timed_bag_for_product_request();
        openTimedBagForProductReq.slot = SlotIndex;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.OPEN_TIMED_BAG_FOR_PRODUCT_REQ;
        request.open_timed_bag_for_product_request_field = openTimedBagForProductReq;
        SendRequest(request, false, true);
    }
    private void ReceivedOpenWaitingTimedBagResponse(soccer.open_timed_bag_for_product_response response)
    {
        // The panel is removed before the result is checked, so a refused request still clears it;
        // only an OK result spends currency and opens the bag.
        UIRoot.Instance.RemoveWaitingPanel();

        if (response.result == soccer.open_timed_bag_for_product_response.result_enum.OK)
        {
            if (Manager<TutorialManager>.Get().IsInTimedBagsTutorial())
            {
                SoccerAnalyticsEvents.Instance.OnTutorialTimedBagPayToOpen();
            }

            // A bag still counting down costs the current opening price and has its timer stopped
            // first. A bag in any other state costs its data's maximum opening price.
            if (Manager<TimedBagManager>.Get().currentSelectedBag.state == TimedBag.TimedBagState.waiting)
            {
                PlayerData.Instance.SpendHardCurrency(Manager<TimedBagManager>.Get().CurrentOpeningPrice());
                Manager<TimedBagManager>.Get().stopTimer();
                Manager<TimedBagManager>.Get().openBag();
            }
            else
            {
                PlayerData.Instance.SpendHardCurrency(Manager<TimedBagManager>.Get().currentSelectedBag.data.MaxPriceToOpen());

                Manager<TimedBagManager>.Get().openBag();
            }
        }
    }
    #endregion TimedBag

    #region shopcards
    private void ReceivedShopCardsUpdate(soccer.shop_cards data)
    {
        Manager<DealsManager>.Get().SetupDeals(data);
    }
    #endregion shopcards
    // --DAILYDEALS--------------------------------------------------------------

    private void ReceivedDailyDealsUpdate(soccer.shop_deal_status data )
    {
        FootballDailyDealsManager.GetInstance.ReceivedDataFromServer(data);
    }

    /// <summary>
    /// A bare request of type SHOP_DEALS; the status that comes back is handled by
    /// ReceivedDailyDealsUpdate.
    /// </summary>
    public void RequestDailyDealsUpdate()
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.SHOP_DEALS;
        SendRequest(request, false, true);    
    }

    // --MINIGAME----------------------------------------------------------------

    public void SendMinigameRequest()
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.MINIGAME;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Sends the prize index, light value and secondary id; the server's answer goes to
    /// LuckyShotManager through ReceiveMinigameResponse.
    /// </summary>
    public void SendMinigameResult(int prizeWonIndex, int setupId, float light, float secondaryId)
    {
        soccer.minigame_result result = new soccer.minigame_result();
        result.result = prizeWonIndex;
        result.light_value = light;
        result.secondary_id = secondaryId;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.MINIGAME_RESULT;
        request.minigame_result_data = result;
        SendRequest(request, false, true);
    }

    public void SendMinigameUpdateRequest()
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.MINIGAME_UPDATE;
        SendRequest(request, false, true);
    }

    private void ReceiveMinigameResponse(soccer.minigame_response response)
    {
        Manager<LuckyShotManager>.Get().OnResultResponse(response);
    }

    private void ReceiveLuckyShotUpdateResponse(soccer.lucky_shot lucky_shot_data)
    {
        Manager<LuckyShotManager>.Get().OnNewData(lucky_shot_data);
    }

    // ---------------------------------------------------------------------

    public void SendLSConsolationRequest()
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.LUCKYSHOT_CONSOLATION;
        SendRequest(request, false, true);
    }
    
    /// <summary>
    /// Only an OK result passes the consolation prize on; other results are dropped.
    /// </summary>
    private void ReceiveLSConsolationResponse(soccer.lucky_shot_consolation consolationData)
    {
        if (consolationData.result == soccer.lucky_shot_consolation.result_enum.OK)
        {
            GameManager.Instance.OnConsolationPrizeReceived(consolationData.consolation_prize);
        }
    }

    // ---------------------------------------------------------------------

    private void ReceiveVipPassResponse(soccer.cup_event_vip_pass_response data)
    {
        Manager<SpecialEventsManager>.Get().ReceiveVipPassResponse(data);
    }

    /// <summary>
    /// The dhandle field is set only for a non-empty handle, so null or "" sends the request
    /// without it.
    /// </summary>
    public void RequestVipPassConsume(string dHandle)
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.CUP_EVENT_VIP_PASS;

        if (!string.IsNullOrEmpty(dHandle))
        {
            request.dhandle = dHandle;
        }
        SendRequest(request, false, true);
    }

    // --CHEATS------------------------------------------------------------------

    public void StopConnectionTimeoutCheat()
    {
        connectionTimeoutActive = false;
        connectionTimeoutTimer = -1f;
    }



    //For the offline counters used for in app unlockables
    public void SendUpdateCounter(int CounterId, int Value)
    {
        soccer.update_counter a_request = new soccer.update_counter();
        a_request.id = CounterId;
        a_request.value = Value;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.UPDATE_COUNTER;
        request.update_counter_data = a_request;

        SendRequest(request, false, true);
    }

    #region Requests

    /// <summary>
    /// A regular purchase: the id, quantity and deal flag go into a purchase_product request.
    /// </summary>
    public void PurchaseProduct(string purchaseId, int quantity, bool isDeal)
    {
        soccer.purchase_product purchase = new soccer.purchase_product();
        purchase.purchase_id = purchaseId;
        purchase.quantity = quantity;
        purchase.is_deal = isDeal;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.purchase_product_request;
        request.purchase_product_request_data = purchase;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Buys an upgrade of an owned item; the server answers with itemId as the purchase id.
    /// </summary>
    public void PurchaseOtherProduct(string purchaseId, string itemId)
    {
        // The quantity is always 1, and the item id travels as the only entry added to
        // additional_data.
        soccer.purchase_other purchase = new soccer.purchase_other();
        purchase.id = purchaseId;
        purchase.quantity = 1;
        purchase.additional_data.Add(itemId);

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.purchase_other_request;
        request.purchase_other_request_data = purchase;
        SendRequest(request, false, true);
    }

    // Test purchases, named for the server's cheat handling.
    public void PurchaseProductTest(string testName, string productId, int quantity, bool useCashConversion)
    {
        soccer.purchase_product purchase = new soccer.purchase_product();
        purchase.purchase_id = productId;
        purchase.quantity = quantity;
        purchase.use_cash_conversion = useCashConversion;
        purchase.multiplier_codes.Add(testName);

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.purchase_product_request;
        request.purchase_product_request_data = purchase;
        SendRequest(request, false, true);
    }

    public void PurchaseProductTest(string testName, int value, bool useCashConversion)
    {
        soccer.purchase_other purchase = new soccer.purchase_other();
        purchase.id = testName;
        purchase.quantity = value;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.purchase_other_request;
        request.purchase_other_request_data = purchase;
        SendRequest(request, false, true);
    }

    public void SendEquippedItems()
    {
        Manager<soccer.PlayerCustomizationDataHolder>.Get().SendPlayerDataToServer();
    }

    /// <summary>
    /// Sends the selected-slot string and every equipment update in one equipped_items request.
    /// </summary>
    public void SendAllSlotsData(string selectedSlots, List<soccer.equipment_update> equipmentUpdates)
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.equipped_items;
        request.equipment_selected_slots = selectedSlots;
        request.equipment_update_data.AddRange(equipmentUpdates);
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Reports the downloaded bundle ids in the order given.
    /// </summary>
    public void SendBundleStatus(List<int> downloadedBundles)
    {
        soccer.bundles_status status = new soccer.bundles_status();
        status.downloaded.AddRange(downloadedBundles);

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.bundles_status;
        request.bundles_status_data = status;
        SendRequest(request, false, true);
    }

    public void SendEventValidateTransaction(soccer.validate_transaction transaction)
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.validate_transaction_request;
        request.validate_transaction_request_data = transaction;
        SendRequest(request, false, true);
    }

    public void SendCareerRefillRequest()
    {
        // The career status the server answers with clears the wait.
        CareerManager.Instance.WaitingUpdateStatus = true;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.career_status_update;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Sends a collect_coins_request with no payload.
    /// </summary>
    public void SendFreeCoinsRequest(bool isDoubled)
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.collect_coins_request;
        SendRequest(request, false, true);
    }

    public void SendVideoAdsTokenRequest(string sid)
    {
        soccer.video_ads_token_request tokenRequest = new soccer.video_ads_token_request();
        tokenRequest.sid = sid;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.video_ads_token_request;
        request.video_ads_token_request_data = tokenRequest;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Sends the token back to the server once a video ad has ended.
    /// </summary>
    public void OnVideoAdsFinished(string token)
    {
        soccer.video_ads_end_request endRequest = new soccer.video_ads_end_request();
        endRequest.token = token;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.video_ads_end_request;
        request.video_ads_end_request_data = endRequest;
        SendRequest(request, false, true);
    }

    public void RequestVideoAdsResetProgressive(string placement)
    {
        // The progressive reward is the only placement whose cooldown resets.
        soccer.video_ads_reset_progressive_request resetRequest = new soccer.video_ads_reset_progressive_request();
        // The placement field is always PROGRESSIVE_REWARD, whatever placement is passed in.
        resetRequest.placement = soccer.video_ads_reset_progressive_request.placement_id.PROGRESSIVE_REWARD;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.video_ads_reset_progressive_request;
        request.video_ads_reset_progressive_request_data = resetRequest;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Sends a cup_event_status_update with no payload.
    /// </summary>
    public void SpecialEventStatusRequest()
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.cup_event_status_update;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Enters the active event: the server takes a ticket or the entry's price and answers with the
    /// event's status.
    /// </summary>
    public void SpecialEventEntryRequest()
    {
        SendSpecialEventStatus(true);
    }

    /// <summary>
    /// Ends the run of the active event, as refusing its extra life does.
    /// </summary>
    public void SpecialEventLeaveRequest()
    {
        SendSpecialEventStatus(false);
    }

    /// <summary>
    /// Does nothing when no event is active. Otherwise sends the active event's id with the playing
    /// flag: true to enter, false to leave.
    /// </summary>
    private void SendSpecialEventStatus(bool isPlaying)
    {
        ActiveEventState activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(true);
        if (activeEvent == null)
        {
            return;
        }

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.cup_event_status_update;
        request.cup_event_status_update_data = new soccer.cup_event_status_data();
        request.cup_event_status_update_data.current_chapter_id = activeEvent.thisEventId;
        request.cup_event_status_update_data.is_playing = isPlaying;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// The event's status from the server: after an entry, a match of the event, an extra life or a
    /// change of its calendar. A status without an event ends the one shown. Only an event match's
    /// result is kept to be shown as progress, on the reward page, with the prizes of the stages it
    /// passed.
    /// </summary>
    private void SpecialEventStatusReceived(soccer.cup_event_status_data data)
    {
        // Handles one status message from the server about the special event.
        SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
        ActiveEventState activeEvent = specialEventsManager.GetActiveEvent(true);
        // Both a null status and a chapter id of 0 end the active event. The manager forgets it
        // before its end event fires.
        if (data == null || data.current_chapter_id == 0)
        {
            if (activeEvent != null)
            {
                specialEventsManager.UnsetActiveEvent();
                activeEvent.FireOnEventEnd();
            }
            return;
        }

        // A status that repeats the progress held brings no prize to hold back again.
        bool repeated = activeEvent != null && activeEvent.thisEventId == data.current_chapter_id && activeEvent.currentProgress != null
            && activeEvent.currentProgress.Is(data.current_stage_id, data.lives, data.winnings_count, data.vip_winnings_count);
        // A different chapter id replaces the active event; the same id updates it in place.
        if (activeEvent == null || activeEvent.thisEventId != data.current_chapter_id)
        {
            specialEventsManager.SetActiveEvent(data.current_chapter_id, data.is_playing, data.current_stage_id, data.lives, data.secs_to_coming_soon, data.secs_to_start, data.secs_to_end,
                data.secs_to_end_session, data.secs_to_ui_end, data.secs_to_last_continue, data.free_ticket_available, data.allowed_tier_ids, data.custom_fee, data.custom_prize,
                data.max_stage_id, data.previous_stage_id, data.attempt_count, data.winnings_count, data.start_level, data.can_refill_life, data.vip_winnings_count);
        }
        else
        {
            specialEventsManager.UpdateActiveEvent(data.is_playing, data.current_stage_id, data.lives, data.secs_to_coming_soon, data.secs_to_start, data.secs_to_end,
                data.secs_to_end_session, data.secs_to_ui_end, data.secs_to_last_continue, data.free_ticket_available, data.allowed_tier_ids, data.custom_fee, data.custom_prize,
                data.max_stage_id, data.previous_stage_id, data.attempt_count, data.winnings_count, data.start_level, data.can_refill_life, data.vip_winnings_count);
        }
        SoccerAnalyticsEvents.Instance.OnCupEventServerUpdate();

        // Fetched again because SetActiveEvent or UpdateActiveEvent may have changed which object
        // is active.
        activeEvent = specialEventsManager.GetActiveEvent(true);
        if (IsSpecialEventMatchResult(activeEvent))
        {
            List<BagsProduct> cupReward = GetPassedStagesRewards(activeEvent);
            specialEventsManager.SetCupReward(cupReward);
            // The balance holds the stages' coins and cash already; the cards add them as they turn.
            for (int i = 0; !repeated && cupReward != null && i < cupReward.Count; i++)
            {
                if (cupReward[i].type == BagsProduct.BagsProductType.softCurr)
                    PlayerData.Instance.SpendSoftCurrency(cupReward[i].quantity);
                else if (cupReward[i].type == BagsProduct.BagsProductType.hardCurr)
                    PlayerData.Instance.SpendHardCurrency(cupReward[i].quantity);
            }
            if (uiMng.ActivePageName == "RewardPage")
            {
                UIRoot.Instance.RewardPage.ShowSpecialEventProgress();
            }
        }
        else
        {
            // Taking the progress to animate marks it as shown: a status that is no match's result plays no progress.
            ActiveEventProgress progress;
            // Both out arguments name the same variable; the call is made only for its side effect
            // of consuming the pending progress.
            activeEvent.GetProgressToAnimate(out progress, out progress);
        }

        // The answer to an entry opens the run's progress page; a refused one leaves the user where
        // the enter popup did.
        if (UISpecialEventEnterPopup.ShouldShowProgressPage)
        {
            UISpecialEventEnterPopup.ShouldShowProgressPage = false;
            // A playing event opens the progress page named for the event's custom tag. Otherwise
            // the UI inputs come back on and an entry-refused message is shown.
            if (activeEvent.IsPlaying())
            {
                string pageName = Manager<CustomViewManager>.Get().GetSpecialEventProgressPageName(activeEvent.thisEvent.customEventTag);
                uiMng.GoToPage(pageName);
                GameManager.Instance.OnChangingToPage(pageName, false);
            }
            else
            {
                UIRoot.InputsEnabled = true;
                UIRoot.Instance.ShowFeedbackNegativeMessage(LocalizationManager.Instance.GetLocaleString("special_event_entry_refused"));
            }
        }
    }

    /// <summary>
    /// A run's stage won (the last one too, which ends the run) or life lost, which an event match's
    /// result brings; an entry, an extra life or the run's end otherwise is no progress to show.
    /// </summary>
    private static bool IsSpecialEventMatchResult(ActiveEventState activeEvent)
    {
        // from is null when there is no previous progress. In that case the lifesRemaining
        // comparison is never evaluated, because the && stops first.
        SpecialEventStageDescription from = activeEvent.previousProgress != null ? activeEvent.thisEvent.GetStageById(activeEvent.previousProgress.currentStageId) : null;
        SpecialEventStageDescription to = activeEvent.thisEvent.GetStageById(activeEvent.currentProgress.currentStageId);
        // Example: moving from stage position 2 to 3 counts as a match result, and so does staying
        // at 2 while lives drop from 3 to 2. The same stage with the same lives counts only when
        // WonLastStage is true.
        return (from != null && to != null && (to.stagePosition > from.stagePosition
            || activeEvent.currentProgress.lifesRemaining < activeEvent.previousProgress.lifesRemaining)) || activeEvent.WonLastStage();
    }

    /// <summary>
    /// The prizes of the stages with a prize that the last progress passed, as the products they
    /// give; null when it passed none.
    /// </summary>
    private static List<BagsProduct> GetPassedStagesRewards(ActiveEventState activeEvent)
    {
        // Positions run from the previous stage up to, but not including, the current one. When
        // the last stage was won and there is no current stage, they run to the end of the event.
        SpecialEventStageDescription from = activeEvent.previousProgress != null ? activeEvent.thisEvent.GetStageById(activeEvent.previousProgress.currentStageId) : null;
        SpecialEventStageDescription to = activeEvent.thisEvent.GetStageById(activeEvent.currentProgress.currentStageId);
        // No previous stage, or no current stage without a won last stage, gives null.
        if (from == null || (to == null && !activeEvent.WonLastStage()))
        {
            return null;
        }

        List<BagsProduct> products = new List<BagsProduct>();
        // Example: from position 1 to position 3 checks positions 1 and 2. If the last stage was
        // won in a 5-stage event, starting at 3, it checks positions 3 and 4.
        for (int position = from.stagePosition; position < (to != null ? to.stagePosition : activeEvent.thisEvent.stages.Count); position++)
        {
            if (!activeEvent.StageHasAnyPrize(position, true))
            {
                continue;
            }

            foreach (SpecialEventReward reward in activeEvent.GetRewards(position, true))
            {
                BagsProduct product = new BagsProduct();
                // Coins map to the soft currency id, cash to the hard currency id, and any other
                // reward keeps its own id; setproductTypeById then sets the type from that id.
                product.id = reward.type == SpecialEventReward.Type.Coins ? PlayerData.SOFT_CURRENCY_ID : reward.type == SpecialEventReward.Type.Cash ? PlayerData.HARD_CURRENCY_ID : reward.id;
                product.quantity = reward.quantity;
                product.setproductTypeById();
                products.Add(product);
            }
        }
        // An empty list comes back as null, so callers only need one check for "no prizes".
        return products.Count > 0 ? products : null;
    }

    /// <summary>
    /// Triggered through OnAchievementLevelRewardCollectRequest, and sends the achievement level
    /// id.
    /// </summary>
    private void AchievementLevelRewardCollectRequest(int achiLevelId)
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.achievement_reward_request;
        request.achievement_id = achiLevelId;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Triggered through OnAchievementLevelUpRequest, and sends the level id with type
    /// set_last_achievements.
    /// </summary>
    private void AchievementLevelUpRequest(int achiLevelId)
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.set_last_achievements;
        request.achievement_id = achiLevelId;
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Tells the server an online-status setting; as in the session state, true turns it off.
    /// </summary>
    public void UpdateSettingsRequest(soccer.setting.setting_enum name, bool enabled)
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.update_settings_request;
        request.update_settings_request_data = new soccer.update_settings_request();
        soccer.setting setting = new soccer.setting();
        setting.name = name;
        setting.value = new soccer.setting_value();
        // The value sent is the opposite of enabled: enabled true sends false.
        setting.value.bool_value = !enabled;
        request.update_settings_request_data.settings.Add(setting);
        SendRequest(request, false, true);
    }

    /// <summary>
    /// Asks the server for a player's profile; forceServer is passed as the last argument of
    /// SendRequest.
    /// </summary>
    public void GetOpponentInfo(string userId, bool forceServer)
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.user_info_request;
        request.user_info_request_data = userId;
        SendRequest(request, false, forceServer);
    }

    /// <summary>
    /// Asks for the profile of a player shown under a fake avatar.
    /// </summary>
    public void GetOpponentInfo(string userId, string fakeAvatarId, bool forceServer)
    {
        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.user_info_request;
        request.user_info_request_data = userId;
        request.user_info_additional_data = fakeAvatarId;
        SendRequest(request, false, forceServer);
    }

    #endregion Requests

    #region Avatars

    // "{0}" is the user id and "{1}" the picture size in pixels.
    public string avatarUrlFormat = string.Empty;
    /// <summary>
    /// Returned unchanged by GetDefaultAvatarUrl.
    /// </summary>
    public string defaultAvatarUrl = string.Empty;

    /// <summary>
    /// Small gives 64 pixels and Large 256; Default, Normal and any other value give 128.
    /// </summary>
    public int GetTextureSize(AvatarUrlSizeTier sizeTier)
    {
        switch (sizeTier)
        {
            case AvatarUrlSizeTier.Small:
                return 64;
            case AvatarUrlSizeTier.Large:
                return 256;
            default:
                return 128;
        }
    }

    /// <summary>
    /// Example: with a format such as ".../{0}/{1}", user "abc" and the Small tier, textureSize is
    /// set to 64 and the result ends in "/abc/64".
    /// </summary>
    public string GetAvatarUrl(string userId, out int textureSize, AvatarUrlSizeTier sizeTier)
    {
        textureSize = GetTextureSize(sizeTier);
        return string.Format(avatarUrlFormat, userId, textureSize);
    }

    public string GetDefaultAvatarUrl()
    {
        return defaultAvatarUrl;
    }

    /// <summary>
    /// Downloads an image; the callbacks run on the main thread.
    /// </summary>
    public void RequestImage(string url, int textureSize, Action<Texture2D, string> onSuccess, Action<string> onFailure)
    {
        HttpImageDownloader.Initialize();
        HttpImageDownloader.AddRequest(url, textureSize, (bool success, byte[] bytes) =>
        {
            Texture2D texture = new Texture2D();
            // LoadImage gives the texture the decoded image's own size. A failed download or bytes
            // that do not decode both go to onFailure with the url.
            if (success && texture.LoadImage(bytes))
            {
                onSuccess(texture, url);
            }
            else
            {
                onFailure(url);
            }
        });
    }

    #endregion Avatars

    /// <summary>
    /// Plays a shot that was held back, but only when the local player is the defender;
    /// secondPassedDelayed is set to -1 after it plays.
    /// </summary>
    internal void OnCountdownFinish()
    {
        if (pooledShot != null && GameManager.Instance.PlayerAttackerDefenderRole == GameManager.AttackerDefenderRoleType.Defender)
        {
            OpponentShot(pooledShot, pooledShotRtt);
            secondPassedDelayed = -1f;
        }
    }

    private void OnAchievementLevelRewardCollectRequest(object sender, AchievementsManager.AchievementEventArgs achievement)
    {
        AchievementLevelRewardCollectRequest(achievement.achiLevelId);
    }

    private void OnAchievementLevelUpRequest(object sender, AchievementsManager.AchievementEventArgs achievement)
    {
        AchievementLevelUpRequest(achievement.achiLevelId);
    }
    #region GameResults

    // The result of the last match; a field, so that its setters change the stored value.
    public EndGameResult CurrentEndGameStatus = new EndGameResult(EndGameStatus.Invalid, 0, 0);

    /// <summary>
    /// Status and both scores of a match. Every setter changes the struct it is called on, so it
    /// has to be called on the field itself and not on a copy.
    /// </summary>
    public struct EndGameResult
    {
        public ServerConnection.EndGameStatus status;
        public OInt playerPoints;
        public OInt opponentPoints;

        public EndGameResult(EndGameStatus status, int playerPoints, int opponentPoints)
        {
            this.status = status;
            this.playerPoints = playerPoints;
            this.opponentPoints = opponentPoints;
        }

        /// <summary>
        /// Puts the result back in the state it has when first created: Invalid status and 0 points
        /// each.
        /// </summary>
        public void Reset()
        {
            status = EndGameStatus.Invalid;
            playerPoints = 0;
            opponentPoints = 0;
        }

        public bool GetGameWon()
        {
            return status == EndGameStatus.Winner;
        }

        public bool GetGameLost()
        {
            return status == EndGameStatus.Looser;
        }

        public void SetMatchWon()
        {
            status = EndGameStatus.Winner;
        }

        public void SetMatchWon(int playerPoints, int opponentPoints)
        {
            status = EndGameStatus.Winner;
            this.playerPoints = playerPoints;
            this.opponentPoints = opponentPoints;
        }

        public void SetMatchDraw()
        {
            status = EndGameStatus.Draw;
        }

        /// <summary>
        /// A draw writes the same score for both sides.
        /// </summary>
        public void SetMatchDraw(int points)
        {
            status = EndGameStatus.Draw;
            playerPoints = points;
            opponentPoints = points;
        }

        public void SetMatchLost()
        {
            status = EndGameStatus.Looser;
        }

        public void SetMatchLost(int playerPoints, int opponentPoints)
        {
            status = EndGameStatus.Looser;
            this.playerPoints = playerPoints;
            this.opponentPoints = opponentPoints;
        }

        public void SetScores(int playerPoints, int opponentPoints)
        {
            this.playerPoints = playerPoints;
            this.opponentPoints = opponentPoints;
        }
        
        /// <summary>
        /// Example output: "Winner playerPoints=3, opponentPoints=1".
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(status.ToString());
            sb.Append(" playerPoints=");
            sb.Append(playerPoints.Value);
            sb.Append(", opponentPoints=");
            sb.Append(opponentPoints.Value);

            return sb.ToString();
        }
    }

    public enum PendingMatch
    {
        Bot,
        Minigame
    }

    #endregion GameResults

    public enum AvatarUrlSizeTier
    {
        Default,
        Small,
        Normal,
        Large
    }

    public enum OpponentConnectionState
    {
        Connected,
        Waiting,
    }

    /// <summary>
    /// Invalid (-1) is the value before any result is set; the other values start at 0.
    /// </summary>
    public enum EndGameStatus
    {
        Invalid = -1,
        Winner = 0,
        Looser = 1,
        Draw = 2,
    }
}
/// <summary>
/// One special event run on the client. Core data holds the event id and attempt count. Match data
/// holds the current match's id, stage, bot and free-kick flags and outcome. The start flags record
/// whether the run is waiting to start and whether it started free or through a virtual purchase.
/// </summary>
public class CupEventData
{
    /// <summary>
    /// The two holders are created before Clear, because Clear calls Clear on each of them.
    /// </summary>
    public CupEventData()
    {
        coreData = new CoreData();
        matchData = new MatchData();
        Clear();
    }

    public string EventId
    {
        get
        {
            return coreData.EventId;
        }
        set
        {
            coreData.EventId = value;
        }
    }

    public int AttemptsCount
    {
        get
        {
            return coreData.AttemptsCount;
        }
        set
        {
            coreData.AttemptsCount = value;
        }
    }

    public ulong VirtualPurchaseEventId
    {
        get;
        set;
    }

    public bool IsWaitingToBeStarted
    {
        get
        {
            return isWaitingToBeStarted;
        }
    }

    public bool StartedForFree
    {
        get
        {
            return startedForFree;
        }
    }

    public bool IsPlayingMatch
    {
        get
        {
            return isPlayingMatch;
        }
    }

    public bool IsFreeKicks
    {
        get
        {
            return matchData.IsFreeKicks;
        }
    }

    public string MatchId
    {
        get
        {
            return matchData.MatchId;
        }
    }

    public bool Won
    {
        get
        {
            return matchData.Won;
        }
    }

    public SpecialEventCup WonCup
    {
        get
        {
            return matchData.WonCup;
        }
    }

    public int CurrentStage
    {
        get
        {
            return matchData.CurrentStage;
        }
    }

    /// <summary>
    /// Resets everything, including the core data; OnStartEventPosted keeps the core data and
    /// resets only the match and start data.
    /// </summary>
    public void Clear()
    {
        isWaitingToBeStarted = false;
        startedForFree = false;
        isPlayingMatch = false;

        coreData.Clear();
        matchData.Clear();
        ClearStartData();
    }

    private void ClearStartData()
    {
        isWaitingToBeStarted = false;
        VirtualPurchaseEventId = 0;
        startedForFree = false;
    }

    /// <summary>
    /// Clear runs first, so a new start drops any earlier purchase id, match and core data.
    /// </summary>
    public void OnCupEventStart_Free()
    {
        Clear();
        isWaitingToBeStarted = true;
        startedForFree = true;
    }

    /// <summary>
    /// Keeps the purchase event id for the run that is waiting to start.
    /// </summary>
    public void OnCupEventStart_VirtualPurchase(ulong purchaseEventId)
    {
        Clear();
        VirtualPurchaseEventId = purchaseEventId;
        isWaitingToBeStarted = true;
        startedForFree = false;
    }

    public void SetCoreData(string eventId, int attemptsCount)
    {
        coreData.EventId = eventId;
        coreData.AttemptsCount = attemptsCount;
    }

    public void OnStartEventPosted()
    {
        matchData.Clear();
        ClearStartData();
    }

	/// <summary>
	/// Outside special event mode the match data is cleared and the free-kick flag is not stored.
	/// </summary>
	public void OnMatchMakingStart(bool isFreeKicks)
    {
        if (!GameManager.isInSpecialEventMode)
        {
            matchData.Clear();
            return;
        }

        matchData.IsFreeKicks = isFreeKicks;
	}

    /// <summary>
    /// Marks the match as a bot match and fills it at once, so the later OnMatchMakingEnd leaves it
    /// alone.
    /// </summary>
    public void OnBotMatchStart(string matchId)
    {
        if (!GameManager.isInSpecialEventMode)
        {
            matchData.Clear();
            return;
        }

        matchData.IsBotMatch = true;
        SetupMatchData(matchId);
    }

    /// <summary>
    /// Outside special event mode this clears the match data. For a bot match it does nothing.
    /// Otherwise it fills the match data from the active event.
    /// </summary>
    public void OnMatchMakingEnd(string matchId)
    {
        if (!GameManager.isInSpecialEventMode)
        {
            matchData.Clear();
            return;
        }

        if (matchData.IsBotMatch)
        {
            // The bot match has been already setup
            return;
        }

        SetupMatchData(matchId);
    }

    /// <summary>
    /// The stage id is set first because the 1-based stage number is looked up from it.
    /// </summary>
    private void SetupMatchData(string matchId)
    {
        isPlayingMatch = true;
        matchData.MatchId = matchId;
        matchData.CurrentStageId = GetCurrentStageId();
        matchData.CurrentStage = GetCurrentStage(matchData.CurrentStageId);
    }

    /// <summary>
    /// A loss always gives no cup; a win gives the cup of the stage saved when the match was set
    /// up.
    /// </summary>
    public void OnCupEventMatchFinished(bool won)
    {
        matchData.Won = won;
        matchData.WonCup = won ? GetWonCupInCupEventStage(matchData.CurrentStageId) : SpecialEventCup.None;
    }

    /// <summary>
    /// 0 when no event is active or the active event is not being played.
    /// </summary>
    private int GetCurrentStageId()
    {
        ActiveEventState activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(false);
        if (activeEvent == null || !activeEvent.isPlaying)
        {
            return 0;
        }

        return activeEvent.currentProgress.currentStageId;
    }

    /// <summary>
    /// Ends the match on the client and clears its match data; the core data stays.
    /// </summary>
    public void OnCupEventMatchPosted()
    {
        isPlayingMatch = false;
        matchData.Clear();
    }

    /// <summary>
    /// Returns the stage's 1-based position in the list, or 0 when there is no event or no stage
    /// matches. Example: a stage id found at index 2 gives 3.
    /// </summary>
    private int GetCurrentStage(int stageId)
    {
        ActiveEventState activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(false);
        if (activeEvent == null)
        {
            return 0;
        }

        List<SpecialEventStageDescription> stages = activeEvent.thisEvent.stages;
        for (int i = 0; i < stages.Count; i++)
        {
            if (stages[i].stageId == stageId)
            {
                return i + 1;
            }
        }

        return 0;
    }

    /// <summary>
    /// A matching stage gives its cup only if that stage has any prize; no event, no match, or no
    /// prize gives None.
    /// </summary>
    private SpecialEventCup GetWonCupInCupEventStage(int stageId)
    {
        ActiveEventState activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent(false);
        if (activeEvent == null)
        {
            return SpecialEventCup.None;
        }

        List<SpecialEventStageDescription> stages = activeEvent.thisEvent.stages;
        for (int i = 0; i < stages.Count; i++)
        {
            if (stages[i].stageId == stageId)
            {
                if (activeEvent.StageHasAnyPrize(stages[i].stagePosition, false))
                {
                    return stages[i].cup;
                }
                else
                {
                    return SpecialEventCup.None;
                }
            }
        }

        return SpecialEventCup.None;
    }

    private CoreData coreData;
    private MatchData matchData;

    private bool isWaitingToBeStarted = false;
    private bool startedForFree = false;

    private bool isPlayingMatch = false;

    public class CoreData
    {
        public CoreData()
        {

        }

        public string EventId
        {
            get;
            set;
        }

        public int AttemptsCount
        {
            get;
            set;
        }

        public void Clear()
        {
            EventId = string.Empty;
            AttemptsCount = 0;
        }
    }

    public class MatchData
    {
        public MatchData()
        {

        }

        public bool IsBotMatch
        {
            get;
            set;
        }

        public int CurrentStageId
        {
            get;
            set;
        }

        public int CurrentStage
        {
            get;
            set;
        }

        public bool IsFreeKicks
        {
            get;
            set;
        }

        public bool Won
        {
            get;
            set;
        }

        public SpecialEventCup WonCup
        {
            get;
            set;
        }

        public string MatchId
        {
            get;
            set;
        }

        /// <summary>
        /// MatchId and CurrentStageId keep their values through Clear; SetupMatchData sets both
        /// again for each new match.
        /// </summary>
        public void Clear()
        {
            IsBotMatch = false;
            CurrentStage = 0;
            IsFreeKicks = false;
            Won = false;
            WonCup = SpecialEventCup.None;
        }
    }
}
