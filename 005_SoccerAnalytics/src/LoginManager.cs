using System;
using UnityEngine;

/// <summary>
/// Starts the server login: the last saved credentials are used again, and a first start logs in
/// as a new guest. The guest token the server hands out is kept in PlayerPrefs for the next start.
/// </summary>
public class LoginManager : MonoBehaviour
{
    public enum ConnectionSituation
    {
        None,
        Guest,
        Facebook,
        FacebookPrize,
        FacebookFromShare
    }

    public static LoginManager Instance = null;

    // Set while a Facebook sign-in waits for the server session it will upgrade.
    public bool isLoggingingFacebook = false;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // The Facebook session of an earlier run comes back before the login chooses its realm.
        SoccerFacebook.Instance.Initialize();
        PreloaderLogin("preloader");
    }

    public void PreloaderLogin(string reason, bool showWaitConnectionPanel = true)
    {
        ConnectionSituation situation = ServerConnection.Instance.CheckLastLoginCredentials();
        if (showWaitConnectionPanel)
        {
            UIRoot.Instance.ShowWaitConnectionPanel(situation == ConnectionSituation.Facebook);
        }

        switch (situation)
        {
            case ConnectionSituation.Facebook:
                if (SoccerFacebook.Instance != null && SoccerFacebook.Instance.IsLoggedIn)
                {
                    ServerConnection.Instance.LoginWithCredentials(soccer.create_session.realm_enum.player);
                }
                else
                {
                    // The guest session comes first; the Facebook sign-in upgrades it once it is up.
                    ServerConnection.Instance.LoginWithCredentials(soccer.create_session.realm_enum.guest);
                    LoginWithFacebook(ConnectionSituation.Facebook);
                }
                break;
            default:
                // With no saved guest token the server creates a new guest.
                ServerConnection.Instance.LoginWithCredentials(soccer.create_session.realm_enum.guest);
                break;
        }
    }

    public void LoginWithFacebook(ConnectionSituation situation, Action<bool> callback = null)
    {
        SoccerFacebook.Instance.LogIn(callback);
    }

    public void OnLogin()
    {
        PlayerData.LoginData loginData = PlayerData.Instance.loginData;
        if (loginData.realm == soccer.create_session.realm_enum.guest)
        {
            PlayerPrefs.SetString(ServerConnection.tokenGuestID, loginData.authentication_token);
        }
        else
        {
            PlayerPrefs.SetString(ServerConnection.tokenFBID, loginData.authentication_token);
        }
        PlayerPrefs.Save();
    }
}
