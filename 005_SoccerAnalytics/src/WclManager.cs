using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// State of the world championship leaderboard: the scoreboard the user is registered in, the
/// user's points, the countries' ranking with the user's country, and the result of the last ended
/// leaderboard.
/// </summary>
public class WclManager : Manager<WclManager>
{
    public event Action<int> OnUserScoredPoints;

    public string serverScoreboard;
    public soccer.leaderboard_entry userData = new soccer.leaderboard_entry();
    public soccer.leaderboard_country_entry userCountry = new soccer.leaderboard_country_entry();
    public List<soccer.leaderboard_country_entry> countryRanking = new List<soccer.leaderboard_country_entry>();
    public soccer.seasonal_leaderboard_result lastLeaderboardResult;

    // When the standings are asked for again (the server's wait after the last ones), -1 for never.
    private float nextUpdateTime = -1f;

    void Update()
    {
        if (nextUpdateTime >= 0f && Time.realtimeSinceStartup >= nextUpdateTime)
        {
            nextUpdateTime = -1f;
            ServerConnection.Instance.SpecialEventStatusRequest();
        }
    }

    /// <summary>
    /// Tickets of the active event the user owns: the item its ticket product grants. -1 when
    /// there is no active event or its ticket product is unknown.
    /// </summary>
    public int GetTicketsQuantity()
    {
        SpecialEventsManager specialEventsManager = Manager<SpecialEventsManager>.Get();
        if (!specialEventsManager.HasActiveEvent())
        {
            return -1;
        }

        ProductData ticketProduct = ConfigurationManager.Instance.GetProductInfo(specialEventsManager.GetActiveEvent().thisEvent.ticketProductId);
        if (ticketProduct == null)
        {
            return -1;
        }

        PlayerData.ProductInfo tickets = PlayerData.Instance.GetProductInfo(ticketProduct.productId);
        return tickets != null ? tickets.quantity : 0;
    }

    /// <summary>
    /// The season's standings: the user's points, raising OnUserScoredPoints with the points won
    /// since the last standings, and the countries' ranking with the user's country in it.
    /// </summary>
    public void OnLeaderboardReceived(soccer.seasonal_leaderboard_response response)
    {
        if (response.seasonal_leaderboard_registration_data != null)
        {
            serverScoreboard = response.seasonal_leaderboard_registration_data.seasonal_leaderboard_id;
        }

        countryRanking = response.country_leaderboard;
        nextUpdateTime = Time.realtimeSinceStartup + response.secs_to_next_update;
        userCountry = countryRanking.Find(entry => entry.country_code == PlayerData.Instance.userData.country_code);
        if (userCountry == null)
        {
            userCountry = new soccer.leaderboard_country_entry();
            userCountry.country_code = PlayerData.Instance.userData.country_code;
        }

        if (response.user_leaderboard != null)
        {
            if (response.user_leaderboard.winnings > userData.winnings && OnUserScoredPoints != null)
            {
                OnUserScoredPoints((int)(response.user_leaderboard.winnings - userData.winnings));
            }
            userData = response.user_leaderboard;
        }
    }

    /// <summary>
    /// Keeps the result for the end reward page; the award itself is applied by the caller.
    /// </summary>
    public void OnLeaderboardsEnded(soccer.seasonal_leaderboard_result result)
    {
        lastLeaderboardResult = result;

        if (result.country_leaderboard != null)
        {
            userCountry = result.country_leaderboard;
        }
    }
}
