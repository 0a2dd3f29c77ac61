using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shown while the server looks for an opponent, and until the chosen opponent's match starts.
/// </summary>
public class UIMatchMakingPage : UIPage
{
    // Set when the player left matchmaking while a game_starting may still be on its way.
    public static bool justExitFromMatchMaking = false;
    public static bool isRematching = false;
    public static bool matchedOpponent = false;
    // The stage loaded for the match found.
    public static string StageToLoad = string.Empty;

    // Seconds the opponent found shows before the player confirms the start.
    private const float VERSUS_SECONDS = 2f;

    public Button backButton;
    public Text tfStatus;
    public Text tfOpponentName;
    public Text tfLeaderboardWinnings;

    void OnShow(UIPage page)
    {
        justExitFromMatchMaking = false;
        matchedOpponent = false;
        backButton.gameObject.SetActive(true);
        tfStatus.text = LocalizationManager.Instance.GetLocaleString("matchmaking_searching");
        tfOpponentName.text = string.Empty;
    }

    public void OnOpponentChoosen(soccer.game_starting data)
    {
        matchedOpponent = true;
        backButton.gameObject.SetActive(false);
        tfStatus.text = LocalizationManager.Instance.GetLocaleString("matchmaking_opponent_found");
        tfOpponentName.text = data.opponent_display_name;
        Manager<OtherUserDataStorage>.Get().DownloadUserSprite();
        SoccerAnalyticsEvents.Instance.OnMatchMakingEnd("success", data.match_id);
        StartCoroutine(ConfirmGameStart());
    }

    private IEnumerator ConfirmGameStart()
    {
        yield return new WaitForSeconds(VERSUS_SECONDS);
        if (justExitFromMatchMaking)
            yield break;

        soccer.req request = new soccer.req();
        request.type = soccer.req.type_enum.confirm_game_start_request;
        ServerConnection.Instance.SendRequest(request, false, false);
    }

    public void IsEligibleForLeaderboardWinnings(bool eligible)
    {
        tfLeaderboardWinnings.gameObject.SetActive(eligible);
    }

    public void Signal_OnBackRelease()
    {
        if (!UIRoot.IsInputValid || matchedOpponent)
            return;

        GameAudioManager.Instance.PlaySound("click");
        AbortMatching();
        ServerConnection.Instance.LeaveGameQueue("MainPage", false);
    }

    public void AbortMatching()
    {
        justExitFromMatchMaking = true;
        matchedOpponent = false;
        isRematching = false;
    }
}
