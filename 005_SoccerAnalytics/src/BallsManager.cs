/*
 * Keeps the client's catalogue of balls, built from server JSON by initialize, and the player's
 * progress on each ball. initialize drops balls whose MinClientVersion is above this client's
 * version and indexes the rest by ball id and by quantity id, with one BallObj shared by both
 * maps, so updates arriving by either key change the same object. Each change to level or quantity
 * recomputes skills, passes stats to SkillsManager when the ball is the equipped one, and
 * refreshes bonuses. It also sends upgrade purchases and applies their results, equips balls,
 * picks weighted random balls for bots, and re-equips the current ball after customization
 * downloads finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Soccer;
using DailyDeals;
using soccer;

public class BallsManager : Manager<BallsManager>, AssetBundleDownloadsManager.IListener
{
    /// <summary>
    /// Set by SendUpgradeBall and cleared at the end of OnUpgradeBallResults, so it is true while
    /// an upgrade purchase waits for its server result.
    /// </summary>
    public bool waitingUpdateData = false;

    /// <summary>
    /// Holds every ball from the server, including ones this client version can't use, so
    /// GetBallJsonData can still find data for unusable ids.
    /// </summary>
    private Dictionary<int, BallJsonData> ballsJsonsDictionary;//All getballjson well need another one that then overrides if it can be used
    /// <summary>
    /// Subset of ballsJsonsDictionary whose MinClientVersion is within this client's version;
    /// GetBallIds and GetUsableBallJsonData read it.
    /// </summary>
    private Dictionary<int, BallJsonData> usableBallsJsonsDictionary;
    /// <summary>
    /// Keyed by the JSON QuantityId rather than the ball id; its values are the same BallObj
    /// instances that ballsDictionary holds.
    /// </summary>
    private Dictionary<int, BallObj> ballsByQuantityIdDictionary;
    private Dictionary<int, BallObj> ballsDictionary;
    /// <summary>
    /// Equipped ball, set by onEquipBall; while it is null, updatePlayerBallStats forwards every
    /// ball update to SkillsManager.
    /// </summary>
    public BallObj CurrentBall;
    /// <summary>
    /// Raised by OnCurrentRequestsCompleted and read by OnUpdateContentAllowed to decide whether to
    /// re-equip the current ball.
    /// </summary>
    private bool ShouldUpdateContent;

    // Fallback ball IDs, using them as "No Ball" since it's common category with stats all being 00
    public int kFallbackCommonBallID = 5000;
    /// <summary>
    /// getBallFallbackId returns these ids and GetBall and GetUsableBallJsonData then look them up
    /// with the indexer, so each must be a usable ball id or that lookup throws
    /// KeyNotFoundException.
    /// </summary>
    public int kFallbackPremiumBallID = 5006;
    public int kFallbackVipBallID = 5011;
    public int kFallbackLegendBallID = 5011;

    /// <summary>
    /// Per-category colours, sprites and flags for ball UI; Serializable so Unity can store it
    /// inside serialized fields.
    /// </summary>
    [Serializable]
    public struct UIBallCategoryData
    {
        public BallJsonData.BallCategory category;
        public Color outlineColor;
        public Color barsColor;
        public Color gradientColor;
        public Color skillBarColor;
        public Color skillBarOutlineColor;
        public Color skillBarItemColor;
        public Color skillBarItemActiveColor;
        public Color skillBarItemUpgradeColor;
        public Color backgroundColor;
        public Color expOutlineColor;
        public Color nameColor;
        public Sprite backgroundIcon;
        public Sprite addedBgSprite;
        public Sprite disabledIcon;
        public bool showExtraBackground;
        public bool showSkillOutline;
    }

    /// <summary>
    /// Must run before any lookup, because the other methods read the dictionaries built here.
    /// Every call builds new BallObj instances, so levels and quantities applied to the old ones
    /// are not carried over.
    /// </summary>
    public void initialize(Dictionary<int, BallJsonData> _ballsJsonsDictionary) {
        this.ballsJsonsDictionary = new Dictionary<int, BallJsonData>();
        usableBallsJsonsDictionary = new Dictionary<int, BallJsonData>();
        ballsByQuantityIdDictionary = new Dictionary<int, BallObj>();
        ballsDictionary = new Dictionary<int, BallObj>();
        this.ballsJsonsDictionary = _ballsJsonsDictionary;
        // Compared with each ball's MinClientVersion; for example, with a client code of 12 a ball
        // requiring 13 is only logged, while one requiring 12 is kept.
        int clientCode = ConfigurationManager.Instance.GetClientVersionId(ServerConnection.CLIENT_VERSION);
        //Making copy in case we need to check the less useful data like balls that this current client don't have.
        foreach (KeyValuePair<int, BallJsonData> kvp in ballsJsonsDictionary)
        {
            BallObj ballObj = new BallObj(kvp.Value, 0, 0);
            if (clientCode >= kvp.Value.MinClientVersion)
            {
                ballsDictionary.Add(kvp.Key, ballObj);
                // Dictionary.Add throws ArgumentException if two usable balls share a QuantityId.
                ballsByQuantityIdDictionary.Add(kvp.Value.QuantityId, ballObj);
                usableBallsJsonsDictionary.Add(kvp.Key, kvp.Value);
            }
            else
            {
                StringBuilder stb = new StringBuilder();
                stb.Append("Ball  ").Append(kvp.Key)
                    .Append(" (").Append(ballObj.BallData.BallName).Append(") is not available to this client with client version ").Append(clientCode);
                UnityEngine.Debug.LogWarning(stb.ToString());
            }
        }

        // Runs after the ball maps are filled, and only when a BallsBonuses instance exists.
        if (BallsBonuses.Get() != null)
        {
            ConfigurationManager.Instance.ParseBallsBonusDictionary();
        }

        // The subscription check keeps repeat calls to initialize from registering this listener
        // twice.
        if (!CustomizationDownloadsManager.Get().IsSubscribed(this))
        {
            CustomizationDownloadsManager.Get().Subscribe(this);
        }
    }

    /// <summary>
    /// Applies a server update keyed by ball id; unknown ids, or a call before initialize, are
    /// ignored. Level and quantity are set first so updateSkillValues, updatePlayerBallStats and
    /// UpdateBonuses all see the new values.
    /// </summary>
    public void UpdateBallQuantity(int ID, int level, int quantity)
    {
        BallObj ball = null;
        if (ballsDictionary == null || !ballsDictionary.TryGetValue(ID, out ball))
        {
            return;
        }
        if (ball != null)
        {
            ball.PrevQuantity = ball.Quantity;
            ball.Quantity = quantity;
            ball.Level = level;
        }

        ball.updateSkillValues();
        updatePlayerBallStats(ball);
        if (BallsBonuses.Get() != null)
        {
            BallsBonuses.Get().UpdateBonuses();
        }
    }

    /// <summary>
    /// Same update keyed by QuantityId, but no level is supplied: a quantity of 1, or any positive
    /// quantity on a level-0 ball, sets level 1; for example, quantity 3 on a level-2 ball leaves
    /// level 2. Unknown ids are logged in red and nothing else changes.
    /// </summary>
    public void UpdateBallQuantityByQuantityId(int ID, int quantity)
    {
        BallObj ball;
        ballsByQuantityIdDictionary.TryGetValue(ID, out ball);
        if (ball != null)
        {
            if (quantity == 1 || (quantity > 0 && ball.Level == 0))
            {
                ball.Level = 1;
            }
            ball.PrevQuantity = ball.Quantity;
            ball.Quantity = quantity;
        }
        else
        {
            string msg = "[BALLS ] UpdateBallQuantity failed --> BALL not found "+ID;
            Debug.Log(RichTextTag.AddRichTextTags(msg, RichTextTag.Color(Color.red)));
            return;
        }

        ball.updateSkillValues();
        updatePlayerBallStats(ball);
        if (BallsBonuses.Get() != null)
        {
            BallsBonuses.Get().UpdateBonuses();
        }
    }

    /// <summary>
    /// True once initialize has stored a non-null dictionary.
    /// </summary>
    public bool IsInitialized()
    {
        return (this.ballsJsonsDictionary != null);
    }

    /// <summary>
    /// Looks up all balls, not only usable ones; an unknown id returns the data stored under id
    /// 5000, and if 5000 is also absent the indexer throws KeyNotFoundException.
    /// </summary>
    public BallJsonData GetBallJsonData(int ballId) {
        BallJsonData ballJsonData = null;
        if (ballsJsonsDictionary.ContainsKey(ballId))
        {
            ballJsonData = ballsJsonsDictionary[ballId];
        }
        else
        {
            ballJsonData = ballsJsonsDictionary[5000];
        }
        return ballJsonData;
    }

    /// <summary>
    /// For an id this client can't use, takes that ball's category (or the id-5000 data's category
    /// for an unknown id) and returns the data of that category's fallback ball from
    /// getBallFallbackId.
    /// </summary>
    public BallJsonData GetUsableBallJsonData(int ballId)
    {
        BallJsonData ballJsonData = null;
        if (usableBallsJsonsDictionary.ContainsKey(ballId))
        {
            ballJsonData = usableBallsJsonsDictionary[ballId];
        }
        else
        {
            BallJsonData tempData = GetBallJsonData(ballId);
            int newBallId = getBallFallbackId(tempData.category);
            ballJsonData = usableBallsJsonsDictionary[newBallId];
        }
        return ballJsonData;
    }

    /// <summary>
    /// A missing or unusable id resolves to its category's fallback BallObj; for example, an
    /// unusable premium id returns the ball at kFallbackPremiumBallID. Before initialize, the
    /// fallback path throws.
    /// </summary>
    public BallObj GetBall(int ballId) {
        BallObj ballObj = null;
        if (ballsDictionary != null && ballsDictionary.ContainsKey(ballId))
        {
            ballObj = ballsDictionary[ballId];
        }
        else
        {
            BallJsonData tempData = GetBallJsonData(ballId);
            int newBallId = getBallFallbackId(tempData.category);
            ballObj = ballsDictionary[newBallId];
        }
        return ballObj;
    }

    /// <summary>
    /// True only when the quantity id maps to a non-null BallObj; unlike GetBallByQuantityId it
    /// never falls back.
    /// </summary>
    public bool IsBallQuantityId(int ballQuantityId) {
        return ballsByQuantityIdDictionary.ContainsKey(ballQuantityId) && ballsByQuantityIdDictionary[ballQuantityId] != null;
    }

    /// <summary>
    /// Unknown quantity ids return the BallObj stored under quantity id 6000, and the indexer
    /// throws if that key is also absent.
    /// </summary>
    public BallObj GetBallByQuantityId(int ballQuantityId) {
        BallObj ballObj = null;
        if (ballsByQuantityIdDictionary.ContainsKey(ballQuantityId))
        {
            ballObj = ballsByQuantityIdDictionary[ballQuantityId];
        }
        else
        {
            ballObj = ballsByQuantityIdDictionary[6000];
        }
        return ballObj;
    }

    /// <summary>
    /// Categories other than the four checked keep the default 5000; the categories are exclusive,
    /// so at most one branch applies.
    /// </summary>
    public int getBallFallbackId(BallJsonData.BallCategory category)
    {
        int ballId = 5000;
        if (category == BallJsonData.BallCategory.common)
        {
            ballId = kFallbackCommonBallID;
        }
        if (category == BallJsonData.BallCategory.premium)
        {
            ballId = kFallbackPremiumBallID;
        }
        if (category == BallJsonData.BallCategory.vip)
        {
            ballId = kFallbackVipBallID;
        }
        if (category == BallJsonData.BallCategory.legendary)
        {
            ballId = kFallbackLegendBallID;
        }
        return ballId;
    }

    /// <summary>
    /// Iterates ballsDictionary, so only balls usable by this client version are returned, in the
    /// dictionary's enumeration order.
    /// </summary>
    public List<BallObj> GetBallListByCategory(BallJsonData.BallCategory cat) {
        List<BallObj> ballsSupport = new List<BallObj>();
        foreach (BallObj ball in ballsDictionary.Values.ToList())
        {
            if(ball.BallData.category == cat)
            {
                ballsSupport.Add(ball);
            }
        }
        return ballsSupport;
    }

    public List<BallObj> GetBallList() {
        return ballsDictionary.Values.ToList();
    }

    /// <summary>
    /// Counts a ball as collected when Level &gt; 0, unlike GetCollectedBallsCount, which uses
    /// IsOwned.
    /// </summary>
    public List<BallObj> GetCollectedBallsOfCategory(BallJsonData.BallCategory cat) {
        List<BallObj> listOfSelectedCategory = GetBallListByCategory(cat);
        List<BallObj> collectedList = new List<BallObj>();

        for(int i = 0; i < listOfSelectedCategory.Count; i++)
        {
            if(listOfSelectedCategory[i].Level > 0)
            {
                collectedList.Add(listOfSelectedCategory[i]);
            }
        }
        return collectedList;
    }

    /// <summary>
    /// Counts owned balls across all usable categories, using BallObj.IsOwned.
    /// </summary>
    public int GetCollectedBallsCount()
    {
        int count = 0;
        foreach (BallObj ball in ballsDictionary.Values.ToList())
        {
            if (ball.IsOwned())
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Sums the levels above 1 of owned balls in a category; for example, owned balls at levels 3,
    /// 1 and 2 give 2 + 0 + 1 = 3.
    /// </summary>
    public int GetBallUpgradeCountByCategory(BallJsonData.BallCategory cat) {
        List<BallObj> listOfSelectedCategory = GetBallListByCategory(cat);
        int upgradeCount = 0;

        for (int i = 0; i < listOfSelectedCategory.Count; i++)
        {
            if (listOfSelectedCategory[i].Level > 1 && listOfSelectedCategory[i].IsOwned())
            {
                upgradeCount += listOfSelectedCategory[i].Level - 1;
            }
        }
        return upgradeCount;
    }

    /// <summary>
    /// Number of usable balls whose CanLevelUp reports true.
    /// </summary>
    public int GetPossibleBallUpgradeCount()
    {
        int count = 0;
        foreach (BallObj ball in ballsDictionary.Values.ToList())
        {
            if (ball.CanLevelUp())
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Keys of the usable set only, so ids filtered out by client version are excluded.
    /// </summary>
    public List<int> GetBallIds() {
        return usableBallsJsonsDictionary.Keys.ToList<int>();
    }
    //Logic that needs to be done whenever we need to update players skills and stuff
    public void updatePlayerBallStats(BallObj balldata) {
        // Skills are pushed only for the equipped ball, or for any ball while nothing is equipped,
        // so updates to other balls leave the player's skills untouched.
        if (CurrentBall == null || CurrentBall.ID == balldata.ID)
        {
            SkillsManager.Instance.UpdatePlayerSkill(balldata);
        }
    }

    /// <summary>
    /// Requests the purchase using the ball's upgrade purchase id and the ball id, both as strings,
    /// then sets waitingUpdateData until OnUpgradeBallResults runs.
    /// </summary>
    public void SendUpgradeBall(BallObj ball) {
        ServerConnection.Instance.PurchaseOtherProduct(string.Empty + ball.BallData.UpgradePurchaseId, string.Empty + ball.ID);
        waitingUpdateData = true;
    }

    /// <summary>
    /// Handles the server reply to SendUpgradeBall. On success purchase_id is parsed back to a ball
    /// id; Int32.Parse throws on non-numeric text, and since the id goes through GetBall, an
    /// unknown id upgrades the category's fallback ball.
    /// </summary>
    public void OnUpgradeBallResults(purchase_other_result data)
    {
        if (data.result == purchase_other_result.result_enum.SUCCESS)
        {
            /*
             * I know this would mean that we're stacking ball cards if you level up a ball that DailyDeals it sells and then buy it again before the daily deal list
             * is refreshed but seeing as it's a super specific case that will eventually go away once refresh timers are in place I decided it's fine for the time being.
             */
            BallObj ball = GetBall(System.Int32.Parse(data.purchase_id));
            // Currency is charged with UpgradeCost before Level is incremented; other cost types
            // charge nothing here.
            if (ball.CostType == CostData.CurrencyType.SoftCurrency)
            {
                PlayerData.Instance.SpendSoftCurrency(ball.UpgradeCost);
            }
            else if (ball.CostType == CostData.CurrencyType.HardCurrency)
            {
                PlayerData.Instance.SpendHardCurrency(ball.UpgradeCost);
            }
            // After the level rises, skills, player stats, bonuses, the deal card and the
            // achievement event are updated in that order, so each of them sees the new level.
            ball.Level++;
            ball.updateSkillValues();
            updatePlayerBallStats(ball);
            if (BallsBonuses.Get() != null)
            {
                BallsBonuses.Get().UpdateBonuses();
            }
            DealsManager.Get().RequestCardUpdate(ball);
            SendBallUpgradeAchievementEvent(ball);
        }
        else
        {
            OnUpgradeBallError(System.Int32.Parse(data.purchase_id));
        }

        // Runs on both success and failure, so the UI refreshes and waitingUpdateData clears
        // either way; DontRequireReceiver keeps BroadcastMessage from logging an error when no
        // component defines UpdateInterface.
        UIManager.Instance.BroadcastMessage("UpdateInterface", SendMessageOptions.DontRequireReceiver);
        waitingUpdateData = false;

        // Deals are only re-requested while the shop page is active in the hierarchy.
        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            DailyDealsManager.Instance.RequestAllDealUpdate();
        }
    }

    public void OnUpgradeBallError(int skillId) {
        UIRoot.Instance.RemoveWaitingPanel();
    }

    public void print() {
    }

    /// <summary>
    /// Re-applies the equipped ball through BallsCustomizationDataManager without saving or sending
    /// anything; does nothing while no ball is equipped.
    /// </summary>
    public void RefreshPlayerBall() {
        if (CurrentBall == null)
        {
            return;
        }
        int id = CurrentBall.ID;
        BallsCustomizationDataManager.Get().EquipPlayerBall(id);
    }

    /// <summary>
    /// Sets CurrentBall, applies it through BallsCustomizationDataManager, stores its id in the
    /// BALL slot of the customization data and sends that data to the server.
    /// </summary>
    public void onEquipBall(BallObj ball) {
        CurrentBall = ball;
        int id = ball.ID;
        BallsCustomizationDataManager.Get().EquipPlayerBall(id);
        PlayerCustomizationDataHolder.Get().SetDataCSV((int)PlayerCustomizationDataHolder.DataType.BALL, string.Empty + id);
        PlayerCustomizationDataHolder.Get().SendPlayerDataToServer();

        //Recheck all daily deals to have the correct EQUIP label
        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            DailyDealsManager.Instance.RequestAllDealUpdate();
        }
    }

    /// <summary>
    /// Same as the BallObj overload, but resolves the id through GetBall first, so an unknown or
    /// unusable id equips and saves the category's fallback ball instead.
    /// </summary>
    public void onEquipBall(int ballId)
    {
        BallObj ball = GetBall(ballId);
        CurrentBall = ball;
        int id = ball.ID;
        BallsCustomizationDataManager.Get().EquipPlayerBall(id);
        PlayerCustomizationDataHolder.Get().SetDataCSV((int)PlayerCustomizationDataHolder.DataType.BALL, string.Empty + id);
        PlayerCustomizationDataHolder.Get().SendPlayerDataToServer();

        //Recheck all daily deals to have the correct EQUIP label
        if (UIRoot.Instance.ShopScrollerPage.gameObject.activeInHierarchy)
        {
            DailyDealsManager.Instance.RequestAllDealUpdate();
        }
    }

    /// <summary>
    /// Picks a random ball id for a bot from usable balls flagged foundInBags. Category weights
    /// start from the bot config percentages, move part of the common weight toward rarer
    /// categories by skill level, drop categories with no balls, and are normalized to sum to 1
    /// before a single roll.
    /// </summary>
    public int ChooseBallForBot(int botLevel, CustomizationBotConfiguration botConfig, Soccer.Soccer.AISkillLevel skillLevel)
    {
        List<BallJsonData> commonBalls = new List<BallJsonData>();
        List<BallJsonData> premiumBalls = new List<BallJsonData>();
        List<BallJsonData> vipBalls = new List<BallJsonData>();
        List<BallJsonData> legendaryBalls = new List<BallJsonData>();

        foreach (var b in ballsDictionary)
        {
            // Balls not flagged foundInBags are never offered to bots.
            if (!b.Value.BallData.foundInBags)
            {
                continue;
            }

            if (b.Value.BallData.category == BallJsonData.BallCategory.legendary)
            {
                legendaryBalls.Add(b.Value.BallData);
            }
            else if (b.Value.BallData.category == BallJsonData.BallCategory.vip)
            {
                vipBalls.Add(b.Value.BallData);
            }
            else if (b.Value.BallData.category == BallJsonData.BallCategory.premium)
            {
                premiumBalls.Add(b.Value.BallData);
            }
            else
            {
                // Any category other than legendary, vip or premium is pooled with common.
                commonBalls.Add(b.Value.BallData);
            }
        }

        //Default percentages
        float commonBallProbability;
        float premiumBallProbability = botConfig.premiumBallPercentage/100f;
        float vipBallProbability = botConfig.vipBallPercentage/100f;
        float legendaryBallProbability = 0;

        // Common takes the remainder; for example, premium 20 and vip 10 give 0.2, 0.1 and common
        // 0.7. If the percentages add up to more than 100, common is clamped to 0 and the shift
        // below is skipped.
        commonBallProbability = 1 - premiumBallProbability - vipBallProbability;
        commonBallProbability = Mathf.Max(commonBallProbability, 0f);

        //Increasing probability if bot is hard
        if (commonBallProbability > 0)
        {
            // Share of the common weight moved by skill level: 25%, 45%, 70%, 85% or all of it;
            // any other level moves nothing.
            float addValue = 0f;

            if (skillLevel == Soccer.Soccer.AISkillLevel.easy)
            {
                addValue = commonBallProbability*0.25f;
            }
            else if (skillLevel == Soccer.Soccer.AISkillLevel.medium)
            {
                addValue = commonBallProbability * 0.45f;
            }
            else if (skillLevel == Soccer.Soccer.AISkillLevel.hard)
            {
                addValue = commonBallProbability * 0.7f;
            }
            else if (skillLevel == Soccer.Soccer.AISkillLevel.very_hard)
            {
                addValue = commonBallProbability * 0.85f;
            }
            else if (skillLevel == Soccer.Soccer.AISkillLevel.ultra_hard)
            {
                addValue = commonBallProbability;
            }

            commonBallProbability -= addValue;
            // The moved amount is split 50/40/10 toward premium, vip and legendary, and a share
            // whose target weight is 0 falls to the next lower category. Trace for hard with
            // 0.7/0.2/0.1: addValue 0.49, common 0.21, premium 0.2 + 0.245 = 0.445, vip 0.1 +
            // 0.196 = 0.296, then the legendary 10% goes to vip, giving 0.345; sum 1.0.
            if (premiumBallProbability > 0)
            {
                premiumBallProbability += (addValue * 0.5f);
            }
            else
            {
                commonBallProbability += (addValue * 0.5f);
            }

            if (vipBallProbability > 0)
            {
                vipBallProbability += (addValue * 0.4f);
            }
            else if (premiumBallProbability > 0)
            {
                premiumBallProbability += (addValue * 0.4f);
            }
            else
            {
                commonBallProbability += (addValue * 0.4f);
            }

            if (legendaryBallProbability > 0)
            {
                legendaryBallProbability += (addValue * 0.1f);
            }
            else if (vipBallProbability > 0)
            {
                vipBallProbability += (addValue * 0.1f);
            }
            else if (premiumBallProbability > 0)
            {
                premiumBallProbability += (addValue * 0.1f);
            }
            else
            {
                commonBallProbability += (addValue * 0.1f);
            }
        }

        // Categories with no candidate balls get zero weight, so the roll can't land in an empty
        // list.
        if (commonBalls.Count == 0)
        {
            commonBallProbability = 0f;
        }

        if (premiumBalls.Count == 0)
        {
            premiumBallProbability = 0;
        }

        if (vipBalls.Count == 0)
        {
            vipBallProbability = 0;
        }

        if (legendaryBalls.Count == 0)
        {
            legendaryBallProbability = 0;
        }

        // Sum of the remaining weights, used to renormalize; it can differ from 1 after clamping
        // or after categories are zeroed.
        int enabledBallCategories = 0;
        float totalPercentage = 0f;

        if (commonBallProbability > 0)
        {
            totalPercentage += commonBallProbability;
            enabledBallCategories++;
        }
        
        if (premiumBallProbability > 0)
        {
            totalPercentage += premiumBallProbability;
            enabledBallCategories++;
        }

        if (vipBallProbability > 0)
        {
            totalPercentage += vipBallProbability;
            enabledBallCategories++;
        }

        if (legendaryBallProbability > 0)
        {
            totalPercentage += legendaryBallProbability;
            enabledBallCategories++;
        }

        // No category has both weight and balls, so id 5000 is returned without rolling.
        if (totalPercentage <= 0)
        {//If empty list returns a boot (Common 00)
            return 5000;
        }

        if (commonBallProbability > 0)
        {
            commonBallProbability/= totalPercentage;
        }

        if (premiumBallProbability > 0)
        {
            premiumBallProbability/= totalPercentage;
        }

        if (vipBallProbability > 0)
        {
            vipBallProbability/= totalPercentage;
        }

        if (legendaryBallProbability > 0)
        {
            legendaryBallProbability/= totalPercentage;
        }

        // One roll in [0,1] is checked against cumulative bounds in the order legendary, vip,
        // premium, and anything above them falls to common; with the hard trace above, 0.3 picks
        // vip, 0.6 premium and 0.9 common.
        float random = UnityEngine.Random.value;
        
        if (random < legendaryBallProbability)
        {
            // Within a category every ball is equally likely; Random.Range with int arguments
            // excludes the upper bound.
            return legendaryBalls[UnityEngine.Random.Range(0, legendaryBalls.Count)].id;
        }

        if (random < legendaryBallProbability + vipBallProbability)
        {
            return vipBalls[UnityEngine.Random.Range(0, vipBalls.Count)].id;
        }

        if (random < legendaryBallProbability + vipBallProbability + premiumBallProbability)
        {
            return premiumBalls[UnityEngine.Random.Range(0, premiumBalls.Count)].id;
        }

        return commonBalls[UnityEngine.Random.Range(0, commonBalls.Count)].id;
    }

    /// <summary>
    /// Reports the upgrade to AchievementsManager with the ball's id, its category as an int, its
    /// current level, its upgrade cost and the upgrade totals for the common, premium and vip
    /// categories.
    /// </summary>
    public void SendBallUpgradeAchievementEvent(BallObj ball) {
        Dictionary<string, object> propertiesDictionary = new Dictionary<string, object>();
        propertiesDictionary.Add("ballId", ball.BallData.id);
        propertiesDictionary.Add("ballType", (int)ball.BallData.category);
        propertiesDictionary.Add("ballLevel", ball.getCurrentLevel());
        propertiesDictionary.Add("upgradeCost", ball.UpgradeCost);
        propertiesDictionary.Add("commonBallUpgradeCount", BallsManager.Get().GetBallUpgradeCountByCategory(BallJsonData.BallCategory.common));
        propertiesDictionary.Add("premiumBallUpgradeCount", BallsManager.Get().GetBallUpgradeCountByCategory(BallJsonData.BallCategory.premium));
        propertiesDictionary.Add("vipBallUpgradeCount", BallsManager.Get().GetBallUpgradeCountByCategory(BallJsonData.BallCategory.vip));

        AchievementsManager.Instance.AchievementEvent<ball_upgrade>(propertiesDictionary);
    }

    // IManagerExtension MUST DO THIS TO IMPLEMENT IT IN ANY MANAGER MANAGER
    public int GetPriority()
    {
        return 2;
    }

    // IManagerExtension

    /// <summary>
    /// Issued by Manager.Mark() after this manager has been marked by another for crucial update
    /// </summary>
    public void OnRequestReceived()
    {
        // We can't just update the ball yet, because it's probably assets that we are trying to modify are not available yet.
        // Player will ball will be updated as soon as OnUpdateContentAllowed() is called.
    }

    public void OnPackageDownloadStarted(string packageName)
    {
    }

    public void OnPackageDownloadEnded(string packageName, string error)
    {
    }

    public void OnPackageLoadFromCacheStarted(string packageName)
    {
    }

    public void OnPackageLoadFromCacheEnded(string packageName)
    {
    }

    public void OnPackageLoadInRAMStarted(string packageName)
    {
    }

    public void OnPackageLoadInRAMEnded(string packageName)
    {
    }

    public void OnPackageUnloadFromRAM(string packageName)
    {
    }

    /// <summary>
    /// Only raises ShouldUpdateContent; the ball is re-equipped later, in OnUpdateContentAllowed,
    /// not here.
    /// </summary>
    public void OnCurrentRequestsCompleted(bool newContentDownloaded)
    {
        ShouldUpdateContent = true;
    }

    /// <summary>
    /// The flag is not cleared here, so once it is set every later call also refreshes the ball.
    /// </summary>
    public void OnUpdateContentAllowed()
    {
        //Refresh Player ball only if avoiding updating ball at unsupported point of the execution flow
        if (ShouldUpdateContent)
        {
            RefreshPlayerBall();
        }
    }
}
