using UnityEngine;

/// <summary>
/// Page shown once a world championship event has ended, with its final rewards.
/// SendServerRequest asks the page to contact the server the next time it opens; AwardConsumed
/// tells whether the award was already handed out this session.
/// </summary>
public class UIWCEndRewardPage : MonoBehaviour
{
    public static bool SendServerRequest;
    public static bool AwardConsumed;

    public LocalizedText eventName;

    public bool ShowCollect;

    public void SetVisibleEvent(SpecialEventDescription visibleEvent)
    {
        eventName.SetLocalizationId(visibleEvent.nameId);
    }

    public void Signal_OnBackRelease()
    {
        if (!UIRoot.IsInputValid)
            return;

        GameAudioManager.Instance.PlaySound("click");
        Manager<UIManager>.Get().GoToPage("MainPage");
        GameManager.Instance.OnChangingToPage("MainPage", false);
    }
}
