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

    public Button backButton;
    public Text tfOpponentName;
    public Text tfLeaderboardWinnings;

    void OnShow(UIPage page)
    {
        justExitFromMatchMaking = false;
        matchedOpponent = false;
        backButton.gameObject.SetActive(true);
    }

    public void OnOpponentChoosen(soccer.game_starting data)
    {
        matchedOpponent = true;
        backButton.gameObject.SetActive(false);
        tfOpponentName.text = data.opponent_display_name;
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
