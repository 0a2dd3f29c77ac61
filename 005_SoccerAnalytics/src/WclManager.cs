using System;

/// <summary>
/// State of the world championship leaderboard: the scoreboard the user is registered in, the
/// user's and the user's country's entries, and the result of the last ended leaderboard.
/// </summary>
public class WclManager : Manager<WclManager>
{
    public event Action<int> OnUserScoredPoints;

    public string serverScoreboard;
    public soccer.leaderboard_country_entry userData;
    public soccer.leaderboard_country_entry userCountry;
    public soccer.seasonal_leaderboard_result lastLeaderboardResult;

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
