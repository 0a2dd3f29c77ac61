using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using UnityEngine;
using soccer;

/// <summary>
/// The game's configuration, read from one plain data file shipped with the game:
/// Data/configuration.json next to the game's assembly. Its sections are described in
/// LoadConfiguration; a missing section reads as empty and a missing parameter as its default.
/// </summary>
public class ConfigurationManager : MonoBehaviour
{
	public class PromoSystemData
	{
		public string LatestDataString;
	}

	private class PromoData
	{
		public bool active;
		public int duration;
	}

	private class LeagueData
	{
		public int levelMin;
		public int levelMax;
		public List<CostData> prizes = new List<CostData>();
	}

	public static ConfigurationManager Instance;

	public bool dataReady;

	public Dictionary<int, TierData> tiersData = new Dictionary<int, TierData>();

	public Dictionary<string, Dictionary<string, string>> LanguageDictionary = new Dictionary<string, Dictionary<string, string>>();

	// Protocol messages in the file (a pack's items) are read by their members, not as ISerializable.
	private static readonly JsonSerializer reader = JsonSerializer.CreateDefault();

	static ConfigurationManager()
	{
		DefaultContractResolver resolver = new DefaultContractResolver();
		resolver.IgnoreSerializableInterface = true;
		reader.ContractResolver = resolver;
	}

	private JObject configuration = new JObject();
	private JObject general = new JObject();
	private JObject social = new JObject();
	private JObject interstitials = new JObject();
	private Dictionary<int, BagData> bags = new Dictionary<int, BagData>();
	private Dictionary<int, TimedBagData> timedBags = new Dictionary<int, TimedBagData>();
	private Dictionary<string, ProductData> products = new Dictionary<string, ProductData>();
	private Dictionary<int, FakeProductData> productPlaceholders = new Dictionary<int, FakeProductData>();
	private Dictionary<string, List<user_info_update>> promoPacks = new Dictionary<string, List<user_info_update>>();
	private Dictionary<string, PromoData> promos = new Dictionary<string, PromoData>();
	private List<LeagueData> leagues = new List<LeagueData>();
	private List<ShopSectionData> shopSections;

	private void Awake()
	{
		Instance = this;
		LoadConfiguration();
	}

	/// <summary>
	/// The root object of the file holds: "version" (int); "clientVersions" (client version
	/// number to its id); "general", "social", "interstitials" (parameter name to value);
	/// "languages" (language id to its "languageName", "languageIcon"); "credits" (name to
	/// text); "bags", "timedBags", "productPlaceholders", "luckyShots", "luckyShotPrizes",
	/// "tiers", "specialEvents", "welcomeBonuses" (id to the data); "products",
	/// "dailyDeals", "cupTypes", "vipPasses", "mcPromoSystems" (string id to the data; a promo
	/// system's data is its raw string); "promoPacks" (product id to the items it gives);
	/// "promos" (pack name to "active", "duration"); "luckyShotScenes" (lucky shot id to scene
	/// name to weight); "specialEventsNotices", "seasonalLeaderboardPrizes" (event id to a
	/// list); "leagues" (list of "levelMin", "levelMax", "prizes" as costs, best first);
	/// "shopSections", "ballsBonuses" (lists); "facebookInviteSpamRepeatIntervals" (list of ints);
	/// "treatABTest" (raw string); "promoExtraData" (promo id to its flags), "promoPurchaseLimits"
	/// (promo id to action index to "maxPurchases" and the "events" raised at the limit),
	/// "pomPromos" (POM promo id to its reward and items), "rewardTables" (table name to product ids).
	/// </summary>
	private void LoadConfiguration()
	{
		string path = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"), "configuration.json");
		if (!File.Exists(path))
			return;

		configuration = JObject.Parse(File.ReadAllText(path));
		general = Section("general", new JObject());
		social = Section("social", new JObject());
		interstitials = Section("interstitials", new JObject());
		tiersData = Section("tiers", new Dictionary<int, TierData>());
		LanguageDictionary = Section("languages", new Dictionary<string, Dictionary<string, string>>());
		bags = Section("bags", new Dictionary<int, BagData>());
		timedBags = Section("timedBags", new Dictionary<int, TimedBagData>());
		products = Section("products", new Dictionary<string, ProductData>());
		productPlaceholders = Section("productPlaceholders", new Dictionary<int, FakeProductData>());
		promoPacks = Section("promoPacks", new Dictionary<string, List<user_info_update>>());
		promos = Section("promos", new Dictionary<string, PromoData>());
		leagues = Section("leagues", new List<LeagueData>());
		shopSections = null;
		dataReady = true;
		SetupPromotionsData();
	}

	private void Start()
	{
		SetupPromotionsData();
	}

	// The promotions' extra data and the POM promos, handed over once their holders are awake.
	private void SetupPromotionsData()
	{
		if (SoccerPromotions.Instance != null)
		{
			SoccerPromotions.Instance.PromoExtraData.Setup(Section("promoExtraData", new Dictionary<string, PromoExtraData.Info>()));
			Dictionary<string, Dictionary<int, PromoPurchaseLimit.LimitDefinition>> limits = new Dictionary<string, Dictionary<int, PromoPurchaseLimit.LimitDefinition>>();
			foreach (KeyValuePair<string, JToken> promo in Section("promoPurchaseLimits", new JObject()))
			{
				limits[promo.Key] = new Dictionary<int, PromoPurchaseLimit.LimitDefinition>();
				foreach (JProperty action in ((JObject)promo.Value).Properties())
					limits[promo.Key][int.Parse(action.Name)] = new PromoPurchaseLimit.LimitDefinition((int)action.Value["maxPurchases"], (string)action.Value["events"]);
			}
			SoccerPromotions.Instance.PromoPurchaseLimit.Setup(limits);
		}
		if (SoccerPom.Instance == null)
			return;
		Dictionary<string, SoccerPom.Promo> pomPromos = new Dictionary<string, SoccerPom.Promo>();
		foreach (KeyValuePair<string, JToken> entry in Section("pomPromos", new JObject()))
		{
			JObject pom = (JObject)entry.Value;
			SoccerPom.Promo promo = new SoccerPom.Promo(entry.Key, (int)pom["rewardItemId"], Parameter(pom, "bagCategory", string.Empty),
				Parameter(pom, "numCards", 0), Parameter(pom, "rewardPage", string.Empty), Parameter(pom, "rewardTable", string.Empty));
			foreach (JToken item in Parameter(pom, "items", new JArray()))
				promo.AddItem((int)item["itemId"], (int)item["required"], Parameter((JObject)item, "multiplier", 1));
			pomPromos[entry.Key] = promo;
		}
		SoccerPom.Instance.Setup(pomPromos);
	}

	private T Section<T>(string name, T defaultValue = null) where T : class
	{
		JToken token = configuration[name];
		return token != null ? token.ToObject<T>(reader) : defaultValue;
	}

	private T Entry<K, T>(string section, K id, T defaultValue = null) where T : class
	{
		Dictionary<K, T> entries = Section<Dictionary<K, T>>(section);
		T entry;
		return entries != null && entries.TryGetValue(id, out entry) ? entry : defaultValue;
	}

	private static T Parameter<T>(JObject parameters, string name, T defaultValue)
	{
		JToken token = parameters[name];
		return token != null ? token.ToObject<T>() : defaultValue;
	}

	// Versions
	public int GetUsedConfigurationVersion()
	{
		return Parameter(configuration, "version", 0);
	}

	/// <summary>
	/// The server holds a newer configuration than the one in use: the file is read again.
	/// </summary>
	public void CheckConfigurationFile()
	{
		LoadConfiguration();
	}

	public int GetClientVersionId(int clientVersion)
	{
		Dictionary<int, int> clientVersions = Section<Dictionary<int, int>>("clientVersions");
		int id;
		return clientVersions != null && clientVersions.TryGetValue(clientVersion, out id) ? id : 0;
	}

	// Parameters
	public bool GetGeneralParameter(string name, bool defaultValue = false)
	{
		return Parameter(general, name, defaultValue);
	}

	public int GetGeneralParameter(string name, int defaultValue)
	{
		return Parameter(general, name, defaultValue);
	}

	public string GetGeneralParameter(string name, string defaultValue)
	{
		return Parameter(general, name, defaultValue);
	}

	public int GetInt(string name, int defaultValue)
	{
		return Parameter(general, name, defaultValue);
	}

	public float GetFloat(string name, float defaultValue)
	{
		return Parameter(general, name, defaultValue);
	}

	public int GetSocialParameter(string name, int defaultValue)
	{
		return Parameter(social, name, defaultValue);
	}

	public float GetInterstitialsParameter(string name, float defaultValue)
	{
		return Parameter(interstitials, name, defaultValue);
	}

	public bool IsNewShopEnabled()
	{
		return GetGeneralParameter("newShopEnabled");
	}

	public bool IsUpgradeInfoPopupEnabled()
	{
		return GetGeneralParameter("upgradeInfoPopupEnabled");
	}

	public bool IsLeaderboardFriendsEnabled()
	{
		return GetGeneralParameter("leaderboardFriendsEnabled", true);
	}

	public bool IsLeaderboardWorldEnabled()
	{
		return GetGeneralParameter("leaderboardWorldEnabled", true);
	}

	public bool IsFacebookInvitePrizePopupEnabled()
	{
		return GetGeneralParameter("facebookInvitePrizePopupEnabled");
	}

	public bool ExclamationPointOnFooterIsEnabled()
	{
		return GetGeneralParameter("exclamationPointOnFooterEnabled");
	}

	public bool CollectRewardBalloonIsEnabled()
	{
		return GetGeneralParameter("collectRewardBalloonEnabled");
	}

	public bool FacebookLike_GetAreEnabled()
	{
		return Parameter(social, "facebookLikeEnabled", false);
	}

	public bool ParseAreLanguageFlagsEnabled()
	{
		return GetGeneralParameter("languageFlagsEnabled");
	}

	public bool ShowGoldSpinPrice()
	{
		return GetGeneralParameter("showGoldSpinPrice");
	}

	public bool PomPromosEnabled()
	{
		return GetGeneralParameter("pomPromosEnabled");
	}

	public int GetBotNameRandomMin()
	{
		return GetGeneralParameter("botNameRandomMin", 0);
	}

	public int GetBotNameRandomMax()
	{
		return GetGeneralParameter("botNameRandomMax", 0);
	}

	public int GetFakeAvatarIdCharsLimit()
	{
		return GetGeneralParameter("fakeAvatarIdCharsLimit", 0);
	}

	/// <summary>
	/// The text after which a display name is cut.
	/// </summary>
	public string GetUsernameLimitCharacters()
	{
		return GetGeneralParameter("usernameLimitCharacters", string.Empty);
	}

	public string GetWhatsappUrl()
	{
		return GetGeneralParameter("whatsappUrl", string.Empty);
	}

	public OpenBagSetupData.OpeningPriorityCriteria GetAllBagsPriorityOrder()
	{
		return Parameter(general, "bagsPriorityOrder", default(OpenBagSetupData.OpeningPriorityCriteria));
	}

	/// <summary>
	/// The messages the bot may send, by list ("wonEmoticons", "losePhrasesFK", ...) in "botChatMessages".
	/// </summary>
	public int[] GetBotChatMessages(string name)
	{
		JObject messages = Section<JObject>("botChatMessages");
		return messages != null && messages[name] != null ? messages[name].ToObject<int[]>() : new int[0];
	}

	public int[] GetFacebookInviteSpamRepeatIntervals()
	{
		return Section("facebookInviteSpamRepeatIntervals", new int[0]);
	}

	public string GetTreatABTestRawTextData()
	{
		return (string)configuration["treatABTest"];
	}

	public string GetCredits(string name)
	{
		return Parameter(Section("credits", new JObject()), name, string.Empty);
	}

	public string GetLanguageData(string langId, string key)
	{
		Dictionary<string, string> languageData;
		string value;
		if (LanguageDictionary.TryGetValue(langId, out languageData) && languageData.TryGetValue(key, out value))
			return value;
		return string.Empty;
	}

	// Bags and products
	public BagData GetBagInfo(int id)
	{
		BagData bag;
		bags.TryGetValue(id, out bag);
		return bag;
	}

	public BagData GetBagInfo(BagData.BagCategory category)
	{
		foreach (BagData bag in bags.Values)
		{
			if (bag.category == category)
				return bag;
		}
		return null;
	}

	public TimedBagData GetTimedBagInfo(int id)
	{
		TimedBagData timedBag;
		timedBags.TryGetValue(id, out timedBag);
		return timedBag;
	}

	public ProductData GetProductInfo(string id)
	{
		ProductData product;
		products.TryGetValue(id, out product);
		return product;
	}

	public ProductData GetProductInfo(int productId)
	{
		foreach (ProductData product in products.Values)
		{
			if (product.productId == productId)
				return product;
		}
		return null;
	}

	/// <summary>
	/// The products bought through the store, for the store to know them.
	/// </summary>
	public List<string> GetInAppProductIds()
	{
		List<string> ids = new List<string>();
		foreach (ProductData product in products.Values)
		{
			if (product.purchaseType == "inapp_purchase")
				ids.Add(product.id);
		}
		return ids;
	}

	public CostData GetProductCost(string id)
	{
		ProductData product = GetProductInfo(id);
		return product != null ? new CostData(product.price, product.currency) : null;
	}

	public FakeProductData GetProductPlaceholderInfo(int productId)
	{
		FakeProductData placeholder;
		productPlaceholders.TryGetValue(productId, out placeholder);
		return placeholder;
	}

	/// <summary>
	/// A pack is a product that gives a list of items.
	/// </summary>
	public bool IsPackPurchase(string productId)
	{
		return promoPacks.ContainsKey(productId);
	}

	public List<user_info_update> GetPromoPackItem(string productId)
	{
		List<user_info_update> items;
		promoPacks.TryGetValue(productId, out items);
		return items;
	}

	public bool IsPromoActive(string packName)
	{
		PromoData promo;
		return promos.TryGetValue(packName, out promo) && promo.active;
	}

	public int GetPromoDuration(string packName)
	{
		PromoData promo;
		return promos.TryGetValue(packName, out promo) ? promo.duration : 0;
	}

	public List<int> GetRewardTable(string name)
	{
		return Entry("rewardTables", name, new List<int>());
	}

	public List<ShopSectionData> GetAllShopSections()
	{
		if (shopSections == null)
		{
			// A section names its purchases by product id; their data is the product's.
			shopSections = Section("shopSections", new List<ShopSectionData>());
			foreach (ShopSectionData section in shopSections)
			{
				for (int i = 0; i < section.purchases.Count; i++)
				{
					ProductData product = GetProductInfo(section.purchases[i].id);
					if (product != null)
						section.purchases[i] = product;
				}
			}
		}
		return shopSections;
	}

	public FootballDailyDealsManager.DailyDealConfigDataData GetDailyDealDataById(string id)
	{
		return Entry<string, FootballDailyDealsManager.DailyDealConfigDataData>("dailyDeals", id);
	}

	public Dictionary<string, PromoSystemData> GetMcPromoSystemData()
	{
		Dictionary<string, PromoSystemData> result = new Dictionary<string, PromoSystemData>();
		Dictionary<string, string> systems = Section<Dictionary<string, string>>("mcPromoSystems");
		if (systems != null)
		{
			foreach (KeyValuePair<string, string> system in systems)
			{
				result[system.Key] = new PromoSystemData();
				result[system.Key].LatestDataString = system.Value;
			}
		}
		return result;
	}

	// Lucky shot
	public LuckyShotData? GetLuckyShotDataById(int id)
	{
		Dictionary<int, LuckyShotData> luckyShots = Section<Dictionary<int, LuckyShotData>>("luckyShots");
		LuckyShotData luckyShot;
		if (luckyShots != null && luckyShots.TryGetValue(id, out luckyShot))
			return luckyShot;
		return null;
	}

	public LuckyShotPrize GetLuckyShotPrizeById(int id)
	{
		return Entry<int, LuckyShotPrize>("luckyShotPrizes", id);
	}

	/// <summary>
	/// Picks one of the lucky shot's scenes, each as often as its weight says.
	/// </summary>
	public string GetWeightedRandomSceneForStadium(int luckyShotId, string defaultScene)
	{
		Dictionary<string, float> scenes = Entry<int, Dictionary<string, float>>("luckyShotScenes", luckyShotId);
		if (scenes == null || scenes.Count == 0)
			return defaultScene;

		float totalWeight = 0f;
		foreach (float weight in scenes.Values)
			totalWeight += weight;

		float pick = UnityEngine.Random.Range(0f, totalWeight);
		foreach (KeyValuePair<string, float> scene in scenes)
		{
			pick -= scene.Value;
			if (pick <= 0f)
				return scene.Key;
		}
		return defaultScene;
	}

	// Special events
	public Dictionary<int, SpecialEventDescription> GetParsedSpecialEventsData()
	{
		return Section("specialEvents", new Dictionary<int, SpecialEventDescription>());
	}

	public Dictionary<string, CupTypeDescription> GetParsedCupTypesData()
	{
		return Section("cupTypes", new Dictionary<string, CupTypeDescription>());
	}

	public List<EventNoticeData> GetSpecialEventsNotices(int eventId)
	{
		return Entry("specialEventsNotices", eventId, new List<EventNoticeData>());
	}

	public Dictionary<string, VipTournamentHandler.VipPassData> GetVipPassData()
	{
		return Section<Dictionary<string, VipTournamentHandler.VipPassData>>("vipPasses");
	}

	public List<wcPrizeEntry.wcPrizeEntryData> GetSeasonalLeadeboardPrize(int eventId)
	{
		return Entry("seasonalLeaderboardPrizes", eventId, new List<wcPrizeEntry.wcPrizeEntryData>());
	}

	public WelcomeBonusManager.WelcomeBonusData? GetWelcomeBonusDataById(int id)
	{
		Dictionary<int, WelcomeBonusManager.WelcomeBonusData> welcomeBonuses = Section<Dictionary<int, WelcomeBonusManager.WelcomeBonusData>>("welcomeBonuses");
		WelcomeBonusManager.WelcomeBonusData welcomeBonus;
		if (welcomeBonuses != null && welcomeBonuses.TryGetValue(id, out welcomeBonus))
			return welcomeBonus;
		return null;
	}

	/// <summary>
	/// "whatsNew": the what's new of this version, as WhatsNew.WhatsNewConfigRulesData; none without it.
	/// </summary>
	public WhatsNew.WhatsNewConfigRulesData GetWhatsNewRules()
	{
		return Section<WhatsNew.WhatsNewConfigRulesData>("whatsNew");
	}

	/// <summary>
	/// "achievements": list of Achievement (id, levelIds, function, property, targets, rewards).
	/// </summary>
	public List<Achievement> GetAchievements()
	{
		return Section("achievements", new List<Achievement>());
	}

	/// <summary>
	/// "careerChapters": list of CareerChapterData (ID, requiredStars, stages as CareerStageData:
	/// ID, stageType, tierId, prize), in the order they are played.
	/// </summary>
	public List<CareerChapterData> GetCareerChapters()
	{
		List<CareerChapterData> chapters = Section("careerChapters", new List<CareerChapterData>());
		foreach (CareerChapterData chapter in chapters)
			chapter.Init();
		return chapters;
	}

	/// <summary>
	/// "miniGames": the rules of a career mini game (MiniGameData) by its name.
	/// </summary>
	public MiniGameData GetMiniGameData(string name)
	{
		return Entry<string, MiniGameData>("miniGames", name);
	}

	// Leagues: index 0 is the lowest league, position 1 the best place in it.
	public int GetLeagueLevelRangeMin(int leagueIdx)
	{
		return leagues[leagueIdx].levelMin;
	}

	public int GetLeagueLevelRangeMax(int leagueIdx)
	{
		return leagues[leagueIdx].levelMax;
	}

	public int GetLeaderboardLeaguePrizesCount(int leagueIdx)
	{
		return leagueIdx < leagues.Count ? leagues[leagueIdx].prizes.Count : 0;
	}

	public int GetLeaderboardLeaguePrizeAmount(int leagueIdx, int position)
	{
		return leagues[leagueIdx].prizes[position - 1].cost;
	}

	public CostData.CurrencyType GetLeaderboardLeaguePrizeType(int leagueIdx, int position)
	{
		return leagues[leagueIdx].prizes[position - 1].currencyType;
	}

	// Set up from the configuration when the player logs in.
	/// <summary>
	/// The customization catalogue: "customizationTypes" (list of item types: id, typeTag,
	/// botEquipChance), "customizationGroups" (list of UI groups: id, group, category),
	/// "customizationItems" (list of items as CharacterCustomizationJsonData) and
	/// "customizationBots" (list of bot configurations).
	/// </summary>
	public void InitializeCharacterCustomizationManager()
	{
		Manager<CharacterCustomizationManager>.Get().Initialize(
			Section("customizationTypes", new List<CustomizationItemType>()),
			Section("customizationGroups", new List<CustomizationItemGroup>()),
			Section("customizationItems", new List<CharacterCustomizationJsonData>()),
			Section("customizationBots", new List<CustomizationBotConfiguration>()));
	}

	/// <summary>
	/// "abTestedTabs" maps a shop section id to the A/B test of its description: a user in the
	/// test sees the description of the test's group, anyone else the section's own.
	/// </summary>
	public void ParseABTestedTabs()
	{
		Dictionary<string, string> abTestedTabs = Section("abTestedTabs", new Dictionary<string, string>());
		foreach (ShopSectionData section in GetAllShopSections())
		{
			string testId;
			if (abTestedTabs.TryGetValue(section.sectionID, out testId))
				section.sectionDescriptionIdAbTest = SoccerABTests.Instance.IsAbTestActive(testId) ? SoccerABTests.Instance.GetGroupForAbTest(testId) : "none";
		}
	}

	/// <summary>
	/// The balls ("balls": ball id to BallJsonData) and the skills ("skills": list of SkillData,
	/// with their upgrade costs), set up when the player logs in.
	/// </summary>
	public void InitializeBallsAndSkills()
	{
		Manager<BallsManager>.Get().initialize(Section("balls", new Dictionary<int, BallJsonData>()));
		Soccer.SkillsManager.Instance.Initialize(Section("skills", new List<Soccer.SkillData>()));
	}

	/// <summary>
	/// The balls' category bonuses come from the configuration ("ballsBonuses").
	/// </summary>
	public void ParseBallsBonusDictionary()
	{
		BallsBonuses.Get().categoryBonuses = Section("ballsBonuses", new List<BallCategoryBonus>());
	}

	/// <summary>
	/// How many of the equipment items that the promo pack gives the player already owns.
	/// </summary>
	public int GetNumberPromoEquipOwned(string itemId)
	{
		List<user_info_update> items = GetPromoPackItem(itemId);
		if (items == null)
			return 0;
		return items.FindAll(item => PlayerData.ProductIsCustomizationItem(item.product_id) && PlayerData.Instance.OwnProduct(item.product_id)).Count;
	}
}
