// Stand-in for the game's server: the reply to each request type, computed from the request and the user's state.
using soccer;

public partial class GameServer
{
	private void Handle(Session session, req request)
	{
		switch (request.type)
		{
		case req.type_enum.create_session:
			string token = request.create_session_data != null ? request.create_session_data.authentication_token : null;
			session.User = FacebookLogin(request.create_session_data) ?? users.FindOrCreateGuest(token);
			if (string.IsNullOrEmpty(token))
			{
				session.User.TutorialIndex = TutorialStatesDoneForNewGuests;
				for (int i = 0; i < TutorialStatesDoneForNewGuests; i++)
					session.User.CompletedTutorialStates.Add(i);
			}
			if (session.User == null)
				Send(session, new req { type = req.type_enum.disconnect, disconnect_data = new disconnect { reason = disconnect.reason_enum.TOKEN_INVALID } });
			else
			{
				Send(session, new req { type = req.type_enum.session_state, session_state_data = SessionState(session.User) });
				SessionStarted(session);
				SendSeasonalLeaderboard(session);
			}
			break;
		case req.type_enum.cup_event_status_update:
			EventStatusRequest(session, request.cup_event_status_update_data);
			break;
		case req.type_enum.CUP_EVENT_VIP_PASS:
			VipPassConsume(session);
			break;
		case req.type_enum.update_settings_request:
			UpdateSettings(session, request);
			break;
		case req.type_enum.POM_REWARD:
			PomReward(session, request);
			break;
		case req.type_enum.equipped_items:
			HandleEquippedItems(session, request);
			break;
		case req.type_enum.purchase_other_request:
			HandlePurchaseOther(session, request);
			break;
		case req.type_enum.user_info_request:
			HandleUserInfo(session, request);
			break;
		case req.type_enum.purchase_product_request:
			PurchaseProduct(session, request.purchase_product_request_data);
			break;
		case req.type_enum.validate_transaction_request:
			ValidateTransaction(session, request.validate_transaction_request_data);
			break;
		case req.type_enum.bag_request:
			OpenBag(session, request.bag_request_data);
			break;
		case req.type_enum.START_TIMED_BAG_FOR_SLOT_REQ:
			StartTimedBag(session, request.start_timed_bag_for_slot_request_field);
			break;
		case req.type_enum.OPEN_TIMED_BAG_FOR_SLOT_REQ:
			OpenTimedBag(session, request.open_timed_bag_for_slot_request_field);
			break;
		case req.type_enum.OPEN_TIMED_BAG_FOR_PRODUCT_REQ:
			OpenTimedBagNow(session, request.open_timed_bag_for_product_request_field);
			break;
		case req.type_enum.SHOP_DEALS:
			Send(session, new req { type = req.type_enum.SHOP_DEALS, shop_deal_status_data = DailyDeals(session.User) });
			break;
		case req.type_enum.ping:
		case req.type_enum.calibrate_ping:
			Ping(session, request);
			break;
		case req.type_enum.enter_game_queue_request:
			QueueEventMatch(session, request.enter_game_queue_request_data);
			if (!EnterChallengeQueue(session, request.enter_game_queue_request_data))
				EnterGameQueue(session, request.enter_game_queue_request_data);
			break;
		case req.type_enum.leave_game_request:
			LeaveChallengeQueue(session);
			LeaveGameQueue(session);
			break;
		case req.type_enum.confirm_game_start_request:
			ConfirmGameStart(session);
			break;
		case req.type_enum.emoticon_event:
			RelayEmoticon(session, request.chat_message_data);
			break;
		case req.type_enum.shot_taken:
		case req.type_enum.minimize_game:
		case req.type_enum.referee_request:
		case req.type_enum.referee_request_goalkeeper:
		case req.type_enum.REFEREE_RESPONSE:
			Relay(session, request);
			break;
		case req.type_enum.opponent_plunge_event:
			Plunge(session, request);
			break;
		case req.type_enum.report_shot_outcome_request:
			ShotReported(session, request.shot_outcome_data);
			break;
		case req.type_enum.END_TURN:
			TurnEnded(session, request);
			break;
		case req.type_enum.desync:
			Desync(session);
			break;
		case req.type_enum.match_request:
			RequestRematch(session, request.match_request_data);
			break;
		case req.type_enum.decline_match_request:
			if (request.decline_match_request_data.is_rematch)
				DeclineRematch(session);
			else
				DeclineChallenge(session, request.decline_match_request_data);
			break;
		case req.type_enum.bot_match_end:
			BotMatchEnded(session, request.bot_match_end_data);
			break;
		case req.type_enum.tutorial_shown:
			TutorialShown(session, request.tutorial_shown_data);
			break;
		case req.type_enum.MINIGAME:
			LuckyShotStarted(session);
			break;
		case req.type_enum.MINIGAME_RESULT:
			LuckyShotResult(session, request.minigame_result_data);
			break;
		case req.type_enum.MINIGAME_UPDATE:
			LuckyShotUpdate(session);
			break;
		case req.type_enum.LUCKYSHOT_CONSOLATION:
			LuckyShotConsolation(session);
			break;
		case req.type_enum.set_last_achievements:
			AchievementLevelUp(session, request.achievement_id);
			break;
		case req.type_enum.achievement_reward_request:
			AchievementReward(session, request.achievement_id);
			break;
		case req.type_enum.career_status_update:
			CareerStatusRequested(session);
			break;
		case req.type_enum.career_reward:
			CareerRewardCollected(session, request.career_reward_data);
			break;
		case req.type_enum.video_ads_token_request:
			if (!EventLifeVideoToken(session, request.video_ads_token_request_data))
				VideoAdsToken(session, request.video_ads_token_request_data);
			break;
		case req.type_enum.video_ads_end_request:
			if (!EventLifeVideoEnded(session, request.video_ads_end_request_data))
				VideoAdsEnd(session, request.video_ads_end_request_data);
			break;
		case req.type_enum.video_ads_reset_progressive_request:
			VideoAdsResetProgressive(session);
			break;
		case req.type_enum.collect_coins_request:
			CollectCoins(session);
			break;
		case req.type_enum.upgrade_guest_request:
			UpgradeGuest(session, request.upgrade_guest_request_data);
			break;
		case req.type_enum.get_friend_request:
			GetFriends(session);
			break;
		case req.type_enum.gift_action_request:
			GiftAction(session, request.gift_action_request_data);
			break;
		case req.type_enum.reward_facebook_referrals:
			RewardFacebookReferrals(session, request.reward_facebook_referrals_data);
			break;
		}
	}

	// The version of the configuration file the client ships with.
	private const int ConfigurationVersion = 1;

	private session_state SessionState(User user)
	{
		RollCompetition(user);
		var state = new session_state
		{
			latest_configuration = ConfigurationVersion,
			current_game_state = session_state.current_game_state_enum.logged_in_has_team,
			user_id = user.Id,
			user_display_name = user.DisplayName,
			user_coins = user.Coins,
			user_bucks = user.Bucks,
			user_xp = user.Xp,
			user_level = user.Level,
			games_won = user.GamesWon,
			goals_scored = user.GoalsScored,
			loss_streak = user.LossStreak,
			authentication_token = user.Token,
			daily_bonus_type = session_state.daily_bonus_enum.daily_bonus_1,
			new_items = "",
			best_ad = "",
			best_shots = "",
			server_props = "",
			shop_card_data = new shop_cards { seconds_remaining = (int)(System.DateTime.UtcNow.Date.AddDays(1) - System.DateTime.UtcNow).TotalSeconds },
			new_shop_deal_status = DailyDeals(user),
			tutorial_data = new tutorial_shown { index = user.TutorialIndex },
			lucky_shot_status = LuckyShotStatus(user),
			career_status = CareerStatus(user),
			server_timestamp = (ulong)System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
		};
		state.tutorial_data.completed_states.AddRange(user.CompletedTutorialStates);
		state.achievements.AddRange(user.AchievementLevels);
		state.achievements_to_collect.AddRange(user.AchievementLevelsToCollect);
		state.settings.AddRange(Settings(user));
		AddCustomization(state, user);
		state.user_timed_bags.AddRange(SessionTimedBags(user));
		AddAdsState(user, state);
		AddCompetition(state, user);
		AddSocial(state, user);
		AddSpecialEvents(state, user);
		foreach (var product in user.Products)
			state.products.Add(new product_info { id = product.Key, quantity = product.Value });
		return state;
	}
}
