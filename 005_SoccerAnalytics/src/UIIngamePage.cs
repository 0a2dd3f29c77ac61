using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The match HUD: both scores, the start countdown and the extra-time notice.
/// </summary>
public class UIIngamePage : UIPage
{
    public Text tfPlayerHits;
    public Text tfOpponentHits;
    public Text tfCountdown;
    public GameObject extraTimeNotice;
    public Button pauseButton;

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
        countdownEndTime = -1f;
        extraTimeCountdownStart = -1;
        extraTimeNotice.SetActive(false);
        UpdateTexts();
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

    public void Signal_BtPauseRelease()
    {
        throw new System.NotImplementedException();
    }
}
