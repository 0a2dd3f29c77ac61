/*
 * Holds what the client knows about the current match opponent, bot or real, and fetches that
 * opponent's profile and avatar image on demand. SetBotOpponent or SetRealOpponent installs the
 * opponent and drops any cached profile, image and match result. MatchEnded then records a
 * MatchOutcome, which ComputeUserData and BuildCurrentBotInfo read. ComputeUserData either builds
 * a profile locally or asks the server, and it stores the requested id so that OnUserDataReceived
 * accepts only the matching reply. DownloadUserSprite guards its image requests the same way,
 * using the requested URL. Clear drops all of this state.
 */
using soccer;
using System;
using UnityEngine;

public class OtherUserDataStorage : Manager<OtherUserDataStorage>
{
    //fake avatar data
    private OtherUserRepresentation currentOpponent;
    private MatchOutcome matchOutcome;

    //user data
    private string serverRequestedUserId;
    /// <summary>
    /// Id of the profile request still awaiting a reply, or null when none is pending. Replies
    /// carrying any other user_id are ignored.
    /// </summary>
    private user_data userData;

    //user sprite
    private string serverRequestedSpriteId;
    private Sprite userSprite;


    #region Fake avatar

    /// <summary>
    /// A botLevel of zero or less is replaced by a random level drawn with levelLock. The bot gets
    /// a fresh Guid as its UserId, and the generated guest name becomes its real display name.
    /// </summary>
    public void SetBotOpponent(string fakeAvatarId, string displayName, int botLevel, string difficulty, int levelLock)
    {
        int minUserBotRandomId = ConfigurationManager.Instance.GetBotNameRandomMin();
        int maxUserBotRandomId = ConfigurationManager.Instance.GetBotNameRandomMax();
        int randomId;

        //check if the user(real) is guest and compute always a random name
        if (PlayerData.Instance.loginData.realm == create_session.realm_enum.GenericGuest)
        {
            string user_name = PlayerData.Instance.userData.user_name;
            // For a guest named "guest_42", LastIndexOf returns 5 and the substring from index 6
            // with length 2 is "42". The loop rerolls until the bot's number differs from 42.
            int idStartIndex = user_name.LastIndexOf("_");
            int userRandomId = Int32.Parse(user_name.Substring(idStartIndex + 1, user_name.Length - idStartIndex - 1));
            do
            {
                // Unity's integer Random.Range excludes its upper bound, so maxUserBotRandomId
                // itself is never picked.
                randomId = UnityEngine.Random.Range(minUserBotRandomId, maxUserBotRandomId);
            } while (userRandomId == randomId);
        }
        else
            randomId = UnityEngine.Random.Range(minUserBotRandomId, maxUserBotRandomId);

        string guest_name = ServerConnection.Instance.guestPrefix + "_" + randomId;
        if(botLevel <= 0)
        {
            botLevel = BotProfileCreator.GetRandomBotLevel(levelLock);
        }
        currentOpponent = new OtherUserRepresentation(true, Guid.NewGuid().ToString(), fakeAvatarId, guest_name, displayName, botLevel);
        currentOpponent.SetupBotDifficulty(difficulty);
        matchOutcome = null;

        //reset the others variables
        userData = null;
        serverRequestedUserId = null;
        serverRequestedSpriteId = null;
        userSprite = null;
    }

    public void SetRealOpponent(string userId, string fakeAvatarId, string displayName, string fakeDisplayName, int level)
    {

        // The caches are reset before the early return, so even an unchanged opponent gets its
        // profile and image fetched again.
        userData = null;
        serverRequestedUserId = null;
        serverRequestedSpriteId = null;
        userSprite = null;
        matchOutcome = null;
        //don't change anything. both users have a lobby session
        if (currentOpponent != null && !currentOpponent.isBot && currentOpponent.UserId.Equals(userId))
            return;

        // A real opponent with a non-empty fakeAvatarId is shown through the fake avatar's id,
        // name and image instead of its own.
        currentOpponent = new OtherUserRepresentation(false, userId, fakeAvatarId, displayName, fakeDisplayName, level);
    }

    /// <summary>
    /// Must run before ComputeUserData handles a bot, because the bot-profile paths read
    /// matchOutcome's gameplay mode, result, tier and opponent score.
    /// </summary>
    public void MatchEnded()
    {
        bool isUserWinner = ServerConnection.Instance.CurrentEndGameStatus.status == ServerConnection.EndGameStatus.Winner;
        int tierId = GameManager.Instance.CurrentTierId;
        GameManager.GameplayTypes gameplayMode = GameManager.Instance.CurrentGameplay;
        bool isChallengeActive = PlayWithFriendsManager.Instance.ChallengeActive;
        bool isCareerModeActive = GameManager.isInCareerMode;
        int playerScore = ServerConnection.Instance.CurrentEndGameStatus.playerPoints.Value;
        int opponentScore = ServerConnection.Instance.CurrentEndGameStatus.opponentPoints.Value;
        int careerStars = GameManager.isInCareerMode ? GameManager.Instance.CurrentCareerStageData.starsWon : 0;
        int drawCount = UIRoot.Instance.IngamePage.drawCount;
        int currentBallId = Manager<BallsManager>.Get().CurrentBall.BallData.id;
        bool femaleCharacter = Manager<PlayerCustomizationDataManager>.Get().GetActiveGender() == CharacterFilterFlag.Female;

        matchOutcome = new MatchOutcome(isUserWinner, tierId, gameplayMode, isChallengeActive, isCareerModeActive, playerScore, opponentScore, careerStars, drawCount, currentBallId, femaleCharacter);
    }

    public MatchOutcome GetLastMatchOutcome()
    {
        return matchOutcome;
    }

    public OtherUserRepresentation GetCurrentOpponent()
    {
        return currentOpponent;
    }
    
    public bool CurrentOpponentHasFakeAvatar()
    {
        if (currentOpponent == null)
            return false;

        return currentOpponent.HasFakeAvatar;
    }

    public string GetRealOpponentId()
    {
        if (currentOpponent == null)
            return null;

        return currentOpponent.UserId;
    }

    /// <summary>
    /// A bot is reported to the server by its fake avatar id when it has one, and otherwise by the
    /// Guid created in SetBotOpponent.
    /// </summary>
    public string GetOpponentIdForServer()
    {
        if (currentOpponent == null)
            return null;

        if(currentOpponent.isBot)
        {
            if(!string.IsNullOrEmpty(currentOpponent.FakeAvatarId))
            {
                return currentOpponent.FakeAvatarId;
            }
            return currentOpponent.UserId; //we want to return the local bot id
        }
        return currentOpponent.UserId;
    }

    /// <summary>
    /// Truncates the bot's fake avatar id to the configured length. With a 40-character id and a
    /// limit of 32, substrLength is 8, and Substring(0, 32) keeps the first 32 characters. The
    /// method returns null when the limit is zero or less, when the id is not longer than the
    /// limit, or when the opponent is not a bot with a fake avatar.
    /// </summary>
    public string GetFakeAvatarId() //used only for bot, the full id is too long and the server's response will return the full id
    {
        string id = null;
        if (currentOpponent != null && currentOpponent.isBot && currentOpponent.HasFakeAvatar && !string.IsNullOrEmpty(currentOpponent.FakeAvatarId))
        {
            string fullId = currentOpponent.FakeAvatarId;
            int botLimit = ConfigurationManager.Instance.GetFakeAvatarIdCharsLimit();
            int substrLength = fullId.Length - botLimit;
            if(botLimit > 0 && substrLength > 0)
            {
                id = fullId.Substring(0, fullId.Length - substrLength);
            }
        }
        
        return id;
    }
	
    /// <summary>
    /// A null result means the opponent has no image of its own, which only happens for a bot
    /// without a fake avatar. DownloadUserSprite then falls back to the default avatar.
    /// </summary>
    public string GetOpponentIdForImage()
    {
        if (currentOpponent == null)
            return null;

        if(currentOpponent.isBot)
        {
            if (currentOpponent.HasFakeAvatar)
                return currentOpponent.FakeAvatarId;
            else
                return null;
        }
        else
        {
            if (currentOpponent.HasFakeAvatar)
                return currentOpponent.FakeAvatarId;
            else
                return currentOpponent.UserId;
        }
    }

    public string GetOpponentDisplayName()
    {
        if (currentOpponent == null)
            return null;

        if (currentOpponent.HasFakeAvatar)
            return currentOpponent.FakeAvatarDisplayName;
        else
            return currentOpponent.RealDisplayName;
    }

    public int GetOpponentLevel()
    {
        if (currentOpponent == null)
            return 0;

        return currentOpponent.Level;
    }

    #endregion

    #region User data

    /// <summary>
    /// Does nothing while a profile is already cached. The four branches cover: a bot without a
    /// fake avatar, a bot with one, a real user shown through a fake avatar, and a plain real user.
    /// Only the first branch completes synchronously; the others finish in OnUserDataReceived.
    /// </summary>
    public void ComputeUserData()
    {
        if (userData != null || currentOpponent == null)
            return;

        if (currentOpponent.isBot && !currentOpponent.HasFakeAvatar) //bot without fake avatar
        {
            // Tier data is indexed by matchOutcome.tierId, and a lost match maps to the Looser
            // status.
            userData = BotProfileCreator.GenerateFakeUserData(BuildCurrentBotInfo(), matchOutcome.gameplayMode, matchOutcome.playerWon ? ServerConnection.EndGameStatus.Winner : ServerConnection.EndGameStatus.Looser, ConfigurationManager.Instance.tiersData[matchOutcome.tierId]);
            return;
        }
        else if (currentOpponent.isBot && currentOpponent.HasFakeAvatar)
        {
            serverRequestedUserId = currentOpponent.FakeAvatarId;
            ServerConnection.Instance.GetOpponentInfo(currentOpponent.FakeAvatarId, true);
        }
        else if (currentOpponent.HasFakeAvatar)
        {
            serverRequestedUserId = currentOpponent.FakeAvatarId;
            // A real user with a fake avatar sends both ids, but the reply is matched against the
            // fake avatar id stored above.
            ServerConnection.Instance.GetOpponentInfo(currentOpponent.UserId, currentOpponent.FakeAvatarId, true);
        }
        else
        {
            serverRequestedUserId = currentOpponent.UserId;
            ServerConnection.Instance.GetOpponentInfo(currentOpponent.UserId, true);
        }
    }

    /// <summary>
    /// A server profile for a fake avatar is rewritten with bot details and the match result. A
    /// plain real user's profile is stored as received.
    /// </summary>
    private void ComputeUserDataResponse(user_data userData)
    {
        if(currentOpponent.HasFakeAvatar)
        {
            this.userData = BotProfileCreator.ModifyFakeUserData(userData, BuildCurrentBotInfo(), matchOutcome.gameplayMode, matchOutcome.playerWon ? ServerConnection.EndGameStatus.Winner : ServerConnection.EndGameStatus.Looser, ConfigurationManager.Instance.tiersData[matchOutcome.tierId]);
        }
        else
        {
            this.userData = userData;
        }
    }

    public soccer.user_data GetUserData()
    {
        return userData;
    }

    #endregion

    #region Image

    public void DownloadUserSprite()
    {
        if (userSprite != null || currentOpponent == null)
            return;

        // Stays -1 when the default avatar is requested, because only GetAvatarUrl fills it in.
        int textureSize = -1;
        string category;
        string avatarUrl;

        string opponentId = GetOpponentIdForImage();
        if (opponentId != null)
        {
            // Opponent-specific images go into the temporary cache category, while the default
            // avatar goes into the permanent one.
            category = SpriteCacheManager.TEMPORARY_CATEGORY;
            avatarUrl = ServerConnection.Instance.GetAvatarUrl(opponentId, out textureSize, ServerConnection.AvatarUrlSizeTier.Default);
        }
        else
        {
            category = SpriteCacheManager.PERMANENT_CATEGORY;
            avatarUrl = ServerConnection.Instance.GetDefaultAvatarUrl();
        }

        // When offline, nothing is requested and serverRequestedSpriteId keeps its previous value.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            serverRequestedSpriteId = avatarUrl;
            SpriteCacheManager.Instance.GetSpriteFromCache(avatarUrl, category, textureSize, OnOpponentImageReceived, OnOpponentImageFailedReceived);
        }
    }

    private void OnOpponentImageReceived(Sprite sprite, string requestedUrl)
    {
        if (string.IsNullOrEmpty(serverRequestedSpriteId) || !serverRequestedSpriteId.Equals(requestedUrl))
            return;

        // The sprite is also pushed to TurnManager so the in-game view shows it without polling.
        userSprite = sprite;
        TurnManager.Instance.OpponentAvatarSprite = sprite;
    }

    private void OnOpponentImageFailedReceived(string requestedUrl)
    {
        // The fallback request uses the default size tier and the permanent category, the same as
        // the default avatar path in DownloadUserSprite.
        int avatarSize = ServerConnection.Instance.GetTextureSize(ServerConnection.AvatarUrlSizeTier.Default); ;
        // On failure the default avatar is requested instead; if that also fails, no further
        // request is made.
        string defaultAvatarUrl = ServerConnection.Instance.GetDefaultAvatarUrl();
        if (string.Equals(defaultAvatarUrl, requestedUrl))
            return;
        serverRequestedSpriteId = defaultAvatarUrl;
        SpriteCacheManager.Instance.GetSpriteFromCache(serverRequestedSpriteId, SpriteCacheManager.PERMANENT_CATEGORY, avatarSize, OnOpponentImageReceived, OnOpponentImageFailedReceived);
    }

    public Sprite GetUserSprite()
    {
        return userSprite;
    }

    #endregion

    #region Misc

    /// <summary>
    /// Clearing serverRequestedUserId after the first matching reply makes any duplicate reply fail
    /// the empty-id check.
    /// </summary>
    public void OnUserDataReceived(user_data userData)
    {
        if (currentOpponent == null || string.IsNullOrEmpty(serverRequestedUserId) || !userData.user_id.Equals(serverRequestedUserId))
            return;

        ComputeUserDataResponse(userData);
        serverRequestedUserId = null;
    }

    public void Clear()
    {
        userData = null;
        serverRequestedUserId = null;
        serverRequestedSpriteId = null;
        userSprite = null;
        matchOutcome = null;
        currentOpponent = null;
    }

    /// <summary>
    /// The bot's id and name come from the fake avatar when there is one and otherwise from the
    /// real fields. The country code is copied from the local player.
    /// </summary>
    private BotRequiredInformations BuildCurrentBotInfo()
    {
        BotRequiredInformations infos = new BotRequiredInformations();
        if(currentOpponent.HasFakeAvatar)
        {
            infos.botId = currentOpponent.FakeAvatarId;
            infos.botName = currentOpponent.FakeAvatarDisplayName;

        }
        else
        {
            infos.botId = currentOpponent.UserId;
            infos.botName = currentOpponent.RealDisplayName;
        }
        infos.botLevel = currentOpponent.Level;
        infos.botCountryCode = PlayerData.Instance.userData.country_code;
        infos.botLastMatchScore = matchOutcome.opponentScore;
        infos.botDifficulty = currentOpponent.BotAiSkillLevel;

        var opponentData = Manager<PlayerCustomizationDataHolder>.Get().GetAllOpponentDataBySlot();

        // The ball is the first entry of opponent customization slot 1, when that slot has a list.
        // Otherwise ball id 5000 is used. A missing ball is only logged.
        if (opponentData.ContainsKey(1) && opponentData[1].list != null)
        {
            infos.ballId = opponentData[1].list[0];
            if (Manager<BallsManager>.Get().GetBall(infos.ballId) == null)
                Debug.LogError("no ball");
        }
        else
        {
            infos.ballId = 5000; //OLD DEFAULT BALL
        }

        return infos;
    }

    #endregion

}
