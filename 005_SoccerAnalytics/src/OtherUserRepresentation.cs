using Soccer;

/// <summary>
/// Describes the opponent; a fake avatar stands in for a bot or for a real user without usable
/// server data.
/// </summary>
public class OtherUserRepresentation{

    public bool isBot;
    //if the server don't return info about a user, we use fake avatars
    public bool HasFakeAvatar;

    public string UserId; //could be real or fake
    public string FakeAvatarId; //the main id if the user don't have a valid one or the bot's id

    //if the user is real, the real display name will be used
    public string RealDisplayName; //if a user don't have lobby group

	//fake avatar display name
    public string FakeAvatarDisplayName; //bot's display name or the fake user's display name

    public int Level;
    public Soccer.Soccer.AISkillLevel BotAiSkillLevel;

    public OtherUserRepresentation(bool isBot, string userId, string fakeAvatarId, string realDisplayName, string fakeAvatarDisplayName, int level)
    {
        this.isBot = isBot;
        this.UserId = userId;
        this.FakeAvatarId = fakeAvatarId;
        this.RealDisplayName = realDisplayName;
        this.FakeAvatarDisplayName = fakeAvatarDisplayName;
        this.Level = level;

        // A non-empty fake avatar id alone decides HasFakeAvatar, for bots and real users alike.
        this.HasFakeAvatar = !string.IsNullOrEmpty(fakeAvatarId); //if it doesn't have id, is a real user with just one session
    }

    /// <summary>
    /// Maps the configured difficulty text to an AI skill level; unknown or null text falls back to
    /// medium.
    /// </summary>
    public void SetupBotDifficulty(string difficulty)
    {
        switch (difficulty)
        {
            case "very_easy":
                BotAiSkillLevel = Soccer.Soccer.AISkillLevel.very_easy;
                break;
            case "easy":
                BotAiSkillLevel = Soccer.Soccer.AISkillLevel.easy;
                break;
            case "medium":
                BotAiSkillLevel = Soccer.Soccer.AISkillLevel.medium;
                break;
            case "hard":
                BotAiSkillLevel = Soccer.Soccer.AISkillLevel.hard;
                break;
            case "very_hard":
                BotAiSkillLevel = Soccer.Soccer.AISkillLevel.very_hard;
                break;
            case "ultra_hard":
                BotAiSkillLevel = Soccer.Soccer.AISkillLevel.ultra_hard;
                break;
            default:
                BotAiSkillLevel = Soccer.Soccer.AISkillLevel.medium;
                break;
        }
    }

}
