/// <summary>
/// Tiers page opened to challenge a friend; back returns to the friends page.
/// </summary>
public class UIChallengeTiersPage : UITiersPage
{
    public override void Signal_OnBackRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        PlayWithFriendsManager.Instance.CancelChallengeFriend();
        Manager<UIManager>.Get().GoToPage("PlayWithFriendsPage");
        GameManager.Instance.OnChangingToPage("PlayWithFriendsPage", false);
    }
}
