using System;
using System.Collections.Generic;
using Mit_PromotionSystem.Carousel;
using soccer;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public enum GameplayTypes
    {
        Penaltykick,
        TargetRace,
        MiniGame,
        Practice,
        Tutorial
    }

    public enum PlayerRole
    {
        Player,
        Opponent,
        Buddie
    }

    public enum EndTurnReason
    {
        Score,
        Out,
        Timeout
    }

    public enum AttackerDefenderRoleType
    {
        Attacker,
        Defender
    }

    public static GameManager Instance = null;

    #region Session flags

    public static bool BotEnabled = false;
    public static bool isInCareerMode = false;
    public static bool isInSpecialEventMode = false;

    public static bool ReceiveFriendsOnlineStatusEnabled = true;
    public static bool SendMyOnlineStatusEnabled = true;

    public static bool ShowUpgradeInfoPanel = false;
    public static bool UpgradeGameInvite = false;
    public static int UpgradeGamePrize = 0;
    public static int FacebookLoginPrize = 0;
    public static bool FacebookLoginName = false;

    public static bool FreeSpinAvailable = false;
    public static bool CanShowFreeSpinAvailable = false;
    public static bool FirstSessionGiftAvailable = false;
    public static bool CanShowLuckyShotAvailable = false;
    public static int DailyBonusQuantity = 0;
    public static session_state.daily_bonus_enum DailyBonusType;

    public static int LeaguePromoIdx = -1;
    public static leaderboard_result_info_list CompetitionResultInfo = null;
    public static List<leaderboard_result> CompetitionAwardResultList = null;
    public static bool ShowLastCompetitionLeagueResult = false;
    public static DateTime CompetitionNotifDateTime;

    public static List<referral_reward_info> FacebookInviteRewardList = null;
    public static bool ShowFacebookFriendsInvite = false;
    public static bool ShowFacebookInviteLogin = false;

    // user_info_update messages that arrive while a reward is still being shown; they are applied
    // once the client has credited the reward itself.
    private static List<user_info_update> userInfoUpdatesDelayed = new List<user_info_update>();

    #endregion Session flags

    public GameplayTypes CurrentGameplay { get; set; }
    public GameplayTypes GameplayTypeForOffgame { get; set; }
    public AttackerDefenderRoleType PlayerAttackerDefenderRole { get; set; }
    public int CurrentTierId { get; set; }
    public CareerStageData CurrentCareerStageData { get; set; }
    public bool IsOffgame { get; set; }
    public bool BoughtAPromoBag { get; set; }

    // The main page's carousel: the badge of each active promo, shown in turn.
    private Carousel mcPromoCarousel = new Carousel();
    private Dictionary<string, GameObject> mcPromoBadges = new Dictionary<string, GameObject>();

    public bool IsInPracticeGameplay
    {
        get
        {
            return !IsOffgame && (CurrentGameplay == GameplayTypes.Practice || CurrentGameplay == GameplayTypes.MiniGame);
        }
    }

    void Awake()
    {
        Instance = this;
        IsOffgame = true;
        BotEnabled = false;
        isInCareerMode = false;
        isInSpecialEventMode = false;
        // The game starts offgame, where the bundles download.
        AssetBundleDownloadsManager.ResumeAssetBundles();
        ReceiveFriendsOnlineStatusEnabled = PlayerPrefs.GetInt("ReceiveFriendsOnlineStatus", 1) == 1;
        SendMyOnlineStatusEnabled = PlayerPrefs.GetInt("SendMyOnlineStatus", 1) == 1;
    }

    void Update()
    {
        if (mcPromoBadges.Count == 0)
            return;

        // A promo that ended leaves the carousel with its badge.
        List<string> activePromoIds = SoccerPromotions.Instance.GetAllActivePromoIds();
        foreach (string promoId in new List<string>(mcPromoBadges.Keys))
        {
            if (!activePromoIds.Contains(promoId))
            {
                mcPromoCarousel.RemoveItem(promoId);
                Destroy(mcPromoBadges[promoId]);
                mcPromoBadges.Remove(promoId);
            }
        }
        mcPromoCarousel.Update(Time.deltaTime);
    }

    void Start()
    {
        Manager<WelcomeBonusManager>.Get().OnWelcomeBonusReceived += OnWelcomeBonusReceived;
    }

    // The session's balance holds the welcome bonus already; it is added back when collected.
    private void OnWelcomeBonusReceived(int amount, string type)
    {
        if (type == "cash")
            PlayerData.Instance.SpendHardCurrency(amount);
        else
            PlayerData.Instance.SpendSoftCurrency(amount);
    }

    #region User info updates

    public static void DelayUserInfoUpdate(user_info_update update)
    {
        userInfoUpdatesDelayed.Add(update);
    }

    public static void ResetUserInfoUpdateDelayed()
    {
        userInfoUpdatesDelayed.Clear();
    }

    public static void CheckUserInfoUpdateDataDelayed()
    {
        for (int i = 0; i < userInfoUpdatesDelayed.Count; i++)
        {
            user_info_update update = userInfoUpdatesDelayed[i];
            // Special updates carry their change in the delta, the others their final amount.
            int amount = update.type == user_info_update.type_enum.SPECIAL ? update.delta_amount : update.final_amount;
            PlayerData.Instance.UpdateProduct(update.product_id.ToString(), update.type, amount);
        }
        userInfoUpdatesDelayed.Clear();
    }

    #endregion User info updates

    /// <summary>
    /// The award of a place in the league the player played the competition in (the league the
    /// client last stored): its prize for places one to four; none for the friends and world
    /// results, or for a place the league gives nothing for.
    /// </summary>
    public static leaderboard_award GetLeaderboardAward(leaderboard_result leaderboard)
    {
        int position = (int)leaderboard.type;
        int leagueIdx = Mathf.Max(0, PlayerPrefs.GetInt(PlayerData.Instance.userData.id + "_current_league", 1) - 1);
        if (leaderboard.type > leaderboard_result.result_type.four || position > ConfigurationManager.Instance.GetLeaderboardLeaguePrizesCount(leagueIdx))
            return null;

        leaderboard_award award = new leaderboard_award();
        award.amount = ConfigurationManager.Instance.GetLeaderboardLeaguePrizeAmount(leagueIdx, position);
        award.type = ConfigurationManager.Instance.GetLeaderboardLeaguePrizeType(leagueIdx, position) == CostData.CurrencyType.HardCurrency
            ? leaderboard_award.result_type.HARD_CURRENCY : leaderboard_award.result_type.SOFT_CURRENCY;
        return award;
    }

    #region Pages and gameplay

    public void OnChangingToPage(string pageName, bool fromGameplay = false)
    {
        // Every page but the match pages shows the offgame scene.
        bool toOffgame = pageName != "IngamePage" && pageName != "MatchMakingPage" && pageName != "LuckyShotIngame";
        if (toOffgame && (!IsOffgame || fromGameplay))
        {
            SetupForOffgame(true, fromGameplay);
        }
    }

    public void SetupForOffgame(bool isOffgame, bool fromGameplay)
    {
        IsOffgame = isOffgame;
        if (isOffgame)
        {
            isInCareerMode = false;
            isInSpecialEventMode = false;
            BotEnabled = false;
            if (ServerConnection.Instance.CurrentState == ClientState.Playing)
            {
                ServerConnection.Instance.CurrentState = ClientState.Offgame;
            }
            GameAudioManager.Instance.PlayOffgameMusic();
        }
    }

    /// <summary>
    /// A mini game or the tutorial is played here at once; a match in the tier nextTierId is
    /// looked for on the server first, from the matchmaking page.
    /// </summary>
    public void StartGameplay(TierData tierData, int nextTierId)
    {
        Soccer.GameplayManager.StateData stateData = Manager<Soccer.GameplayManager>.Get().GetStateData();
        stateData.miniGameType = tierData.miniGameType;
        stateData.isPractice = tierData.gameplayType == GameplayTypes.Practice;
        stateData.gameType = tierData.gameplayType == GameplayTypes.Penaltykick ? Soccer.GameplayManager.GameType.PenaltyKicks
            : tierData.gameplayType == GameplayTypes.MiniGame ? Soccer.GameplayManager.GameType.MiniGame : Soccer.GameplayManager.GameType.Targets;

        if (tierData.gameplayType == GameplayTypes.Tutorial || tierData.gameplayType == GameplayTypes.MiniGame)
        {
            CurrentGameplay = tierData.gameplayType;
            IsOffgame = false;
            BotEnabled = false;
            PlayerAttackerDefenderRole = AttackerDefenderRoleType.Attacker;
            Manager<Soccer.GameplayManager>.Get().StartMatch(tierData.gameplayType == GameplayTypes.Tutorial
                ? UIManager.Instance.GetPage("TutorialInGamePage").GetComponent<UIIngamePage>() : UIRoot.Instance.IngamePage, tierData);
            if (tierData.gameplayType == GameplayTypes.Tutorial)
            {
                UIManager.Instance.GoToPage("TutorialInGamePage");
                KeepRoles(false);
            }
            return;
        }

        CurrentGameplay = tierData.gameplayType;
        CurrentTierId = nextTierId;
        BotEnabled = false;

        enter_game_queue_request queueRequest = new enter_game_queue_request();
        queueRequest.tier_id = nextTierId;
        queueRequest.last_career_stage = isInCareerMode && CurrentCareerStageData != null ? CurrentCareerStageData.ID : 0;
        if (isInSpecialEventMode)
            queueRequest.game_type = enter_game_queue_request.game_type_enum.TOURNAMENT;
        PlayWithFriendsManager.Instance.SetupChallengeRequest(queueRequest);
        req request = new req();
        request.type = req.type_enum.enter_game_queue_request;
        request.enter_game_queue_request_data = queueRequest;
        ServerConnection.Instance.SendRequest(request, false, false);

        SoccerAnalyticsEvents.Instance.OnMatchMakingStart(tierData.gameplayType == GameplayTypes.Penaltykick, nextTierId);
        UIManager.Instance.GoToPage("MatchMakingPage");
        OnChangingToPage("MatchMakingPage", false);
    }

    /// <summary>
    /// A match of the active event's run, in the first of its allowed tiers of the kind chosen: a
    /// shooting race or penalties.
    /// </summary>
    public void StartSpecialEventGame(bool shootingRace)
    {
        ActiveEventState activeEvent = Manager<SpecialEventsManager>.Get().GetActiveEvent();
        if (activeEvent == null || !activeEvent.IsPlaying() || activeEvent.allowedTierIds == null)
            return;

        GameplayTypes gameplayType = shootingRace ? GameplayTypes.TargetRace : GameplayTypes.Penaltykick;
        TierData tierData = null;
        foreach (int tierId in activeEvent.allowedTierIds)
        {
            if (ConfigurationManager.Instance.tiersData.TryGetValue(tierId, out tierData) && tierData.gameplayType == gameplayType)
                break;
            tierData = null;
        }
        if (tierData == null)
            return;

        isInSpecialEventMode = true;
        StartGameplay(tierData, tierData.id);
    }

    /// <summary>
    /// The match found starts: the starting player shoots first.
    /// </summary>
    public void StartMultiplayerGameplayConfirm(GameplayTypes gameplayType, bool isStartingPlayer)
    {
        CurrentGameplay = gameplayType;
        IsOffgame = false;
        PlayerAttackerDefenderRole = isStartingPlayer || gameplayType == GameplayTypes.TargetRace ? AttackerDefenderRoleType.Attacker : AttackerDefenderRoleType.Defender;
        ServerConnection.Instance.CurrentEndGameStatus.Reset();

        UIManager.Instance.GoToPage("IngamePage");
        OnChangingToPage("IngamePage", false);
        Manager<Soccer.GameplayManager>.Get().StartMatch(UIRoot.Instance.IngamePage, ConfigurationManager.Instance.tiersData[CurrentTierId]);
        KeepRoles(false);
    }

    public void SwitchRoles(bool newPosition)
    {
        PlayerAttackerDefenderRole = PlayerAttackerDefenderRole == AttackerDefenderRoleType.Attacker ? AttackerDefenderRoleType.Defender : AttackerDefenderRoleType.Attacker;
        KeepRoles(newPosition);
    }

    /// <summary>
    /// The next turn, with the roles it has; newPosition moves the shooter to the next spot.
    /// </summary>
    public void KeepRoles(bool newPosition)
    {
        Manager<Soccer.GameplayManager>.Get().StartTurn(newPosition);
    }

    public bool CanIgnorePanel()
    {
        // The only panels a token may show through are the ones a match leaves behind.
        return !IsOffgame;
    }

    public string GetCustomizeUICategoryName(CharacterCustomizationModelSO.EquipmentUICategories category)
    {
        return LocalizationManager.Instance.GetLocaleString("customize_category_" + category.ToString().ToLower());
    }

    #endregion Pages and gameplay

    #region Connection

    // The match modes end with the connection; the updates held for the session are dropped.
    public void OnConnectionLost(bool isSameSession)
    {
        BotEnabled = false;
        isInCareerMode = false;
        isInSpecialEventMode = false;
        ResetUserInfoUpdateDelayed();
    }

    public void OnNetworkNotReachable()
    {
        UIRoot.Instance.ShowNetworkError(UINetworkError.NetworkErrorTypes.NO_NETWORK);
    }

    #endregion Connection

    #region Free coins

    public bool IsFreeCoinsBonusReady(bool checkConnection)
    {
        if (checkConnection && !ServerConnection.Instance.IsConnected())
            return false;

        return ServerConnection.Instance.freeCoinsBonusData != null && TimeToNextFreeCoinsBonus() <= 0f;
    }

    public int FreeCoinsBonusAmount()
    {
        if (ServerConnection.Instance.freeCoinsBonusData == null)
            return 0;

        return ServerConnection.Instance.freeCoinsBonusData.delta_amount;
    }

    public float TimeToNextFreeCoinsBonus()
    {
        free_coins_bonus bonus = ServerConnection.Instance.freeCoinsBonusData;
        if (bonus == null)
            return 0f;

        // The server counts from the last collection; the local clock counts from when the data arrived.
        float elapsed = PluginsUtils.GetNativeRealtimeSinceStartup() - ServerConnection.Instance.freeCoinsBonusDataReceiveTime;
        return Mathf.Max(0f, bonus.interval_in_secs - bonus.secs_since_last - elapsed);
    }

    #endregion Free coins

    #region Shop

    /// <summary>
    /// Buys one bag of the category: the product of the configuration that sells its bag.
    /// </summary>
    public void BuyBag(BagData.BagCategory category)
    {
        BagData bag = ConfigurationManager.Instance.GetBagInfo(category);
        ProductData product = bag != null ? ConfigurationManager.Instance.GetProductInfo(bag.id) : null;
        if (product != null)
            BuyProductByPurchaseId(product.id, 1);
    }

    /// <summary>
    /// Buys a product with the game's currencies: quantity 0 buys one, a price of 0 is the
    /// product's own. Without the funds the shop shows the currency that is missing; otherwise
    /// the server's answer comes to OnPurchaseProductResponse.
    /// </summary>
    public void BuyProductByPurchaseId(string purchaseId, int quantity = 0, float price = 0f)
    {
        CostData cost = ConfigurationManager.Instance.GetProductCost(purchaseId);
        if (cost == null)
            return;

        quantity = Mathf.Max(1, quantity);
        if (!PlayerData.Instance.CanAfford(cost.currencyType, price > 0f ? Mathf.CeilToInt(price) : cost.cost * quantity))
        {
            OnNotEnoughCurrency(cost.currencyType);
            return;
        }

        UIRoot.Instance.ShowWaitingPanel(LocalizationManager.Instance.GetLocaleString("feedback_please_wait"), true, 0f);
        ServerConnection.Instance.PurchaseProduct(purchaseId, quantity, false);
    }

    /// <summary>
    /// A bag bought is opened on the bag page; a refusal for funds shows the currency missing.
    /// </summary>
    public void OnPurchaseProductResponse(purchase_product_result data, List<user_info_update> products)
    {
        UIRoot.Instance.RemoveWaitingPanel();
        CostData cost = ConfigurationManager.Instance.GetProductCost(data.purchase_id);
        if (data.result == purchase_product_result.result_enum.INSUFFICIENT_FUNDS && cost != null)
        {
            OnNotEnoughCurrency(cost.currencyType);
            return;
        }
        if (data.result != purchase_product_result.result_enum.OK)
        {
            UIRoot.Instance.ShowFeedbackNegativeMessage(LocalizationManager.Instance.GetLocaleString("purchase_negative"));
            return;
        }

        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        // The career's matches refill, bought from its panel, is spent on the server next.
        if (data.purchase_id == CareerManager.RefillProductId)
            UIRoot.Instance.careerRefillPanel.OnRefillProductPurchased();
        ProductData product = ConfigurationManager.Instance.GetProductInfo(data.purchase_id);
        if (product != null && PlayerData.ProductIsSpecialEventTicket(product.productId) && UISpecialEventEnterPopup.ShouldShowProgressPage)
        {
            // The ticket bought on entering a special event is spent on the entry at once.
            SoccerAnalyticsEvents.Instance.OnCupEventStart_VirtualPurchase(data.virtual_purchase_event_id);
            ServerConnection.Instance.SpecialEventEntryRequest();
            return;
        }
        if (product == null || !PlayerData.ProductIsBag(product.productId))
            return;

        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            UIRoot.Instance.ShopScrollerPage.OnBagBought();
        }
        else
        {
            UIManager.Instance.GoToPage("OpenBagPage");
            OnChangingToPage("OpenBagPage");
        }
    }

    // The shop scrolls to the currency that is missing, or opens on it.
    private void OnNotEnoughCurrency(CostData.CurrencyType currencyType)
    {
        // A special event's entry waiting for its ticket is over: the input the enter popup held comes back.
        UISpecialEventEnterPopup.ShouldShowProgressPage = false;
        UIRoot.InputsEnabled = true;
        string section = currencyType == CostData.CurrencyType.HardCurrency ? "Cash" : "Coins";
        UIRoot.Instance.RemoveShopBagsDescriptionPanel();
        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            UIRoot.Instance.ShopScrollerPage.shopScroller.AnimateTo(section, 0.3f);
        }
        else
        {
            UIShopScrollerPage.areaToBeShownAtStartup = section;
            UIManager.Instance.PushPopup("ShopScrollerPage");
        }
    }

    public void OnConsolationPrizeReceived(user_info_update consolationPrize)
    {
        PlayerData.Instance.UpdateProduct(consolationPrize.product_id.ToString(), consolationPrize.type, consolationPrize.final_amount);
        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The gift of a first session is offered once, the first time the shop opens.
    /// </summary>
    public void CheckFirstSessionGift()
    {
        if (!FirstSessionGiftAvailable)
            return;

        FirstSessionGiftAvailable = false;
        UIRoot.Instance.ShowFreeCashPopup(true);
    }

    /// <summary>
    /// Each active promo with a badge in the shop's carousel gets a copy of that badge on the main
    /// page, under its badge controller, in a carousel of its own.
    /// </summary>
    public void UpdateUiForMcPromo()
    {
        UIPromoBadgeController badgeController = UIRoot.Instance.MainPage.promoBadge;
        List<string> commonPromoIds = SoccerPromotions.Instance.GetActiveCommonPromos();
        foreach (CarouselItem item in SoccerPromotions.Instance.GetCarousel_Shop().GetPresentableItems())
        {
            SoccerPromoCarouselItem_Shop shopItem = item as SoccerPromoCarouselItem_Shop;
            if (shopItem == null || mcPromoBadges.ContainsKey(shopItem.ItemId) || !commonPromoIds.Contains(shopItem.ItemId))
                continue;

            GameObject badge = Instantiate(shopItem.BigBadgePrefab, badgeController.transform, false);
            badge.name = shopItem.ItemId;
            badge.SetActive(false);
            mcPromoBadges.Add(shopItem.ItemId, badge);

            SoccerPromoCarouselItem_Main mainItem = new SoccerPromoCarouselItem_Main(shopItem.ItemId, shopItem.Priority, shopItem.Cooldown, mcPromoCarousel, badge, badgeController);
            mainItem.SetDeactivationListener(mcPromoCarousel);
            mcPromoCarousel.AddItem(mainItem);
        }
        mcPromoCarousel.Refresh();
    }

    #endregion Shop
}
