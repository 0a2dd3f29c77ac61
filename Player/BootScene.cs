using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

// The boot scene that Unity would load: a GameObject for each of the game's singletons, and the UI
// root with its pages. The Player and the tests load it the same way.
public static class BootScene
{
	public const string DefaultServer = "127.0.0.1:7150";

	// The stadium's referee ball, which the connection finds by its tag.
	const string RefereeBallTag = "BallReferee";
	const string LuckyShotPlaceholderTag = "LuckyShotPlaceholder";

	// Pages, popups and panels under the UI root: the name the game goes to, and the components the object holds.
	static readonly (string name, Type[] components)[] Pages =
	{
		("LoginPage", new[] { typeof(UIPage), typeof(UILoginPage) }),
		("MainPage", new[] { typeof(UIPage), typeof(UIMainPage) }),
		("HubPage", new[] { typeof(UIPage), typeof(UIHubPage) }),
		("TiersPage", new[] { typeof(UIPage), typeof(UITiersPage) }),
		("ChallengeTiersPage", new[] { typeof(UIPage), typeof(UIChallengeTiersPage) }),
		("MatchMakingPage", new[] { typeof(UIPage), typeof(UIMatchMakingPage) }),
		("IngamePage", new[] { typeof(UIPage), typeof(UIIngamePage) }),
		("TutorialInGamePage", new[] { typeof(UITutorialIngamePage) }),
		("PausePopup", new[] { typeof(UIPopup) }),
		("OpenBagPage", new[] { typeof(UIPage), typeof(UIOpenBagPage) }),
		("RewardPage", new[] { typeof(UIPage), typeof(UIRewardPage) }),
		("CustomizePage", new[] { typeof(UIPage), typeof(UICustomizePage) }),
		("PlayWithFriendsPage", new[] { typeof(UIPage), typeof(UIPlayWithFriendsPage) }),
		("Career3DPage", new[] { typeof(UIPage), typeof(UICareer3DPage) }),
		("SpecialEventCupRewardPage", new[] { typeof(UIPage), typeof(UISpecialEventCupRewardPage) }),
		("AchievementsPage", new[] { typeof(UIPopup), typeof(UIAchievementsMenu) }),
		("ShopScrollerPage", new[] { typeof(UIPopup), typeof(UIShopScrollerPage) }),
		("OptionsPopup", new[] { typeof(UIPopup), typeof(UIOptionsPopup) }),
		("PomRewardPage", new[] { typeof(UIPage), typeof(UIRewardPickerPage) }),
		("timedBagsPanel", new[] { typeof(UITimedBagPanel) }),
		("shopBagsDescriptionPanel", new[] { typeof(UIShopBagsDescriptionPanel) }),
		("dailyDealsDescriptionPanel", new[] { typeof(UIDailyDealDescriptionPanel) }),
		("acquisitionFeedback", new[] { typeof(UIAcquisitionFeedbackPopup) }),
		("acquisitionPackFeedback", new[] { typeof(UIAcquisitionPackFeedback) }),
		("popupPromoConfirm", new[] { typeof(UIPopupPromoConfirm) }),
		("prizeAcquiredPanel", new[] { typeof(UIPrizeAcquiredPanel) }),
		("promoBagProposePanel", new[] { typeof(UIPromoBagPropose) }),
		("WhatsNewPopup", new[] { typeof(UIPopup), typeof(WhatsNewPopup) }),
		("AdBreakPanel", new[] { typeof(UIAdBreakPanel) }),
		("careerTierPanel", new[] { typeof(UICareerTierPanel) }),
		("careerRefillPanel", new[] { typeof(UICareerRefillPanel) }),
		("LuckyShotIngame", new[] { typeof(UIPage), typeof(UILuckyShotIngame) }),
		("LuckyShotEnterPopup", new[] { typeof(UIPopup), typeof(UILuckyShotEnterPopup) }),
		("LeaderboardPopup", new[] { typeof(UIPopup), typeof(UILeaderboardPopup) }),
		("leaderboardInfoPanel", new[] { typeof(UILeaderboardInfoPanel) }),
		("leaderboardInfoLeaguePanel", new[] { typeof(UILeaderboardInfoLeaguePanel) }),
		("SpecialEventProgressPage", new[] { typeof(UIPage), typeof(UISpecialEventProgressPage) }),
		("WCLProgressPage", new[] { typeof(UIPage), typeof(UIWCProgressPage) }),
		("wcBufferRewardPage", new[] { typeof(UIPage), typeof(UIWCBufferRewardPage) }),
		("wcEndedPage", new[] { typeof(UIPage), typeof(UIWCEndRewardPage) }),
		("SpecialEventEnterPopup", new[] { typeof(UIPopup), typeof(UISpecialEventEnterPopup) }),
		("SpecialEventStartPopup", new[] { typeof(UIPopup), typeof(UISpecialEventStartPopup) }),
		("wcStartPopup", new[] { typeof(UIPopup), typeof(UIWCStartPopup) }),
		("SpecialEventCupInfoPopup", new[] { typeof(UIPopup), typeof(UISpecialEventCupInfoPopup) }),
		("SpecialEventCupCollectPopup", new[] { typeof(UIPopup), typeof(UISpecialEventCupCollectPopup) }),
		("wcInfoPopup", new[] { typeof(UIPopup), typeof(UIWCInfoPopup) }),
		("extraLifePopup", new[] { typeof(UIPopup), typeof(SpecialEventExtraLifePopup) }),
		("VipPassBoughtPopup", new[] { typeof(UIPopup), typeof(VipPassBoughtPopup) }),
	};

	// The pages and popups of each special event's views, by the event's custom tag, as the scene holds them in
	// CustomViewManager's inspector; the world championship's phases have views of their own.
	static readonly string[][] SpecialEventViews =
	{
		new[] { "", "SpecialEventProgressPage", "SpecialEventEnterPopup", "SpecialEventStartPopup", "SpecialEventCupCollectPopup", "wcBufferRewardPage", "wcEndedPage" },
		new[] { "world_group_phase", "WCLProgressPage", "SpecialEventEnterPopup", "wcStartPopup", "SpecialEventCupCollectPopup", "wcBufferRewardPage", "wcEndedPage" },
	};

	// Singletons the scene holds beside those found by their Instance or their Manager<T> base.
	static readonly Type[] Extra = { typeof(ServicesEnvironments), typeof(FootballDailyDealsManager), typeof(TaskExecutorScript), typeof(AntiTimeCheatService) };

	// Components a singleton's object holds beside it: the menu backdrop is a canvas, the store's validator sits with the store.
	static readonly Dictionary<Type, Type> With = new Dictionary<Type, Type>
	{
		{ typeof(UIBackgroundController), typeof(Canvas) },
		{ typeof(SoccerInApps), typeof(Mit_InApps.Validation.Implementations.SoccerServerInappValidator) },
	};

	// The avatar pictures' address: GAME_AVATARS, else the server's host on the port after its own.
	public static void Load(string server, string avatars = null)
	{
		// The views the game ships with, unless UNITY_VIEWS names others.
		if (EngineHost.ViewsFile == null)
			EngineHost.ViewsFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "views.txt");
		LoadCharacters("PlayerCharacters");
		LoadCharacters("OpponentCharacters");
		var objects = new List<(string name, Type[] components)>();
		objects.Add(("UIRoot", new[] { typeof(RectTransform), typeof(Canvas), typeof(UnityEngine.UI.CanvasScaler), typeof(UIRoot), typeof(UIManager) }));
		foreach (var page in Pages)
			objects.Add(("UIRoot/" + page.name, new[] { typeof(RectTransform) }.Concat(page.components).ToArray()));
		foreach (Type type in Singletons())
			objects.Add((type.Name, With.ContainsKey(type) ? new[] { With[type], type } : new[] { type }));
		objects.Add((RefereeBallTag, new Type[0]));
		GameObject[] loaded = EngineHost.LoadScene(objects.ToArray());
		loaded[loaded.Length - 1].tag = RefereeBallTag;
		// Where the lucky shot's target stands: the middle of the goal line.
		EngineHost.LoadScene(new[] { (LuckyShotPlaceholderTag, new Type[0]) })[0].tag = LuckyShotPlaceholderTag;

		// The server list, as the scene holds it in ServerConnection's inspector.
		ServerData live = new ServerData();
		live.category = ServerData.ServerCategory.LIVE;
		live.url = server;
		ServerConnection.Instance.serverDataList = new List<ServerData> { live };
		string[] hostPort = server.Split(':');
		if (avatars == null)
			avatars = Environment.GetEnvironmentVariable("GAME_AVATARS");
		if (avatars == null)
			avatars = "http://" + hostPort[0] + ":" + (int.Parse(hostPort[1]) + 1);
		ServerConnection.Instance.avatarUrlFormat = avatars + "/avatars/{0}/{1}.png";
		ServerConnection.Instance.defaultAvatarUrl = avatars + "/avatars/default.png";

		foreach (string[] view in SpecialEventViews)
		{
			CustomViewManager.CustomView custom = new CustomViewManager.CustomView();
			custom.customEventTag = view[0];
			custom.progressPageName = view[1];
			custom.enterPopupName = view[2];
			custom.startPopupName = view[3];
			custom.collectPopupName = view[4];
			custom.bufferRewardPageName = view[5];
			custom.endRewardPageName = view[6];
			Manager<CustomViewManager>.Get().customViews.Add(custom);
		}
	}

	// A side's characters, as the scene holds them for the customization managers: a striker and a
	// goalkeeper, each dressed for the slot of the gender that is active; the ball slot has none.
	static void LoadCharacters(string name)
	{
		GameObject[] loaded = EngineHost.LoadScene(new[] { (name, new[] { typeof(SlotToCharactersAssociator) }),
			(name + "/Striker", new[] { typeof(CharacterCustomizationHandler) }), (name + "/Goalkeeper", new[] { typeof(CharacterCustomizationHandler) }) });
		var striker = loaded[1].GetComponent<CharacterCustomizationHandler>();
		var goalkeeper = loaded[2].GetComponent<CharacterCustomizationHandler>();
		loaded[0].GetComponent<SlotToCharactersAssociator>().Associations = new[]
		{
			Slot(1, CharacterFilterFlag.None, null),
			Slot(2, CharacterFilterFlag.MaleStriker, striker),
			Slot(3, CharacterFilterFlag.MaleGoalkeeper, goalkeeper),
			Slot(4, CharacterFilterFlag.FemaleStriker, striker),
			Slot(5, CharacterFilterFlag.FemaleGoalkeeper, goalkeeper),
		};
	}

	static SlotToCharacterCustomizationHandler Slot(int slotId, CharacterFilterFlag character, CharacterCustomizationHandler handler)
	{
		SlotToCharacterCustomizationHandler slot = new SlotToCharacterCustomizationHandler();
		slot.SlotId = slotId;
		slot.Character = character;
		slot.CharacterCustomizationHandlerReference = handler;
		return slot;
	}

	// A tap: "GameObject Method", the message a button wired in the editor would send, or "GameObject Method argument"
	// for a button wired with an argument (true/false, a number or a word); "back", the device's back key;
	// "alert Button", a tap on that button of the native alert box; or a finger on the screen: "touch Began|Moved|Ended x y",
	// in screen pixels from the bottom left.
	public static void Tap(string line)
	{
		string[] parts = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		TouchPhase phase;
		if (parts.Length == 4 && parts[0] == "touch" && Enum.TryParse(parts[1], true, out phase))
		{
			Vector2 position = new Vector2(float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture), float.Parse(parts[3], System.Globalization.CultureInfo.InvariantCulture));
			EngineHost.SetMousePosition(position);
			Touch touch = new Touch();
			touch.fingerId = 0;
			touch.position = position;
			touch.phase = phase;
			EngineHost.SetTouches(touch);
			return;
		}
		if (parts[0] == "back")
		{
			EngineHost.SetKey(KeyCode.Escape, true);
			EngineHost.SetKey(KeyCode.Escape, false);
			return;
		}
		if (parts[0] == "alert")
		{
			com.miniclip.analytics.NativeDispatcher.Instance.DispatchEvent("alertButtonClicked", string.Join(" ", parts, 1, parts.Length - 1));
			return;
		}
		GameObject target = parts.Length == 2 || parts.Length == 3 ? GameObject.Find(parts[0]) : null;
		if (target == null)
		{
			Console.WriteLine("tap: no active GameObject " + parts[0] + " (a tap is \"GameObject Method\")");
			return;
		}
		if (parts.Length == 3)
			target.SendMessage(parts[1], Argument(parts[2]), SendMessageOptions.DontRequireReceiver);
		else
			target.SendMessage(parts[1], SendMessageOptions.DontRequireReceiver);
	}

	static object Argument(string text)
	{
		bool flag;
		int number;
		if (bool.TryParse(text, out flag))
			return flag;
		if (int.TryParse(text, out number))
			return number;
		return text;
	}

	static IEnumerable<Type> Singletons()
	{
		var ui = new HashSet<Type> { typeof(UIRoot), typeof(UIManager) };
		foreach (var page in Pages)
			ui.UnionWith(page.components);
		var found = typeof(UIRoot).Assembly.GetTypes().OrderBy(t => t.FullName).Concat(Extra.Where(t => t.Assembly != typeof(UIRoot).Assembly))
			.Where(t => typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition && !ui.Contains(t))
			.Where(t => IsManager(t) || HasOwnInstance(t) || Extra.Contains(t)).ToList();
		// A subclass in the scene stands in for its base (the game's deals manager for the library's).
		return found.Where(t => !found.Any(other => other != t && t.IsAssignableFrom(other)));
	}

	static bool IsManager(Type type)
	{
		for (Type t = type.BaseType; t != null; t = t.BaseType)
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Manager<>))
				return true;
		return false;
	}

	// The type keeps its own Instance, or is the game's subclass of an SDK's singleton.
	static bool HasOwnInstance(Type type)
	{
		const BindingFlags flags = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		for (Type t = type; t != null && (t == type || t.Assembly != type.Assembly); t = t.BaseType)
			if (t.GetField("Instance", flags) != null || t.GetField("instance", flags) != null || t.GetProperty("Instance", flags) != null)
				return true;
		return false;
	}
}
