/*
 * Holds the A/B test assignments the game reads at runtime in two maps: currentAbTests (test id to
 * group), rebuilt wholesale by TreatABTestData, and bagsIncrementalPrice (bag category to price
 * group), filled one entry at a time by SetBagPriceGroup. The query methods only read these maps,
 * and a bag category with no entry falls back to the control group "default" and counts as having
 * promo bags. Integer overloads first turn product ids 3000–3005 into one of three bag categories.
 * Awake publishes the static Instance and OnDestroy clears it.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoccerABTests : MonoBehaviour
{
    #region Builder

    protected static SoccerABTests instance;
    protected const string CONTROL_GROUP = "default";
    private Dictionary<string, string> currentAbTests = new Dictionary<string, string>();
    /// <summary>
    /// Stays null until SetBagPriceGroup or ResetBagPriceGroup runs, which is why every reader
    /// checks for null; currentAbTests is created up front and is never null.
    /// </summary>
    private Dictionary<string, string> bagsIncrementalPrice;

    public SoccerABTests()
    {
    }

    public static SoccerABTests Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    public string ControlGroupName
    {
        get { return CONTROL_GROUP; }
    }

    public bool ShowGoldSpinPrice
    {
        get
        {
            return ConfigurationManager.Instance.ShowGoldSpinPrice();
        }
    }

    /// <summary>
    /// Diz se o pack eh testado por abtest ("bag" category abtests)
    /// </summary>
    /// <param name="bagCategory"></param>
    public bool IsBagABTested(string bagCategory)
    {
        return false;
    }

    #endregion

    #region Is Promo Active

    public bool IsPromoActive(string packName)
    {
        return ConfigurationManager.Instance.IsPromoActive(packName);
    }

    public int GetPromoDuration(string packName)
    {
        return ConfigurationManager.Instance.GetPromoDuration(packName);
    }

    #endregion

    #region VideoAds

    public bool VideoAds_GetAreEnabled { get { return true; } }

    #endregion


    #region TierSelection

    public bool UseTierSelectionModeDefault { get { return true; } }

    #endregion

    #region Incremental Prices

    public string GetGroupBagIncrementalPrices(string category)
    {
        // Returns the stored price group for the category, or "default" when nothing has been set
        // for it.
        if (bagsIncrementalPrice != null && bagsIncrementalPrice.ContainsKey(category))
        {
            return bagsIncrementalPrice[category];
        }
        return CONTROL_GROUP;
    }

    public string GetGroupBagIncrementalPrices(int productId)
    {
        // Ids outside 3000-3005 are looked up by their decimal text, like the int overloads below.
        string category = productId.ToString();
        // Example: 3000 and 3003 both resolve to "bag_common" and 3002 to "bag_vip", while 3007
        // keeps the key "3007".
        switch (productId)
        {
            case 3000:
            case 3003:
                category = "bag_common";
                break;
            case 3001:
            case 3004:
                category = "bag_premium";
                break;
            case 3002:
            case 3005:
                category = "bag_vip";
                break;
        }
        if (bagsIncrementalPrice != null && bagsIncrementalPrice.ContainsKey(category))
        {
            return bagsIncrementalPrice[category];
        }
        return CONTROL_GROUP;
    }

    public bool IsBagIncrementalPricesABTestActive()
    {
        // An empty map, as left by ResetBagPriceGroup, counts as inactive just like a null one.
        return this.bagsIncrementalPrice != null && this.bagsIncrementalPrice.Count > 0;
    }

    public bool ArePromoBagsAvailable(string category)
    {
        if (this.bagsIncrementalPrice != null && this.bagsIncrementalPrice.ContainsKey(category))
        {
            // Promo bags show only for the control group: a category set to "default" gives true,
            // any other group gives false, and a category with no entry gives true below.
            return bagsIncrementalPrice[category] == CONTROL_GROUP;
        }
        return true;
    }

    public bool ArePromoBagsAvailable(int productId)
    {
        string category = productId.ToString();
        switch (productId)
        {
            case 3000:
            case 3003:
                category = "bag_common";
                break;
            case 3001:
            case 3004:
                category = "bag_premium";
                break;
            case 3002:
            case 3005:
                category = "bag_vip";
                break;
        }
        if (this.bagsIncrementalPrice != null && this.bagsIncrementalPrice.ContainsKey(category))
        {
            return bagsIncrementalPrice[category] == CONTROL_GROUP;
        }
        return true;
    }

    public bool UseBagIncrementalPrices(string category)
    {
        if (this.bagsIncrementalPrice != null)
        {
            // Membership alone decides here, so a category explicitly set to "default" still
            // reports true.
            return this.bagsIncrementalPrice.ContainsKey(category);
        }
        return false;
    }

    public bool UseBagIncrementalPrices(int productId)
    {
        string category = productId.ToString();
        switch (productId)
        {
            case 3000:
            case 3003:
                category = "bag_common";
                break;
            case 3001:
            case 3004:
                category = "bag_premium";
                break;
            case 3002:
            case 3005:
                category = "bag_vip";
                break;
        }
        if (this.bagsIncrementalPrice != null)
        {
            return this.bagsIncrementalPrice.ContainsKey(category);
        }
        return false;
    }

    public void SetBagPriceGroup(string bagCategory, string bagsPriceGroup)
    {
        if (this.bagsIncrementalPrice == null)
        {
            this.bagsIncrementalPrice = new Dictionary<string, string>();
        }

        // Dictionary.Add throws on an existing key, so repeated calls for the same category
        // overwrite its group instead.
        if (this.bagsIncrementalPrice.ContainsKey(bagCategory))
        {
            this.bagsIncrementalPrice[bagCategory] = bagsPriceGroup;
        }
        else
        {
            this.bagsIncrementalPrice.Add(bagCategory, bagsPriceGroup);
        }
    }

    public void ResetBagPriceGroup()
    {
        // Replaces the map with an empty one rather than null, so
        // IsBagIncrementalPricesABTestActive becomes false and every category falls back to
        // "default".
        this.bagsIncrementalPrice = new Dictionary<string, string>();
    }

    #endregion


    public void TreatABTestData(List<soccer.abtest_registration> abTestRegistrations)
    {
        // Cleared before the null check, so a null list leaves no tests from a previous call
        // active.
        currentAbTests.Clear();

        if (abTestRegistrations == null) return;

        foreach (soccer.abtest_registration testRegistration in abTestRegistrations)
        {
            // Null entries are skipped; when a test id repeats, the group of the last registration
            // in list order wins.
            if (testRegistration == null) continue;

            string testId = testRegistration.test_id;
            string testGroup = testRegistration.test_group;

            if (currentAbTests.ContainsKey(testId))
                currentAbTests[testId] = testGroup;
            else
                currentAbTests.Add(testId, testGroup);
        }
    }

    public bool IsAbTestActive(string testId)
    {
        // The null or empty check comes first because Dictionary.ContainsKey throws on a null key.
        if (string.IsNullOrEmpty(testId)) return false;

        if (currentAbTests.ContainsKey(testId)) return true;

        return false;
    }

    public string GetGroupForAbTest(string testId)
    {
        if (currentAbTests.ContainsKey(testId)) return currentAbTests[testId];

        // Unknown tests yield an empty string, not the "default" control group name.
        return string.Empty;
    }

    public Dictionary<string, string> GetCurrentAbTests()
    {
        // Callers always get a new dictionary, either empty or a copy, so changes they make never
        // reach currentAbTests.
        if (currentAbTests == null || currentAbTests.Count <= 0) return new Dictionary<string, string>();

        Dictionary<string, string> copyCurrentAbTests = new Dictionary<string, string>(currentAbTests);

        return copyCurrentAbTests;
    }

    /// <summary>
    /// The Conditional attributes make the compiler drop every call to Log unless UNITY_EDITOR or
    /// MIT_DEBUG is defined.
    /// </summary>
    [System.Diagnostics.Conditional("UNITY_EDITOR"), System.Diagnostics.Conditional("MIT_DEBUG")]
    private static void Log(string logStr)
    {
    }
}
