using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;
using soccer;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The Player is Ann (Facebook 1001, friends Bob 1002 and Cid 1003); Bob is a second client on the same server.
public class SocialTests : GameTest
{
	// Another player's client: a new guest that logs in with a Facebook token, as the game does; it keeps what the
	// server sends it.
	class OtherClient : IDisposable
	{
		readonly TcpClient client;
		readonly Stream stream;
		readonly GameDTO model = new GameDTO();
		readonly List<req> received = new List<req>();
		public readonly string Id;

		public OtherClient(int port, string token)
		{
			client = new TcpClient("127.0.0.1", port);
			stream = client.GetStream();
			new Thread(() =>
			{
				try
				{
					req message;
					var reader = new GameDTO();
					while ((message = (req)reader.DeserializeWithLengthPrefix(stream, null, typeof(req), PrefixStyle.Base128, 0)) != null)
						lock (received)
							received.Add(message);
				}
				catch (Exception)
				{
				}
			}) { IsBackground = true }.Start();
			Send(new req { type = req.type_enum.create_session, create_session_data = new create_session { realm = create_session.realm_enum.guest, authentication_token = "" } });
			Next(req.type_enum.session_state);
			Send(new req { type = req.type_enum.upgrade_guest_request, upgrade_guest_request_data = new upgrade_guest { facebook_token = token } });
			Id = Next(req.type_enum.session_state).session_state_data.user_id;
		}

		public void Send(req message)
		{
			lock (stream)
				model.SerializeWithLengthPrefix(stream, message, typeof(req), PrefixStyle.Base128, 0);
		}

		// The next message of the type not taken yet; the game's frames run while it waits.
		public req Next(req.type_enum type)
		{
			req found = null;
			RunUntil(() =>
			{
				lock (received)
					if (found == null && (found = received.FirstOrDefault(m => m.type == type)) != null)
						received.Remove(found);
				return found != null;
			});
			return found;
		}

		public void Challenge(string friendId, int tier)
		{
			Send(new req { type = req.type_enum.enter_game_queue_request, enter_game_queue_request_data = new enter_game_queue_request { tier_id = tier, opponent_id = friendId, is_challenge = true } });
		}

		public void Dispose()
		{
			client.Close();
		}
	}

	const string Ann = "1001|Ann|1002,1003";
	const string Bob = "1002|Bob|1001";

	public SocialTests()
	{
		server.BotTimerMs = 100;
		SetFacebookUser("1001", "Ann", "1002:Bob,1003:Cid");
	}

	public override void Dispose()
	{
		base.Dispose();
		SetFacebookUser(null, null, null);
	}

	static void SetFacebookUser(string id, string name, string friends)
	{
		Environment.SetEnvironmentVariable("FACEBOOK_USER_ID", id);
		Environment.SetEnvironmentVariable("FACEBOOK_USER_NAME", name);
		Environment.SetEnvironmentVariable("FACEBOOK_FRIENDS", friends);
	}

	static string NonBlankTexts(Component root)
	{
		return string.Join("|", root.GetComponentsInChildren<Text>(false).Select(t => t.text).Where(t => t.Length > 0));
	}

	static string PathOf(Transform t)
	{
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	static UIFriendItem[] FriendRows()
	{
		return UIRoot.Instance.PlayWithFriendsPage.ScrollSection.GetComponentsInChildren<UIFriendItem>(false);
	}

	static UIFriendItem FriendRow(string name)
	{
		return FriendRows().First(row => row.tfName.text == name);
	}

	static GameObject Notice(string name)
	{
		return GameObject.Find("UIRoot/" + name);
	}

	// The guest logs in with Facebook from the hub's friends button; the panel shows what it says then.
	string LogInWithFacebook()
	{
		Tap("UIRoot/MainPage Signal_OnCustomizeRelease");
		Tap("UIRoot/HubPage PlayWithFriendsClick");
		Tap("UIRoot/facebookInviteLoginPanel Signal_OnLoginRelease");
		RunUntil(() => PlayerData.Instance.userData.user_name == Environment.GetEnvironmentVariable("FACEBOOK_USER_NAME"));
		Frames(2, 0.1f);
		string shown = NonBlankTexts(UIRoot.Instance.facebookInviteLoginPanel.transform);
		Tap("UIRoot/facebookInviteLoginPanel Signal_OnCloseRelease");
		return shown;
	}

	void OpenFriends()
	{
		if (UIManager.Instance.ActivePageName != "HubPage")
			Tap("UIRoot/MainPage Signal_OnCustomizeRelease");
		Tap("UIRoot/HubPage PlayWithFriendsClick");
		RunUntil(() => FriendRows().Length > 0);
	}

	void Restart(string prefs = null)
	{
		EngineHost.Reset();
		if (prefs != null)
			Environment.SetEnvironmentVariable("UNITY_PLAYERPREFS", prefs);
		StartPlayer();
	}

	[Fact]
	public void AFacebookLogInLinksTheGuestWithItsProgressAndAnotherGuestSwitchesToTheLinkedUser()
	{
		StartPlayer();
		string guestId = PlayerData.Instance.userData.id;
		User user = server.Users.FindById(guestId);
		Assert.Equal("Play with your friends|You won 10 cash!", LogInWithFacebook());
		Assert.Equal(create_session.realm_enum.FACEBOOK, PlayerData.Instance.loginData.realm);
		Assert.Equal("1001", user.FacebookId);
		Assert.Equal(30ul, user.Bucks);
		Assert.Equal(30ul, PlayerData.Instance.userData.hardCurrency.Value);
		Assert.Equal(new[] { 0, 1 }, user.CompletedTutorialStates);
		Tap("UIRoot/HubPage Signal_OnHomeRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "MainPage");
		Assert.Equal("Ann", UIRoot.Instance.MainPage.tfPlayerName.text);

		// The next start logs in with Facebook as the same user; the prize is not paid again.
		Restart();
		Assert.Equal(guestId, PlayerData.Instance.userData.id);
		Assert.Equal("Ann", PlayerData.Instance.userData.user_name);
		Assert.Equal(30ul, PlayerData.Instance.userData.hardCurrency.Value);

		// A new guest on another device logs in with the same Facebook user and plays on as that user.
		Restart(Path.GetTempFileName());
		Assert.NotEqual(guestId, PlayerData.Instance.userData.id);
		LogInWithFacebook();
		RunUntil(() => PlayerData.Instance.userData.id == guestId);
		Assert.Equal(30ul, user.Bucks);
	}

	[Fact]
	public void FriendsSeeEachOtherOnlineWithANoticeAndOfflineOnceTheOtherStops()
	{
		StartPlayer();
		LogInWithFacebook();
		OpenFriends();
		Assert.Contains("Bob", NonBlankTexts(FriendRow("Bob")));
		Assert.Null(FriendRow("Bob").GetUIFriendData().friendInfo);

		using (var bob = new OtherClient(server.Port, Bob))
		{
			RunUntil(() => Notice("FriendOnlineNotice") != null);
			Assert.Equal("Bob is online", NonBlankTexts(Notice("FriendOnlineNotice").transform));
			RunUntil(() => Notice("FriendOnlineNotice") == null);

			Tap("UIRoot/PlayWithFriendsPage Signal_OnHomeRelease");
			OpenFriends();
			Assert.Equal("Bob|1|Online|Send a gift", NonBlankTexts(FriendRow("Bob")));
			bob.Send(new req { type = req.type_enum.get_friend_request });
			friend_info ann = bob.Next(req.type_enum.get_friend_response).get_friend_response_data.Single();
			Assert.Equal("Ann", ann.display_name);
			Assert.True(ann.is_online);
		}
		RunUntil(() => NonBlankTexts(FriendRow("Bob")).Contains("Offline"));
		Tap("UIRoot/PlayWithFriendsPage Signal_OnBackRelease");
		RunUntil(() => UIManager.Instance.ActivePageName == "MainPage");
	}

	[Fact]
	public void AFriendsChallengeIsShownDeclinedAndAcceptedIntoTheQueueAgainstThatFriend()
	{
		using (var bob = new OtherClient(server.Port, Bob))
		{
			StartPlayer();
			LogInWithFacebook();
			string annId = PlayerData.Instance.userData.id;
			bob.Challenge(annId, 1);
			RunUntil(() => Notice("FriendChallangeNotice") != null);
			Assert.Equal("Bob challenges you!", NonBlankTexts(Notice("FriendChallangeNotice").transform));
			Tap("UIRoot/FriendChallangeNotice Signal_OnDeclineRelease");
			match_request_declined declined = bob.Next(req.type_enum.match_request_declined).match_request_declined_data;
			Assert.Equal(annId, declined.opponent_id);
			Assert.Equal("Ann", declined.opponent_display_name);
			RunUntil(() => Notice("FriendChallangeNotice") == null);

			bob.Challenge(annId, 1);
			RunUntil(() => Notice("FriendChallangeNotice") != null);
			ulong coins = server.Users.FindById(annId).Coins;
			Tap("UIRoot/FriendChallangeNotice Signal_OnAcceptRelease");
			RunUntil(() => UIManager.Instance.ActivePageName == "MatchMakingPage");
			Assert.True(PlayWithFriendsManager.Instance.IsCurrentOpponent(bob.Id));
			// The two play each other, each paying the tier's entry; no bot takes the seat.
			Assert.Equal(annId, bob.Next(req.type_enum.game_starting).game_starting_data.opponent_id);
			RunUntil(() => UIMatchMakingPage.matchedOpponent);
			Assert.Equal("Bob", UIManager.Instance.GetPage("MatchMakingPage").GetComponent<UIMatchMakingPage>().tfOpponentName.text);
			Assert.Equal(coins - 100, server.Users.FindById(annId).Coins);
		}
	}

	[Fact]
	public void AChallengeSentShowsItsNoticeAndTheFriendsRefusalLeavesTheQueue()
	{
		using (var bob = new OtherClient(server.Port, Bob))
		{
			StartPlayer();
			LogInWithFacebook();
			OpenFriends();
			Tap(PathOf(FriendRow("Bob").transform) + " Signal_OnChallengeRelease");
			Assert.Equal("ChallengeTiersPage", UIManager.Instance.ActivePageName);
			Tap("UIRoot/ChallengeTiersPage/Tier1 Signal_OnPressed");
			Assert.Equal("MatchMakingPage", UIManager.Instance.ActivePageName);
			match_request request = bob.Next(req.type_enum.match_request).match_request_data;
			Assert.Equal(PlayerData.Instance.userData.id, request.opponent_id);
			Assert.Equal("Ann", request.opponent_name);
			Assert.Equal(1, request.tier_id);
			RunUntil(() => Notice("ChallengeSentNotice") != null);
			Assert.Equal("Challenge sent to Bob", NonBlankTexts(Notice("ChallengeSentNotice").transform));
			RunUntil(() => Notice("ChallengeSentNotice") == null);

			bob.Send(new req { type = req.type_enum.decline_match_request, decline_match_request_data = new decline_match_request { opponent_id = request.opponent_id } });
			RunUntil(() => UIManager.Instance.ActivePageName == "MainPage");
			Assert.Equal("Bob declined your challenge", UIRoot.Instance.toast.textShower.text);
		}
	}

	[Fact]
	public void AChallengeInATierThePlayerCannotAffordIsRefusedAndNotSent()
	{
		using (var bob = new OtherClient(server.Port, Bob))
		{
			StartPlayer();
			LogInWithFacebook();
			OpenFriends();
			Tap(PathOf(FriendRow("Bob").transform) + " Signal_OnChallengeRelease");
			Tap("UIRoot/ChallengeTiersPage/Tier3 Signal_OnPressed");
			RunUntil(() => UIManager.Instance.ActivePageName == "MainPage");

			// The friend hears only of the next challenge, which the player can afford.
			OpenFriends();
			Tap(PathOf(FriendRow("Bob").transform) + " Signal_OnChallengeRelease");
			Tap("UIRoot/ChallengeTiersPage/Tier1 Signal_OnPressed");
			Assert.Equal(1, bob.Next(req.type_enum.match_request).match_request_data.tier_id);
		}
	}

	[Fact]
	public void AGiftSentToAFriendIsInTheFriendsInboxAtTheNextStartAndIsAcceptedOnce()
	{
		string bobId;
		using (var bob = new OtherClient(server.Port, Bob))
			bobId = bob.Id;
		StartPlayer();
		LogInWithFacebook();
		string annId = PlayerData.Instance.userData.id;
		OpenFriends();
		UIFriendItem row = FriendRow("Bob");
		Tap(PathOf(row.transform) + " Signal_OnGiftRelease");
		RunUntil(() => NonBlankTexts(row).EndsWith("Gift sent"));
		// A gift to the same friend waits for its cooldown.
		Tap(PathOf(row.transform) + " Signal_OnGiftRelease");
		Assert.Single(server.Users.FindById(bobId).ReceivedGifts);

		// Bob starts the game on his own device and logs in with Facebook.
		SetFacebookUser("1002", "Bob", "1001:Ann");
		Restart(Path.GetTempFileName());
		LogInWithFacebook();
		RunUntil(() => PlayerData.Instance.userData.id == bobId);
		ulong coins = PlayerData.Instance.userData.softCurrency.Value;
		Tap("UIRoot/HubPage PlayWithFriendsClick");
		Tap("UIRoot/PlayWithFriendsPage Signal_OnInboxSectionRelease");
		Assert.Equal("Ann|Accept and send one back", NonBlankTexts(GameObject.Find("UIRoot/PlayWithFriendsPage/inboxSection/scrollRect/gift1").transform));
		Tap("UIRoot/PlayWithFriendsPage/inboxSection/scrollRect/gift1 Signal_OnAcceptRelease");
		RunUntil(() => PlayerData.Instance.userData.softCurrency.Value == coins + 50);
		Assert.Equal(coins + 50, server.Users.FindById(bobId).Coins);
		Assert.Null(GameObject.Find("UIRoot/PlayWithFriendsPage/inboxSection/scrollRect/gift1"));

		// The gift is gone from the server: taking it again is refused.
		RunUntil(() => !SoccerGifts.Instance.FlowIsInProgress);
		SoccerGifts.Instance.AcceptGift(annId);
		RunUntil(() => UIRoot.Instance.feedbackMessageGo.activeSelf);
		Assert.Equal("This gift was already collected.", UIRoot.Instance.feedbackMessageGo.GetComponent<UIFeedbackMessage>().tfMessage.text);
		Assert.Equal(coins + 50, server.Users.FindById(bobId).Coins);
	}

	[Fact]
	public void AFacebookLogInInTheFirstSessionCountsNoNewSessionForTheWelcomeBonus()
	{
		StartPlayer();
		User user = server.Users.FindById(PlayerData.Instance.userData.id);
		LogInWithFacebook();
		Frames(10, 0.1f);
		Assert.False(UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Assert.Equal(1000ul, user.Coins);
		Assert.Equal(1000ul, PlayerData.Instance.userData.softCurrency.Value);
	}

	[Fact]
	public void AnInvitedFriendWhoJoinsRewardsThePlayerAtTheNextStart()
	{
		StartPlayer();
		LogInWithFacebook();
		OpenFriends();
		Tap("UIRoot/PlayWithFriendsPage Signal_OnSendSectionRelease");
		Tap("UIRoot/PlayWithFriendsPage/sendSection Signal_OnInviteFriendsRelease");
		User ann = server.Users.FindById(PlayerData.Instance.userData.id);
		ulong coins = ann.Coins;
		RunUntil(() => ann.InvitedFacebookIds.Count == 2);
		// Each invited friend's cooldown ends a week on: the default 10080 minutes.
		Assert.InRange(new DateTime(long.Parse(PlayerPrefs.GetString("pp_pwfm_friend_cooldown_Cid"))), DateTime.Now.AddDays(7).AddMinutes(-1), DateTime.Now.AddDays(7));
		using (new OtherClient(server.Port, "1003|Cid|1001"))
		{
		}
		Assert.Single(ann.ReferralRewardsDue);

		Restart();
		RunUntil(() => UIRoot.Instance.feedbackMessageGo.activeSelf);
		Assert.Equal("Cid joined: you win 200 coins", UIRoot.Instance.feedbackMessageGo.GetComponent<UIFeedbackMessage>().tfMessage.text);
		// The second session brings the welcome bonus too, added once collected.
		RunUntil(() => UIRoot.Instance.acquisitionFeedback.gameObject.activeSelf);
		Frames(15, 0.1f);
		Tap("UIRoot/acquisitionFeedback Signal_OnContinueRelease");
		Assert.Equal(coins + 200 + 500, ann.Coins);
		Assert.Equal(ann.Coins, PlayerData.Instance.userData.softCurrency.Value);
	}

	[Fact]
	public void AnEmoticonSentInAMatchIsShownToTheOtherPlayer()
	{
		server.BotTimerMs = 60000;
		using (var bob = new OtherClient(server.Port, Bob))
		{
			StartPlayer();
			Tap("UIRoot/MainPage Signal_OnPlayRelease");
			Tap("UIRoot/TiersPage/Tier1 Signal_OnPressed");
			bob.Send(new req { type = req.type_enum.enter_game_queue_request, enter_game_queue_request_data = new enter_game_queue_request { tier_id = 1 } });
			bob.Next(req.type_enum.game_starting);
			bob.Send(new req { type = req.type_enum.confirm_game_start_request });
			RunUntil(() => UIManager.Instance.ActivePageName == "IngamePage");

			UIChatPanel chat = UIRoot.Instance.IngamePage.GetComponentInChildren<UIChatPanel>();
			bob.Send(new req { type = req.type_enum.emoticon_event, chat_message_data = new chat_message { user_id_to = PlayerData.Instance.userData.id, message_type = (int)Chat.ChatIDs.emoticon_smile } });
			RunUntil(() => chat.tfOpponentMessage.text == "Bob: :-)");
			Tap("UIRoot/IngamePage/chatPanel Signal_OnCryRelease");
			chat_message_notification got = bob.Next(req.type_enum.emoticon_event).chat_message_notification_data;
			Assert.Equal(PlayerData.Instance.userData.id, got.user_id_from);
			Assert.Equal((int)Chat.ChatIDs.emoticon_cry, got.message_type);
		}
	}

	[Fact]
	public void AnEmoticonSentInAMatchShowsAndTheBotAnswers()
	{
		StartPlayer();
		Tap("UIRoot/MainPage Signal_OnPlayRelease");
		Tap("UIRoot/TiersPage/Tier1 Signal_OnPressed");
		RunUntil(() => UIManager.Instance.ActivePageName == "IngamePage");
		UIChatPanel chat = UIRoot.Instance.IngamePage.GetComponentInChildren<UIChatPanel>();
		Tap("UIRoot/IngamePage/chatPanel Signal_OnWinkRelease");
		Assert.Equal(PlayerData.Instance.userData.user_name + ": ;-)", chat.tfPlayerMessage.text);
		// With a chat chance of 50, the bot answers every message.
		RunUntil(() => chat.tfOpponentMessage.text.StartsWith(TurnManager.Instance.OpponentName + ": "));
	}
}
