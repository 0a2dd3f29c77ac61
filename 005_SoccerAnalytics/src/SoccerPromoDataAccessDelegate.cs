/*
 * Answers the promotion system's queries about the player and device. These cover language,
 * platform, named string and number properties, A/B test groups, the events configured per test
 * group, and product ownership. Each answer is read from game singletons at call time rather than
 * cached. Property names that are not recognised fall back to an empty string or 0, so callers
 * cannot tell an unknown name from an empty value.
 */
using Mit_PromotionSystem;
using Mit_PromotionSystem.Components;
using System.Collections.Generic;
using UnityEngine;
using Data;

#region SoccerPromoDataAccessDelegate
public class SoccerPromoDataAccessDelegate : PromoDataAccess
{
    private PromoAbTestData abTestData;

    public void SetAbTestData(PromoAbTestData abTestData)
    {
        this.abTestData = abTestData;
    }

    public string GetClientLanguage()
    {
        return LocalizationManager.Instance.CurrentLangID_TwoChars;
    }

    public string GetCurrentPlatform()
    {
        string platform;
        // Only Android and iPhone builds are named; the editor and every other runtime report
        // "unknown".
        switch (Application.platform)
        {
            case RuntimePlatform.Android: platform = "Android"; break;
            case RuntimePlatform.IPhonePlayer: platform = "iOS"; break;
            default: platform = "unknown"; break;
        }
        return platform;
    }

    public string GetStringProperty(string propertyType)
    {
        if (propertyType.Equals("CountryCode"))
        {
            return PlayerData.Instance.userData.country_code;
        }
        else if (propertyType.Equals("Localization"))
        {
            return GetClientLanguage();
        }
        else if (propertyType.Equals("LoginType") && PlayerData.Instance != null)
        {
            // Realms not listed fall through to an empty string; three realms all report as
            // NORRONOR.
            switch (PlayerData.Instance.loginData.realm)
            {
                case soccer.create_session.realm_enum.GUEST:
                    return "USER_LOGGED_IN_AS_GUEST";
                case soccer.create_session.realm_enum.FACEBOOK:
                    return "USER_LOGGED_IN_AS_FACEBOOK";
                case soccer.create_session.realm_enum.NORRONOR:
                case soccer.create_session.realm_enum.PLATFORM:
                case soccer.create_session.realm_enum.NORRONOR_FACEBOOK:
                    return "USER_LOGGED_IN_AS_NORRONOR";
                case soccer.create_session.realm_enum.GOOGLE:
                    return "USER_LOGGED_IN_AS_GOOGLE";
            }
        }
        else if (propertyType.Equals("PayingUserStatus") && SoccerInApps.Instance != null)
        {
            return SoccerInApps.Instance.UserIsPurchaser ? "IS_PAYING_USER" : "IS_NONPAYING_USER";
        }
        else if (propertyType.Equals("TutorialStatus"))
        {
            // Only the OpenTimedBagsTutorial state is checked, so "done" means that one tutorial
            // is finished.
            return Manager<TutorialManager>.Get().GetStateDone(typeof(OpenTimedBagsTutorial)) ? "TUTORIAL_DONE" : "TUTORIAL_IN_PROGRESS";
        }

        return string.Empty;
    }

    public string GetStringProperty(string propertyType, Dictionary<string, object> propertyInfo)
    {
        if (propertyType.Equals("ABtest"))
        {
            // Only the first key in enumeration order is read; the key is passed on as the test
            // id.
            var keyEnumerator = propertyInfo.Keys.GetEnumerator();
            // An empty property dictionary yields an empty group name.
            if (!keyEnumerator.MoveNext())
            {
                return string.Empty;
            }
            string testId = keyEnumerator.Current;

            return GetGroupForAbTest(testId);
        }

        return string.Empty;
    }

    public double GetNumberProperty(string propertyType)
    {
        // Returns 0 for every property while PlayerData is missing, including ClientVersion and
        // MLP, which do not read it.
        if (PlayerData.Instance == null)
        {
            return 0;
        }

        switch (propertyType)
        {
            case "UserLevel":
                return PlayerData.Instance.userData.level;
            case "HardCurrencyBalance":
                return PlayerData.Instance.userData.hardCurrency.Value;
            case "SoftCurrencyBalance":
                return PlayerData.Instance.userData.softCurrency.Value;
            case "ClientVersion":
                return ConfigurationManager.Instance.GetClientVersionId(ServerConnection.CLIENT_VERSION);
            case "MLP":
                return SoccerTierPromotions.Instance.MLP;
            default:
                {
                    if (propertyType.StartsWith("Promotion"))
                    {
                        // format: Promotion-Item-id
                        string[] parts = propertyType.Split('-');
                        return ConfigurationManager.Instance.GetNumberPromoEquipOwned(parts[1]);
                    }

                    return 0;
                }
        }

    }

    public string GetGroupForAbTest(string testId)
    {
        // An empty string stands in for "no group" when the A/B test singleton is not available.
        if (SoccerABTests.Instance == null)
        {
            return string.Empty;
        }

        return SoccerABTests.Instance.GetGroupForAbTest(testId);
    }

    /// <summary>
    /// Expects nested plist text of the form test id, then group name, then "postEvent" holding a
    /// string. For each active test, it maps the test id to the event configured for the player's
    /// own group. Tests without that group, or without a postEvent entry, are skipped silently.
    /// </summary>
    public Dictionary<string, string> GetPromoAbTestEventsFromConfiguration()
    {
        Dictionary<string, string> eventByTest = new Dictionary<string, string>();

        string treatEvents = ConfigurationManager.Instance.GetTreatABTestRawTextData();

        if (string.IsNullOrEmpty(treatEvents))
        {
            return eventByTest;
        }

        PList eventsDict = new PList(treatEvents);

        if (eventsDict == null)
        {
            return eventByTest;
        }

        foreach (string testId in eventsDict.Keys)
        {
            if (SoccerABTests.Instance == null)
            {
                continue;
            }

            if (!SoccerABTests.Instance.IsAbTestActive(testId))
            {
                continue;
            }

            PList groupEvents = eventsDict[testId];
            if (groupEvents.Keys.Count == 0)
            {
                continue;
            }

            // The player's current group selects which branch of the test's events applies.
            string groupName = SoccerABTests.Instance.GetGroupForAbTest(testId);

            if (!groupEvents.ContainsKey(groupName))
            {
                continue;
            }

            PList groupEvent = groupEvents[groupName];
            if (groupEvent.Keys.Count == 0)
            {
                continue;
            }

            if (!groupEvent.ContainsKey("postEvent"))
            {
                continue;
            }

            PList eventType = groupEvent["postEvent"];
            if (eventType == null)
            {
                continue;
            }

            string icpId = eventType.Str;

            eventByTest.Add(testId, icpId);
        }

        return eventByTest;
    }

    public bool PlayerOwnsProduct(string productId)
    {
        int icpId = -1;
        // TryParse leaves 0 on failure, so non-numeric ids like "abc" and non-positive ids return
        // false without asking PlayerData; "42" checks ownership of product 42.
        int.TryParse(productId, out icpId);

        return ((icpId > 0) && PlayerData.Instance.OwnProduct(icpId));
    }
}
#endregion
