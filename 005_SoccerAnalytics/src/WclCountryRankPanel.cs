using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Country ranking panel of the world championship progress page: each country's place and points,
/// the user's country marked. It follows the standings the server sends while it is shown.
/// </summary>
public class WclCountryRankPanel : MonoBehaviour
{
    public Text tfTitle;
    public Text tfRanking;

    private List<soccer.leaderboard_country_entry> shownRanking;

    private void OnEnable()
    {
        Refresh();
    }

    private void Update()
    {
        if (shownRanking != Manager<WclManager>.Get().countryRanking)
        {
            Refresh();
        }
    }

    private void Refresh()
    {
        WclManager wclManager = Manager<WclManager>.Get();
        shownRanking = wclManager.countryRanking;
        tfTitle.text = LocalizationManager.Instance.GetLocaleString("wcl_country_ranking");

        StringBuilder rows = new StringBuilder();
        foreach (soccer.leaderboard_country_entry entry in shownRanking)
        {
            if (rows.Length > 0)
            {
                rows.Append("\n");
            }
            rows.Append(LocalizationManager.Instance.GetLocaleString(entry.country_code == wclManager.userCountry.country_code ? "wcl_country_row_own" : "wcl_country_row")
                .Replace("$1", entry.rank.ToString()).Replace("$2", entry.country_code).Replace("$3", entry.winnings.ToString()));
        }
        tfRanking.text = rows.ToString();
    }
}
