using System;
using UnityEngine;

/// <summary>
/// Career state: the matches (health) left from the server's career status, the infinite matches
/// period, and what the last started stage looked like before its game.
/// </summary>
public class CareerManager : MonoBehaviour
{
    public static CareerManager Instance = null;

    /// <summary>
    /// Purchase id of the matches refill, bought with game currency.
    /// </summary>
    public static string RefillProductId;

    public enum CareerStageTypes
    {
        first,
        multi
    }

    public bool WaitingUpdateStatus { get; set; }
    public int StageStarsBeforeGame { get; set; }
    public bool NextStageWasLocked { get; set; }
    public int NextStageWas { get; set; }

    private soccer.career_status_data careerStatus;
    private float timeWhenReceivedStatus;
    private bool canBuyEndlessInfiniteMatches;

    private void Awake()
    {
        Instance = this;
    }

    public int Health
    {
        get { return careerStatus != null ? (int)careerStatus.lives : 0; }
    }

    public int MaxHealth
    {
        get { return careerStatus != null ? (int)careerStatus.max_lives : 0; }
    }

    /// <summary>
    /// The server sends a career status once the career is unlocked for the user.
    /// </summary>
    public bool IsUnlocked()
    {
        return careerStatus != null;
    }

    public void SetupCareerStatus(soccer.career_status_data status)
    {
        careerStatus = status;
        timeWhenReceivedStatus = Time.realtimeSinceStartup;
        WaitingUpdateStatus = false;
    }

    /// <summary>
    /// The infinite matches countdown runs from the time the status arrived.
    /// </summary>
    public bool IsInfiniteMatchesActive()
    {
        if (careerStatus == null)
        {
            return false;
        }

        return careerStatus.secs_to_infinite_match_end - (Time.realtimeSinceStartup - timeWhenReceivedStatus) > 0;
    }

    /// <summary>
    /// The unlimited variant of the endless matches is offered only while the store sells it.
    /// </summary>
    public void SetupEndlessInfiniteMatches()
    {
        canBuyEndlessInfiniteMatches = SoccerInApps.Instance.IsProductAvailable(SoccerInApps.Instance.GetCareerEndlessMatchesUnlimitedProductId());
    }

    public bool CanBuyEndlessInfiniteMatches()
    {
        return canBuyEndlessInfiniteMatches;
    }

    public CostData GetRefillCost()
    {
        throw new NotImplementedException();
    }

    public CareerStageData GetNextStage(CareerStageData stageData)
    {
        throw new NotImplementedException();
    }

    public void OnUserChanged()
    {
        careerStatus = null;
        WaitingUpdateStatus = false;
        StageStarsBeforeGame = 0;
        NextStageWasLocked = false;
        NextStageWas = -1;
    }
}
