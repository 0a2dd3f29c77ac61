using UnityEngine;

/// <summary>
/// Page shown while a world championship event's UI has ended but its session has not, until the
/// final rewards are known.
/// </summary>
public class UIWCBufferRewardPage : MonoBehaviour
{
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
