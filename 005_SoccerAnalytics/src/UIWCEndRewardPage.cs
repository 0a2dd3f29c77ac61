using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Page shown once a world championship event has ended, with its final rewards.
/// SendServerRequest asks the page to contact the server the next time it opens; AwardConsumed
/// tells whether the award was already handed out this session.
/// </summary>
public class UIWCEndRewardPage : MonoBehaviour
{
    public static bool SendServerRequest;
    public static bool AwardConsumed;

    public LocalizedText eventName;
    public Text tfCountryRank;
    public Text tfPoints;
    public Text tfAward;

    public bool ShowCollect;

    public void SetVisibleEvent(SpecialEventDescription visibleEvent)
    {
        eventName.SetLocalizationId(visibleEvent.nameId);
    }

    private void OnShow(UIPage page)
    {
        if (SendServerRequest)
        {
            SendServerRequest = false;
            ServerConnection.Instance.SpecialEventStatusRequest();
        }
        ShowResult();
    }

    private void Update()
    {
        if (!AwardConsumed && Manager<WclManager>.Get().lastLeaderboardResult != null)
        {
            ShowResult();
        }
    }

    /// <summary>
    /// The user's country's place, the user's points and the award, which is handed out to the
    /// balance the first time it shows. Until the result comes the page says it is on its way.
    /// </summary>
    private void ShowResult()
    {
        LocalizationManager localization = LocalizationManager.Instance;
        soccer.seasonal_leaderboard_result result = Manager<WclManager>.Get().lastLeaderboardResult;
        if (result == null)
        {
            tfCountryRank.text = localization.GetLocaleString("wcl_result_pending");
            tfPoints.text = string.Empty;
            tfAward.text = string.Empty;
            return;
        }

        tfCountryRank.text = localization.GetLocaleString("wcl_result_country").Replace("$1", result.country_leaderboard.country_code).Replace("$2", result.country_leaderboard.rank.ToString());
        tfPoints.text = localization.GetLocaleString("wcl_result_points").Replace("$", result.user_leaderboard != null ? result.user_leaderboard.winnings.ToString() : "0");
        if (result.award == null)
        {
            tfAward.text = string.Empty;
            return;
        }

        bool cash = result.award.type == soccer.leaderboard_award.result_type.HARD_CURRENCY;
        tfAward.text = localization.GetLocaleString(cash ? "wcl_result_award_cash" : "wcl_result_award_coins").Replace("$", result.award.amount.ToString());
        if (!AwardConsumed)
        {
            AwardConsumed = true;
            if (cash)
            {
                PlayerData.Instance.AddHardCurrency((int)result.award.amount);
            }
            else
            {
                PlayerData.Instance.AddSoftCurrency((int)result.award.amount);
            }
            UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void Signal_OnBackRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        Manager<UIManager>.Get().GoToPage("MainPage");
        GameManager.Instance.OnChangingToPage("MainPage", false);
    }
}
