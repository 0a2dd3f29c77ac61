using System;
using soccer;
using UnityEngine;

/// <summary>
/// Builds the profile shown for a bot opponent so that it agrees with the match just played.
/// </summary>
public static class BotProfileCreator
{
    public static int GetRandomBotLevel(int levelLock)
    {
        // Within levelLock levels of the player, never below 1.
        int playerLevel = PlayerData.Instance.userData.level;
        return Mathf.Max(1, playerLevel + UnityEngine.Random.Range(-levelLock, levelLock + 1));
    }

    public static user_data GenerateFakeUserData(BotRequiredInformations info, GameManager.GameplayTypes gameplayType, ServerConnection.EndGameStatus playerStatus, TierData tierData)
    {
        user_data data = new user_data();
        data.user_id = info.botId;
        data.country_code = info.botCountryCode;

        // Integer Range bounds exclude the top: 2-5 games and 5-10 goals per game.
        data.games_played = Mathf.Max(1, info.botLevel) * UnityEngine.Random.Range(2, 6);
        data.games_won = (int)(data.games_played * UnityEngine.Random.Range(0.2f, 0.8f));
        data.goals_scored = data.games_played * UnityEngine.Random.Range(5, 11);
        data.best_win_streak = UnityEngine.Random.Range(2, 10);

        return ModifyFakeUserData(data, info, gameplayType, playerStatus, tierData);
    }

    public static user_data ModifyFakeUserData(user_data data, BotRequiredInformations info, GameManager.GameplayTypes gameplayType, ServerConnection.EndGameStatus playerStatus, TierData tierData)
    {
        // The player's result decides the bot's: a player win is a bot loss.
        bool botWon = playerStatus != ServerConnection.EndGameStatus.Winner;

        data.display_name = info.botName;
        data.level = info.botLevel;

        if (data.games_played < 1)
            data.games_played = 1;

        if (botWon && data.games_won < 1)
            data.games_won = 1;

        // A bot that just lost cannot show only wins.
        if (!botWon && data.games_won >= data.games_played)
            data.games_played = data.games_won + 1;

        data.win_streak = botWon ? Math.Max(1, data.win_streak) : 0;
        data.loss_streak = botWon ? 0 : Math.Max(1, data.loss_streak);
        data.best_win_streak = Mathf.Clamp(data.best_win_streak, data.win_streak, data.games_won);

        // The match just played counts toward the best result of its mode.
        if (gameplayType == GameManager.GameplayTypes.TargetRace)
        {
            int bestShots;
            int.TryParse(data.best_shots, out bestShots);
            if (info.botLastMatchScore > bestShots)
                data.best_shots = info.botLastMatchScore.ToString();
        }

        data.total_winnings = (ulong)(data.games_won * tierData.prize);
        return data;
    }
}
