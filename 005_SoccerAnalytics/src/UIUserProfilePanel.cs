using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The user profile panel: the name and level of the user it is shown for, the player or the
/// current opponent, kept up to date as the server's user info arrives. Its children are hidden
/// while the achievements menu opened from it is shown; panelStillOpened tells whether that menu
/// is still up.
/// </summary>
public class UIUserProfilePanel : MonoBehaviour
{
    public static bool panelStillOpened;

    public Button[] buttons;
    public GameObject achievementsBadge;
    public Text tfAchievementsBadge;
    public Text tfName;
    public Text tfLevel;

    private string shownUserId;

    void OnShowForUserId(string userId)
    {
        shownUserId = userId;
        ServerConnection.Instance.GetOpponentInfo(userId, true);
        Update();
    }

    void Update()
    {
        if (shownUserId == PlayerData.Instance.userData.id)
        {
            tfName.text = PlayerData.Instance.userData.user_name;
            tfLevel.text = PlayerData.Instance.userData.level.ToString();
            return;
        }
        soccer.user_data data = Manager<OtherUserDataStorage>.Get().GetUserData();
        if (data != null && data.user_id == shownUserId)
        {
            tfName.text = data.display_name;
            tfLevel.text = data.level.ToString();
        }
    }

    public void Signal_OnCloseRelease()
    {
        UIRoot.Instance.RemoveUserInfoPanel(true);
    }

    /// <summary>
    /// Opens the achievements of the user shown: the panel's children hide under the menu and
    /// its buttons wait until the menu closes.
    /// </summary>
    public void Signal_OnAchievementsRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        soccer.user_data otherUser = Manager<OtherUserDataStorage>.Get().GetUserData();
        bool mine = shownUserId == PlayerData.Instance.userData.id || otherUser == null || otherUser.user_id != shownUserId;
        UIRoot.Instance.AchievementsPanel.Configure(false, mine ? null : otherUser);
        foreach (Button button in buttons)
        {
            button.interactable = false;
        }
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);
        }
        panelStillOpened = true;
        UIManager.Instance.PushPopup(UIRoot.Instance.AchievementsPanel.name);
    }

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
