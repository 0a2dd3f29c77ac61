// Stands in for the maker's Facebook SDK (Mit_Facebook): FacebookManager, the base of the game's SoccerFacebook; a log-in succeeds as the one local user set by FACEBOOK_USER_ID, FACEBOOK_USER_NAME and FACEBOOK_FRIENDS.
using System;
using System.Collections;
using System.Collections.Generic;
using Mit_Facebook.Utils;
using UnityEngine;

namespace Mit_Facebook
{
    public abstract class FacebookManager : MonoBehaviour
    {
        private const string DEFAULT_USER_ID = "100000000000001";
        private const string DEFAULT_USER_NAME = "Local Player";
        private const string PREFS_KEY_LOGGED_IN = "mit_fb_logged_in";

        protected static FacebookManager instance = null;

        private bool isInitialized = false;
        private bool isLoggedIn = false;
        private FacebookUser user = null;
        private List<string> grantedPermissions = new List<string>();
        private Dictionary<string, FacebookUser> invitableFriendsById = new Dictionary<string, FacebookUser>();

        private bool[] loginOptions = new bool[6];
        private string feedLink = string.Empty;
        private string feedLinkName = string.Empty;
        private string feedPictureLink = string.Empty;

        public bool IsInitialized
        {
            get { return isInitialized; }
        }

        public bool IsLoggedIn
        {
            get { return isLoggedIn; }
        }

        // The local user's access token: the server learns from it what Facebook would tell it, "id|name|friend id,friend id".
        public string Token
        {
            get { return isLoggedIn ? user.Id + "|" + user.Name + "|" + string.Join(",", invitableFriendsById.Keys) : string.Empty; }
        }

        public Dictionary<string, FacebookUser> InvitableFriendsById
        {
            get { return invitableFriendsById; }
        }

        protected void Awake()
        {
            instance = this;
        }

        protected void SetLoginOptions(bool option0, bool option1, bool option2, bool option3, bool option4, bool option5)
        {
            loginOptions = new bool[] { option0, option1, option2, option3, option4, option5 };
        }

        protected void SetFeedOptions(string link, string linkName, string pictureLink)
        {
            feedLink = link;
            feedLinkName = linkName;
            feedPictureLink = pictureLink;
        }

        // The session of an earlier log-in is kept across runs, as the Facebook app keeps it.
        protected void InitFacebook()
        {
            isInitialized = true;
            if (PlayerPrefs.GetInt(PREFS_KEY_LOGGED_IN, 0) == 1)
            {
                OpenSession(string.Empty);
                ParseInvitableFriends();
                Game_OnInitializationWithSuccessfulLoginCompleted();
            }
            else
            {
                Game_OnInitalizationWithoutLoginCompleted();
            }
        }

        public void LogIn()
        {
            LogIn(string.Empty);
        }

        public void LogIn(string permission)
        {
            StartCoroutine(LogInFlow(permission));
        }

        // The log-in dialog answers on the next frame, as the native one answers after the call returns.
        private IEnumerator LogInFlow(string permission)
        {
            yield return null;

            if (!isInitialized)
            {
                Game_OnLogInFail("Facebook is not initialized");
                yield break;
            }

            OpenSession(permission);
            PlayerPrefs.SetInt(PREFS_KEY_LOGGED_IN, 1);
            PlayerPrefs.Save();

            ParseInvitableFriends();
            Game_OnLogInSuccess();
        }

        public void LogOut()
        {
            isLoggedIn = false;
            user = null;
            grantedPermissions.Clear();
            invitableFriendsById.Clear();
            PlayerPrefs.SetInt(PREFS_KEY_LOGGED_IN, 0);
            PlayerPrefs.Save();
        }

        public bool CheckPermission(string permission)
        {
            return grantedPermissions.Contains(permission);
        }

        // The local user declines nothing: each permission asked for stays granted.
        public void RefreshPermissionsDeclined()
        {
        }

        public void Feed(string message, Action<bool> callback)
        {
            callback(isLoggedIn);
        }

        private void OpenSession(string permission)
        {
            string id = Environment.GetEnvironmentVariable("FACEBOOK_USER_ID");
            string name = Environment.GetEnvironmentVariable("FACEBOOK_USER_NAME");
            user = new FacebookUser(string.IsNullOrEmpty(id) ? DEFAULT_USER_ID : id, string.IsNullOrEmpty(name) ? DEFAULT_USER_NAME : name);
            isLoggedIn = true;

            grantedPermissions.Clear();
            grantedPermissions.Add("public_profile");
            grantedPermissions.Add("user_friends");
            if (!string.IsNullOrEmpty(permission) && !grantedPermissions.Contains(permission))
            {
                grantedPermissions.Add(permission);
            }
        }

        // FACEBOOK_FRIENDS lists the friends as "id:name" entries separated by commas, e.g. "1002:Ann,1003:Bob"; unset, the user has none.
        private void ParseInvitableFriends()
        {
            invitableFriendsById.Clear();
            string friends = Environment.GetEnvironmentVariable("FACEBOOK_FRIENDS");
            if (!string.IsNullOrEmpty(friends))
            {
                foreach (string entry in friends.Split(','))
                {
                    int separator = entry.IndexOf(':');
                    string friendId = (separator < 0 ? entry : entry.Substring(0, separator)).Trim();
                    string friendName = separator < 0 ? friendId : entry.Substring(separator + 1).Trim();
                    if (friendId.Length > 0)
                    {
                        invitableFriendsById[friendId] = new FacebookUser(friendId, friendName);
                    }
                }
            }
            Game_OnInvitableFriendsParsingFinished();
        }

        protected abstract void Game_OnInitializationWithSuccessfulLoginCompleted();

        protected abstract void Game_OnInitalizationWithoutLoginCompleted();

        protected abstract void Game_OnLogInSuccess();

        protected abstract void Game_OnLogInFail();

        protected abstract void Game_OnLogInFail(string error);

        protected abstract void Game_OnInvitableFriendsParsingFinished();
    }
}
