using UnityEngine;

/// <summary>
/// One row of the achievements menu. Rewards can only be collected from the user's own list.
/// </summary>
public class UIAchievementItem : MonoBehaviour
{
    public GameObject collectButton;

    public void Setup(Achievement achievement, bool isOtherUserData, bool showingMyData)
    {
        collectButton.SetActive(!isOtherUserData && achievement.GetIsCollectable(false));
    }
}
