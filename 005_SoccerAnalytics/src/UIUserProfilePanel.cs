using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The user profile panel. Its children are hidden while the achievements menu opened from it is
/// shown; panelStillOpened tells whether that menu is still up.
/// </summary>
public class UIUserProfilePanel : MonoBehaviour
{
    public static bool panelStillOpened;

    public Button[] buttons;
    public GameObject achievementsBadge;
    public Text tfAchievementsBadge;

    public void ActivateChildren()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }
    }

    public void RestoreBtns()
    {
        foreach (Button button in buttons)
        {
            button.interactable = true;
        }
    }

    /// <summary>
    /// The badge shows how many achievements have a reward to collect, and hides at zero.
    /// </summary>
    public void UpdateAchievementsBadge()
    {
        int collectable = AchievementsManager.Instance.GetCollectableAchievementsCount(false);

        achievementsBadge.SetActive(collectable > 0);
        tfAchievementsBadge.text = collectable.ToString();
    }
}
