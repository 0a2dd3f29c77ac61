/*
 * Adapts a base Facebook manager to the game: login, feed posting, a permission prompt, and rules
 * for when to offer a Facebook like. Each login turns off the server connection timeout, and the
 * success and failure hooks turn it back on, run a single stored callback with the result, and
 * then clear it. A permission request shows a native alert and logs in again with the requested
 * permission once the OK label is clicked. Like eligibility combines config limits, read in
 * OnConfigDataParsed, with in-memory counters, some of which are also written to PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Diagnostics;
using com.miniclip.analytics;

public class SoccerFacebook : Mit_Facebook.FacebookManager
{
    #region consts
    /// <summary>
    /// PlayerPrefs keys under which the like-popup counters and the click flag are written.
    /// </summary>
    const string keyNumShownInVersion = "fb_like_num_shown_version_";
    const string keyDaysToPass = "fb_like_days_to_pass";
    const string keyDay = "fb_like_day";
    const string keyBtnClicked = "fb_like_clicked";
    #endregion

    #region fields
    /// <summary>
    /// Holds a single pending login callback; a later LogIn with a non-null callback replaces it,
    /// while a null one keeps it.
    /// </summary>
    System.Action<bool> loginAction = null;

    string feedPageLink = string.Empty;
    string feedLinkName = "Football Strike";
    string feedPictureLink = string.Empty;
    int numberOfMatches = 0;
    int numPopupsShownInCurrentVersion = 0;
    int numPopupsShownInCurrentDay = 0;
    /// <summary>
    /// Any negative value counts as enough days passed in ReachedDismissDaysLimit.
    /// </summary>
    int elapsedEnoghtDayFromLastPopup = -2;
    bool alreadyClicked = false;
    bool likeIsVisible = false;
    bool isFirstSessionAfterFirstLogin = false;
    string loginPermission = string.Empty;
    System.Action callbackrequestPermission = null;

    //Config Values
    bool facebookLikeIsEnabled = true;
    /// <summary>
    /// Defaults stay in use until OnConfigDataParsed runs; they equal the fallbacks passed there.
    /// </summary>
    int facebookLikeGamesLimit = 3;
    int facebookLikeDismissLimit = 2;
    int facebookLikeDismissDaysLimit = 3;
    int facebookLikeDailyLimit = 1;
    int facebookLikeLevelRequirement = 7;
    #endregion

    #region properties
    public static SoccerFacebook Instance
    {
        get
        {
            return (SoccerFacebook)instance;
        }
    }

    /// <summary>
    /// Falls back to the literal "GIFT_OBJECT_ID" both when no ConfigurationManager exists and when
    /// the config lacks giftObjectId.
    /// </summary>
    public static string GiftObjectId
    {
        get
        {
            if (ConfigurationManager.Instance == null)
            {
                return "GIFT_OBJECT_ID";
            }
            else
            {
                return ConfigurationManager.Instance.GetGeneralParameter("giftObjectId", "GIFT_OBJECT_ID");
            }
        }
    }
    #endregion

    #region methods

    //Mono Behaviour

    public SoccerFacebook()
    {
    }

    /// <summary>
    /// Runs the base Awake, keeps the object across scenes, starts with the like button hidden and
    /// passes the login and feed options to the base class.
    /// </summary>
    private void Awake ()
    {
        base.Awake();
        DontDestroyOnLoad(this.gameObject);
        likeIsVisible = false;
        SetLoginOptions(false, true, true, true, true, false);
        SetFeedOptions(feedPageLink, feedLinkName, feedPictureLink);
    }

    public void Initialize()
    {
        InitFacebook();
    }

    /// <summary>
    /// Turns off the server connection timeout for the login; Game_OnLogInSuccess and both
    /// Game_OnLogInFail overloads turn it back on.
    /// </summary>
    public void LogIn()
    {
        ServerConnection.Instance.DisableConnectionTimeout();
        base.LogIn();
    }
    
    public void LogIn(Action<bool> callback)
    {
        if (callback != null)
        {
            loginAction = callback;
        }
        ServerConnection.Instance.DisableConnectionTimeout();
        base.LogIn();
    }

    /// <summary>
    /// Same as the callback overload, but passes the requested permission to the base login.
    /// </summary>
    public void LogIn(Action<bool> callback, string permission)
    {
        if (callback != null)
        {
            loginAction = callback;
        }
        ServerConnection.Instance.DisableConnectionTimeout();
        base.LogIn(permission);
    }

    public void LogOut()
    {
        base.LogOut();
    }

    /// <summary>
    /// Does nothing, and never calls the callback, when there is no instance or no logged-in user.
    /// Otherwise the timeout is restored before the callback receives the feed result.
    /// </summary>
    public static void SafeFeed(string feedMessage, Action<bool> callback)
    {
        if (Instance == null)
        {
            return;
        }
        if (Instance.IsLoggedIn)
        {
            ServerConnection.Instance.DisableConnectionTimeout();
            Instance.Feed(feedMessage
                , (bool success)=>
                {
                    ServerConnection.Instance.EnableConnectionTimeout();
                    callback(success);
                }
            );
        }
    }
    #endregion
    #region delegates

    protected override void Game_OnInitializationWithSuccessfulLoginCompleted()
    {
    }

    protected override void Game_OnInitalizationWithoutLoginCompleted()
    {
    }

    /// <summary>
    /// With no server session yet (state None), only flags LoginManager; otherwise logs in to the
    /// server again with credentials. The stored callback then gets true and is cleared, so it
    /// fires at most once.
    /// </summary>
    protected override void Game_OnLogInSuccess()
    {
        ServerConnection.Instance.EnableConnectionTimeout();
        if (ServerConnection.Instance.CurrentState == ClientState.None)
        {
            LoginManager.Instance.isLoggingingFacebook = true;
        }
        else
        {
            ServerConnection.Instance.LoginWithCredentials(soccer.create_session.realm_enum.REALM_IN, true);
        }
        if (SoccerAnalyticsEvents.Instance != null)
        {
            SoccerAnalyticsEvents.Instance.OnFacebookLogin();
        }
        if (loginAction != null)
        {
            loginAction(true);
        }
        loginAction = null;
    }

    /// <summary>
    /// Restores the timeout, shows the Facebook error on the wait-connection panel, marks the
    /// session state as arrived and clears the LoginManager flag before reporting false.
    /// </summary>
    protected override void Game_OnLogInFail()
    {
        ServerConnection.Instance.EnableConnectionTimeout();
        UIRoot.Instance.waitConnectionPanelGo.GetComponent<UIWaitConnectionPanel>().OnFacebookLoginError();
        ServerConnection.initSessionStateArrived = true;
        LoginManager.Instance.isLoggingingFacebook = false;
        if (loginAction != null)
        {
            loginAction(false);
        }
        loginAction = null;
    }

    /// <summary>
    /// Same handling as the overload without an error string.
    /// </summary>
    protected override void Game_OnLogInFail(string error)
    {
        ServerConnection.Instance.EnableConnectionTimeout();
        UIRoot.Instance.waitConnectionPanelGo.GetComponent<UIWaitConnectionPanel>().OnFacebookLoginError();
        ServerConnection.initSessionStateArrived = true;
        LoginManager.Instance.isLoggingingFacebook = false;
        if (loginAction != null)
        {
            loginAction(false);
        }
        loginAction = null;
    }
	
	/// <summary>
	/// Reports the invitable friend count only while logged in and while analytics exists.
	/// </summary>
	protected override void Game_OnInvitableFriendsParsingFinished ()
	{
        if (SoccerAnalyticsEvents.Instance != null && IsLoggedIn)
        {
            SoccerAnalyticsEvents.Instance.OnFacebookInvitableUpdate(InvitableFriendsById.Count);
        }
    }

    #endregion

    #region Config Managment
    /// <summary>
    /// Needs ConfigurationManager.Instance, because it is used without a null check; each fallback
    /// equals the field's default.
    /// </summary>
    public void OnConfigDataParsed()
    {
        facebookLikeIsEnabled = ConfigurationManager.Instance.FacebookLike_GetAreEnabled();
        facebookLikeGamesLimit = ConfigurationManager.Instance.GetSocialParameter("facebookLikeGamesLimit", 3);
        facebookLikeDismissLimit = ConfigurationManager.Instance.GetSocialParameter("facebookLikeDismissLimit", 2);
        facebookLikeDismissDaysLimit = ConfigurationManager.Instance.GetSocialParameter("facebookLikeDismissDaysLimit", 3);
        facebookLikeDailyLimit = ConfigurationManager.Instance.GetSocialParameter("facebookLikeDailyLimit", 1);
        facebookLikeLevelRequirement = ConfigurationManager.Instance.GetSocialParameter("facebookLikeLevelRequirement", 7);
    }
    #endregion

    #region Request Permision
    /// <summary>
    /// Only one request can be pending: a second call replaces the stored permission and callback.
    /// </summary>
    public void RequestPermission(Action callback, string permissionRequest)
    {
        loginPermission = permissionRequest;
        callbackrequestPermission = callback;

        AlertViewBindings.AlertBox(GetQuitConfirmTitle(), GetQuitConfirmText(), GetQuitNoText(), new string[] { GetQuitYesText() });
        NativeDispatcher.Instance.RegisterEvent("alertButtonClicked", onConfirmPopupClicked);
    }

    /// <summary>
    /// Removes the handler first so each alert is handled once. The click is matched by the
    /// localized OK label, and any other button leaves the stored callback and permission in place.
    /// The callback runs whether or not the login succeeds.
    /// </summary>
    private void onConfirmPopupClicked(string clickedButton)
    {
        NativeDispatcher.Instance.RemoveEvent("alertButtonClicked");
        if(clickedButton.Equals(GetQuitYesText()))
        {
            LogIn((success) =>
            {
                if (callbackrequestPermission != null)
                {
                    callbackrequestPermission();
                    callbackrequestPermission = null;
                }
                loginPermission = string.Empty;
            }, loginPermission);
        }
    }

    protected string GetQuitConfirmTitle()
    {
        return LocalizationManager.Instance.GetLocaleString("facebook_friends_permission_popup_title");
    }

    protected string GetQuitConfirmText()
    {
        return LocalizationManager.Instance.GetLocaleString("facebook_friends_permission_popup_text");
    }

    protected string GetQuitNoText()
    {
        return LocalizationManager.Instance.GetLocaleString("facebook_friends_permission_popup_cancel");
    }

    protected string GetQuitYesText()
    {
        return LocalizationManager.Instance.GetLocaleString("facebook_friends_permission_popup_ok");
    }
    #endregion

    #region public methods
    public bool LikeIsVisible
    {
        get { return likeIsVisible; }
    }
    #endregion

    protected bool FacebookLikeIsEnabled
    {
        get { return facebookLikeIsEnabled; }
    }
    protected bool ReachedMatchesThreshold
    {
        get
        {
            // With the default limit of 3, the check passes from the third counted match on.
            return numberOfMatches >= facebookLikeGamesLimit;
        }
    }
    
    protected bool ReachedDismissLimit
    {
        get
        {
            // With the default limit of 2, a third showing is blocked once 2 are counted in
            // memory.
            return numPopupsShownInCurrentVersion >= facebookLikeDismissLimit;
        }
    }
    
    protected bool ReachedDismissDaysLimit
    {
        get
        {
            // Passes when the day count is negative or has reached the configured number of days.
            return elapsedEnoghtDayFromLastPopup < 0 || (elapsedEnoghtDayFromLastPopup >= facebookLikeDismissDaysLimit);
        }
    }
    
    protected bool ReachedDailyLimit
    {
        get
        {
            // True while there is still room today. With the default limit of 1, 0 showings gives
            // true and 1 gives false.
            return numPopupsShownInCurrentDay < facebookLikeDailyLimit;
        }
    }
    
    protected bool ReachedMinLevel
    {
        get
        {
            return PlayerData.Instance.userData.level >= facebookLikeLevelRequirement;
        }
    }
    
    /// <summary>
    /// Every condition must hold, and the &amp;&amp; chain stops at the first failure. The like is
    /// also withheld whenever the rate-it prompt would be shown.
    /// </summary>
    public bool ConditionsAreMet()
    {
        return IsLoggedIn
                && FacebookLikeIsEnabled
                && ReachedMinLevel
                && ReachedMatchesThreshold
                && ReachedDailyLimit
                && !ReachedDismissLimit
                && ReachedDismissDaysLimit
                && !SoccerRateIt.Instance.RateItWouldBeShow()
                && !alreadyClicked
                && !isFirstSessionAfterFirstLogin;
    }
    
    /// <summary>
    /// Called after a showing: restarts the match count, bumps both showing counters, writes the
    /// day count and a zero days-to-pass value, and flushes PlayerPrefs to disk with Save.
    /// </summary>
    public void UpdateLikePopupConditions()
    {
        numberOfMatches = 0;
        numPopupsShownInCurrentVersion+=1;
        numPopupsShownInCurrentDay+=1;
        
        PlayerPrefs.SetInt(keyDay, numPopupsShownInCurrentDay);
        PlayerPrefs.SetInt(keyDaysToPass, 0);
        PlayerPrefs.SetInt(keyNumShownInVersion, numPopupsShownInCurrentVersion);
        
        PlayerPrefs.Save();
    }
    
    /// <summary>
    /// Makes ConditionsAreMet return false while the flag is set.
    /// </summary>
    public void DisableLikeForFirstSessionAfterFirstLogin()
    {
        isFirstSessionAfterFirstLogin = true;
    }
    
    /// <summary>
    /// Each counted match moves the count toward facebookLikeGamesLimit.
    /// </summary>
    public void IncrementNumberOfMatches()
    {
        ++numberOfMatches;
    }

    /// <summary>
    /// Guarded so repeated hides turn the timeout back on only once, pairing with ShowFBLikeButton.
    /// </summary>
    public void HideFBLikeButton()
    {
        if (likeIsVisible)
        {
            likeIsVisible = false;
            ServerConnection.Instance.EnableConnectionTimeout();
        }
    }

    /// <summary>
    /// The server timeout stays off while the like button is visible.
    /// </summary>
    public void ShowFBLikeButton()
    {
        if (!likeIsVisible)
        {
            likeIsVisible = true;    
            ServerConnection.Instance.DisableConnectionTimeout();
        }
    }

    /// <summary>
    /// Records the click in memory and in PlayerPrefs; ConditionsAreMet then returns false.
    /// </summary>
    public void FacebookLikeButtonClicked(string str)
    {
        alreadyClicked = true;
        PlayerPrefs.SetInt(keyBtnClicked, 1);
    }
    
    [Conditional("UNITY_EDITOR")] [Conditional("MIT_DEBUG")]
    static void Log(string logStr)
    {
    }

    #region Logic Share Goal
    /// <summary>
    /// When logged out, prepares the share, starts a Facebook login through LoginManager and undoes
    /// the preparation if login fails. ShowWaitConnectionPanel(false) runs right after the login
    /// starts, before its result arrives. When logged in, posts the literal "shareMessage" text
    /// with a callback that does nothing.
    /// </summary>
    public void LoginAndShare()
    {
        string shareMessage = "shareMessage";
        if (!Instance.IsLoggedIn)
        {
            UIRoot.Instance.PrepareShareForFacebookAcquisition(true, shareMessage, "level_up");
            LoginManager.Instance.LoginWithFacebook(LoginManager.ConnectionSituation.FacebookFromShare,
                (bool success) =>
                {
                    if (!success) {
                        UIRoot.Instance.PrepareShareForFacebookAcquisition(false, string.Empty, "level_up");
                    }
                });

            UIRoot.Instance.ShowWaitConnectionPanel(false);
        }
        else
        {
            SafeFeed(shareMessage,
                (bool success) =>
                {
                    
                }
            );
        }
    }
    #endregion

}
