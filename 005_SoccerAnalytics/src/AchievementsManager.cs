/*
 * Keeps the achievement list loaded from configuration and the level progress of the current user
 * and of a viewed user. Game events go through AchievementEvent, which adds to a per-user counter
 * in PlayerPrefs and raises OnAchievementLevelUpRequest for each level whose target is reached.
 * The server's answers come back through OnAchievementLevelUpResponse, which marks the level
 * completed and collectable, and through OnAchievementRewardResponse, which applies the granted
 * reward and clears the level. The static level lists are shared with
 * Achievement.GetIsCollectable, and every reader treats a null list as empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The achievements and their progress: the levels the user completed and may collect come with
/// the session state, and those of another user are set while that user's profile is shown.
/// Level-up and reward collect requests are raised as events for the server connection.
/// </summary>
public class AchievementsManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the last instance to wake is the one reached through it.
    /// </summary>
    public static AchievementsManager Instance = null;

    /// <summary>
    /// Null until assigned from the session state or until the first OK level-up response creates
    /// them.
    /// </summary>
    public static List<int> completedAchiesLevels;
    public static List<int> achiLevelsToCollect;

    public class AchievementEventArgs : EventArgs
    {
        public int achiLevelId;

        public AchievementEventArgs(int achiLevelId)
        {
            this.achiLevelId = achiLevelId;
        }
    }

    public event EventHandler<AchievementEventArgs> OnAchievementLevelUpRequest;
    public event EventHandler<AchievementEventArgs> OnAchievementRewardCollectRequest;
    public event EventHandler<AchievementEventArgs> OnAchievementRewardCollected;

    public List<Achievement> achievements = new List<Achievement>();

    /// <summary>
    /// Null until SetUpAchievementsForOtherUser runs; other-user counts are then 0.
    /// </summary>
    private List<int> otherUserCompletedLevels;

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        // Replaces the list at Start, so any call made before Start sees an empty list.
        achievements = ConfigurationManager.Instance.GetAchievements();
    }

    public void SetUpAchievementsForOtherUser(List<int> completedLevels)
    {
        otherUserCompletedLevels = completedLevels;
    }

    /// <summary>
    /// A new list, but it holds the same Achievement objects as achievements. Only the cheated
    /// filter changes its contents.
    /// </summary>
    public List<Achievement> GetAchievementsListCopy(bool includeCheated)
    {
        List<Achievement> copy = new List<Achievement>();

        foreach (Achievement achievement in achievements)
        {
            if (includeCheated || !AchievementsCheatedChecker.IsCheated(achievement))
            {
                copy.Add(achievement);
            }
        }

        return copy;
    }

    public int GetTotalAchievementsCount(bool includeCheated)
    {
        return GetAchievementsListCopy(includeCheated).Count;
    }

    /// <summary>
    /// An achievement counts as completed once all its levels are.
    /// </summary>
    public int GetCompletedAchievementsCount(bool otherUser, bool includeCheated)
    {
        List<int> completedLevels = otherUser ? otherUserCompletedLevels : completedAchiesLevels;
        int count = 0;

        if (completedLevels == null)
        {
            return count;
        }

        foreach (Achievement achievement in GetAchievementsListCopy(includeCheated))
        {
            // TrueForAll is true on an empty list, so an achievement with no level ids counts as
            // completed.
            if (achievement.levelIds.TrueForAll(completedLevels.Contains))
            {
                count++;
            }
        }

        return count;
    }

    public int GetCompletedLevelsCount(Achievement achievement, bool otherUser)
    {
        List<int> completedLevels = otherUser ? otherUserCompletedLevels : completedAchiesLevels;
        // For example, levelIds [10, 11, 12] with 10 and 12 completed gives 2.
        return completedLevels == null ? 0 : achievement.levelIds.FindAll(completedLevels.Contains).Count;
    }

    public int GetCollectableAchievementsCount(bool includeCheated)
    {
        int count = 0;

        foreach (Achievement achievement in GetAchievementsListCopy(includeCheated))
        {
            if (achievement.GetIsCollectable(includeCheated))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Adds the event to the progress of the achievements that count it, kept per user; each level
    /// whose total is reached, and not completed yet, is asked to level up.
    /// </summary>
    public void AchievementEvent<T>(Dictionary<string, object> data) where T : AchievementFunction
    {
        foreach (Achievement achievement in achievements)
        {
            if (achievement.function != typeof(T).Name)
            {
                continue;
            }

            object value;
            // No property means each event counts 1. A property missing from data adds 0.
            // Otherwise its value is converted, so data {"goals": 3} with property "goals" adds 3.
            int amount = string.IsNullOrEmpty(achievement.property) ? 1 : data.TryGetValue(achievement.property, out value) ? Convert.ToInt32(value) : 0;
            // The key joins the user id and the achievement id, so each user on the device keeps
            // their own totals.
            string key = PlayerData.Instance.userData.id + "_achievement_" + achievement.id;
            int progress = PlayerPrefs.GetInt(key, 0) + amount;
            PlayerPrefs.SetInt(key, progress);

            // Stops at the shorter of levelIds and targets, so a level with no target is never
            // requested.
            for (int i = 0; i < achievement.levelIds.Count && i < achievement.targets.Count; i++)
            {
                bool completed = completedAchiesLevels != null && completedAchiesLevels.Contains(achievement.levelIds[i]);
                // With targets [5, 20] and progress 7, only the first level is requested. The
                // request repeats on every later event until a response adds the level to
                // completedAchiesLevels.
                if (!completed && progress >= achievement.targets[i] && OnAchievementLevelUpRequest != null)
                {
                    OnAchievementLevelUpRequest(this, new AchievementEventArgs(achievement.levelIds[i]));
                }
            }
        }
        // Saved once, after every matching achievement has been updated.
        PlayerPrefs.Save();
    }

    /// <summary>
    /// The achievement a level belongs to, and the level's place in it.
    /// </summary>
    public Achievement GetAchievementOfLevel(int achiLevelId, out int levelIdx)
    {
        foreach (Achievement achievement in achievements)
        {
            // The first achievement that lists the level wins.
            levelIdx = achievement.levelIds.IndexOf(achiLevelId);
            if (levelIdx >= 0)
            {
                return achievement;
            }
        }

        levelIdx = -1;
        return null;
    }

    public void CollectReward(int achiLevelId)
    {
        if (OnAchievementRewardCollectRequest != null)
        {
            OnAchievementRewardCollectRequest(this, new AchievementEventArgs(achiLevelId));
        }
    }

    /// <summary>
    /// The server took the level as completed: its reward waits to be collected.
    /// </summary>
    public void OnAchievementLevelUpResponse(soccer.new_achievement_response response)
    {
        // A refused level-up changes nothing, so the next matching event asks again.
        if (response.status != soccer.new_achievement_response.status_type.OK)
        {
            return;
        }

        if (completedAchiesLevels == null)
            completedAchiesLevels = new List<int>();
        if (achiLevelsToCollect == null)
            achiLevelsToCollect = new List<int>();
        // These Contains checks keep a repeated response from adding the id twice.
        if (!completedAchiesLevels.Contains(response.id))
        {
            completedAchiesLevels.Add(response.id);
        }
        if (!achiLevelsToCollect.Contains(response.id))
        {
            achiLevelsToCollect.Add(response.id);
        }

        int levelIdx;
        Achievement achievement = GetAchievementOfLevel(response.id, out levelIdx);
        // When the achievement is found, levelIdx is at least 0. The only bound still needed is
        // the rewards count.
        if (achievement != null && levelIdx < achievement.rewards.Count)
        {
            SoccerAnalyticsEvents.Instance.OnAchievementCompleted(achievement.id, achievement.rewards[levelIdx].cost, achievement.rewards[levelIdx].currencyType == CostData.CurrencyType.HardCurrency);
        }
    }

    /// <summary>
    /// The server's answer to a reward collection: the reward it granted comes with the new
    /// balance; a refused collection is told to the player.
    /// </summary>
    public void OnAchievementRewardResponse(soccer.achievement_reward_response response)
    {
        if (response.status != soccer.achievement_reward_response.status_type.OK)
        {
            // A refused collection leaves the level collectable and does not raise
            // OnAchievementRewardCollected.
            UIRoot.Instance.ShowFeedbackNegativeMessage(LocalizationManager.Instance.GetLocaleString("achievement_collect_refused"));
            return;
        }

        if (achiLevelsToCollect != null)
        {
            achiLevelsToCollect.Remove(response.id);
        }
        if (response.reward != null)
        {
            // final_amount is the new balance given to UpdateProduct. delta_amount, the amount
            // granted, goes to analytics.
            PlayerData.Instance.UpdateProduct(response.reward.product_id.ToString(), response.reward.type, response.reward.final_amount);
            // Sends UpdateInterface to the UI hierarchy so its displays refresh.
            // DontRequireReceiver avoids an error when no component handles it.
            UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
            int levelIdx;
            Achievement achievement = GetAchievementOfLevel(response.id, out levelIdx);
            // An unknown level is reported by its numeric id instead of an achievement id.
            SoccerAnalyticsEvents.Instance.OnAchievementCollected(achievement != null ? achievement.id : response.id.ToString(), response.reward.delta_amount,
                response.reward.type == soccer.user_info_update.type_enum.HARD_CURRENCY);
        }

        // Raised for every OK response, with or without a reward.
        if (OnAchievementRewardCollected != null)
        {
            OnAchievementRewardCollected(this, new AchievementEventArgs(response.id));
        }
    }
}
