using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Asks the guest to log in with Facebook to play with friends; the login prize shows here once the
/// server pays it.
/// </summary>
public class UIFacebookInviteLoginPanel : MonoBehaviour
{
	public Text tfTitle;
	public Text tfDescription;

	void OnEnable()
	{
		tfTitle.text = LocalizationManager.Instance.GetLocaleString("facebook_login_title");
		tfDescription.text = LocalizationManager.Instance.GetLocaleString("facebook_login_descr").Replace("$", ConfigurationManager.Instance.GetGeneralParameter("facebookLoginPrize", 0).ToString());
	}

	// The prize was taken off the shown balance when the session state brought it; it is shown and given back here.
	void Update()
	{
		if (GameManager.FacebookLoginPrize <= 0)
			return;

		PlayerData.Instance.AddHardCurrency(GameManager.FacebookLoginPrize);
		Manager<CurrencyBarManager>.Get().CurrencyBar.UpdateInterface();
		tfDescription.text = LocalizationManager.Instance.GetLocaleString("facebook_login_prize").Replace("$", GameManager.FacebookLoginPrize.ToString());
		GameManager.FacebookLoginPrize = 0;
	}

	public void Signal_OnLoginRelease()
	{
		if (!UIRoot.IsInputValid || SoccerFacebook.Instance.IsLoggedIn)
			return;

		GameAudioManager.Instance.PlaySound("click");
		// The main page shows the Facebook name once the session state brings it.
		LoginManager.Instance.LoginWithFacebook(LoginManager.ConnectionSituation.FacebookPrize, success =>
		{
			if (success)
				UIRoot.Instance.MainPage.ResetIsInitialized();
		});
	}

	public void Signal_OnCloseRelease()
	{
		GameAudioManager.Instance.PlaySound("click");
		UIRoot.Instance.RemoveFacebookInviteLoginPanel();
	}
}
