/// <summary>
/// Base of the achievement functions; each subclass names the game event (shot, match_end,
/// free_coins, ...) whose data AchievementsManager.AchievementEvent checks the achievements
/// against.
/// </summary>
public class AchievementFunction
{
}
