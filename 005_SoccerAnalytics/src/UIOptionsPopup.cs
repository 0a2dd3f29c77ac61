using UnityEngine;
using UnityEngine.UI;
using soccer;

/// <summary>
/// The options: sound on or off, whether friends' online status is received and whether the
/// player's own is sent, and the way to the language and credits panels. The settings are kept
/// in PlayerPrefs; the online-status ones are also sent to the server, which hands them back in
/// the session state.
/// </summary>
public class UIOptionsPopup : MonoBehaviour
{
	public Text tfSound;
	public Text tfFriendsOnlineStatus;
	public Text tfMyOnlineStatus;

	// The language the texts were written in; they are written again when the language panel changes it.
	private string shownLangId;

	private void OnShow(UIPopup popup)
	{
		GameAudioManager.Instance.PlaySound("menu_panel");
		SoccerAnalyticsEvents.Instance.OnUIOptionsPopupEnter();
		UIManager.Instance.OnChangingPage += UIManager_OnChangingPage;
		Refresh();
	}

	private void OnHide(UIPopup popup)
	{
		UIManager.Instance.OnChangingPage -= UIManager_OnChangingPage;
	}

	// The options close with the page they were opened on.
	public void UIManager_OnChangingPage(object sender, UIManager.OnChangingPageEventArgs e)
	{
		UIManager.Instance.RemovePopupFromStack(name);
	}

	private void Update()
	{
		if (shownLangId != LocalizationManager.Instance.CurrentLangId)
			Refresh();
	}

	private void Refresh()
	{
		shownLangId = LocalizationManager.Instance.CurrentLangId;
		tfSound.text = SettingText("option_sound", GameAudioManager.Instance.SoundsEnabled);
		tfFriendsOnlineStatus.text = SettingText("option_friends_online_status", GameManager.ReceiveFriendsOnlineStatusEnabled);
		tfMyOnlineStatus.text = SettingText("option_my_online_status", GameManager.SendMyOnlineStatusEnabled);
	}

	private static string SettingText(string id, bool enabled)
	{
		return LocalizationManager.Instance.GetLocaleString(id) + ": " + LocalizationManager.Instance.GetLocaleString(enabled ? "option_on" : "option_off");
	}

	public void Signal_OnSoundRelease()
	{
		GameAudioManager.Instance.SoundsEnabled = !GameAudioManager.Instance.SoundsEnabled;
		GameAudioManager.Instance.PlaySound("click");
		Refresh();
	}

	public void Signal_OnFriendsOnlineStatusRelease()
	{
		GameManager.ReceiveFriendsOnlineStatusEnabled = !GameManager.ReceiveFriendsOnlineStatusEnabled;
		PlayerPrefs.SetInt("ReceiveFriendsOnlineStatus", GameManager.ReceiveFriendsOnlineStatusEnabled ? 1 : 0);
		ServerConnection.Instance.UpdateSettingsRequest(setting.setting_enum.FRIENDS_ONLINE_STATUS, GameManager.ReceiveFriendsOnlineStatusEnabled);
		GameAudioManager.Instance.PlaySound("click");
		Refresh();
	}

	public void Signal_OnMyOnlineStatusRelease()
	{
		GameManager.SendMyOnlineStatusEnabled = !GameManager.SendMyOnlineStatusEnabled;
		PlayerPrefs.SetInt("SendMyOnlineStatus", GameManager.SendMyOnlineStatusEnabled ? 1 : 0);
		ServerConnection.Instance.UpdateSettingsRequest(setting.setting_enum.SHOW_ONLINE_STATUS, GameManager.SendMyOnlineStatusEnabled);
		GameAudioManager.Instance.PlaySound("click");
		Refresh();
	}

	public void Signal_OnLanguageRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.ShowLanguagePanel();
	}

	public void Signal_OnCreditsRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.ShowCreditsPanel();
	}

	protected void OnBackButtonAction()
	{
		Signal_OnCloseRelease();
	}

	public void Signal_OnCloseRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		UIManager.Instance.PopPopup();
	}
}
