using UnityEngine;

/// <summary>
/// The login page. With forceHideAll set, the next show keeps the login buttons hidden, as when
/// the client logs in again by itself. The session state of a log-in made from here leads on to the
/// main page, as the first one does.
/// </summary>
public class UILoginPage : MonoBehaviour
{
	public static bool forceHideAll;

	public GameObject buttons;

	private void OnShow(UIPage page)
	{
		SoccerAnalyticsEvents.Instance.OnUILoginEnter();
		buttons.SetActive(!forceHideAll);
		forceHideAll = false;
		ServerConnection.initSessionStateArrived = false;
	}
}
