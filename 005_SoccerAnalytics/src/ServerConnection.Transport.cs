using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using soccer;
using UnityEngine;

public partial class ServerConnection : MonoBehaviour
{
    #region Transport

    // The servers this build may connect to; the scene holds them.
    public List<ServerData> serverDataList = new List<ServerData>();

    /// <summary>
    /// Milliseconds the network thread waits for the TCP connect before giving up.
    /// </summary>
    private const int CONNECT_TIMEOUT_MS = 10000;
    /// <summary>
    /// Pause between passes of the network loop, so an idle connection does not spin a core.
    /// </summary>
    private const int THREAD_SLEEP_MS = 10;
    /// <summary>
    /// Seconds after login within which session_state must arrive. Otherwise the connection is
    /// dropped and counted as failed.
    /// </summary>
    private const float SESSION_STATE_TIMEOUT = 15f;
    /// <summary>
    /// Refilled whenever a session_state arrives.
    /// </summary>
    private const int MAX_RETRY_RECONNECTIONS = 3;
    /// <summary>
    /// Seconds between latency pings.
    /// </summary>
    private const float RTT_PERIOD = 5f;

    private TcpClient client;
    private Thread networkThread;
    /// <summary>
    /// The main thread clears this to stop the network loop. The current thread also clears it as
    /// it ends.
    /// </summary>
    private volatile bool threadLooping = false;
    // Set by the network thread as it ends; the main thread then runs OnThreadEnded.
    private volatile bool threadEnded = false;
    /// <summary>
    /// Set by the network thread when its connection throws. Only the current connection sets it.
    /// </summary>
    private volatile bool exceptionCatched = false;
    private volatile bool connectionHasFailed = false;
    // Each login starts a new network thread; a thread left over from an earlier one no longer
    // touches the shared state.
    private volatile int connectionId = 0;

    // Both queues are shared with the network thread and used under queueLock.
    private readonly object queueLock = new object();
    private readonly Queue<req> outgoingRequests = new Queue<req>();
    private readonly Queue<req> receivedRequests = new Queue<req>();

    private List<IConnectionStateListener> allConnectionStateListener = new List<IConnectionStateListener>();

    private bool resumeArrived = true;
    /// <summary>
    /// Holds back the thread-ended handling until resume, when OnApplicationPause runs it.
    /// </summary>
    private bool threadEndWhenInPause = false;
    private bool isLoggingOut = false;
    private bool isWaitingForReconnection = false;
    private int retryReconnections = MAX_RETRY_RECONNECTIONS;
    private float retryTimer = 2f;

    private Coroutine sessionStateCheck_coroutine;
    /// <summary>
    /// Realtime at which the latest ping was sent. UpdateRTT measures from it.
    /// </summary>
    private float pingSentTime;

    void Awake()
    {
        Instance = this;
        EnableConnectionTimeout();
    }

    void Start()
    {
        AchievementsManager.Instance.OnAchievementLevelUpRequest += OnAchievementLevelUpRequest;
        AchievementsManager.Instance.OnAchievementRewardCollectRequest += OnAchievementLevelRewardCollectRequest;
    }

    void Update()
    {
        // Received requests are handed to their handlers here, on the main thread, in arrival order.
        while (true)
        {
            req received;
            // The lock covers only the dequeue. Handlers run outside it, so the network thread can
            // keep queueing in the meantime.
            lock (queueLock)
            {
                if (receivedRequests.Count == 0)
                    break;
                received = receivedRequests.Dequeue();
            }
            HandleRequest(received);
        }

        // Checked after the drain, so requests queued before it are handled before OnThreadEnded
        // runs.
        if (threadEnded)
        {
            // Cleared first, so OnThreadEnded runs once for each ended thread.
            threadEnded = false;
            OnThreadEnded();
        }

        CheckTurnTimer();
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            resumeArrived = false;
            // Records when the pause began, or -1 when the timeout is off, which skips the check
            // on resume.
            connectionTimeoutTimer = connectionTimeoutActive ? PluginsUtils.GetNativeRealtimeSinceStartup() : -1f;
            return;
        }

        resumeArrived = true;
        resumeFromPause = true;

        if (threadEndWhenInPause)
        {
            // The thread ended while the app was paused, and its handling was held back until now.
            threadEndWhenInPause = false;
            OnThreadEnded();
            return;
        }

        // A pause longer than the timeout drops the connection; the thread-ended path logs in again.
        if (connectionTimeoutTimer >= 0f && PluginsUtils.GetNativeRealtimeSinceStartup() - connectionTimeoutTimer > connectionTimeout)
        {
            // Reset so the check does not repeat. Example: with connectionTimeout 30, a pause from
            // 100 s to 140 s reaches here, but one ending at 120 s does not.
            connectionTimeoutTimer = -1f;
            CloseSSLStream();
        }
    }

    public void EnableConnectionTimeout()
    {
        connectionTimeoutActive = true;
        connectionTimeoutTimer = -1f;
    }

    public void DisableConnectionTimeout()
    {
        connectionTimeoutActive = false;
        connectionTimeoutTimer = -1f;
    }

    public void Subscribe(IConnectionStateListener listener)
    {
        // A listener that is already subscribed is not added twice.
        if (!allConnectionStateListener.Contains(listener))
        {
            allConnectionStateListener.Add(listener);
        }
    }

    /// <summary>
    /// Opens the connection on a new network thread and sends create_session as its first request.
    /// </summary>
    public void LoginToServer()
    {
        FindReferences();

        // The connection flags start over for each attempt.
        tryingConnecting = true;
        connectedToServer = false;
        sessionStateArrived = false;
        connectionHasFailed = false;
        exceptionCatched = false;

        req request = new req();
        request.type = req.type_enum.create_session;
        PlayerData.LoginData loginData = PlayerData.Instance.loginData;
        request.create_session_data = new create_session();
        request.create_session_data.realm = loginData.realm;
        request.create_session_data.push_notification_token = loginData.push_notification_token;
        request.create_session_data.authentication_token = loginData.authentication_token;
        request.create_session_data.username = loginData.username;
        request.create_session_data.password = loginData.password;
        request.create_session_data.alternate_token = loginData.alternate_token;

        lock (queueLock)
        {
            // Requests left from an earlier connection are dropped, so create_session is the first
            // thing sent on the new socket.
            outgoingRequests.Clear();
            receivedRequests.Clear();
            outgoingRequests.Enqueue(request);
        }

        string host;
        int port;
        // A malformed address throws here, before any thread or socket exists.
        ParseServerAddress(GetServerUrl(), out host, out port);

        client = new TcpClient();
        // The thread gets its own copy of the client, so a later login does not swap the socket
        // under it.
        TcpClient threadClient = client;
        // Raising the id before the thread starts makes every older thread stale: they leave their
        // loop and stop touching the shared flags.
        int threadConnectionId = ++connectionId;
        threadLooping = true;
        threadEnded = false;
        networkThread = new Thread(() => NetworkThreadLoop(threadClient, threadConnectionId, host, port));
        // A background thread does not keep the process alive on quit.
        networkThread.IsBackground = true;
        networkThread.Start();

        // The session_state timer starts only once the thread is running.
        StartSessionStateCheck();
    }

    private string GetServerUrl()
    {
        if (BuildConfigurationHandling.ServerData != null)
        {
            return BuildConfigurationHandling.ServerData.GetCurrentValue();
        }
        // Without a build configuration, the first listed server is used, and an empty list
        // throws.
        return serverDataList[0].url;
    }

    /// <summary>
    /// Reads "host:port", with or without a scheme in front: "tcp://127.0.0.1:7777" gives 127.0.0.1 and 7777.
    /// </summary>
    private static void ParseServerAddress(string url, out string host, out int port)
    {
        int schemeEnd = url.IndexOf("://", StringComparison.Ordinal);
        string address = schemeEnd >= 0 ? url.Substring(schemeEnd + 3) : url;
        address = address.TrimEnd('/');
        // The last colon splits off the port. A string with no colon makes Substring throw, and a
        // non-numeric port makes int.Parse throw.
        int portStart = address.LastIndexOf(':');
        host = address.Substring(0, portStart);
        port = int.Parse(address.Substring(portStart + 1));
    }

    private void NetworkThreadLoop(TcpClient tcpClient, int threadConnectionId, string host, int port)
    {
        try
        {
            StateTcp state = new StateTcp();
            state.Client = tcpClient;
            state.Success = false;
            ManualResetEvent connectDone = new ManualResetEvent(false);
            // The asynchronous connect lets WaitOne give up after CONNECT_TIMEOUT_MS. The callback
            // records the outcome in state and then signals.
            tcpClient.BeginConnect(host, port, result => OnConnectCallback(result, connectDone), state);
            // A timeout and a refused connect end the thread the same way. finally still closes
            // the socket and reports the end.
            if (!connectDone.WaitOne(CONNECT_TIMEOUT_MS) || !state.Success)
            {
                if (threadConnectionId == connectionId)
                {
                    connectionHasFailed = true;
                }
                return;
            }

            NetworkStream stream = tcpClient.GetStream();
            // Runs until the main thread clears threadLooping or a newer login raises
            // connectionId.
            while (threadLooping && threadConnectionId == connectionId)
            {
                req outgoing;
                // All queued requests are written before anything is read.
                while ((outgoing = DequeueOutgoing()) != null)
                {
                    // Each message goes out as a varint length followed by the protobuf body.
                    // Field number 0 means no field header surrounds it.
                    basketballDTO.SerializeWithLengthPrefix(stream, outgoing, typeof(req), PrefixStyle.Base128, 0);
                }

                // Entered only when bytes are waiting. A message that has only partly arrived is
                // still read to its end, blocking until it has.
                while (threadLooping && stream.DataAvailable)
                {
                    req incoming = (req)basketballDTO.DeserializeWithLengthPrefix(stream, null, typeof(req), PrefixStyle.Base128, 0);
                    // A null read ends the loop, as at the end of the stream.
                    if (incoming == null)
                    {
                        threadLooping = false;
                        break;
                    }
                    lock (queueLock)
                    {
                        receivedRequests.Enqueue(incoming);
                    }
                }

                // A socket that reads as ready with nothing to read has been closed by the server.
                if (tcpClient.Client.Poll(0, SelectMode.SelectRead) && tcpClient.Client.Available == 0)
                {
                    break;
                }

                Thread.Sleep(THREAD_SLEEP_MS);
            }
        }
        catch (ThreadInterruptedException)
        {
        }
        catch (Exception)
        {
            // The socket failed or was closed under the thread.
            if (threadConnectionId == connectionId)
            {
                // Only the current connection reports its exception, so a stale thread cannot mark
                // a newer one as failed.
                exceptionCatched = true;
                readExceptionOccurred = true;
            }
        }
        finally
        {
            // The thread always closes its own socket. Only the current connection reports its
            // end, so a stale thread never triggers OnThreadEnded.
            tcpClient.Close();
            if (threadConnectionId == connectionId)
            {
                threadLooping = false;
                threadEnded = true;
            }
        }
    }

    /// <summary>
    /// Runs on an I/O thread. EndConnect throws when the connect failed.
    /// </summary>
    private static void OnConnectCallback(IAsyncResult result, ManualResetEvent connectDone)
    {
        StateTcp state = (StateTcp)result.AsyncState;
        try
        {
            state.Client.EndConnect(result);
            state.Success = true;
        }
        catch (Exception)
        {
            state.Success = false;
        }
        // Signalled after Success is written, so the waiting thread reads the outcome.
        connectDone.Set();
    }

    private req DequeueOutgoing()
    {
        lock (queueLock)
        {
            return outgoingRequests.Count > 0 ? outgoingRequests.Dequeue() : null;
        }
    }

    /// <summary>
    /// In a bot match the local FakeServer answers; forceServer sends the request to the server
    /// as well.
    /// </summary>
    public void SendRequest(req request, bool isBot, bool forceServer)
    {
        if (GameManager.BotEnabled)
        {
            FakeServer.Instance.ReceiveMessages(request, isBot);
            if (!forceServer)
                return;
        }

        // Without a running network loop, as before login or after a close, the request is
        // dropped.
        if (!threadLooping)
            return;

        lock (queueLock)
        {
            outgoingRequests.Enqueue(request);
        }
    }

    public bool IsConnected()
    {
        // connectedToServer alone is not enough: the loop must still be running and the socket
        // must report connected.
        return connectedToServer && threadLooping && ClientIsConnectedSafe();
    }

    private bool ClientIsConnectedSafe()
    {
        try
        {
            // The client may already have been closed by the network thread. Any exception reads
            // as not connected.
            return client != null && client.Client != null && client.Connected;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// Closes the socket; the network thread then ends and the thread-ended path takes over.
    /// </summary>
    public void CloseSSLStream()
    {
        // The flag is cleared first so the loop stops. Closing the socket makes a pending read
        // throw, which ends the thread.
        threadLooping = false;
        if (client != null)
        {
            client.Close();
        }
    }

    public void DisconnectFromServer()
    {
        CloseSSLStream();
        // The timers stop too, so a pending session_state timeout cannot flag a failure after the
        // disconnect.
        ForceStopStateChecks();

        tryingConnecting = false;
        connectedToServer = false;
        sessionStateArrived = false;
        multiplayerMatchActive = false;
        multiplayerMatchWillStart = false;
        CurrentState = ClientState.None;
    }

    private IEnumerator RetryConnection(float delay)
    {
        // Raised for the length of the wait before the new login.
        isWaitingForReconnection = true;
        yield return new WaitForSeconds(delay);
        isWaitingForReconnection = false;
        LoginToServer();
    }

    #endregion Transport

    #region State checks

    private void StartSessionStateCheck()
    {
        // Only one timer runs per login attempt.
        StopSessionStateCheck();
        // With disableServerConnectionTimeout no timer starts, and a missing session_state is
        // never timed out.
        if (!disableServerConnectionTimeout)
        {
            sessionStateCheck_coroutine = StartCoroutine(SessionStateCheck());
        }
    }

    private IEnumerator SessionStateCheck()
    {
        yield return new WaitForSeconds(SESSION_STATE_TIMEOUT);
        // Cleared before closing so StopSessionStateCheck does not try to stop this finished
        // coroutine.
        sessionStateCheck_coroutine = null;

        // No session state in time: the connection counts as failed, and is retried.
        connectionHasFailed = true;
        CloseSSLStream();
    }

    public void StopSessionStateCheck()
    {
        if (sessionStateCheck_coroutine != null)
        {
            StopCoroutine(sessionStateCheck_coroutine);
            sessionStateCheck_coroutine = null;
        }
    }

    public void ForceStopStateChecks()
    {
        StopSessionStateCheck();
        StopBotBlockedCheck();
    }

    #endregion State checks

    #region RTT

    private IEnumerator ComputeRTTLoop()
    {
        while (true)
        {
            // Each ping overwrites the send time, so a late reply is measured from the newest
            // ping.
            pingSentTime = PluginsUtils.GetNativeRealtimeSinceStartup();
            req request = new req();
            request.type = req.type_enum.latency_check_request;
            request.ping_data = new ping();
            SendRequest(request, false, false);

            yield return new WaitForSeconds(RTT_PERIOD);
        }
    }

    public void UpdateRTT(pang data)
    {
        // Seconds since the latest ping, times 1000, gives milliseconds.
        lastRTT_Raw = (PluginsUtils.GetNativeRealtimeSinceStartup() - pingSentTime) * 1000f;
        lastOpponentRTT_Raw = (float)data.opponent_rtt;
        // Smoothed toward the raw value: with lerpRTTFactor 0.2, a smoothed 100 and a raw 200 give
        // 120.
        lastOpponentRTT_LERP = Mathf.Lerp(lastOpponentRTT_LERP, lastOpponentRTT_Raw, lerpRTTFactor);
    }

    #endregion RTT

    #region Bags

    /// <summary>
    /// Asks the server to open one of the player's bags of the category's kind.
    /// </summary>
    public void SendOpenBag(BagData.BagCategory category)
    {
        bag_request bag = new bag_request();
        // The category's name picks the bag kind: a name starting with vip gives vip, one starting
        // with premium gives premium, and any other gives common.
        bag.type = category.ToString().StartsWith("vip") ? bag_request.bag_type.vip : category.ToString().StartsWith("premium") ? bag_request.bag_type.premium : bag_request.bag_type.common;
        bag.page = bag_request.page_type.bags;

        req request = new req();
        request.type = req.type_enum.bag_request;
        request.bag_request_data = bag;
        // forceServer makes the server open the bag even in a bot match.
        SendRequest(request, false, true);
    }

    // The cards won go to the bag page; the products are what the player owns now, the opened bag
    // included.
    private void ReceivedBagResponse(bag_response data)
    {
        List<BagsProduct> items = new List<BagsProduct>();
        List<item_won> itemsWon = new List<item_won>(data.items_won);
        // The vip prizes follow the regular ones in the list that is shown.
        itemsWon.AddRange(data.vip_items_won);
        foreach (item_won item in itemsWon)
        {
            BagsProduct product = new BagsProduct();
            product.id = item.items_id;
            product.quantity = item.quantity;
            product.duplicateId = item.duplicate_id;
            product.setproductTypeById();
            items.Add(product);
        }
        foreach (product_info product in data.products)
            PlayerData.Instance.UpdateProduct(product.id.ToString(), user_info_update.type_enum.SET_PRODUCTS, product.quantity);

        UIRoot.Instance.OpenBagMenu.ReceivedItems(items);
    }

    #endregion Bags

    #region Dispatch

    /// <summary>
    /// Hands a request received from the server to the handler for its type.
    /// </summary>
    private void HandleRequest(req data)
    {
        // Request types not listed here are ignored.
        switch (data.type)
        {
            case req.type_enum.session_state:
                // A session_state refills the retry budget before it is processed.
                retryReconnections = MAX_RETRY_RECONNECTIONS;
                SessionStateReceived(data.session_state_data);
                if (sessionStateArrived)
                {
                    // Walked from the end, so a listener that removes itself during the call does
                    // not make the loop skip another.
                    for (int i = allConnectionStateListener.Count - 1; i >= 0; i--)
                    {
                        allConnectionStateListener[i].OnConnectionAcquired();
                    }
                }
                break;
            case req.type_enum.disconnect:
                ClientDisconnectReceived(data.disconnect_data);
                break;
            case req.type_enum.disconnect_game:
                OpponentLeaveReceived();
                break;
            case req.type_enum.ping:
                UpdateRTT(data.pang_data);
                break;
            case req.type_enum.enter_game_queue_response:
                EnterGameQueueResultReceived(data.enter_game_queue_response_data, data.rtt_data.ToString());
                break;
            case req.type_enum.game_starting:
                GameStartingReceived(data.game_starting_data);
                break;
            case req.type_enum.bot_timer_start:
                BotTimerStartReceived(data.bot_timer_start_data);
                break;
            case req.type_enum.bot_match_start:
                BotMatchStartReceived(data.bot_match_start_data);
                break;
            case req.type_enum.game_started_notification:
                GameStartedReceived(data.game_started_data);
                break;
            case req.type_enum.game_ended:
                GameEndedReceived(data.game_ended_data);
                break;
            case req.type_enum.shot_taken:
                // A shot that arrives while a defender's countdown runs is kept until it ends.
                if (UIRoot.Instance.IngamePage.IsCountdownActive() && GameManager.Instance.PlayerAttackerDefenderRole == GameManager.AttackerDefenderRoleType.Defender)
                {
                    // Only the latest held shot is kept, and a second one replaces it.
                    pooledShot = data.shot_taken_data;
                    pooledShotRtt = (float)data.rtt_data;
                }
                else
                {
                    OpponentShot(data.shot_taken_data, (float)data.rtt_data);
                }
                break;
            case req.type_enum.shot_outcome:
                OpponentShotOutcome(data.shot_outcome_data, (float)data.rtt_data);
                break;
            case req.type_enum.goalkeeper_outcome:
                OpponentPlunge(data.goalkeeper_outcome_data);
                break;
            case req.type_enum.lucky_ball:
                LuckyBallEventReceived(data.lucky_ball_data.is_player);
                break;
            case req.type_enum.turn_start:
                StartTurnReceived(data.turn_start_data, (float)data.rtt_data, false);
                break;
            case req.type_enum.minimize_game:
                OpponentMinimizeReceived(data.minimize_game_data);
                break;
            case req.type_enum.match_request:
                MatchRequestReceived(data.match_request_data);
                break;
            case req.type_enum.match_request_declined:
                RematchDeclinedReceived(data.match_request_declined_data);
                break;
            case req.type_enum.user_info_response:
                UserInfoReceived(data.user_info_response_data);
                break;
            case req.type_enum.user_info_update:
                UserInfoUpdateReceived(data.user_info_update_data);
                break;
            case req.type_enum.collect_coins_response:
                FreeCoinsReceived(data.collect_free_coins_response_data);
                break;
            case req.type_enum.validate_transaction_response:
                FindObjectOfType<Mit_InApps.Validation.Implementations.SoccerServerInappValidator>().OnSoccerServerInappValidationResult(data.validate_transaction_response_data);
                break;
            case req.type_enum.bag_response:
                ReceivedBagResponse(data.bag_response_data);
                break;
            case req.type_enum.purchase_product_response:
                PurchaseProductResponse(data.purchase_product_response_data);
                break;
            case req.type_enum.purchase_other_response:
                PurchaseOtherResponse(data.purchase_other_response_data);
                break;
            case req.type_enum.upgrade_guest_response:
                UpgradeGuestResultReceived(data.upgrade_guest_response_data);
                break;
            case req.type_enum.configuration_changed:
                ConfigurationManager.Instance.CheckConfigurationFile();
                break;
            case req.type_enum.career_status_update:
                CareerManager.Instance.SetupCareerStatus(data.career_status_update_data);
                break;
            case req.type_enum.career_reward:
                CareerManager.Instance.OnCareerRewardReceived(data.career_reward_data);
                break;
            case req.type_enum.new_achievement_response:
                AchievementsManager.Instance.OnAchievementLevelUpResponse(data.new_achievement_response_data);
                break;
            case req.type_enum.achievement_reward_response:
                AchievementsManager.Instance.OnAchievementRewardResponse(data.achievement_reward_response_data);
                break;
            case req.type_enum.referee_request:
                RefereeRequestReceived(data.referee_request_data);
                break;
            case req.type_enum.referee_request_goalkeeper:
                RefereeRequestGoalkeeperReceived(data.referee_request_goalkeeper_data);
                break;
            case req.type_enum.friend_online:
                FriendOnlineInfoReceived(data.friend_online_data);
                break;
            case req.type_enum.friends_activity:
                FriendsActivityReceived(data.friends_activity_data);
                break;
            case req.type_enum.get_friend_response:
                PlayWithFriendsManager.Instance.FriendsReceived(data.get_friend_response_data);
                break;
            case req.type_enum.gift_action_response:
                SoccerGifts.Instance.OnGiftActionResult(data.gift_action_response_data);
                break;
            case req.type_enum.emoticon_event:
                Manager<ChatManager>.Get().OnChatMessageReceived(data.chat_message_notification_data);
                break;
            case req.type_enum.start_timed_bag_for_slot_response:
                ReceivedStartTimedBagResponse(data.start_timed_bag_for_slot_response_field);
                break;
            case req.type_enum.open_timed_bag_for_slot_response:
                ReceivedOpenReadyTimedBagResponse(data.open_timed_bag_for_slot_response_field);
                break;
            case req.type_enum.open_timed_bag_for_product_response:
                ReceivedOpenWaitingTimedBagResponse(data.open_timed_bag_for_product_response_field);
                break;
            case req.type_enum.shop_cards:
                ReceivedShopCardsUpdate(data.shop_card_data);
                break;
            case req.type_enum.SHOP_DEALS:
                ReceivedDailyDealsUpdate(data.shop_deal_status_data);
                break;
            case req.type_enum.minigame_response:
                ReceiveMinigameResponse(data.minigame_response_data);
                break;
            case req.type_enum.lucky_shot_update_response:
                ReceiveLuckyShotUpdateResponse(data.lucky_shot_update_response_data);
                break;
            case req.type_enum.LUCKYSHOT_CONSOLATION:
                ReceiveLSConsolationResponse(data.lucky_shot_consolation_data);
                break;
            case req.type_enum.CUP_EVENT_VIP_PASS:
                ReceiveVipPassResponse(data.cup_event_vip_pass_response_data);
                break;
            case req.type_enum.cup_event_status_update:
                SpecialEventStatusReceived(data.cup_event_status_update_data);
                break;
            case req.type_enum.seasonal_leaderboard_response:
                Manager<WclManager>.Get().OnLeaderboardReceived(data.seasonal_leaderboard_response_data);
                break;
            case req.type_enum.seasonal_leaderboard_result:
                Manager<WclManager>.Get().OnLeaderboardsEnded(data.seasonal_leaderboard_result_data);
                break;
            case req.type_enum.video_ads_token_response:
                SoccerVideoAds.Instance.ShowRewardedVideo(data.video_ads_token_response_data.token);
                break;
            case req.type_enum.video_ads_response:
                VideoAdsResponseReceived(data.video_ads_response_data);
                break;
            case req.type_enum.video_ads_reset_progressive_response:
                VideoAdsResetProgressiveReceived(data.video_ads_reset_progressive_response_data);
                break;
            case req.type_enum.POM_REWARD:
                // Each product id becomes a prize of quantity one, so a repeated id gives repeated
                // prizes.
                List<item_won> pomPrizes = new List<item_won>();
                foreach (int id in data.pom_products_list)
                {
                    item_won prize = new item_won();
                    prize.items_id = id;
                    prize.quantity = 1;
                    pomPrizes.Add(prize);
                }
                SoccerPom.Instance.OnPrizesReceived(pomPrizes);
                break;
            case req.type_enum.video_ads_status:
                SoccerVideoAds.Instance.OnDataFromSessionStateReceived(data.video_ads_status_data);
                break;
        }
    }

    #endregion Dispatch
}
