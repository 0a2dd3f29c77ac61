using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Leaderboard popup with its world, country and friends categories: the player's league, its
/// levels and its prize for the first place. UserLeagueIdx is the player's league, highlighted in
/// the league info panel.
/// </summary>
public class UILeaderboardPopup : MonoBehaviour
{
    public enum LeaderboardCategories
    {
        World,
        Country,
        Friends
    }

    /// <summary>
    /// Starts at -1 until the popup first shows.
    /// </summary>
    public static int UserLeagueIdx = -1;

    public Text tfTitle;
    public Text tfCategory;
    public Text tfLeague;
    public Text tfLevels;
    public Text tfPrize;

    private LeaderboardCategories category;

    // The league the server last told the client, as the tier promotions read it.
    private void OnShow(UIPopup popup)
    {
        GameAudioManager.Instance.PlaySound("menu_panel");
        // The stored league is 1-based, so it is made 0-based and clamped at 0; a missing key
        // reads 1 and gives index 0.
        UserLeagueIdx = Mathf.Max(0, PlayerPrefs.GetInt(PlayerData.Instance.userData.id + "_current_league", 1) - 1);
        tfTitle.text = LocalizationManager.Instance.GetLocaleString("ranking_title");
        // Two digits, e.g. "ranking_league_cat_03" for index 3.
        tfLeague.text = LocalizationManager.Instance.GetLocaleString("ranking_league_cat_" + UserLeagueIdx.ToString("00"));
        tfLevels.text = LocalizationManager.Instance.GetLocaleString("ranking_level_min_max")
            .Replace("$1", ConfigurationManager.Instance.GetLeagueLevelRangeMin(UserLeagueIdx).ToString())
            .Replace("$2", ConfigurationManager.Instance.GetLeagueLevelRangeMax(UserLeagueIdx).ToString());
        // The prize shown is the one for first place.
        bool hard = ConfigurationManager.Instance.GetLeaderboardLeaguePrizeType(UserLeagueIdx, 1) == CostData.CurrencyType.HardCurrency;
        int prize = ConfigurationManager.Instance.GetLeaderboardLeaguePrizeAmount(UserLeagueIdx, 1);
        // Every "$" in the localized text is replaced by the formatted amount and the currency
        // name.
        tfPrize.text = LocalizationManager.Instance.GetLocaleString("ranking_league_prize").Replace("$",
            DALTETEC.Core.StringUtils.FormatGroupSeparator(prize) + " " + LocalizationManager.Instance.GetLocaleString(hard ? "menu_cash" : "menu_coins"));
        // Each show starts on the World category.
        SetCategory(LeaderboardCategories.World);
    }

    private void SetCategory(LeaderboardCategories newCategory)
    {
        category = newCategory;
        // The lowercased enum name gives keys such as "ranking_category_friends".
        tfCategory.text = LocalizationManager.Instance.GetLocaleString("ranking_category_" + category.ToString().ToLower());
    }

    public void Signal_OnWorldRelease()
    {
        GameAudioManager.Instance.PlaySound("click");
        SetCategory(LeaderboardCategories.World);
    }

    public void Signal_OnCountryRelease()
    {
        GameAudioManager.Instance.PlaySound("click");
        SetCategory(LeaderboardCategories.Country);
    }

    public void Signal_OnFriendsRelease()
    {
        GameAudioManager.Instance.PlaySound("click");
        SetCategory(LeaderboardCategories.Friends);
    }

    public void Signal_OnInfoRelease()
    {
        // Unlike the category buttons, the info buttons do nothing while UIRoot rejects input.
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        UIRoot.Instance.ShowLeaderboardInfoPanel(category);
    }

    public void Signal_OnLeagueInfoRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        UIRoot.Instance.ShowLeaderboardInfoLeaguePanel();
    }

    public void Signal_OnCloseRelease()
    {
        GameAudioManager.Instance.PlaySound("click");
        UIManager.Instance.RemovePopupFromStack(name);
    }
}
