using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Career state: the chapters and stages of the configuration with the stars the server's career
/// status gives them, the matches (health) left, the infinite matches period, the stage prizes
/// waiting to be collected, and what the last started stage looked like before its game.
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

    /// <summary>
    /// The career's chapters in the order they are played.
    /// </summary>
    public List<CareerChapterData> Chapters { get; private set; }

    /// <summary>
    /// Prizes of stages won that the career page has yet to hand over.
    /// </summary>
    public List<soccer.user_info_update> PendingRewards { get; private set; }

    private soccer.career_status_data careerStatus;
    private float timeWhenReceivedStatus;
    private bool canBuyEndlessInfiniteMatches;

    private void Awake()
    {
        Instance = this;
        Chapters = new List<CareerChapterData>();
        PendingRewards = new List<soccer.user_info_update>();
    }

    private void Start()
    {
        Chapters = ConfigurationManager.Instance.GetCareerChapters();
        RefillProductId = ConfigurationManager.Instance.GetGeneralParameter("careerRefillProductId", string.Empty);
    }

    /// <summary>
    /// When the last career status arrived, in real seconds since the start.
    /// </summary>
    public float StatusReceivedAt
    {
        get { return timeWhenReceivedStatus; }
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

    /// <summary>
    /// Each stage takes the stars the status gives it; a stage with stars has been played.
    /// </summary>
    public void SetupCareerStatus(soccer.career_status_data status)
    {
        careerStatus = status;
        timeWhenReceivedStatus = Time.realtimeSinceStartup;
        WaitingUpdateStatus = false;

        foreach (CareerChapterData chapter in Chapters)
        {
            chapter.stars = 0;
            foreach (CareerStageData stage in chapter.stages)
            {
                soccer.career_stage stageStatus = status != null ? status.stages.Find(s => s.id == stage.ID) : null;
                stage.stars = stageStatus != null ? stageStatus.stars : 0;
                stage.played = stage.stars > 0;
                chapter.stars += stage.stars;
            }
        }
        int totalStars = GetTotalStars();
        foreach (CareerChapterData chapter in Chapters)
        {
            chapter.thisSessionRequiredStars = Mathf.Max(0, chapter.requiredStars - totalStars);
        }
    }

    public int GetTotalStars()
    {
        int stars = 0;
        foreach (CareerChapterData chapter in Chapters)
        {
            stars += chapter.stars;
        }
        return stars;
    }

    /// <summary>
    /// A stage opens once the career's stars reach its chapter's requirement and the stage before
    /// it has been won; the first stage is always open.
    /// </summary>
    public bool IsStageUnlocked(CareerStageData stageData)
    {
        CareerStageData previous = null;
        foreach (CareerChapterData chapter in Chapters)
        {
            foreach (CareerStageData stage in chapter.stages)
            {
                if (stage == stageData)
                {
                    return chapter.thisSessionRequiredStars == 0 && (previous == null || previous.AlreadyPlayed());
                }
                previous = stage;
            }
        }
        return false;
    }

    /// <summary>
    /// The server's prizes for a stage won, kept until the career page shows them.
    /// </summary>
    public void OnCareerRewardReceived(soccer.career_reward reward)
    {
        PendingRewards.AddRange(reward.prize);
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

    /// <summary>
    /// The price of the matches refill product.
    /// </summary>
    public CostData GetRefillCost()
    {
        return ConfigurationManager.Instance.GetProductCost(RefillProductId);
    }

    /// <summary>
    /// The stage after the given one, in its chapter or first in the next; null after the last.
    /// </summary>
    public CareerStageData GetNextStage(CareerStageData stageData)
    {
        bool found = false;
        foreach (CareerChapterData chapter in Chapters)
        {
            foreach (CareerStageData stage in chapter.stages)
            {
                if (found)
                {
                    return stage;
                }
                found = stage == stageData;
            }
        }
        return null;
    }

    /// <summary>
    /// Another user logged in: the session state has already set that user's career status; what
    /// the client kept of the previous user's games goes.
    /// </summary>
    public void OnUserChanged()
    {
        PendingRewards.Clear();
        WaitingUpdateStatus = false;
        StageStarsBeforeGame = 0;
        NextStageWasLocked = false;
        NextStageWas = -1;
    }
}
