using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameDTO : TypeModel
{
	/// <summary>
	/// The static constructor runs once, before the first use of GameDTO, so the key table is
	/// complete before Serialize or Deserialize can be reached. If the initializer throws, for
	/// example on a duplicate type, the type fails to initialise. Every later use of GameDTO then
	/// throws TypeInitializationException, not just the first one.
	/// </summary>
	static GameDTO()
	{
		// Each type is paired with the integer that Serialize and Deserialize switch on. The
		// number given to a type here must be the same number as its case in both switches. If a
		// class type's number points at another class type's case, the cast inside that case
		// throws InvalidCastException. The keys run without gaps from 0 to 195, and each switch
		// has exactly one case per key. Adding a type therefore means a new entry here, a Write
		// case and a Read case, all with the same number. The collection initializer calls Add, so
		// listing the same type twice throws ArgumentException. Two types sharing one number is
		// not caught here; both would go to the same case and one of them would be cast to the
		// wrong type. Nested enum types such as session_state.current_game_state_enum are listed
		// alongside the message classes and take keys from the same range.
		knownTypes = new Dictionary<Type, int>
		{
			{ typeof(soccer.req), 0 },
			{ typeof(soccer.session_state), 1 },
			{ typeof(soccer.enter_game_queue_request), 2 },
			{ typeof(soccer.game_starting), 3 },
			{ typeof(soccer.game_ended), 4 },
			{ typeof(soccer.match_request), 5 },
			{ typeof(soccer.friend_info), 6 },
			{ typeof(soccer.chat_message), 7 },
			{ typeof(soccer.chat_message_notification), 8 },
			{ typeof(soccer.user_info_update), 9 },
			{ typeof(soccer.collect_free_coins_result), 10 },
			{ typeof(soccer.validate_transaction), 11 },
			{ typeof(soccer.validate_transaction_result), 12 },
			{ typeof(soccer.purchase_product), 13 },
			{ typeof(soccer.purchase_product_result), 14 },
			{ typeof(soccer.upgrade_guest), 15 },
			{ typeof(soccer.upgrade_guest_result), 16 },
			{ typeof(soccer.match_request_declined), 17 },
			{ typeof(soccer.decline_match_request), 18 },
			{ typeof(soccer.bag_response), 19 },
			{ typeof(soccer.bot_match_start), 20 },
			{ typeof(soccer.minimize_game), 21 },
			{ typeof(soccer.tutorial_shown), 22 },
			{ typeof(soccer.leaderboard), 23 },
			{ typeof(soccer.leaderboard_result_info_list), 24 },
			{ typeof(soccer.bot_timer_start), 25 },
			{ typeof(soccer.game_timeout_state), 26 },
			{ typeof(soccer.time_out), 27 },
			{ typeof(soccer.locale_info), 28 },
			{ typeof(soccer.update_state), 29 },
			{ typeof(soccer.update_client_state), 30 },
			{ typeof(soccer.career_sp_request), 31 },
			{ typeof(soccer.career_reward), 32 },
			{ typeof(soccer.career_friends_progress), 33 },
			{ typeof(soccer.career_sp_end), 34 },
			{ typeof(soccer.friends_activity), 35 },
			{ typeof(soccer.purchase_other), 36 },
			{ typeof(soccer.purchase_other_result), 37 },
			{ typeof(soccer.open_timed_bag_for_product_request), 38 },
			{ typeof(soccer.open_timed_bag_for_product_response), 39 },
			{ typeof(soccer.start_timed_bag_for_slot_request), 40 },
			{ typeof(soccer.start_timed_bag_for_slot_response), 41 },
			{ typeof(soccer.open_timed_bag_for_slot_request), 42 },
			{ typeof(soccer.open_timed_bag_for_slot_response), 43 },
			{ typeof(soccer.shop_cards), 44 },
			{ typeof(soccer.ads_reward_token), 45 },
			{ typeof(soccer.ads_reward_token_origin), 46 },
			{ typeof(soccer.bundles_status), 47 },
			{ typeof(soccer.new_achievement_response), 48 },
			{ typeof(soccer.achievement_reward_response), 49 },
			{ typeof(soccer.referee_request_goalkeeper), 50 },
			{ typeof(soccer.cup_event_status_data), 51 },
			{ typeof(soccer.seasonal_leaderboard_response), 52 },
			{ typeof(soccer.seasonal_leaderboard_country_result), 53 },
			{ typeof(soccer.seasonal_leaderboard_result), 54 },
			{ typeof(soccer.update_counter), 55 },
			{ typeof(soccer.video_ads), 56 },
			{ typeof(soccer.video_ads_response), 57 },
			{ typeof(soccer.video_ads_reset_progressive_request), 58 },
			{ typeof(soccer.video_ads_reset_progressive_response), 59 },
			{ typeof(soccer.client_trigger_request), 60 },
			{ typeof(soccer.client_trigger_response), 61 },
			{ typeof(soccer.minigame_response), 62 },
			{ typeof(soccer.minigame_result), 63 },
			{ typeof(soccer.lucky_shot), 64 },
			{ typeof(soccer.video_ads_token_request), 65 },
			{ typeof(soccer.video_ads_token_response), 66 },
			{ typeof(soccer.video_ads_end_request), 67 },
			{ typeof(soccer.video_ads_timeout), 68 },
			{ typeof(soccer.lucky_shot_consolation), 69 },
			{ typeof(soccer.shop_deal_status), 70 },
			{ typeof(soccer.shop_deal_request), 71 },
			{ typeof(soccer.shop_deal_response), 72 },
			{ typeof(soccer.cup_event_vip_pass_response), 73 },
			{ typeof(soccer.equipment_update), 74 },
			{ typeof(soccer.envelope.compression_type_enum), 75 },
			{ typeof(soccer.create_session.realm_enum), 76 },
			{ typeof(soccer.login_context), 77 },
			{ typeof(soccer.session_state.current_game_state_enum), 78 },
			{ typeof(soccer.free_coins_bonus), 79 },
			{ typeof(soccer.product_info), 80 },
			{ typeof(soccer.tier_info), 81 },
			{ typeof(soccer.referral_reward_info), 82 },
			{ typeof(soccer.mission_timings), 83 },
			{ typeof(soccer.bonus_info), 84 },
			{ typeof(soccer.new_achievement_response.status_type), 85 },
			{ typeof(soccer.achievement_reward_response.status_type), 86 },
			{ typeof(soccer.leaderboard_country_entry), 87 },
			{ typeof(soccer.video_progressive), 88 },
			{ typeof(soccer.video_cooldown), 89 },
			{ typeof(soccer.video_interstitial), 90 },
			{ typeof(soccer.video_ads_response.video_result_id), 91 },
			{ typeof(soccer.video_ads_response.placement_id), 92 },
			{ typeof(soccer.video_ads_reset_progressive_request.placement_id), 93 },
			{ typeof(soccer.video_ads_reset_progressive_response.video_result_id), 94 },
			{ typeof(soccer.video_ads_reset_progressive_response.placement_id), 95 },
			{ typeof(soccer.minigame_response.result_enum), 96 },
			{ typeof(soccer.lucky_shot_consolation.result_enum), 97 },
			{ typeof(soccer.shop_deal_card), 98 },
			{ typeof(soccer.cup_event_vip_pass_response.result_enum), 99 },
			{ typeof(soccer.login_context.type_entry), 100 },
			{ typeof(soccer.login_context.notification_type), 101 },
			{ typeof(soccer.bonus_info.origin_enum), 102 },
			{ typeof(soccer.bonus_info.type_enum), 103 },
			{ typeof(soccer.setting.setting_enum), 104 },
			{ typeof(soccer.setting_value), 105 },
			{ typeof(soccer.user_timed_bag.status_enum), 106 },
			{ typeof(soccer.subsystem_auth_token.subsystem_type), 107 },
			{ typeof(soccer.game_metadata.game_type_enum), 108 },
			{ typeof(soccer.game_metadata.tournament_progress_enum), 109 },
			{ typeof(soccer.mission_progress_update.objective_type_enum), 110 },
			{ typeof(soccer.player_passed.leaderboard_type), 111 },
			{ typeof(soccer.ab_test_group_value), 112 },
			{ typeof(soccer.match_data.state_enum), 113 },
			{ typeof(soccer.leaderboard_award.result_type), 114 },
			{ typeof(soccer.leaderboard_result.result_type), 115 },
			{ typeof(soccer.target.type_enum), 116 },
			{ typeof(soccer.target.class_enum), 117 },
			{ typeof(soccer.ads_reward.type_enum), 118 },
			{ typeof(soccer.prize_item), 119 },
			{ typeof(soccer.shop_deal_card.box_enum), 120 },
			{ typeof(soccer.goalkeeper_outcome), 121 },
			{ typeof(soccer.lucky_ball), 122 },
			{ typeof(soccer.friend_online), 123 },
			{ typeof(soccer.update_settings_request), 124 },
			{ typeof(soccer.career_status_data), 125 },
			{ typeof(soccer.extra_time), 126 },
			{ typeof(soccer.bag_request), 127 },
			{ typeof(soccer.item_won), 128 },
			{ typeof(soccer.bot_match_reward), 129 },
			{ typeof(soccer.bot_match_end), 130 },
			{ typeof(soccer.m_user_info), 131 },
			{ typeof(soccer.free_gift), 132 },
			{ typeof(soccer.ab_test_info), 133 },
			{ typeof(soccer.abtest_registration), 134 },
			{ typeof(soccer.ads_reward), 135 },
			{ typeof(soccer.career_stage), 136 },
			{ typeof(soccer.configuration_changed), 137 },
			{ typeof(soccer.content_management_system_registration), 138 },
			{ typeof(soccer.create_session), 139 },
			{ typeof(soccer.cup_event_visible_data), 140 },
			{ typeof(soccer.cup_event_wrapped_data), 141 },
			{ typeof(soccer.customization_info), 142 },
			{ typeof(soccer.disconnect), 143 },
			{ typeof(soccer.engagement_bonus), 144 },
			{ typeof(soccer.enter_game_queue_result), 145 },
			{ typeof(soccer.envelope), 146 },
			{ typeof(soccer.friend_challenge), 147 },
			{ typeof(soccer.friend_progress), 148 },
			{ typeof(soccer.game_metadata), 149 },
			{ typeof(soccer.game_started), 150 },
			{ typeof(soccer.gift_action), 151 },
			{ typeof(soccer.gift_action_result), 152 },
			{ typeof(soccer.gifting_exchange), 153 },
			{ typeof(soccer.gifting_exchange_party), 154 },
			{ typeof(soccer.kv_map), 155 },
			{ typeof(soccer.leaderboard_award), 156 },
			{ typeof(soccer.leaderboard_entry), 157 },
			{ typeof(soccer.leaderboard_result), 158 },
			{ typeof(soccer.match_data), 159 },
			{ typeof(soccer.mission_progress), 160 },
			{ typeof(soccer.mission_progress_request), 161 },
			{ typeof(soccer.mission_progress_update), 162 },
			{ typeof(soccer.offline_game_report), 163 },
			{ typeof(soccer.ongoing_game), 164 },
			{ typeof(soccer.pang), 165 },
			{ typeof(soccer.ping), 166 },
			{ typeof(soccer.player_customization), 167 },
			{ typeof(soccer.player_passed), 168 },
			{ typeof(soccer.referee_field_ready_request), 169 },
			{ typeof(soccer.referee_request), 170 },
			{ typeof(soccer.referee_response), 171 },
			{ typeof(soccer.request_match), 172 },
			{ typeof(soccer.searched_user_info), 173 },
			{ typeof(soccer.seasonal_leaderboard_registration), 174 },
			{ typeof(soccer.setting), 175 },
			{ typeof(soccer.shop_card), 176 },
			{ typeof(soccer.shot_outcome), 177 },
			{ typeof(soccer.shot_setup), 178 },
			{ typeof(soccer.shot_taken), 179 },
			{ typeof(soccer.spin_result), 180 },
			{ typeof(soccer.subsystem_auth_token), 181 },
			{ typeof(soccer.target), 182 },
			{ typeof(soccer.timed_bag_info), 183 },
			{ typeof(soccer.tournament_event), 184 },
			{ typeof(soccer.tournament_queue_progress), 185 },
			{ typeof(soccer.tournament_state), 186 },
			{ typeof(soccer.turn_end), 187 },
			{ typeof(soccer.turn_start), 188 },
			{ typeof(soccer.turn_timeout), 189 },
			{ typeof(soccer.user_info_result), 190 },
			{ typeof(soccer.user_timed_bag), 191 },
			{ typeof(soccer.vector), 192 },
			{ typeof(soccer.wall_configuration), 193 },
			{ typeof(soccer.welcome_bonus), 194 },
			{ typeof(soccer.user_data), 195 },
		};
	}

	/// <summary>
	/// This writes value as the type that key maps to in knownTypes, and the cast in each case
	/// depends on that pairing being right. The ProtoWriter belongs to the caller. Nothing here
	/// flushes, closes or disposes it, and each case only hands it to the matching Write overload.
	/// For class types a null value is passed through the cast unchanged. For enum types a null
	/// value makes the unboxing cast throw NullReferenceException, because nothing here guards it
	/// the way Deserialize does.
	/// </summary>
	protected override void Serialize(int key, object value, ProtoWriter dest)
	{
		// A key outside 0 to 195 matches no case, so nothing is written and no error is raised.
		// The caller cannot tell this apart from writing a message that has no fields, so keys
		// must only come from knownTypes.
		switch (key)
		{
		// Each case casts value to the type listed against the same number in knownTypes. The
		// overload chosen at compile time depends on that cast, so changing the cast type changes
		// which Write runs.
		case 0:
			Write((soccer.req)value, dest);
			break;
		case 1:
			Write((soccer.session_state)value, dest);
			break;
		case 2:
			Write((soccer.enter_game_queue_request)value, dest);
			break;
		case 3:
			Write((soccer.game_starting)value, dest);
			break;
		case 4:
			Write((soccer.game_ended)value, dest);
			break;
		case 5:
			Write((soccer.match_request)value, dest);
			break;
		case 6:
			Write((soccer.friend_info)value, dest);
			break;
		case 7:
			Write((soccer.chat_message)value, dest);
			break;
		case 8:
			Write((soccer.chat_message_notification)value, dest);
			break;
		case 9:
			Write((soccer.user_info_update)value, dest);
			break;
		case 10:
			Write((soccer.collect_free_coins_result)value, dest);
			break;
		case 11:
			Write((soccer.validate_transaction)value, dest);
			break;
		case 12:
			Write((soccer.validate_transaction_result)value, dest);
			break;
		case 13:
			Write((soccer.purchase_product)value, dest);
			break;
		case 14:
			Write((soccer.purchase_product_result)value, dest);
			break;
		case 15:
			Write((soccer.upgrade_guest)value, dest);
			break;
		case 16:
			Write((soccer.upgrade_guest_result)value, dest);
			break;
		case 17:
			Write((soccer.match_request_declined)value, dest);
			break;
		case 18:
			Write((soccer.decline_match_request)value, dest);
			break;
		case 19:
			Write((soccer.bag_response)value, dest);
			break;
		case 20:
			Write((soccer.bot_match_start)value, dest);
			break;
		case 21:
			Write((soccer.minimize_game)value, dest);
			break;
		case 22:
			Write((soccer.tutorial_shown)value, dest);
			break;
		case 23:
			Write((soccer.leaderboard)value, dest);
			break;
		case 24:
			Write((soccer.leaderboard_result_info_list)value, dest);
			break;
		case 25:
			Write((soccer.bot_timer_start)value, dest);
			break;
		case 26:
			Write((soccer.game_timeout_state)value, dest);
			break;
		case 27:
			Write((soccer.time_out)value, dest);
			break;
		case 28:
			Write((soccer.locale_info)value, dest);
			break;
		case 29:
			Write((soccer.update_state)value, dest);
			break;
		case 30:
			Write((soccer.update_client_state)value, dest);
			break;
		case 31:
			Write((soccer.career_sp_request)value, dest);
			break;
		case 32:
			Write((soccer.career_reward)value, dest);
			break;
		case 33:
			Write((soccer.career_friends_progress)value, dest);
			break;
		case 34:
			Write((soccer.career_sp_end)value, dest);
			break;
		case 35:
			Write((soccer.friends_activity)value, dest);
			break;
		case 36:
			Write((soccer.purchase_other)value, dest);
			break;
		case 37:
			Write((soccer.purchase_other_result)value, dest);
			break;
		case 38:
			Write((soccer.open_timed_bag_for_product_request)value, dest);
			break;
		case 39:
			Write((soccer.open_timed_bag_for_product_response)value, dest);
			break;
		case 40:
			Write((soccer.start_timed_bag_for_slot_request)value, dest);
			break;
		case 41:
			Write((soccer.start_timed_bag_for_slot_response)value, dest);
			break;
		case 42:
			Write((soccer.open_timed_bag_for_slot_request)value, dest);
			break;
		case 43:
			Write((soccer.open_timed_bag_for_slot_response)value, dest);
			break;
		case 44:
			Write((soccer.shop_cards)value, dest);
			break;
		case 45:
			Write((soccer.ads_reward_token)value, dest);
			break;
		case 46:
			Write((soccer.ads_reward_token_origin)value, dest);
			break;
		case 47:
			Write((soccer.bundles_status)value, dest);
			break;
		case 48:
			Write((soccer.new_achievement_response)value, dest);
			break;
		case 49:
			Write((soccer.achievement_reward_response)value, dest);
			break;
		case 50:
			Write((soccer.referee_request_goalkeeper)value, dest);
			break;
		case 51:
			Write((soccer.cup_event_status_data)value, dest);
			break;
		case 52:
			Write((soccer.seasonal_leaderboard_response)value, dest);
			break;
		case 53:
			Write((soccer.seasonal_leaderboard_country_result)value, dest);
			break;
		case 54:
			Write((soccer.seasonal_leaderboard_result)value, dest);
			break;
		case 55:
			Write((soccer.update_counter)value, dest);
			break;
		case 56:
			Write((soccer.video_ads)value, dest);
			break;
		case 57:
			Write((soccer.video_ads_response)value, dest);
			break;
		case 58:
			Write((soccer.video_ads_reset_progressive_request)value, dest);
			break;
		case 59:
			Write((soccer.video_ads_reset_progressive_response)value, dest);
			break;
		case 60:
			Write((soccer.client_trigger_request)value, dest);
			break;
		case 61:
			Write((soccer.client_trigger_response)value, dest);
			break;
		case 62:
			Write((soccer.minigame_response)value, dest);
			break;
		case 63:
			Write((soccer.minigame_result)value, dest);
			break;
		case 64:
			Write((soccer.lucky_shot)value, dest);
			break;
		case 65:
			Write((soccer.video_ads_token_request)value, dest);
			break;
		case 66:
			Write((soccer.video_ads_token_response)value, dest);
			break;
		case 67:
			Write((soccer.video_ads_end_request)value, dest);
			break;
		case 68:
			Write((soccer.video_ads_timeout)value, dest);
			break;
		case 69:
			Write((soccer.lucky_shot_consolation)value, dest);
			break;
		case 70:
			Write((soccer.shop_deal_status)value, dest);
			break;
		case 71:
			Write((soccer.shop_deal_request)value, dest);
			break;
		case 72:
			Write((soccer.shop_deal_response)value, dest);
			break;
		case 73:
			Write((soccer.cup_event_vip_pass_response)value, dest);
			break;
		case 74:
			Write((soccer.equipment_update)value, dest);
			break;
		// From here on, some keys belong to enum types. For these, the cast unboxes, so value must
		// hold the boxed enum, not an instance of the message class that contains it.
		case 75:
			Write((soccer.envelope.compression_type_enum)value, dest);
			break;
		case 76:
			Write((soccer.create_session.realm_enum)value, dest);
			break;
		case 77:
			Write((soccer.login_context)value, dest);
			break;
		case 78:
			Write((soccer.session_state.current_game_state_enum)value, dest);
			break;
		case 79:
			Write((soccer.free_coins_bonus)value, dest);
			break;
		case 80:
			Write((soccer.product_info)value, dest);
			break;
		case 81:
			Write((soccer.tier_info)value, dest);
			break;
		case 82:
			Write((soccer.referral_reward_info)value, dest);
			break;
		case 83:
			Write((soccer.mission_timings)value, dest);
			break;
		case 84:
			Write((soccer.bonus_info)value, dest);
			break;
		case 85:
			Write((soccer.new_achievement_response.status_type)value, dest);
			break;
		case 86:
			Write((soccer.achievement_reward_response.status_type)value, dest);
			break;
		case 87:
			Write((soccer.leaderboard_country_entry)value, dest);
			break;
		case 88:
			Write((soccer.video_progressive)value, dest);
			break;
		case 89:
			Write((soccer.video_cooldown)value, dest);
			break;
		case 90:
			Write((soccer.video_interstitial)value, dest);
			break;
		case 91:
			Write((soccer.video_ads_response.video_result_id)value, dest);
			break;
		case 92:
			Write((soccer.video_ads_response.placement_id)value, dest);
			break;
		case 93:
			Write((soccer.video_ads_reset_progressive_request.placement_id)value, dest);
			break;
		case 94:
			Write((soccer.video_ads_reset_progressive_response.video_result_id)value, dest);
			break;
		case 95:
			Write((soccer.video_ads_reset_progressive_response.placement_id)value, dest);
			break;
		case 96:
			Write((soccer.minigame_response.result_enum)value, dest);
			break;
		case 97:
			Write((soccer.lucky_shot_consolation.result_enum)value, dest);
			break;
		case 98:
			Write((soccer.shop_deal_card)value, dest);
			break;
		case 99:
			Write((soccer.cup_event_vip_pass_response.result_enum)value, dest);
			break;
		case 100:
			Write((soccer.login_context.type_entry)value, dest);
			break;
		case 101:
			Write((soccer.login_context.notification_type)value, dest);
			break;
		case 102:
			Write((soccer.bonus_info.origin_enum)value, dest);
			break;
		case 103:
			Write((soccer.bonus_info.type_enum)value, dest);
			break;
		case 104:
			Write((soccer.setting.setting_enum)value, dest);
			break;
		case 105:
			Write((soccer.setting_value)value, dest);
			break;
		case 106:
			Write((soccer.user_timed_bag.status_enum)value, dest);
			break;
		case 107:
			Write((soccer.subsystem_auth_token.subsystem_type)value, dest);
			break;
		case 108:
			Write((soccer.game_metadata.game_type_enum)value, dest);
			break;
		case 109:
			Write((soccer.game_metadata.tournament_progress_enum)value, dest);
			break;
		case 110:
			Write((soccer.mission_progress_update.objective_type_enum)value, dest);
			break;
		case 111:
			Write((soccer.player_passed.leaderboard_type)value, dest);
			break;
		case 112:
			Write((soccer.ab_test_group_value)value, dest);
			break;
		case 113:
			Write((soccer.match_data.state_enum)value, dest);
			break;
		case 114:
			Write((soccer.leaderboard_award.result_type)value, dest);
			break;
		case 115:
			Write((soccer.leaderboard_result.result_type)value, dest);
			break;
		case 116:
			Write((soccer.target.type_enum)value, dest);
			break;
		case 117:
			Write((soccer.target.class_enum)value, dest);
			break;
		case 118:
			Write((soccer.ads_reward.type_enum)value, dest);
			break;
		case 119:
			Write((soccer.prize_item)value, dest);
			break;
		case 120:
			Write((soccer.shop_deal_card.box_enum)value, dest);
			break;
		case 121:
			Write((soccer.goalkeeper_outcome)value, dest);
			break;
		case 122:
			Write((soccer.lucky_ball)value, dest);
			break;
		case 123:
			Write((soccer.friend_online)value, dest);
			break;
		case 124:
			Write((soccer.update_settings_request)value, dest);
			break;
		case 125:
			Write((soccer.career_status_data)value, dest);
			break;
		case 126:
			Write((soccer.extra_time)value, dest);
			break;
		case 127:
			Write((soccer.bag_request)value, dest);
			break;
		case 128:
			Write((soccer.item_won)value, dest);
			break;
		case 129:
			Write((soccer.bot_match_reward)value, dest);
			break;
		case 130:
			Write((soccer.bot_match_end)value, dest);
			break;
		case 131:
			Write((soccer.m_user_info)value, dest);
			break;
		case 132:
			Write((soccer.free_gift)value, dest);
			break;
		case 133:
			Write((soccer.ab_test_info)value, dest);
			break;
		case 134:
			Write((soccer.abtest_registration)value, dest);
			break;
		case 135:
			Write((soccer.ads_reward)value, dest);
			break;
		case 136:
			Write((soccer.career_stage)value, dest);
			break;
		case 137:
			Write((soccer.configuration_changed)value, dest);
			break;
		case 138:
			Write((soccer.content_management_system_registration)value, dest);
			break;
		case 139:
			Write((soccer.create_session)value, dest);
			break;
		case 140:
			Write((soccer.cup_event_visible_data)value, dest);
			break;
		case 141:
			Write((soccer.cup_event_wrapped_data)value, dest);
			break;
		case 142:
			Write((soccer.customization_info)value, dest);
			break;
		case 143:
			Write((soccer.disconnect)value, dest);
			break;
		case 144:
			Write((soccer.engagement_bonus)value, dest);
			break;
		case 145:
			Write((soccer.enter_game_queue_result)value, dest);
			break;
		case 146:
			Write((soccer.envelope)value, dest);
			break;
		case 147:
			Write((soccer.friend_challenge)value, dest);
			break;
		case 148:
			Write((soccer.friend_progress)value, dest);
			break;
		case 149:
			Write((soccer.game_metadata)value, dest);
			break;
		case 150:
			Write((soccer.game_started)value, dest);
			break;
		case 151:
			Write((soccer.gift_action)value, dest);
			break;
		case 152:
			Write((soccer.gift_action_result)value, dest);
			break;
		case 153:
			Write((soccer.gifting_exchange)value, dest);
			break;
		case 154:
			Write((soccer.gifting_exchange_party)value, dest);
			break;
		case 155:
			Write((soccer.kv_map)value, dest);
			break;
		case 156:
			Write((soccer.leaderboard_award)value, dest);
			break;
		case 157:
			Write((soccer.leaderboard_entry)value, dest);
			break;
		case 158:
			Write((soccer.leaderboard_result)value, dest);
			break;
		case 159:
			Write((soccer.match_data)value, dest);
			break;
		case 160:
			Write((soccer.mission_progress)value, dest);
			break;
		case 161:
			Write((soccer.mission_progress_request)value, dest);
			break;
		case 162:
			Write((soccer.mission_progress_update)value, dest);
			break;
		case 163:
			Write((soccer.offline_game_report)value, dest);
			break;
		case 164:
			Write((soccer.ongoing_game)value, dest);
			break;
		case 165:
			Write((soccer.pang)value, dest);
			break;
		case 166:
			Write((soccer.ping)value, dest);
			break;
		case 167:
			Write((soccer.player_customization)value, dest);
			break;
		case 168:
			Write((soccer.player_passed)value, dest);
			break;
		case 169:
			Write((soccer.referee_field_ready_request)value, dest);
			break;
		case 170:
			Write((soccer.referee_request)value, dest);
			break;
		case 171:
			Write((soccer.referee_response)value, dest);
			break;
		case 172:
			Write((soccer.request_match)value, dest);
			break;
		case 173:
			Write((soccer.searched_user_info)value, dest);
			break;
		case 174:
			Write((soccer.seasonal_leaderboard_registration)value, dest);
			break;
		case 175:
			Write((soccer.setting)value, dest);
			break;
		case 176:
			Write((soccer.shop_card)value, dest);
			break;
		case 177:
			Write((soccer.shot_outcome)value, dest);
			break;
		case 178:
			Write((soccer.shot_setup)value, dest);
			break;
		case 179:
			Write((soccer.shot_taken)value, dest);
			break;
		case 180:
			Write((soccer.spin_result)value, dest);
			break;
		case 181:
			Write((soccer.subsystem_auth_token)value, dest);
			break;
		case 182:
			Write((soccer.target)value, dest);
			break;
		case 183:
			Write((soccer.timed_bag_info)value, dest);
			break;
		case 184:
			Write((soccer.tournament_event)value, dest);
			break;
		case 185:
			Write((soccer.tournament_queue_progress)value, dest);
			break;
		case 186:
			Write((soccer.tournament_state)value, dest);
			break;
		case 187:
			Write((soccer.turn_end)value, dest);
			break;
		case 188:
			Write((soccer.turn_start)value, dest);
			break;
		case 189:
			Write((soccer.turn_timeout)value, dest);
			break;
		case 190:
			Write((soccer.user_info_result)value, dest);
			break;
		case 191:
			Write((soccer.user_timed_bag)value, dest);
			break;
		case 192:
			Write((soccer.vector)value, dest);
			break;
		case 193:
			Write((soccer.wall_configuration)value, dest);
			break;
		case 194:
			Write((soccer.welcome_bonus)value, dest);
			break;
		// Key 195 is the highest key. A type added after it needs key 196 here, in Deserialize and
		// in knownTypes.
		case 195:
			Write((soccer.user_data)value, dest);
			break;
		}
	}

	/// <summary>
	/// This reads from source into the type that key maps to in knownTypes and returns the result
	/// boxed as object. The cases are numbered to match Serialize, so a value written under a key
	/// can only be read back under that same key. For class types a null value is passed on to Read
	/// as null. Enum types get default(T) first, because a value type cannot hold null. The
	/// ProtoReader belongs to the caller and is not closed or disposed here.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source)
	{
		// Every case returns directly, so there is no fall-through between cases. Only a key with
		// no case reaches the return null at the end.
		switch (key)
		{
		// For message classes the cast only changes the static type. A null value stays null, and
		// a value of another class throws InvalidCastException before anything is read from
		// source.
		case 0:
			return Read((soccer.req)value, source);
		case 1:
			return Read((soccer.session_state)value, source);
		case 2:
			return Read((soccer.enter_game_queue_request)value, source);
		case 3:
			return Read((soccer.game_starting)value, source);
		case 4:
			return Read((soccer.game_ended)value, source);
		case 5:
			return Read((soccer.match_request)value, source);
		case 6:
			return Read((soccer.friend_info)value, source);
		case 7:
			return Read((soccer.chat_message)value, source);
		case 8:
			return Read((soccer.chat_message_notification)value, source);
		case 9:
			return Read((soccer.user_info_update)value, source);
		case 10:
			return Read((soccer.collect_free_coins_result)value, source);
		case 11:
			return Read((soccer.validate_transaction)value, source);
		case 12:
			return Read((soccer.validate_transaction_result)value, source);
		case 13:
			return Read((soccer.purchase_product)value, source);
		case 14:
			return Read((soccer.purchase_product_result)value, source);
		case 15:
			return Read((soccer.upgrade_guest)value, source);
		case 16:
			return Read((soccer.upgrade_guest_result)value, source);
		case 17:
			return Read((soccer.match_request_declined)value, source);
		case 18:
			return Read((soccer.decline_match_request)value, source);
		case 19:
			return Read((soccer.bag_response)value, source);
		case 20:
			return Read((soccer.bot_match_start)value, source);
		case 21:
			return Read((soccer.minimize_game)value, source);
		case 22:
			return Read((soccer.tutorial_shown)value, source);
		case 23:
			return Read((soccer.leaderboard)value, source);
		case 24:
			return Read((soccer.leaderboard_result_info_list)value, source);
		case 25:
			return Read((soccer.bot_timer_start)value, source);
		case 26:
			return Read((soccer.game_timeout_state)value, source);
		case 27:
			return Read((soccer.time_out)value, source);
		case 28:
			return Read((soccer.locale_info)value, source);
		case 29:
			return Read((soccer.update_state)value, source);
		case 30:
			return Read((soccer.update_client_state)value, source);
		case 31:
			return Read((soccer.career_sp_request)value, source);
		case 32:
			return Read((soccer.career_reward)value, source);
		case 33:
			return Read((soccer.career_friends_progress)value, source);
		case 34:
			return Read((soccer.career_sp_end)value, source);
		case 35:
			return Read((soccer.friends_activity)value, source);
		case 36:
			return Read((soccer.purchase_other)value, source);
		case 37:
			return Read((soccer.purchase_other_result)value, source);
		case 38:
			return Read((soccer.open_timed_bag_for_product_request)value, source);
		case 39:
			return Read((soccer.open_timed_bag_for_product_response)value, source);
		case 40:
			return Read((soccer.start_timed_bag_for_slot_request)value, source);
		case 41:
			return Read((soccer.start_timed_bag_for_slot_response)value, source);
		case 42:
			return Read((soccer.open_timed_bag_for_slot_request)value, source);
		case 43:
			return Read((soccer.open_timed_bag_for_slot_response)value, source);
		case 44:
			return Read((soccer.shop_cards)value, source);
		case 45:
			return Read((soccer.ads_reward_token)value, source);
		case 46:
			return Read((soccer.ads_reward_token_origin)value, source);
		case 47:
			return Read((soccer.bundles_status)value, source);
		case 48:
			return Read((soccer.new_achievement_response)value, source);
		case 49:
			return Read((soccer.achievement_reward_response)value, source);
		case 50:
			return Read((soccer.referee_request_goalkeeper)value, source);
		case 51:
			return Read((soccer.cup_event_status_data)value, source);
		case 52:
			return Read((soccer.seasonal_leaderboard_response)value, source);
		case 53:
			return Read((soccer.seasonal_leaderboard_country_result)value, source);
		case 54:
			return Read((soccer.seasonal_leaderboard_result)value, source);
		case 55:
			return Read((soccer.update_counter)value, source);
		case 56:
			return Read((soccer.video_ads)value, source);
		case 57:
			return Read((soccer.video_ads_response)value, source);
		case 58:
			return Read((soccer.video_ads_reset_progressive_request)value, source);
		case 59:
			return Read((soccer.video_ads_reset_progressive_response)value, source);
		case 60:
			return Read((soccer.client_trigger_request)value, source);
		case 61:
			return Read((soccer.client_trigger_response)value, source);
		case 62:
			return Read((soccer.minigame_response)value, source);
		case 63:
			return Read((soccer.minigame_result)value, source);
		case 64:
			return Read((soccer.lucky_shot)value, source);
		case 65:
			return Read((soccer.video_ads_token_request)value, source);
		case 66:
			return Read((soccer.video_ads_token_response)value, source);
		case 67:
			return Read((soccer.video_ads_end_request)value, source);
		case 68:
			return Read((soccer.video_ads_timeout)value, source);
		case 69:
			return Read((soccer.lucky_shot_consolation)value, source);
		case 70:
			return Read((soccer.shop_deal_status)value, source);
		case 71:
			return Read((soccer.shop_deal_request)value, source);
		case 72:
			return Read((soccer.shop_deal_response)value, source);
		case 73:
			return Read((soccer.cup_event_vip_pass_response)value, source);
		case 74:
			return Read((soccer.equipment_update)value, source);
		// Enum keys from here on need a null guard before the cast. Unboxing null to a value type
		// throws NullReferenceException, so a null value is replaced by default(T), which is the
		// enum member whose underlying value is zero. Read then gets a real enum value and its
		// result comes back boxed.
		case 75:
			// A non-null value must be a boxed compression_type_enum, or a box the runtime accepts
			// as one. A boxed object of an unrelated class makes the unboxing cast throw
			// InvalidCastException.
			return Read(value == null ? default(soccer.envelope.compression_type_enum) : (soccer.envelope.compression_type_enum)value, source);
		case 76:
			return Read(value == null ? default(soccer.create_session.realm_enum) : (soccer.create_session.realm_enum)value, source);
		case 77:
			return Read((soccer.login_context)value, source);
		case 78:
			return Read(value == null ? default(soccer.session_state.current_game_state_enum) : (soccer.session_state.current_game_state_enum)value, source);
		case 79:
			return Read((soccer.free_coins_bonus)value, source);
		case 80:
			return Read((soccer.product_info)value, source);
		case 81:
			return Read((soccer.tier_info)value, source);
		case 82:
			return Read((soccer.referral_reward_info)value, source);
		case 83:
			return Read((soccer.mission_timings)value, source);
		case 84:
			return Read((soccer.bonus_info)value, source);
		case 85:
			return Read(value == null ? default(soccer.new_achievement_response.status_type) : (soccer.new_achievement_response.status_type)value, source);
		case 86:
			return Read(value == null ? default(soccer.achievement_reward_response.status_type) : (soccer.achievement_reward_response.status_type)value, source);
		case 87:
			return Read((soccer.leaderboard_country_entry)value, source);
		case 88:
			return Read((soccer.video_progressive)value, source);
		case 89:
			return Read((soccer.video_cooldown)value, source);
		case 90:
			return Read((soccer.video_interstitial)value, source);
		case 91:
			return Read(value == null ? default(soccer.video_ads_response.video_result_id) : (soccer.video_ads_response.video_result_id)value, source);
		case 92:
			return Read(value == null ? default(soccer.video_ads_response.placement_id) : (soccer.video_ads_response.placement_id)value, source);
		case 93:
			return Read(value == null ? default(soccer.video_ads_reset_progressive_request.placement_id) : (soccer.video_ads_reset_progressive_request.placement_id)value, source);
		case 94:
			return Read(value == null ? default(soccer.video_ads_reset_progressive_response.video_result_id) : (soccer.video_ads_reset_progressive_response.video_result_id)value, source);
		case 95:
			return Read(value == null ? default(soccer.video_ads_reset_progressive_response.placement_id) : (soccer.video_ads_reset_progressive_response.placement_id)value, source);
		case 96:
			return Read(value == null ? default(soccer.minigame_response.result_enum) : (soccer.minigame_response.result_enum)value, source);
		case 97:
			return Read(value == null ? default(soccer.lucky_shot_consolation.result_enum) : (soccer.lucky_shot_consolation.result_enum)value, source);
		case 98:
			return Read((soccer.shop_deal_card)value, source);
		case 99:
			return Read(value == null ? default(soccer.cup_event_vip_pass_response.result_enum) : (soccer.cup_event_vip_pass_response.result_enum)value, source);
		case 100:
			// Nested enum types are keyed by their own full type, so login_context.type_entry
			// (100) and login_context.notification_type (101) stay distinct even though both are
			// nested in login_context.
			return Read(value == null ? default(soccer.login_context.type_entry) : (soccer.login_context.type_entry)value, source);
		case 101:
			return Read(value == null ? default(soccer.login_context.notification_type) : (soccer.login_context.notification_type)value, source);
		case 102:
			return Read(value == null ? default(soccer.bonus_info.origin_enum) : (soccer.bonus_info.origin_enum)value, source);
		case 103:
			return Read(value == null ? default(soccer.bonus_info.type_enum) : (soccer.bonus_info.type_enum)value, source);
		case 104:
			return Read(value == null ? default(soccer.setting.setting_enum) : (soccer.setting.setting_enum)value, source);
		// setting_value takes no null guard, unlike the setting_enum case just above it, so a null
		// value is passed on as null instead of being replaced by a default.
		case 105:
			return Read((soccer.setting_value)value, source);
		case 106:
			return Read(value == null ? default(soccer.user_timed_bag.status_enum) : (soccer.user_timed_bag.status_enum)value, source);
		case 107:
			return Read(value == null ? default(soccer.subsystem_auth_token.subsystem_type) : (soccer.subsystem_auth_token.subsystem_type)value, source);
		case 108:
			return Read(value == null ? default(soccer.game_metadata.game_type_enum) : (soccer.game_metadata.game_type_enum)value, source);
		case 109:
			return Read(value == null ? default(soccer.game_metadata.tournament_progress_enum) : (soccer.game_metadata.tournament_progress_enum)value, source);
		case 110:
			return Read(value == null ? default(soccer.mission_progress_update.objective_type_enum) : (soccer.mission_progress_update.objective_type_enum)value, source);
		case 111:
			return Read(value == null ? default(soccer.player_passed.leaderboard_type) : (soccer.player_passed.leaderboard_type)value, source);
		case 112:
			return Read((soccer.ab_test_group_value)value, source);
		case 113:
			return Read(value == null ? default(soccer.match_data.state_enum) : (soccer.match_data.state_enum)value, source);
		case 114:
			return Read(value == null ? default(soccer.leaderboard_award.result_type) : (soccer.leaderboard_award.result_type)value, source);
		case 115:
			return Read(value == null ? default(soccer.leaderboard_result.result_type) : (soccer.leaderboard_result.result_type)value, source);
		case 116:
			return Read(value == null ? default(soccer.target.type_enum) : (soccer.target.type_enum)value, source);
		case 117:
			return Read(value == null ? default(soccer.target.class_enum) : (soccer.target.class_enum)value, source);
		case 118:
			return Read(value == null ? default(soccer.ads_reward.type_enum) : (soccer.ads_reward.type_enum)value, source);
		case 119:
			return Read((soccer.prize_item)value, source);
		case 120:
			return Read(value == null ? default(soccer.shop_deal_card.box_enum) : (soccer.shop_deal_card.box_enum)value, source);
		case 121:
			return Read((soccer.goalkeeper_outcome)value, source);
		case 122:
			return Read((soccer.lucky_ball)value, source);
		case 123:
			return Read((soccer.friend_online)value, source);
		case 124:
			return Read((soccer.update_settings_request)value, source);
		case 125:
			return Read((soccer.career_status_data)value, source);
		case 126:
			return Read((soccer.extra_time)value, source);
		case 127:
			return Read((soccer.bag_request)value, source);
		case 128:
			return Read((soccer.item_won)value, source);
		case 129:
			return Read((soccer.bot_match_reward)value, source);
		case 130:
			return Read((soccer.bot_match_end)value, source);
		case 131:
			return Read((soccer.m_user_info)value, source);
		case 132:
			return Read((soccer.free_gift)value, source);
		case 133:
			return Read((soccer.ab_test_info)value, source);
		case 134:
			return Read((soccer.abtest_registration)value, source);
		case 135:
			return Read((soccer.ads_reward)value, source);
		case 136:
			return Read((soccer.career_stage)value, source);
		case 137:
			return Read((soccer.configuration_changed)value, source);
		case 138:
			return Read((soccer.content_management_system_registration)value, source);
		case 139:
			return Read((soccer.create_session)value, source);
		case 140:
			return Read((soccer.cup_event_visible_data)value, source);
		case 141:
			return Read((soccer.cup_event_wrapped_data)value, source);
		case 142:
			return Read((soccer.customization_info)value, source);
		case 143:
			return Read((soccer.disconnect)value, source);
		case 144:
			return Read((soccer.engagement_bonus)value, source);
		case 145:
			return Read((soccer.enter_game_queue_result)value, source);
		case 146:
			return Read((soccer.envelope)value, source);
		case 147:
			return Read((soccer.friend_challenge)value, source);
		case 148:
			return Read((soccer.friend_progress)value, source);
		case 149:
			return Read((soccer.game_metadata)value, source);
		case 150:
			return Read((soccer.game_started)value, source);
		case 151:
			return Read((soccer.gift_action)value, source);
		case 152:
			return Read((soccer.gift_action_result)value, source);
		case 153:
			return Read((soccer.gifting_exchange)value, source);
		case 154:
			return Read((soccer.gifting_exchange_party)value, source);
		case 155:
			return Read((soccer.kv_map)value, source);
		case 156:
			return Read((soccer.leaderboard_award)value, source);
		case 157:
			return Read((soccer.leaderboard_entry)value, source);
		case 158:
			return Read((soccer.leaderboard_result)value, source);
		case 159:
			return Read((soccer.match_data)value, source);
		case 160:
			return Read((soccer.mission_progress)value, source);
		case 161:
			return Read((soccer.mission_progress_request)value, source);
		case 162:
			return Read((soccer.mission_progress_update)value, source);
		case 163:
			return Read((soccer.offline_game_report)value, source);
		case 164:
			return Read((soccer.ongoing_game)value, source);
		case 165:
			return Read((soccer.pang)value, source);
		case 166:
			return Read((soccer.ping)value, source);
		case 167:
			return Read((soccer.player_customization)value, source);
		case 168:
			return Read((soccer.player_passed)value, source);
		case 169:
			return Read((soccer.referee_field_ready_request)value, source);
		case 170:
			return Read((soccer.referee_request)value, source);
		case 171:
			return Read((soccer.referee_response)value, source);
		case 172:
			return Read((soccer.request_match)value, source);
		case 173:
			return Read((soccer.searched_user_info)value, source);
		case 174:
			return Read((soccer.seasonal_leaderboard_registration)value, source);
		case 175:
			return Read((soccer.setting)value, source);
		case 176:
			return Read((soccer.shop_card)value, source);
		case 177:
			return Read((soccer.shot_outcome)value, source);
		case 178:
			return Read((soccer.shot_setup)value, source);
		case 179:
			return Read((soccer.shot_taken)value, source);
		case 180:
			return Read((soccer.spin_result)value, source);
		case 181:
			return Read((soccer.subsystem_auth_token)value, source);
		case 182:
			return Read((soccer.target)value, source);
		case 183:
			return Read((soccer.timed_bag_info)value, source);
		case 184:
			return Read((soccer.tournament_event)value, source);
		case 185:
			return Read((soccer.tournament_queue_progress)value, source);
		case 186:
			return Read((soccer.tournament_state)value, source);
		case 187:
			return Read((soccer.turn_end)value, source);
		case 188:
			return Read((soccer.turn_start)value, source);
		case 189:
			return Read((soccer.turn_timeout)value, source);
		case 190:
			return Read((soccer.user_info_result)value, source);
		case 191:
			return Read((soccer.user_timed_bag)value, source);
		case 192:
			return Read((soccer.vector)value, source);
		case 193:
			return Read((soccer.wall_configuration)value, source);
		case 194:
			return Read((soccer.welcome_bonus)value, source);
		// This is the last key. Any type added to knownTypes needs a matching case here, or its
		// values come back as null from this method.
		case 195:
			return Read((soccer.user_data)value, source);
		}
		// Only a key with no matching case reaches this return. The result is null, with no
		// exception, so callers can't tell an unknown key apart from a Read that returned null.
		return null;
	}
}
