using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Soccer.Targets;

/// <summary>
/// The match HUD: both scores, the start countdown, the extra-time notice, what the turn asks of
/// the player and where the targets are, and the pause.
/// </summary>
public class UIIngamePage : UIPage
{
    public Text tfPlayerName;
    public Text tfOpponentName;
    public Text tfPlayerHits;
    public Text tfOpponentHits;
    public Text tfCountdown;
    public Text tfTurnMessage;
    public Text tfTargets;
    public GameObject extraTimeNotice;
    public Button pauseButton;
    public GameObject pausePanel;

    public int PlayerHits { get; set; }
    public int OpponentHits { get; set; }
    // The score of the best moment of the match, kept for the players' records.
    public int PlayerHitsForBest { get; set; }
    public int OpponentHitsForBest { get; set; }
    // Draws counted in this match.
    public int drawCount;

    // Seconds the start countdown waits before it shows.
    public float SecondsToWait { get; set; }

    private List<int> feints = new List<int>();
    private List<int> playerShots = new List<int>();
    private List<int> opponentShots = new List<int>();

    private float countdownEndTime = -1f;
    private double extraTimeCountdownStart = -1;

    void OnShow(UIPage page)
    {
        PlayerHits = 0;
        OpponentHits = 0;
        PlayerHitsForBest = 0;
        OpponentHitsForBest = 0;
        drawCount = 0;
        extraTimeCountdownStart = -1;
        extraTimeNotice.SetActive(false);
        tfPlayerName.text = PlayerData.Instance.userData.user_name;
        tfOpponentName.text = TurnManager.Instance.OpponentName;
        tfTurnMessage.text = string.Empty;
        tfTargets.text = string.Empty;
        UpdateTexts();
    }

    public void ShowTurnMessage(string localizationId)
    {
        tfTurnMessage.text = LocalizationManager.Instance.GetLocaleString(localizationId);
    }

    /// <summary>
    /// The open targets, each as the screen point to swipe at.
    /// </summary>
    public void ShowTargets(List<TargetBase> targets)
    {
        tfTargets.text = targets.Count == 0 ? string.Empty : LocalizationManager.Instance.GetLocaleString("ingame_targets") + " " + string.Join("  ", targets.Select(t =>
        {
            Vector2 point = TargetsManager.ScreenPoint(t);
            return Mathf.RoundToInt(point.x) + "," + Mathf.RoundToInt(point.y);
        }).ToArray());
    }

    public void UpdateTexts()
    {
        tfPlayerHits.text = PlayerHits.ToString();
        tfOpponentHits.text = OpponentHits.ToString();
    }

    public void AddOpponentPoints(int points)
    {
        OpponentHits += points;
        UpdateTexts();
    }

    public void PrepareFeints(List<int> tricks)
    {
        feints = new List<int>(tricks);
    }

    public void UpdateGKUiFromServer(List<int> playerShotsList, List<int> opponentShotsList)
    {
        playerShots = new List<int>(playerShotsList);
        opponentShots = new List<int>(opponentShotsList);
    }

    public void OnNextTurn()
    {
        UpdateTexts();
    }

    #region Countdown

    // The match starts after a three second countdown.
    private const float COUNTDOWN_SECONDS = 3f;

    public void ShowTimeCountdown()
    {
        countdownEndTime = Time.time + COUNTDOWN_SECONDS;
        tfCountdown.gameObject.SetActive(true);
    }

    public bool IsCountdownActive()
    {
        return countdownEndTime >= 0f;
    }

    public void ShowTimeCountdownForExtraTime(double startTime)
    {
        // startTime is on the server clock, in milliseconds; the countdown ends 3000 ms later.
        extraTimeCountdownStart = startTime;
        tfCountdown.gameObject.SetActive(true);
    }

    public void ShowExtraTimeNotice()
    {
        extraTimeNotice.SetActive(true);
    }

    public void HideExtraTimeNotice()
    {
        extraTimeNotice.SetActive(false);
    }

    void Update()
    {
        if (countdownEndTime >= 0f)
        {
            float remaining = countdownEndTime - Time.time;
            if (remaining <= 0f)
            {
                countdownEndTime = -1f;
                tfCountdown.gameObject.SetActive(false);
                ServerConnection.Instance.OnCountdownFinish();
                // The bot plays from the end of the countdown.
                if (GameManager.BotEnabled)
                    FakeServer.Instance.ActivateBot(true);
            }
            else
            {
                tfCountdown.text = Mathf.CeilToInt(remaining).ToString();
            }
        }

        if (extraTimeCountdownStart >= 0)
        {
            double remainingMs = extraTimeCountdownStart + COUNTDOWN_SECONDS * 1000 - PlayerData.Instance.currentServerUnixTimestamp;
            if (remainingMs <= 0)
            {
                extraTimeCountdownStart = -1;
                tfCountdown.gameObject.SetActive(false);
            }
            else
            {
                tfCountdown.text = Mathf.CeilToInt((float)(remainingMs / 1000.0)).ToString();
            }
        }
    }

    #endregion Countdown

    public bool isPauseButtonActive()
    {
        return pauseButton.gameObject.activeInHierarchy && pauseButton.interactable;
    }

    /// <summary>
    /// The match stops under the pause panel, which resumes it or quits it.
    /// </summary>
    public void Signal_BtPauseRelease()
    {
        if (!isPauseButtonActive() || UIManager.Instance.FrontPopup != null)
            return;

        GameAudioManager.Instance.PlaySound("click");
        Time.timeScale = 0f;
        UIManager.Instance.PushPopup(pausePanel.name);
    }

    public void Signal_OnResumeRelease()
    {
        if (UIManager.Instance.FrontPopup == null || UIManager.Instance.FrontPopup.gameObject != pausePanel)
            return;

        GameAudioManager.Instance.PlaySound("click");
        ClosePause();
    }

    /// <summary>
    /// Quitting the match loses it.
    /// </summary>
    public void Signal_OnQuitRelease()
    {
        if (UIManager.Instance.FrontPopup == null || UIManager.Instance.FrontPopup.gameObject != pausePanel)
            return;

        GameAudioManager.Instance.PlaySound("click");
        ClosePause();
        Manager<Soccer.GameplayManager>.Get().QuitGame(true);
    }

    private void ClosePause()
    {
        UIManager.Instance.PopPopup();
        Time.timeScale = 1f;
    }
}
