using System;
using System.Collections.Generic;
using soccer;
using UnityEngine;

/// <summary>
/// Holds the logged-in player's login details, profile, wallet and owned products, and the server
/// clock. Instance is whichever PlayerData ran Awake last.
/// </summary>
public class PlayerData : MonoBehaviour
{
    public class LoginData
    {
        public create_session.realm_enum realm = create_session.realm_enum.guest;
        public bool offlineMode = false;
        public string push_notification_token;
        public string authentication_token;
        public string alternate_token;
        public string username;
        public string password;
    }

    public class UserData
    {
        public string id = string.Empty;
        public string user_name = string.Empty;
        public string country_code = string.Empty;
        public int level;
        public int gamesPlayed;
        public int gamesWon;
        public int goals_scored;
        public int loss_streak;
        public OuLong softCurrency = (OuLong)0ul;
        public OuLong hardCurrency = (OuLong)0ul;
        public Sprite avatar;
    }

    public class ProductInfo
    {
        public int id;
        public int quantity;
        public bool isNew;
    }

    public class CurrencyPrize
    {
        public int quantity;
        public bool isHardCurrency;
    }

    #region Product ids

    // Product ids are grouped in ranges by kind.
    public const int SOFT_CURRENCY_ID = 1;
    public const int HARD_CURRENCY_ID = 2;
    private const int SKILL_FIRST_ID = 1000;
    private const int SKILL_QUANTITY_FIRST_ID = 2000;
    private const int BAG_FIRST_ID = 3000;
    private const int CUSTOMIZATION_FIRST_ID = 4000;
    private const int BALL_FIRST_ID = 5000;
    private const int BALL_QUANTITY_FIRST_ID = 6000;
    private const int SPECIAL_EVENT_TICKET_FIRST_ID = 7000;
    private const int SPECIAL_EVENT_ITEM_FIRST_ID = 7100;
    private const int POM_FIRST_ID = 8000;
    private const int PROMOTION_FIRST_ID = 8500;
    private const int RANDOM_PLACEHOLDER_FIRST_ID = 9000;
    private const int RANDOM_PLACEHOLDER_LAST_ID = 9999;

    public static bool ProductIsSoftCurrency(int id) { return id == SOFT_CURRENCY_ID; }
    public static bool ProductIsHardCurrency(int id) { return id == HARD_CURRENCY_ID; }
    /// <summary>
    /// Each kind runs from its first id up to the next kind's first id, exclusive: 1999 is a skill
    /// and 2000 a skill quantity.
    /// </summary>
    public static bool ProductIsSkill(int id) { return id >= SKILL_FIRST_ID && id < SKILL_QUANTITY_FIRST_ID; }
    public static bool ProductIsSkillQuantity(int id) { return id >= SKILL_QUANTITY_FIRST_ID && id < BAG_FIRST_ID; }
    public static bool ProductIsBag(int id) { return id >= BAG_FIRST_ID && id < CUSTOMIZATION_FIRST_ID; }
    public static bool ProductIsCustomizationItem(int id) { return id >= CUSTOMIZATION_FIRST_ID && id < BALL_FIRST_ID; }
    public static bool ProductIsBall(int id) { return id >= BALL_FIRST_ID && id < BALL_QUANTITY_FIRST_ID; }
    public static bool ProductIsBallQuantity(int id) { return id >= BALL_QUANTITY_FIRST_ID && id < SPECIAL_EVENT_TICKET_FIRST_ID; }
    public static bool ProductIsSpecialEventTicket(int id) { return id >= SPECIAL_EVENT_TICKET_FIRST_ID && id < SPECIAL_EVENT_ITEM_FIRST_ID; }
    public static bool ProductIsSpecialEventItem(int id) { return id >= SPECIAL_EVENT_ITEM_FIRST_ID && id < POM_FIRST_ID; }
    public static bool ProductIsPomItem(int id) { return id >= POM_FIRST_ID && id < PROMOTION_FIRST_ID; }
    public static bool ProductIsPromotion(int id) { return id >= PROMOTION_FIRST_ID && id < RANDOM_PLACEHOLDER_FIRST_ID; }
    /// <summary>
    /// The only range closed at both ends: 9000 and 9999 are both placeholders. Ids below 1 other
    /// than none, 3 to 999, and above 9999 match no kind.
    /// </summary>
    public static bool ProductIsRandomPlaceholder(int id) { return id >= RANDOM_PLACEHOLDER_FIRST_ID && id <= RANDOM_PLACEHOLDER_LAST_ID; }

    #endregion Product ids

    public static PlayerData Instance = null;

    // Set by a full Facebook login: the products kept from the previous user are dropped at the next Initialize.
    public static bool hasToResetLocalProduct = false;

    public LoginData loginData = new LoginData();
    public UserData userData = new UserData();

    public bool dataPlayerReady = false;
    public bool userInfoReady = false;
    public bool avatarReceived = false;

    private Dictionary<int, ProductInfo> products = new Dictionary<int, ProductInfo>();
    private int premiumLuckyShotOwned = 0;

    // Server time in milliseconds at the last sync, and the local realtime of that sync.
    private double serverTimestampAtSync = 0;
    private float realtimeAtSync = 0f;

    void Awake()
    {
        Instance = this;
    }

    public void Initialize(session_state data)
    {
        // Owned products are dropped on a user change so one account's items do not carry over to
        // another. Otherwise a product missing from the list below keeps its last quantity.
        if (hasToResetLocalProduct || userData.id != data.user_id)
        {
            products.Clear();
            hasToResetLocalProduct = false;
        }

        // The avatar and user info are reset only for a different user, so they survive a
        // reconnect of the same one.
        if (userData.id != data.user_id)
        {
            avatarReceived = false;
            userData.avatar = null;
            userInfoReady = false;
        }

        // The server hands out the token to log in with next time.
        if (!string.IsNullOrEmpty(data.authentication_token))
        {
            loginData.authentication_token = data.authentication_token;
        }

        // The id is overwritten only after both comparisons with the previous user above.
        userData.id = data.user_id;
        userData.user_name = data.user_display_name;
        userData.country_code = data.country_code;
        userData.level = data.user_level;
        userData.gamesWon = data.games_won;
        userData.goals_scored = data.goals_scored;
        userData.loss_streak = data.loss_streak;
        userData.softCurrency = (OuLong)data.user_coins;
        userData.hardCurrency = (OuLong)data.user_bucks;

        // Login quantities are set with isNew false, so nothing owned at login shows as new.
        for (int i = 0; i < data.products.Count; i++)
        {
            SetProductQuantity(data.products[i].id, data.products[i].quantity, false);
        }

        // Balls and skills: the product of a ball or skill id holds its level, that of its
        // quantity id the cards received.
        ConfigurationManager.Instance.InitializeBallsAndSkills();
        // This loop comes after InitializeBallsAndSkills because it walks the ball list.
        foreach (BallObj ball in Manager<BallsManager>.Get().GetBallList())
            Manager<BallsManager>.Get().UpdateBallQuantity(ball.ID, ProductQuantity(ball.ID), ProductQuantity(ball.BallData.QuantityId));
        foreach (Soccer.Skill skill in Soccer.SkillsManager.Instance.GetAllSkills())
        {
            skill.Level = ProductQuantity(skill.ID);
            skill.Quantity = skill.PrevQuantity = ProductQuantity(skill.SkillData.QuantityId);
        }

        // Kept across launches for GetPPUserDataId.
        PlayerPrefs.SetString("user_data_id", userData.id);
        dataPlayerReady = true;
        ServerConnection.initPlayerDataArrived = true;

        DownloadAvatar();
    }

    private void DownloadAvatar()
    {
        // Once an avatar has arrived, later logins of the same user skip the download.
        if (avatarReceived)
            return;

        int textureSize = -1;
        string avatarUrl = ServerConnection.Instance.GetAvatarUrl(userData.id, out textureSize, ServerConnection.AvatarUrlSizeTier.Default);
        string category = SpriteCacheManager.PERMANENT_CATEGORY;
        // Guests get the default avatar. textureSize stays as given for the user's own URL.
        if (userData.user_name.StartsWith(ServerConnection.Instance.guestPrefix))
        {
            avatarUrl = ServerConnection.Instance.GetDefaultAvatarUrl();
        }

        // A cached sprite is handed to OnAvatarReceived at once.
        SpriteCacheManager.Instance.GetSpriteFromCache(avatarUrl, category, textureSize, OnAvatarReceived, OnAvatarFailedReceived);
    }

    private void OnAvatarReceived(Sprite avatarSprite, string requestedUrl)
    {
        userData.avatar = avatarSprite;
        avatarReceived = true;
    }

    /// <summary>
    /// A failure leaves avatarReceived false, so the next Initialize tries again.
    /// </summary>
    private void OnAvatarFailedReceived(string requestedUrl)
    {
    }

    /// <summary>
    /// Only the stats are updated. The wallet and products are untouched.
    /// </summary>
    public void OnUserInfoReceived(user_data data)
    {
        userData.level = data.level;
        userData.gamesPlayed = data.games_played;
        userData.gamesWon = data.games_won;
        userData.goals_scored = data.goals_scored;
        userData.loss_streak = data.loss_streak;
        userInfoReady = true;
    }

    /// <summary>
    /// Only the ready flags drop. userData and products stay until the next Initialize.
    /// </summary>
    public void OnClientDisconnectReceived(disconnect disconnectData)
    {
        dataPlayerReady = false;
        userInfoReady = false;
    }

    public string GetPPUserDataId()
    {
        return PlayerPrefs.GetString("user_data_id", string.Empty);
    }

    #region Time

    /// <summary>
    /// serverTimestamp is in milliseconds. It is paired with the local realtime so the server time
    /// can be run forward without asking the server.
    /// </summary>
    public void SyncClientAndServerTime(ulong serverTimestamp)
    {
        serverTimestampAtSync = serverTimestamp;
        realtimeAtSync = PluginsUtils.GetNativeRealtimeSinceStartup();
    }

    // Milliseconds since the unix epoch, on the server's clock.
    public double currentServerUnixTimestamp
    {
        get
        {
            // Example: synced at server 5,000,000 ms while local realtime read 100 s; at 102.5 s
            // this gives 5,002,500. Before any sync both are zero, which gives the time since
            // startup.
            return serverTimestampAtSync + (PluginsUtils.GetNativeRealtimeSinceStartup() - realtimeAtSync) * 1000.0;
        }
    }

    public DateTime currentServerDateTime
    {
        get
        {
            // The result is in UTC.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(currentServerUnixTimestamp);
        }
    }

    #endregion Time

    #region Currencies

    public void AddSoftCurrency(int amount)
    {
        // The sum is done in long so a negative result clamps to zero instead of wrapping: 50
        // coins plus -80 leaves 0.
        userData.softCurrency = (OuLong)(ulong)Math.Max(0L, (long)userData.softCurrency.Value + amount);
    }

    public void AddHardCurrency(int amount)
    {
        userData.hardCurrency = (OuLong)(ulong)Math.Max(0L, (long)userData.hardCurrency.Value + amount);
    }

    public void SpendSoftCurrency(int amount)
    {
        // Spending more than the balance leaves zero. Nothing is refused here.
        AddSoftCurrency(-amount);
    }

    public void SpendHardCurrency(int amount)
    {
        AddHardCurrency(-amount);
    }

    public bool CanAfford(CostData.CurrencyType currencyType, int price)
    {
        if (currencyType == CostData.CurrencyType.HardCurrency)
            return userData.hardCurrency.Value >= (ulong)Math.Max(0, price);

        if (currencyType == CostData.CurrencyType.SoftCurrency)
            return userData.softCurrency.Value >= (ulong)Math.Max(0, price);

        // Any other currency type is never affordable.
        return false;
    }

    /// <summary>
    /// The career page handed over a stage's prize, which the client adds to the wallet itself;
    /// the server is told, and credits the prize it kept for the user.
    /// </summary>
    public void OnCareerClientRewardCollected(bool isHardCurrency, int amount)
    {
        career_reward reward = new career_reward();
        user_info_update prize = new user_info_update();
        prize.type = isHardCurrency ? user_info_update.type_enum.HARD_CURRENCY : user_info_update.type_enum.SOFT_CURRENCY;
        // 1 and 2 are SOFT_CURRENCY_ID and HARD_CURRENCY_ID.
        prize.product_id = isHardCurrency ? 2 : 1;
        prize.delta_amount = amount;
        reward.prize.Add(prize);
        req request = new req();
        request.type = req.type_enum.career_reward;
        request.career_reward_data = reward;
        // forceServer makes the server hear of it even in a bot match.
        ServerConnection.Instance.SendRequest(request, false, true);
    }

    public void SaveCompetitionResult(uint competitionId, leaderboard_result_info_list result)
    {
        // Keys carry the user id so several accounts on one device keep separate results.
        PlayerPrefs.SetInt(userData.id + "_last_competition_id", (int)competitionId);
        PlayerPrefs.SetString(userData.id + "_last_competition_winnings", result.winnings.ToString());
        PlayerPrefs.Save();
    }

    #endregion Currencies

    #region Products

    /// <summary>
    /// Null for a product never seen.
    /// </summary>
    public ProductInfo GetProductInfo(int id)
    {
        ProductInfo info;
        products.TryGetValue(id, out info);
        return info;
    }

    private int ProductQuantity(int id)
    {
        ProductInfo info = GetProductInfo(id);
        return info != null ? info.quantity : 0;
    }

    public ProductInfo GetBagsInfo(int bagId)
    {
        return GetProductInfo(bagId);
    }

    public bool OwnProduct(int id)
    {
        ProductInfo info = GetProductInfo(id);
        // An entry with a quantity of zero or below does not count as owned.
        return info != null && info.quantity > 0;
    }

    /// <summary>
    /// The entry is created on first use and kept until products are cleared at login. Example:
    /// going from 0 to 3 with isNew true marks it new, but 2 to 5 does not. Any later set clears
    /// the mark unless it again goes from none to some.
    /// </summary>
    private void SetProductQuantity(int id, int quantity, bool isNew)
    {
        ProductInfo info = GetProductInfo(id);
        if (info == null)
        {
            info = new ProductInfo();
            info.id = id;
            products.Add(id, info);
        }

        // A product is new when the player did not own it before.
        info.isNew = isNew && info.quantity <= 0 && quantity > 0;
        info.quantity = quantity;
    }

    public void UpdateProduct(string productId, user_info_update.type_enum type, int amount)
    {
        // Currency updates set the balance outright, with a negative amount giving zero. productId
        // is not read.
        switch (type)
        {
            case user_info_update.type_enum.SOFT_CURRENCY:
                userData.softCurrency = (OuLong)(ulong)Math.Max(0, amount);
                return;
            case user_info_update.type_enum.HARD_CURRENCY:
                userData.hardCurrency = (OuLong)(ulong)Math.Max(0, amount);
                return;
        }

        int id;
        // A productId that is not a number is ignored.
        if (!int.TryParse(productId, out id))
            return;

        if (type == user_info_update.type_enum.SPECIAL)
        {
            // Special updates carry the delta.
            ProductInfo info = GetProductInfo(id);
            SetProductQuantity(id, (info != null ? info.quantity : 0) + amount, true);
        }
        else
        {
            // Other types set the quantity outright and mark it new if the player owned none
            // before.
            SetProductQuantity(id, amount, true);
        }
    }

    public void UpdateBagsOwned(int bagId, int delta)
    {
        ProductInfo info = GetBagsInfo(bagId);
        // A negative delta spends bags. The quantity may fall below zero, which reads as not
        // owned.
        SetProductQuantity(bagId, (info != null ? info.quantity : 0) + delta, true);
    }

    public void OnNewItemReceived(int itemId, int quantity, bool isNew)
    {
        ProductInfo info = GetProductInfo(itemId);
        // The quantity is added to what is already owned.
        SetProductQuantity(itemId, (info != null ? info.quantity : 0) + quantity, isNew);
    }

    public int GetPremiumLuckyShotOwned()
    {
        return premiumLuckyShotOwned;
    }

    public void SetPremiumLuckyShotOwned(int shots)
    {
        premiumLuckyShotOwned = shots;
    }

    #endregion Products
}
