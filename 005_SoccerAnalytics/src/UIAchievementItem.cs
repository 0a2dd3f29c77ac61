using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the achievements menu: the achievement's name and how many of its levels are
/// completed. Rewards can only be collected from the user's own list, one level at a time.
/// </summary>
public class UIAchievementItem : MonoBehaviour
{
    public GameObject collectButton;
    public Text tfName;
    public Text tfLevels;

    private int levelToCollect = -1;

    public void Setup(Achievement achievement, bool isOtherUserData, bool showingMyData)
    {
        tfName.text = LocalizationManager.Instance.GetLocaleString("achievement_" + achievement.id);
        tfLevels.text = AchievementsManager.Instance.GetCompletedLevelsCount(achievement, isOtherUserData) + " / " + achievement.levelIds.Count;

        levelToCollect = achievement.levelIds.Find(id => AchievementsManager.achiLevelsToCollect != null && AchievementsManager.achiLevelsToCollect.Contains(id));
        collectButton.SetActive(!isOtherUserData && achievement.GetIsCollectable(false));
    }

    /// <summary>
    /// Asks for the reward of the level the row showed as collectable.
    /// </summary>
    public void Signal_OnCollectRelease()
    {
        if (!UIRoot.IsInputValid || !collectButton.activeSelf)
            return;

        GameAudioManager.Instance.PlaySound("click");
        AchievementsManager.Instance.CollectReward(levelToCollect);
    }
}
