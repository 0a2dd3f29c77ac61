using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using soccer;

public sealed partial class GameDTO : TypeModel
{
	/// <summary>
	/// Writes one req as a flat protobuf message. Field 1, the type, is always written. Every other
	/// field is written only when it differs from its default: null, empty string, 0 or 0.0. Fields
	/// go out in ascending field-number order. Nothing here ties a payload to the chosen type, so
	/// several payloads can be set at once and each non-default one is written.
	/// </summary>
	private static void Write(req req, ProtoWriter writer)
	{
		// This is an exact type check. A subclass of req could carry members this writer knows
		// nothing about, so it is rejected rather than cut down to the base fields.
		if (req.GetType() != typeof(req))
		{
			ThrowUnexpectedSubtype(typeof(req), req.GetType());
		}
		// The type is read once, so the switch and the enum exception below both see the same
		// value.
		req.type_enum type_enum = req.type;
		// The header for field 1 is written before the value is checked. The type has no default
		// check, so it is written even when it equals the enum's default. Its header is 1<<3|0 =
		// 0x08, one byte.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Maps each enum member to its fixed wire number. The numbers have gaps and do not follow
		// the order of the cases, so they cannot be derived from a member's position. A new member
		// needs its own case with its agreed wire number.
		switch (type_enum)
		{
		case req.type_enum.create_session:
			// Wire numbers up to 127 encode as one varint byte, and 128 to 182 as two. For
			// example, 182 encodes as 0xB6 0x01.
			ProtoWriter.WriteInt32(1, writer);
			break;
		case req.type_enum.session_state:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case req.type_enum.ping:
			ProtoWriter.WriteInt32(3, writer);
			break;
		case req.type_enum.calibrate_ping:
			// calibrate_ping sits next to ping (3) but goes out as 24. Only the wire number
			// reaches the server; the order of the cases does not matter.
			ProtoWriter.WriteInt32(24, writer);
			break;
		case req.type_enum.enter_game_queue_request:
			ProtoWriter.WriteInt32(4, writer);
			break;
		case req.type_enum.game_starting:
			ProtoWriter.WriteInt32(5, writer);
			break;
		case req.type_enum.game_ended:
			ProtoWriter.WriteInt32(6, writer);
			break;
		case req.type_enum.disconnect:
			ProtoWriter.WriteInt32(7, writer);
			break;
		// shot_taken is type 8, but its payload is written under field 9. Type wire numbers and
		// payload field numbers are separate sets and do not line up.
		case req.type_enum.shot_taken:
			ProtoWriter.WriteInt32(8, writer);
			break;
		case req.type_enum.animate_shot:
			ProtoWriter.WriteInt32(10, writer);
			break;
		case req.type_enum.animate_shot_finished:
			ProtoWriter.WriteInt32(11, writer);
			break;
		case req.type_enum.shot_outcome:
			ProtoWriter.WriteInt32(12, writer);
			break;
		case req.type_enum.kickoff_distribution:
			ProtoWriter.WriteInt32(15, writer);
			break;
		case req.type_enum.turn_decision:
			ProtoWriter.WriteInt32(16, writer);
			break;
		case req.type_enum.turn_decision_override:
			ProtoWriter.WriteInt32(17, writer);
			break;
		case req.type_enum.start_penalties:
			ProtoWriter.WriteInt32(18, writer);
			break;
		case req.type_enum.tackle_taken:
			ProtoWriter.WriteInt32(21, writer);
			break;
		case req.type_enum.goalkeeper_shape:
			ProtoWriter.WriteInt32(22, writer);
			break;
		case req.type_enum.goalkeeper_shape_override:
			ProtoWriter.WriteInt32(23, writer);
			break;
		case req.type_enum.disconnect_state:
			ProtoWriter.WriteInt32(25, writer);
			break;
		case req.type_enum.session_complete:
			ProtoWriter.WriteInt32(26, writer);
			break;
		case req.type_enum.auth_session:
			ProtoWriter.WriteInt32(27, writer);
			break;
		case req.type_enum.broadcast:
			ProtoWriter.WriteInt32(29, writer);
			break;
		case req.type_enum.handshake_request:
			ProtoWriter.WriteInt32(30, writer);
			break;
		case req.type_enum.handshake_response:
			ProtoWriter.WriteInt32(31, writer);
			break;
		case req.type_enum.logout:
			ProtoWriter.WriteInt32(32, writer);
			break;
		case req.type_enum.free_back_pass:
			ProtoWriter.WriteInt32(33, writer);
			break;
		case req.type_enum.error:
			ProtoWriter.WriteInt32(34, writer);
			break;
		case req.type_enum.load_complete:
			ProtoWriter.WriteInt32(35, writer);
			break;
		case req.type_enum.game_info_update:
			ProtoWriter.WriteInt32(36, writer);
			break;
		case req.type_enum.last_known_seq:
			ProtoWriter.WriteInt32(37, writer);
			break;
		case req.type_enum.redirect:
			ProtoWriter.WriteInt32(38, writer);
			break;
		case req.type_enum.client_info:
			ProtoWriter.WriteInt32(39, writer);
			break;
		case req.type_enum.user_info_request:
			ProtoWriter.WriteInt32(40, writer);
			break;
		case req.type_enum.user_info_response:
			ProtoWriter.WriteInt32(41, writer);
			break;
		case req.type_enum.configuration_changed:
			ProtoWriter.WriteInt32(42, writer);
			break;
		case req.type_enum.enter_game_queue_response:
			ProtoWriter.WriteInt32(43, writer);
			break;
		// tournament_state is 45 and tournament_start is 44, listed in reverse. A switch has no
		// order dependence, so this changes nothing on the wire.
		case req.type_enum.tournament_state:
			ProtoWriter.WriteInt32(45, writer);
			break;
		case req.type_enum.tournament_start:
			ProtoWriter.WriteInt32(44, writer);
			break;
		case req.type_enum.disconnect_game:
			ProtoWriter.WriteInt32(49, writer);
			break;
		case req.type_enum.update_current_events:
			ProtoWriter.WriteInt32(50, writer);
			break;
		case req.type_enum.client_event_update:
			ProtoWriter.WriteInt32(52, writer);
			break;
		case req.type_enum.request_match:
			ProtoWriter.WriteInt32(53, writer);
			break;
		case req.type_enum.match_request:
			ProtoWriter.WriteInt32(54, writer);
			break;
		case req.type_enum.get_friend_request:
			ProtoWriter.WriteInt32(55, writer);
			break;
		case req.type_enum.get_friend_response:
			ProtoWriter.WriteInt32(56, writer);
			break;
		case req.type_enum.add_friend_request:
			ProtoWriter.WriteInt32(57, writer);
			break;
		case req.type_enum.accept_friend:
			ProtoWriter.WriteInt32(58, writer);
			break;
		case req.type_enum.chat_message:
			ProtoWriter.WriteInt32(59, writer);
			break;
		case req.type_enum.chat_message_notification:
			ProtoWriter.WriteInt32(60, writer);
			break;
		case req.type_enum.user_info_update:
			ProtoWriter.WriteInt32(61, writer);
			break;
		case req.type_enum.collect_coins_request:
			ProtoWriter.WriteInt32(69, writer);
			break;
		case req.type_enum.collect_coins_response:
			ProtoWriter.WriteInt32(70, writer);
			break;
		case req.type_enum.validate_transaction_request:
			ProtoWriter.WriteInt32(71, writer);
			break;
		case req.type_enum.validate_transaction_response:
			ProtoWriter.WriteInt32(72, writer);
			break;
		case req.type_enum.purchase_product_request:
			ProtoWriter.WriteInt32(73, writer);
			break;
		case req.type_enum.purchase_product_response:
			ProtoWriter.WriteInt32(74, writer);
			break;
		case req.type_enum.upgrade_guest_request:
			ProtoWriter.WriteInt32(75, writer);
			break;
		case req.type_enum.upgrade_guest_response:
			ProtoWriter.WriteInt32(76, writer);
			break;
		case req.type_enum.match_request_declined:
			ProtoWriter.WriteInt32(83, writer);
			break;
		case req.type_enum.decline_match_request:
			ProtoWriter.WriteInt32(84, writer);
			break;
		case req.type_enum.search_user_request:
			ProtoWriter.WriteInt32(85, writer);
			break;
		case req.type_enum.search_user_response:
			ProtoWriter.WriteInt32(86, writer);
			break;
		case req.type_enum.spin_request:
			ProtoWriter.WriteInt32(89, writer);
			break;
		case req.type_enum.spin_response:
			ProtoWriter.WriteInt32(90, writer);
			break;
		case req.type_enum.offline_game_debit:
			ProtoWriter.WriteInt32(91, writer);
			break;
		case req.type_enum.referee_request:
			ProtoWriter.WriteInt32(93, writer);
			break;
		case req.type_enum.referee_response:
			ProtoWriter.WriteInt32(94, writer);
			break;
		case req.type_enum.referee_field_ready_request:
			ProtoWriter.WriteInt32(95, writer);
			break;
		case req.type_enum.game_started_notification:
			ProtoWriter.WriteInt32(96, writer);
			break;
		case req.type_enum.delete_friend:
			ProtoWriter.WriteInt32(97, writer);
			break;
		case req.type_enum.tournament_event:
			ProtoWriter.WriteInt32(98, writer);
			break;
		case req.type_enum.tournament_queue_progress:
			ProtoWriter.WriteInt32(99, writer);
			break;
		case req.type_enum.signal_availability:
			ProtoWriter.WriteInt32(100, writer);
			break;
		case req.type_enum.signal_unavailability:
			ProtoWriter.WriteInt32(101, writer);
			break;
		case req.type_enum.set_accept_challenges:
			ProtoWriter.WriteInt32(102, writer);
			break;
		case req.type_enum.reward_facebook_referrals:
			ProtoWriter.WriteInt32(103, writer);
			break;
		case req.type_enum.get_mission_progress_request:
			ProtoWriter.WriteInt32(104, writer);
			break;
		case req.type_enum.get_mission_progress_response:
			ProtoWriter.WriteInt32(105, writer);
			break;
		case req.type_enum.set_ab_test_info:
			ProtoWriter.WriteInt32(106, writer);
			break;
		case req.type_enum.gift_action_request:
			ProtoWriter.WriteInt32(107, writer);
			break;
		case req.type_enum.gift_action_response:
			ProtoWriter.WriteInt32(108, writer);
			break;
		case req.type_enum.shot_setup:
			ProtoWriter.WriteInt32(109, writer);
			break;
		case req.type_enum.turn_start:
			ProtoWriter.WriteInt32(110, writer);
			break;
		case req.type_enum.turn_end:
			ProtoWriter.WriteInt32(111, writer);
			break;
		case req.type_enum.turn_timeout:
			ProtoWriter.WriteInt32(112, writer);
			break;
		case req.type_enum.equipped_items:
			ProtoWriter.WriteInt32(113, writer);
			break;
		case req.type_enum.new_items:
			ProtoWriter.WriteInt32(114, writer);
			break;
		case req.type_enum.extra_time:
			ProtoWriter.WriteInt32(115, writer);
			break;
		case req.type_enum.bot_match_reward:
			ProtoWriter.WriteInt32(116, writer);
			break;
		case req.type_enum.bot_match_end:
			ProtoWriter.WriteInt32(117, writer);
			break;
		case req.type_enum.bag_request:
			ProtoWriter.WriteInt32(118, writer);
			break;
		case req.type_enum.bag_response:
			ProtoWriter.WriteInt32(119, writer);
			break;
		case req.type_enum.bot_match_start:
			ProtoWriter.WriteInt32(120, writer);
			break;
		case req.type_enum.minimize_game:
			ProtoWriter.WriteInt32(121, writer);
			break;
		case req.type_enum.tutorial_shown:
			ProtoWriter.WriteInt32(122, writer);
			break;
		case req.type_enum.get_leaderboard_response:
			ProtoWriter.WriteInt32(123, writer);
			break;
		case req.type_enum.get_leaderboard_result:
			ProtoWriter.WriteInt32(124, writer);
			break;
		case req.type_enum.bot_timer_start:
			ProtoWriter.WriteInt32(125, writer);
			break;
		case req.type_enum.game_timeout:
			ProtoWriter.WriteInt32(126, writer);
			break;
		case req.type_enum.stat:
			ProtoWriter.WriteInt32(127, writer);
			break;
		case req.type_enum.time_out:
			ProtoWriter.WriteInt32(128, writer);
			break;
		case req.type_enum.set_last_achievements:
			ProtoWriter.WriteInt32(129, writer);
			break;
		case req.type_enum.change_locale_request:
			ProtoWriter.WriteInt32(130, writer);
			break;
		case req.type_enum.update_state:
			ProtoWriter.WriteInt32(131, writer);
			break;
		case req.type_enum.update_client_state:
			ProtoWriter.WriteInt32(132, writer);
			break;
		case req.type_enum.goalkeeper_outcome:
			ProtoWriter.WriteInt32(133, writer);
			break;
		case req.type_enum.lucky_ball:
			ProtoWriter.WriteInt32(134, writer);
			break;
		case req.type_enum.friend_online:
			ProtoWriter.WriteInt32(135, writer);
			break;
		case req.type_enum.update_settings_request:
			ProtoWriter.WriteInt32(136, writer);
			break;
		case req.type_enum.career_status_update:
			ProtoWriter.WriteInt32(137, writer);
			break;
		case req.type_enum.career_sp_request:
			ProtoWriter.WriteInt32(138, writer);
			break;
		case req.type_enum.career_reward:
			ProtoWriter.WriteInt32(139, writer);
			break;
		case req.type_enum.career_friends_progress:
			ProtoWriter.WriteInt32(140, writer);
			break;
		case req.type_enum.career_sp_end:
			ProtoWriter.WriteInt32(141, writer);
			break;
		case req.type_enum.friends_activity:
			ProtoWriter.WriteInt32(142, writer);
			break;
		case req.type_enum.purchase_other_request:
			ProtoWriter.WriteInt32(143, writer);
			break;
		case req.type_enum.purchase_other_response:
			ProtoWriter.WriteInt32(144, writer);
			break;
		case req.type_enum.open_timed_bag_for_product_request:
			ProtoWriter.WriteInt32(145, writer);
			break;
		case req.type_enum.open_timed_bag_for_product_response:
			ProtoWriter.WriteInt32(146, writer);
			break;
		case req.type_enum.start_timed_bag_for_slot_request:
			ProtoWriter.WriteInt32(147, writer);
			break;
		case req.type_enum.start_timed_bag_for_slot_response:
			ProtoWriter.WriteInt32(148, writer);
			break;
		case req.type_enum.open_timed_bag_for_slot_request:
			ProtoWriter.WriteInt32(149, writer);
			break;
		case req.type_enum.open_timed_bag_for_slot_response:
			ProtoWriter.WriteInt32(150, writer);
			break;
		case req.type_enum.shop_cards:
			ProtoWriter.WriteInt32(151, writer);
			break;
		case req.type_enum.ads_reward_token:
			ProtoWriter.WriteInt32(152, writer);
			break;
		case req.type_enum.ads_reward_token_request:
			ProtoWriter.WriteInt32(153, writer);
			break;
		case req.type_enum.bundles_status:
			ProtoWriter.WriteInt32(154, writer);
			break;
		case req.type_enum.new_achievement_response:
			ProtoWriter.WriteInt32(155, writer);
			break;
		case req.type_enum.achievement_reward_request:
			ProtoWriter.WriteInt32(156, writer);
			break;
		case req.type_enum.achievement_reward_response:
			ProtoWriter.WriteInt32(157, writer);
			break;
		case req.type_enum.referee_request_goalkeeper:
			ProtoWriter.WriteInt32(158, writer);
			break;
		case req.type_enum.session_lost:
			ProtoWriter.WriteInt32(159, writer);
			break;
		case req.type_enum.players_available_request:
			ProtoWriter.WriteInt32(160, writer);
			break;
		case req.type_enum.players_available_response:
			ProtoWriter.WriteInt32(161, writer);
			break;
		case req.type_enum.cup_event_status_update:
			ProtoWriter.WriteInt32(162, writer);
			break;
		case req.type_enum.seasonal_leaderboard_response:
			ProtoWriter.WriteInt32(163, writer);
			break;
		case req.type_enum.seasonal_leaderboard_country_request:
			ProtoWriter.WriteInt32(164, writer);
			break;
		case req.type_enum.seasonal_leaderboard_country_response:
			ProtoWriter.WriteInt32(165, writer);
			break;
		case req.type_enum.seasonal_leaderboard_result:
			ProtoWriter.WriteInt32(166, writer);
			break;
		case req.type_enum.update_counter:
			ProtoWriter.WriteInt32(167, writer);
			break;
		case req.type_enum.video_ads_status:
			ProtoWriter.WriteInt32(170, writer);
			break;
		case req.type_enum.video_ads_response:
			ProtoWriter.WriteInt32(171, writer);
			break;
		case req.type_enum.video_ads_reset_progressive_request:
			ProtoWriter.WriteInt32(172, writer);
			break;
		case req.type_enum.video_ads_reset_progressive_response:
			ProtoWriter.WriteInt32(173, writer);
			break;
		case req.type_enum.client_trigger_request:
			ProtoWriter.WriteInt32(174, writer);
			break;
		case req.type_enum.client_trigger_response:
			ProtoWriter.WriteInt32(175, writer);
			break;
		case req.type_enum.minigame_response:
			ProtoWriter.WriteInt32(176, writer);
			break;
		case req.type_enum.minigame_result:
			ProtoWriter.WriteInt32(177, writer);
			break;
		case req.type_enum.lucky_shot_update_response:
			ProtoWriter.WriteInt32(178, writer);
			break;
		case req.type_enum.video_ads_token_request:
			ProtoWriter.WriteInt32(179, writer);
			break;
		case req.type_enum.video_ads_token_response:
			ProtoWriter.WriteInt32(180, writer);
			break;
		case req.type_enum.video_ads_end_request:
			ProtoWriter.WriteInt32(181, writer);
			break;
		case req.type_enum.video_ads_timeout:
			ProtoWriter.WriteInt32(182, writer);
			break;
		case req.type_enum.confirm_game_start_request:
			ProtoWriter.WriteInt32(183, writer);
			break;
		case req.type_enum.report_shot_outcome_request:
			ProtoWriter.WriteInt32(184, writer);
			break;
		case req.type_enum.report_luckyshot_outcome_request:
			ProtoWriter.WriteInt32(185, writer);
			break;
		case req.type_enum.end_single_player_game_request:
			ProtoWriter.WriteInt32(186, writer);
			break;
		case req.type_enum.opponent_plunge_event:
			ProtoWriter.WriteInt32(187, writer);
			break;
		case req.type_enum.emoticon_event:
			ProtoWriter.WriteInt32(188, writer);
			break;
		case req.type_enum.leave_game_request:
			ProtoWriter.WriteInt32(189, writer);
			break;
		case req.type_enum.SHOP_DEALS:
			ProtoWriter.WriteInt32(190, writer);
			break;
		case req.type_enum.MINIGAME:
			ProtoWriter.WriteInt32(191, writer);
			break;
		case req.type_enum.MINIGAME_UPDATE:
			ProtoWriter.WriteInt32(192, writer);
			break;
		case req.type_enum.LUCKYSHOT_CONSOLATION:
			ProtoWriter.WriteInt32(193, writer);
			break;
		case req.type_enum.CUP_EVENT_VIP_PASS:
			ProtoWriter.WriteInt32(194, writer);
			break;
		case req.type_enum.desync:
			ProtoWriter.WriteInt32(195, writer);
			break;
		case req.type_enum.POM_REWARD:
			ProtoWriter.WriteInt32(196, writer);
			break;
		// A value with no case above, such as an integer cast to the enum, throws here instead of
		// writing an unknown number. By then the field 1 header has already been written to the
		// writer.
		default:
			ProtoWriter.ThrowEnumException(writer, type_enum);
			break;
		}
		// Nested messages are length-delimited (WireType.String is wire type 2). StartSubItem
		// opens a length scope, the nested Write fills it, and EndSubItem closes it and settles
		// the length prefix. The three calls must stay paired and properly nested, with each token
		// passed back to EndSubItem on the same writer.
		create_session create_session_data = req.create_session_data;
		if (create_session_data != null)
		{
			// Fields 1 to 15 have a one-byte header, and from field 16 on the header takes two
			// bytes.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(create_session_data, writer);
			Write(create_session_data, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		session_state session_state_data = req.session_state_data;
		if (session_state_data != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(session_state_data, writer);
			Write(session_state_data, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		enter_game_queue_request enter_game_queue_request_data = req.enter_game_queue_request_data;
		if (enter_game_queue_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(enter_game_queue_request_data, writer);
			Write(enter_game_queue_request_data, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
		game_starting game_starting_data = req.game_starting_data;
		if (game_starting_data != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token4 = ProtoWriter.StartSubItem(game_starting_data, writer);
			Write(game_starting_data, writer);
			ProtoWriter.EndSubItem(token4, writer);
		}
		game_ended game_ended_data = req.game_ended_data;
		if (game_ended_data != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token5 = ProtoWriter.StartSubItem(game_ended_data, writer);
			Write(game_ended_data, writer);
			ProtoWriter.EndSubItem(token5, writer);
		}
		disconnect disconnect_data = req.disconnect_data;
		if (disconnect_data != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			SubItemToken token6 = ProtoWriter.StartSubItem(disconnect_data, writer);
			Write(disconnect_data, writer);
			ProtoWriter.EndSubItem(token6, writer);
		}
		shot_taken shot_taken_data = req.shot_taken_data;
		if (shot_taken_data != null)
		{
			// The payload uses field 9 even though the shot_taken type number is 8. Keep this
			// field number as it is; the receiver matches on it, not on the type number.
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			SubItemToken token7 = ProtoWriter.StartSubItem(shot_taken_data, writer);
			Write(shot_taken_data, writer);
			ProtoWriter.EndSubItem(token7, writer);
		}
		// animate_shot_data has the same type as shot_taken_data and goes through the same nested
		// writer. Only its field number, 10 instead of 9, tells the receiver which of the two it
		// is.
		shot_taken animate_shot_data = req.animate_shot_data;
		if (animate_shot_data != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			SubItemToken token8 = ProtoWriter.StartSubItem(animate_shot_data, writer);
			Write(animate_shot_data, writer);
			ProtoWriter.EndSubItem(token8, writer);
		}
		shot_outcome shot_outcome_data = req.shot_outcome_data;
		if (shot_outcome_data != null)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			SubItemToken token9 = ProtoWriter.StartSubItem(shot_outcome_data, writer);
			Write(shot_outcome_data, writer);
			ProtoWriter.EndSubItem(token9, writer);
		}
		// The ping payload is field 14, while the ping type is 3.
		ping ping_data = req.ping_data;
		if (ping_data != null)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			SubItemToken token10 = ProtoWriter.StartSubItem(ping_data, writer);
			Write(ping_data, writer);
			ProtoWriter.EndSubItem(token10, writer);
		}
		// Same pattern as ping_data, under field 15.
		pang pang_data = req.pang_data;
		if (pang_data != null)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
			SubItemToken token11 = ProtoWriter.StartSubItem(pang_data, writer);
			Write(pang_data, writer);
			ProtoWriter.EndSubItem(token11, writer);
		}
		// A value of exactly 0.0 is omitted, and so is -0.0, because it compares equal to 0.0. NaN
		// compares unequal to everything, so a NaN value is written.
		double rtt_data = req.rtt_data;
		if (rtt_data != 0.0)
		{
			// Fixed64 carries the double as 8 raw bytes. The header for field 16 is 16<<3|1 = 129,
			// which encodes as 0x81 0x01, so a present value costs 10 bytes.
			ProtoWriter.WriteFieldHeader(16, WireType.Fixed64, writer);
			ProtoWriter.WriteDouble(rtt_data, writer);
		}
		// This request payload is a bare string, not a nested message.
		string user_info_request_data = req.user_info_request_data;
		// Null and empty strings are both skipped. The receiver sees a missing field in either
		// case and cannot tell them apart.
		if (user_info_request_data != null && user_info_request_data != "")
		{
			ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
			ProtoWriter.WriteString(user_info_request_data, writer);
		}
		user_info_result user_info_response_data = req.user_info_response_data;
		if (user_info_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
			SubItemToken token12 = ProtoWriter.StartSubItem(user_info_response_data, writer);
			Write(user_info_response_data, writer);
			ProtoWriter.EndSubItem(token12, writer);
		}
		configuration_changed configuration_changed_data = req.configuration_changed_data;
		if (configuration_changed_data != null)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
			SubItemToken token13 = ProtoWriter.StartSubItem(configuration_changed_data, writer);
			Write(configuration_changed_data, writer);
			ProtoWriter.EndSubItem(token13, writer);
		}
		// The response payload type is enter_game_queue_result, written under field 21, while the
		// matching message type is 43.
		enter_game_queue_result enter_game_queue_response_data = req.enter_game_queue_response_data;
		if (enter_game_queue_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
			SubItemToken token14 = ProtoWriter.StartSubItem(enter_game_queue_response_data, writer);
			Write(enter_game_queue_response_data, writer);
			ProtoWriter.EndSubItem(token14, writer);
		}
		tournament_state tournament_state_data = req.tournament_state_data;
		if (tournament_state_data != null)
		{
			ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
			SubItemToken token15 = ProtoWriter.StartSubItem(tournament_state_data, writer);
			Write(tournament_state_data, writer);
			ProtoWriter.EndSubItem(token15, writer);
		}
		request_match request_match_data = req.request_match_data;
		if (request_match_data != null)
		{
			ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
			SubItemToken token16 = ProtoWriter.StartSubItem(request_match_data, writer);
			Write(request_match_data, writer);
			ProtoWriter.EndSubItem(token16, writer);
		}
		match_request match_request_data = req.match_request_data;
		if (match_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
			SubItemToken token17 = ProtoWriter.StartSubItem(match_request_data, writer);
			Write(match_request_data, writer);
			ProtoWriter.EndSubItem(token17, writer);
		}
		// Repeated message field. Each element gets its own field-25 header and length scope,
		// written in list order. A null or empty list writes nothing. The receiver gathers the
		// repeated field-25 entries back into one list.
		List<friend_info> get_friend_response_data = req.get_friend_response_data;
		if (get_friend_response_data != null)
		{
			List<friend_info> list = get_friend_response_data;
			// The using block disposes the List enumerator. Adding to or removing from the list
			// while this loop runs makes MoveNext throw InvalidOperationException.
			using (List<friend_info>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					friend_info current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
					SubItemToken token18 = ProtoWriter.StartSubItem(current, writer);
					Write(current, writer);
					ProtoWriter.EndSubItem(token18, writer);
				}
			}
		}
		// A friend is added by a bare string. As with the other single strings, an empty value is
		// not sent at all.
		string add_friend_data = req.add_friend_data;
		if (add_friend_data != null && add_friend_data != "")
		{
			ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
			ProtoWriter.WriteString(add_friend_data, writer);
		}
		chat_message chat_message_data = req.chat_message_data;
		if (chat_message_data != null)
		{
			ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
			SubItemToken token19 = ProtoWriter.StartSubItem(chat_message_data, writer);
			Write(chat_message_data, writer);
			ProtoWriter.EndSubItem(token19, writer);
		}
		chat_message_notification chat_message_notification_data = req.chat_message_notification_data;
		if (chat_message_notification_data != null)
		{
			ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
			SubItemToken token20 = ProtoWriter.StartSubItem(chat_message_notification_data, writer);
			Write(chat_message_notification_data, writer);
			ProtoWriter.EndSubItem(token20, writer);
		}
		user_info_update user_info_update_data = req.user_info_update_data;
		if (user_info_update_data != null)
		{
			ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
			SubItemToken token21 = ProtoWriter.StartSubItem(user_info_update_data, writer);
			Write(user_info_update_data, writer);
			ProtoWriter.EndSubItem(token21, writer);
		}
		collect_free_coins_result collect_free_coins_response_data = req.collect_free_coins_response_data;
		if (collect_free_coins_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
			SubItemToken token22 = ProtoWriter.StartSubItem(collect_free_coins_response_data, writer);
			Write(collect_free_coins_response_data, writer);
			ProtoWriter.EndSubItem(token22, writer);
		}
		validate_transaction validate_transaction_request_data = req.validate_transaction_request_data;
		if (validate_transaction_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
			SubItemToken token23 = ProtoWriter.StartSubItem(validate_transaction_request_data, writer);
			Write(validate_transaction_request_data, writer);
			ProtoWriter.EndSubItem(token23, writer);
		}
		// The request and response for transaction validation use neighbouring fields 31 and 32.
		// Nothing stops both from being written in the same message.
		validate_transaction_result validate_transaction_response_data = req.validate_transaction_response_data;
		if (validate_transaction_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
			SubItemToken token24 = ProtoWriter.StartSubItem(validate_transaction_response_data, writer);
			Write(validate_transaction_response_data, writer);
			ProtoWriter.EndSubItem(token24, writer);
		}
		purchase_product purchase_product_request_data = req.purchase_product_request_data;
		if (purchase_product_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
			SubItemToken token25 = ProtoWriter.StartSubItem(purchase_product_request_data, writer);
			Write(purchase_product_request_data, writer);
			ProtoWriter.EndSubItem(token25, writer);
		}
		purchase_product_result purchase_product_response_data = req.purchase_product_response_data;
		if (purchase_product_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
			SubItemToken token26 = ProtoWriter.StartSubItem(purchase_product_response_data, writer);
			Write(purchase_product_response_data, writer);
			ProtoWriter.EndSubItem(token26, writer);
		}
		upgrade_guest upgrade_guest_request_data = req.upgrade_guest_request_data;
		if (upgrade_guest_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
			SubItemToken token27 = ProtoWriter.StartSubItem(upgrade_guest_request_data, writer);
			Write(upgrade_guest_request_data, writer);
			ProtoWriter.EndSubItem(token27, writer);
		}
		upgrade_guest_result upgrade_guest_response_data = req.upgrade_guest_response_data;
		if (upgrade_guest_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
			SubItemToken token28 = ProtoWriter.StartSubItem(upgrade_guest_response_data, writer);
			Write(upgrade_guest_response_data, writer);
			ProtoWriter.EndSubItem(token28, writer);
		}
		match_request_declined match_request_declined_data = req.match_request_declined_data;
		if (match_request_declined_data != null)
		{
			ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
			SubItemToken token29 = ProtoWriter.StartSubItem(match_request_declined_data, writer);
			Write(match_request_declined_data, writer);
			ProtoWriter.EndSubItem(token29, writer);
		}
		decline_match_request decline_match_request_data = req.decline_match_request_data;
		if (decline_match_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
			SubItemToken token30 = ProtoWriter.StartSubItem(decline_match_request_data, writer);
			Write(decline_match_request_data, writer);
			ProtoWriter.EndSubItem(token30, writer);
		}
		string search_user_request_data = req.search_user_request_data;
		if (search_user_request_data != null && search_user_request_data != "")
		{
			ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
			ProtoWriter.WriteString(search_user_request_data, writer);
		}
		// Same repeated layout as the friend list, one field-43 entry per search result.
		List<searched_user_info> search_user_response_data = req.search_user_response_data;
		if (search_user_response_data != null)
		{
			List<searched_user_info> list2 = search_user_response_data;
			using (List<searched_user_info>.Enumerator enumerator2 = list2.GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					searched_user_info current2 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
					SubItemToken token31 = ProtoWriter.StartSubItem(current2, writer);
					Write(current2, writer);
					ProtoWriter.EndSubItem(token31, writer);
				}
			}
		}
		spin_result spin_response_data = req.spin_response_data;
		if (spin_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
			SubItemToken token32 = ProtoWriter.StartSubItem(spin_response_data, writer);
			Write(spin_response_data, writer);
			ProtoWriter.EndSubItem(token32, writer);
		}
		// Each report is a separate field-47 entry, and an empty list sends nothing. The receiver
		// therefore cannot tell an empty report list from an absent one.
		List<offline_game_report> offline_game_debit_data = req.offline_game_debit_data;
		if (offline_game_debit_data != null)
		{
			List<offline_game_report> list3 = offline_game_debit_data;
			using (List<offline_game_report>.Enumerator enumerator3 = list3.GetEnumerator())
			{
				while (enumerator3.MoveNext())
				{
					offline_game_report current3 = enumerator3.Current;
					ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
					SubItemToken token33 = ProtoWriter.StartSubItem(current3, writer);
					Write(current3, writer);
					ProtoWriter.EndSubItem(token33, writer);
				}
			}
		}
		referee_request referee_request_data = req.referee_request_data;
		if (referee_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
			SubItemToken token34 = ProtoWriter.StartSubItem(referee_request_data, writer);
			Write(referee_request_data, writer);
			ProtoWriter.EndSubItem(token34, writer);
		}
		referee_response referee_response_data = req.referee_response_data;
		if (referee_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
			SubItemToken token35 = ProtoWriter.StartSubItem(referee_response_data, writer);
			Write(referee_response_data, writer);
			ProtoWriter.EndSubItem(token35, writer);
		}
		referee_field_ready_request referee_field_ready_request_data = req.referee_field_ready_request_data;
		if (referee_field_ready_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
			SubItemToken token36 = ProtoWriter.StartSubItem(referee_field_ready_request_data, writer);
			Write(referee_field_ready_request_data, writer);
			ProtoWriter.EndSubItem(token36, writer);
		}
		game_started game_started_data = req.game_started_data;
		if (game_started_data != null)
		{
			ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
			SubItemToken token37 = ProtoWriter.StartSubItem(game_started_data, writer);
			Write(game_started_data, writer);
			ProtoWriter.EndSubItem(token37, writer);
		}
		string delete_friend_data = req.delete_friend_data;
		if (delete_friend_data != null && delete_friend_data != "")
		{
			ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
			ProtoWriter.WriteString(delete_friend_data, writer);
		}
		tournament_event tournament_event_data = req.tournament_event_data;
		if (tournament_event_data != null)
		{
			ProtoWriter.WriteFieldHeader(55, WireType.String, writer);
			SubItemToken token38 = ProtoWriter.StartSubItem(tournament_event_data, writer);
			Write(tournament_event_data, writer);
			ProtoWriter.EndSubItem(token38, writer);
		}
		tournament_queue_progress tournament_queue_progress_data = req.tournament_queue_progress_data;
		if (tournament_queue_progress_data != null)
		{
			ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
			SubItemToken token39 = ProtoWriter.StartSubItem(tournament_queue_progress_data, writer);
			Write(tournament_queue_progress_data, writer);
			ProtoWriter.EndSubItem(token39, writer);
		}
		// A value of 0 is omitted, so "set to 0" and "not sent" look the same. A negative int32 is
		// written as a sign-extended 10-byte varint. For example, -1 costs 10 bytes plus the
		// two-byte header for field 63.
		int set_accept_challenges_data = req.set_accept_challenges_data;
		if (set_accept_challenges_data != 0)
		{
			ProtoWriter.WriteFieldHeader(63, WireType.Variant, writer);
			ProtoWriter.WriteInt32(set_accept_challenges_data, writer);
		}
		// Each string gets its own field-64 header. Unlike the single string fields, list elements
		// are not filtered, so an empty string in the list is written as a zero-length entry.
		List<string> reward_facebook_referrals_data = req.reward_facebook_referrals_data;
		if (reward_facebook_referrals_data != null)
		{
			List<string> list4 = reward_facebook_referrals_data;
			using (List<string>.Enumerator enumerator4 = list4.GetEnumerator())
			{
				while (enumerator4.MoveNext())
				{
					string current4 = enumerator4.Current;
					ProtoWriter.WriteFieldHeader(64, WireType.String, writer);
					ProtoWriter.WriteString(current4, writer);
				}
			}
		}
		mission_progress_request get_mission_progress_request_data = req.get_mission_progress_request_data;
		if (get_mission_progress_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(65, WireType.String, writer);
			SubItemToken token40 = ProtoWriter.StartSubItem(get_mission_progress_request_data, writer);
			Write(get_mission_progress_request_data, writer);
			ProtoWriter.EndSubItem(token40, writer);
		}
		mission_progress get_mission_progress_response_data = req.get_mission_progress_response_data;
		if (get_mission_progress_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
			SubItemToken token41 = ProtoWriter.StartSubItem(get_mission_progress_response_data, writer);
			Write(get_mission_progress_response_data, writer);
			ProtoWriter.EndSubItem(token41, writer);
		}
		ab_test_info set_ab_test_info_data = req.set_ab_test_info_data;
		if (set_ab_test_info_data != null)
		{
			ProtoWriter.WriteFieldHeader(67, WireType.String, writer);
			SubItemToken token42 = ProtoWriter.StartSubItem(set_ab_test_info_data, writer);
			Write(set_ab_test_info_data, writer);
			ProtoWriter.EndSubItem(token42, writer);
		}
		gift_action gift_action_request_data = req.gift_action_request_data;
		if (gift_action_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(68, WireType.String, writer);
			SubItemToken token43 = ProtoWriter.StartSubItem(gift_action_request_data, writer);
			Write(gift_action_request_data, writer);
			ProtoWriter.EndSubItem(token43, writer);
		}
		gift_action_result gift_action_response_data = req.gift_action_response_data;
		if (gift_action_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(69, WireType.String, writer);
			SubItemToken token44 = ProtoWriter.StartSubItem(gift_action_response_data, writer);
			Write(gift_action_response_data, writer);
			ProtoWriter.EndSubItem(token44, writer);
		}
		shot_setup shot_setup_data = req.shot_setup_data;
		if (shot_setup_data != null)
		{
			ProtoWriter.WriteFieldHeader(70, WireType.String, writer);
			SubItemToken token45 = ProtoWriter.StartSubItem(shot_setup_data, writer);
			Write(shot_setup_data, writer);
			ProtoWriter.EndSubItem(token45, writer);
		}
		turn_start turn_start_data = req.turn_start_data;
		if (turn_start_data != null)
		{
			ProtoWriter.WriteFieldHeader(77, WireType.String, writer);
			SubItemToken token46 = ProtoWriter.StartSubItem(turn_start_data, writer);
			Write(turn_start_data, writer);
			ProtoWriter.EndSubItem(token46, writer);
		}
		turn_end turn_end_data = req.turn_end_data;
		if (turn_end_data != null)
		{
			ProtoWriter.WriteFieldHeader(78, WireType.String, writer);
			SubItemToken token47 = ProtoWriter.StartSubItem(turn_end_data, writer);
			Write(turn_end_data, writer);
			ProtoWriter.EndSubItem(token47, writer);
		}
		turn_timeout turn_timeout_data = req.turn_timeout_data;
		if (turn_timeout_data != null)
		{
			ProtoWriter.WriteFieldHeader(79, WireType.String, writer);
			SubItemToken token48 = ProtoWriter.StartSubItem(turn_timeout_data, writer);
			Write(turn_timeout_data, writer);
			ProtoWriter.EndSubItem(token48, writer);
		}
		// Slot 0 is omitted, so on the wire it cannot be told apart from no slot.
		int equipped_items_slot = req.equipped_items_slot;
		if (equipped_items_slot != 0)
		{
			ProtoWriter.WriteFieldHeader(81, WireType.Variant, writer);
			ProtoWriter.WriteInt32(equipped_items_slot, writer);
		}
		string equipped_items_data = req.equipped_items_data;
		if (equipped_items_data != null && equipped_items_data != "")
		{
			ProtoWriter.WriteFieldHeader(82, WireType.String, writer);
			ProtoWriter.WriteString(equipped_items_data, writer);
		}
		string new_items_data = req.new_items_data;
		if (new_items_data != null && new_items_data != "")
		{
			ProtoWriter.WriteFieldHeader(83, WireType.String, writer);
			ProtoWriter.WriteString(new_items_data, writer);
		}
		extra_time extra_time_data = req.extra_time_data;
		if (extra_time_data != null)
		{
			ProtoWriter.WriteFieldHeader(85, WireType.String, writer);
			SubItemToken token49 = ProtoWriter.StartSubItem(extra_time_data, writer);
			Write(extra_time_data, writer);
			ProtoWriter.EndSubItem(token49, writer);
		}
		bot_match_reward bot_match_reward_data = req.bot_match_reward_data;
		if (bot_match_reward_data != null)
		{
			ProtoWriter.WriteFieldHeader(87, WireType.String, writer);
			SubItemToken token50 = ProtoWriter.StartSubItem(bot_match_reward_data, writer);
			Write(bot_match_reward_data, writer);
			ProtoWriter.EndSubItem(token50, writer);
		}
		bot_match_end bot_match_end_data = req.bot_match_end_data;
		if (bot_match_end_data != null)
		{
			ProtoWriter.WriteFieldHeader(88, WireType.String, writer);
			SubItemToken token51 = ProtoWriter.StartSubItem(bot_match_end_data, writer);
			Write(bot_match_end_data, writer);
			ProtoWriter.EndSubItem(token51, writer);
		}
		bag_request bag_request_data = req.bag_request_data;
		if (bag_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(89, WireType.String, writer);
			SubItemToken token52 = ProtoWriter.StartSubItem(bag_request_data, writer);
			Write(bag_request_data, writer);
			ProtoWriter.EndSubItem(token52, writer);
		}
		bag_response bag_response_data = req.bag_response_data;
		if (bag_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(90, WireType.String, writer);
			SubItemToken token53 = ProtoWriter.StartSubItem(bag_response_data, writer);
			Write(bag_response_data, writer);
			ProtoWriter.EndSubItem(token53, writer);
		}
		bot_match_start bot_match_start_data = req.bot_match_start_data;
		if (bot_match_start_data != null)
		{
			ProtoWriter.WriteFieldHeader(91, WireType.String, writer);
			SubItemToken token54 = ProtoWriter.StartSubItem(bot_match_start_data, writer);
			Write(bot_match_start_data, writer);
			ProtoWriter.EndSubItem(token54, writer);
		}
		minimize_game minimize_game_data = req.minimize_game_data;
		if (minimize_game_data != null)
		{
			ProtoWriter.WriteFieldHeader(92, WireType.String, writer);
			SubItemToken token55 = ProtoWriter.StartSubItem(minimize_game_data, writer);
			Write(minimize_game_data, writer);
			ProtoWriter.EndSubItem(token55, writer);
		}
		tutorial_shown tutorial_shown_data = req.tutorial_shown_data;
		if (tutorial_shown_data != null)
		{
			ProtoWriter.WriteFieldHeader(93, WireType.String, writer);
			SubItemToken token56 = ProtoWriter.StartSubItem(tutorial_shown_data, writer);
			Write(tutorial_shown_data, writer);
			ProtoWriter.EndSubItem(token56, writer);
		}
		// The leaderboard payload is field 94, while its message type is 123.
		leaderboard get_leaderboard_response_data = req.get_leaderboard_response_data;
		if (get_leaderboard_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(94, WireType.String, writer);
			SubItemToken token57 = ProtoWriter.StartSubItem(get_leaderboard_response_data, writer);
			Write(get_leaderboard_response_data, writer);
			ProtoWriter.EndSubItem(token57, writer);
		}
		leaderboard_result_info_list get_leaderboard_result_response_data = req.get_leaderboard_result_response_data;
		if (get_leaderboard_result_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(95, WireType.String, writer);
			SubItemToken token58 = ProtoWriter.StartSubItem(get_leaderboard_result_response_data, writer);
			Write(get_leaderboard_result_response_data, writer);
			ProtoWriter.EndSubItem(token58, writer);
		}
		bot_timer_start bot_timer_start_data = req.bot_timer_start_data;
		if (bot_timer_start_data != null)
		{
			ProtoWriter.WriteFieldHeader(96, WireType.String, writer);
			SubItemToken token59 = ProtoWriter.StartSubItem(bot_timer_start_data, writer);
			Write(bot_timer_start_data, writer);
			ProtoWriter.EndSubItem(token59, writer);
		}
		game_timeout_state game_timeout_data = req.game_timeout_data;
		if (game_timeout_data != null)
		{
			ProtoWriter.WriteFieldHeader(97, WireType.String, writer);
			SubItemToken token60 = ProtoWriter.StartSubItem(game_timeout_data, writer);
			Write(game_timeout_data, writer);
			ProtoWriter.EndSubItem(token60, writer);
		}
		string stat_data = req.stat_data;
		// Unlike the other string fields, the skipped value here is "none", not "". Null and
		// "none" are both omitted, while an empty string is written as a zero-length field 98.
		if (stat_data != null && stat_data != "none")
		{
			ProtoWriter.WriteFieldHeader(98, WireType.String, writer);
			ProtoWriter.WriteString(stat_data, writer);
		}
		time_out time_out_data = req.time_out_data;
		if (time_out_data != null)
		{
			ProtoWriter.WriteFieldHeader(99, WireType.String, writer);
			SubItemToken token61 = ProtoWriter.StartSubItem(time_out_data, writer);
			Write(time_out_data, writer);
			ProtoWriter.EndSubItem(token61, writer);
		}
		string set_last_achievements_data = req.set_last_achievements_data;
		if (set_last_achievements_data != null && set_last_achievements_data != "")
		{
			ProtoWriter.WriteFieldHeader(100, WireType.String, writer);
			ProtoWriter.WriteString(set_last_achievements_data, writer);
		}
		locale_info change_locale_request_data = req.change_locale_request_data;
		if (change_locale_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(101, WireType.String, writer);
			SubItemToken token62 = ProtoWriter.StartSubItem(change_locale_request_data, writer);
			Write(change_locale_request_data, writer);
			ProtoWriter.EndSubItem(token62, writer);
		}
		update_state update_state_data = req.update_state_data;
		if (update_state_data != null)
		{
			ProtoWriter.WriteFieldHeader(103, WireType.String, writer);
			SubItemToken token63 = ProtoWriter.StartSubItem(update_state_data, writer);
			Write(update_state_data, writer);
			ProtoWriter.EndSubItem(token63, writer);
		}
		update_client_state update_client_state_data = req.update_client_state_data;
		if (update_client_state_data != null)
		{
			ProtoWriter.WriteFieldHeader(104, WireType.String, writer);
			SubItemToken token64 = ProtoWriter.StartSubItem(update_client_state_data, writer);
			Write(update_client_state_data, writer);
			ProtoWriter.EndSubItem(token64, writer);
		}
		goalkeeper_outcome goalkeeper_outcome_data = req.goalkeeper_outcome_data;
		if (goalkeeper_outcome_data != null)
		{
			ProtoWriter.WriteFieldHeader(105, WireType.String, writer);
			SubItemToken token65 = ProtoWriter.StartSubItem(goalkeeper_outcome_data, writer);
			Write(goalkeeper_outcome_data, writer);
			ProtoWriter.EndSubItem(token65, writer);
		}
		lucky_ball lucky_ball_data = req.lucky_ball_data;
		if (lucky_ball_data != null)
		{
			ProtoWriter.WriteFieldHeader(106, WireType.String, writer);
			SubItemToken token66 = ProtoWriter.StartSubItem(lucky_ball_data, writer);
			Write(lucky_ball_data, writer);
			ProtoWriter.EndSubItem(token66, writer);
		}
		friend_online friend_online_data = req.friend_online_data;
		if (friend_online_data != null)
		{
			ProtoWriter.WriteFieldHeader(107, WireType.String, writer);
			SubItemToken token67 = ProtoWriter.StartSubItem(friend_online_data, writer);
			Write(friend_online_data, writer);
			ProtoWriter.EndSubItem(token67, writer);
		}
		update_settings_request update_settings_request_data = req.update_settings_request_data;
		if (update_settings_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(108, WireType.String, writer);
			SubItemToken token68 = ProtoWriter.StartSubItem(update_settings_request_data, writer);
			Write(update_settings_request_data, writer);
			ProtoWriter.EndSubItem(token68, writer);
		}
		career_status_data career_status_update_data = req.career_status_update_data;
		if (career_status_update_data != null)
		{
			ProtoWriter.WriteFieldHeader(109, WireType.String, writer);
			SubItemToken token69 = ProtoWriter.StartSubItem(career_status_update_data, writer);
			Write(career_status_update_data, writer);
			ProtoWriter.EndSubItem(token69, writer);
		}
		career_sp_request career_sp_request_data = req.career_sp_request_data;
		if (career_sp_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(110, WireType.String, writer);
			SubItemToken token70 = ProtoWriter.StartSubItem(career_sp_request_data, writer);
			Write(career_sp_request_data, writer);
			ProtoWriter.EndSubItem(token70, writer);
		}
		career_reward career_reward_data = req.career_reward_data;
		if (career_reward_data != null)
		{
			ProtoWriter.WriteFieldHeader(111, WireType.String, writer);
			SubItemToken token71 = ProtoWriter.StartSubItem(career_reward_data, writer);
			Write(career_reward_data, writer);
			ProtoWriter.EndSubItem(token71, writer);
		}
		career_friends_progress career_friends_progress_data = req.career_friends_progress_data;
		if (career_friends_progress_data != null)
		{
			ProtoWriter.WriteFieldHeader(112, WireType.String, writer);
			SubItemToken token72 = ProtoWriter.StartSubItem(career_friends_progress_data, writer);
			Write(career_friends_progress_data, writer);
			ProtoWriter.EndSubItem(token72, writer);
		}
		career_sp_end career_sp_end_data = req.career_sp_end_data;
		if (career_sp_end_data != null)
		{
			ProtoWriter.WriteFieldHeader(113, WireType.String, writer);
			SubItemToken token73 = ProtoWriter.StartSubItem(career_sp_end_data, writer);
			Write(career_sp_end_data, writer);
			ProtoWriter.EndSubItem(token73, writer);
		}
		friends_activity friends_activity_data = req.friends_activity_data;
		if (friends_activity_data != null)
		{
			ProtoWriter.WriteFieldHeader(114, WireType.String, writer);
			SubItemToken token74 = ProtoWriter.StartSubItem(friends_activity_data, writer);
			Write(friends_activity_data, writer);
			ProtoWriter.EndSubItem(token74, writer);
		}
		purchase_other purchase_other_request_data = req.purchase_other_request_data;
		if (purchase_other_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(115, WireType.String, writer);
			SubItemToken token75 = ProtoWriter.StartSubItem(purchase_other_request_data, writer);
			Write(purchase_other_request_data, writer);
			ProtoWriter.EndSubItem(token75, writer);
		}
		purchase_other_result purchase_other_response_data = req.purchase_other_response_data;
		if (purchase_other_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(116, WireType.String, writer);
			SubItemToken token76 = ProtoWriter.StartSubItem(purchase_other_response_data, writer);
			Write(purchase_other_response_data, writer);
			ProtoWriter.EndSubItem(token76, writer);
		}
		open_timed_bag_for_product_request open_timed_bag_for_product_request_field = req.open_timed_bag_for_product_request_field;
		if (open_timed_bag_for_product_request_field != null)
		{
			ProtoWriter.WriteFieldHeader(117, WireType.String, writer);
			SubItemToken token77 = ProtoWriter.StartSubItem(open_timed_bag_for_product_request_field, writer);
			Write(open_timed_bag_for_product_request_field, writer);
			ProtoWriter.EndSubItem(token77, writer);
		}
		open_timed_bag_for_product_response open_timed_bag_for_product_response_field = req.open_timed_bag_for_product_response_field;
		if (open_timed_bag_for_product_response_field != null)
		{
			ProtoWriter.WriteFieldHeader(118, WireType.String, writer);
			SubItemToken token78 = ProtoWriter.StartSubItem(open_timed_bag_for_product_response_field, writer);
			Write(open_timed_bag_for_product_response_field, writer);
			ProtoWriter.EndSubItem(token78, writer);
		}
		start_timed_bag_for_slot_request start_timed_bag_for_slot_request_field = req.start_timed_bag_for_slot_request_field;
		if (start_timed_bag_for_slot_request_field != null)
		{
			ProtoWriter.WriteFieldHeader(119, WireType.String, writer);
			SubItemToken token79 = ProtoWriter.StartSubItem(start_timed_bag_for_slot_request_field, writer);
			Write(start_timed_bag_for_slot_request_field, writer);
			ProtoWriter.EndSubItem(token79, writer);
		}
		start_timed_bag_for_slot_response start_timed_bag_for_slot_response_field = req.start_timed_bag_for_slot_response_field;
		if (start_timed_bag_for_slot_response_field != null)
		{
			ProtoWriter.WriteFieldHeader(120, WireType.String, writer);
			SubItemToken token80 = ProtoWriter.StartSubItem(start_timed_bag_for_slot_response_field, writer);
			Write(start_timed_bag_for_slot_response_field, writer);
			ProtoWriter.EndSubItem(token80, writer);
		}
		open_timed_bag_for_slot_request open_timed_bag_for_slot_request_field = req.open_timed_bag_for_slot_request_field;
		if (open_timed_bag_for_slot_request_field != null)
		{
			ProtoWriter.WriteFieldHeader(122, WireType.String, writer);
			SubItemToken token81 = ProtoWriter.StartSubItem(open_timed_bag_for_slot_request_field, writer);
			Write(open_timed_bag_for_slot_request_field, writer);
			ProtoWriter.EndSubItem(token81, writer);
		}
		open_timed_bag_for_slot_response open_timed_bag_for_slot_response_field = req.open_timed_bag_for_slot_response_field;
		if (open_timed_bag_for_slot_response_field != null)
		{
			ProtoWriter.WriteFieldHeader(123, WireType.String, writer);
			SubItemToken token82 = ProtoWriter.StartSubItem(open_timed_bag_for_slot_response_field, writer);
			Write(open_timed_bag_for_slot_response_field, writer);
			ProtoWriter.EndSubItem(token82, writer);
		}
		shop_cards shop_card_data = req.shop_card_data;
		if (shop_card_data != null)
		{
			ProtoWriter.WriteFieldHeader(124, WireType.String, writer);
			SubItemToken token83 = ProtoWriter.StartSubItem(shop_card_data, writer);
			Write(shop_card_data, writer);
			ProtoWriter.EndSubItem(token83, writer);
		}
		ads_reward_token ads_reward_token_data = req.ads_reward_token_data;
		if (ads_reward_token_data != null)
		{
			ProtoWriter.WriteFieldHeader(125, WireType.String, writer);
			SubItemToken token84 = ProtoWriter.StartSubItem(ads_reward_token_data, writer);
			Write(ads_reward_token_data, writer);
			ProtoWriter.EndSubItem(token84, writer);
		}
		ads_reward_token_origin ads_reward_token_request_data = req.ads_reward_token_request_data;
		if (ads_reward_token_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(126, WireType.String, writer);
			SubItemToken token85 = ProtoWriter.StartSubItem(ads_reward_token_request_data, writer);
			Write(ads_reward_token_request_data, writer);
			ProtoWriter.EndSubItem(token85, writer);
		}
		bundles_status bundles_status_data = req.bundles_status_data;
		if (bundles_status_data != null)
		{
			ProtoWriter.WriteFieldHeader(127, WireType.String, writer);
			SubItemToken token86 = ProtoWriter.StartSubItem(bundles_status_data, writer);
			Write(bundles_status_data, writer);
			ProtoWriter.EndSubItem(token86, writer);
		}
		new_achievement_response new_achievement_response_data = req.new_achievement_response_data;
		if (new_achievement_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(128, WireType.String, writer);
			SubItemToken token87 = ProtoWriter.StartSubItem(new_achievement_response_data, writer);
			Write(new_achievement_response_data, writer);
			ProtoWriter.EndSubItem(token87, writer);
		}
		// An id of 0 is omitted. Field 129 needs a two-byte header, so a small id costs three
		// bytes in total.
		int achievement_id = req.achievement_id;
		if (achievement_id != 0)
		{
			ProtoWriter.WriteFieldHeader(129, WireType.Variant, writer);
			ProtoWriter.WriteInt32(achievement_id, writer);
		}
		achievement_reward_response achievement_reward_response_data = req.achievement_reward_response_data;
		if (achievement_reward_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(130, WireType.String, writer);
			SubItemToken token88 = ProtoWriter.StartSubItem(achievement_reward_response_data, writer);
			Write(achievement_reward_response_data, writer);
			ProtoWriter.EndSubItem(token88, writer);
		}
		referee_request_goalkeeper referee_request_goalkeeper_data = req.referee_request_goalkeeper_data;
		if (referee_request_goalkeeper_data != null)
		{
			ProtoWriter.WriteFieldHeader(131, WireType.String, writer);
			SubItemToken token89 = ProtoWriter.StartSubItem(referee_request_goalkeeper_data, writer);
			Write(referee_request_goalkeeper_data, writer);
			ProtoWriter.EndSubItem(token89, writer);
		}
		// Null and empty are skipped, as with the other single strings, under field 132.
		string pom_id = req.pom_id;
		if (pom_id != null && pom_id != "")
		{
			ProtoWriter.WriteFieldHeader(132, WireType.String, writer);
			ProtoWriter.WriteString(pom_id, writer);
		}
		cup_event_status_data cup_event_status_update_data = req.cup_event_status_update_data;
		if (cup_event_status_update_data != null)
		{
			ProtoWriter.WriteFieldHeader(137, WireType.String, writer);
			SubItemToken token90 = ProtoWriter.StartSubItem(cup_event_status_update_data, writer);
			Write(cup_event_status_update_data, writer);
			ProtoWriter.EndSubItem(token90, writer);
		}
		// Repeated int32, written unpacked: one header plus one varint per element. There is no
		// per-element zero check, so zeros in the list are kept. The header for field 138 is
		// 138<<3|0 = 1104, which encodes as 0xD0 0x08. A list [5, 0] therefore encodes as D0 08 05
		// D0 08 00, six bytes.
		List<int> pom_products_list = req.pom_products_list;
		if (pom_products_list != null)
		{
			List<int> list5 = pom_products_list;
			using (List<int>.Enumerator enumerator5 = list5.GetEnumerator())
			{
				while (enumerator5.MoveNext())
				{
					int current5 = enumerator5.Current;
					ProtoWriter.WriteFieldHeader(138, WireType.Variant, writer);
					ProtoWriter.WriteInt32(current5, writer);
				}
			}
		}
		// Written as an unsigned varint, and 0 is omitted. The literal 0L converts to ulong for
		// the comparison. Values at or above 2^63 take the full 10 bytes.
		ulong server_timestamp = req.server_timestamp;
		if (server_timestamp != 0L)
		{
			ProtoWriter.WriteFieldHeader(139, WireType.Variant, writer);
			ProtoWriter.WriteUInt64(server_timestamp, writer);
		}
		seasonal_leaderboard_response seasonal_leaderboard_response_data = req.seasonal_leaderboard_response_data;
		if (seasonal_leaderboard_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(140, WireType.String, writer);
			SubItemToken token91 = ProtoWriter.StartSubItem(seasonal_leaderboard_response_data, writer);
			Write(seasonal_leaderboard_response_data, writer);
			ProtoWriter.EndSubItem(token91, writer);
		}
		string seasonal_leaderboard_country_code = req.seasonal_leaderboard_country_code;
		if (seasonal_leaderboard_country_code != null && seasonal_leaderboard_country_code != "")
		{
			ProtoWriter.WriteFieldHeader(141, WireType.String, writer);
			ProtoWriter.WriteString(seasonal_leaderboard_country_code, writer);
		}
		seasonal_leaderboard_country_result seasonal_leaderboard_country_response_data = req.seasonal_leaderboard_country_response_data;
		if (seasonal_leaderboard_country_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(142, WireType.String, writer);
			SubItemToken token92 = ProtoWriter.StartSubItem(seasonal_leaderboard_country_response_data, writer);
			Write(seasonal_leaderboard_country_response_data, writer);
			ProtoWriter.EndSubItem(token92, writer);
		}
		seasonal_leaderboard_result seasonal_leaderboard_result_data = req.seasonal_leaderboard_result_data;
		if (seasonal_leaderboard_result_data != null)
		{
			ProtoWriter.WriteFieldHeader(143, WireType.String, writer);
			SubItemToken token93 = ProtoWriter.StartSubItem(seasonal_leaderboard_result_data, writer);
			Write(seasonal_leaderboard_result_data, writer);
			ProtoWriter.EndSubItem(token93, writer);
		}
		update_counter update_counter_data = req.update_counter_data;
		if (update_counter_data != null)
		{
			ProtoWriter.WriteFieldHeader(144, WireType.String, writer);
			SubItemToken token94 = ProtoWriter.StartSubItem(update_counter_data, writer);
			Write(update_counter_data, writer);
			ProtoWriter.EndSubItem(token94, writer);
		}
		video_ads video_ads_status_data = req.video_ads_status_data;
		if (video_ads_status_data != null)
		{
			ProtoWriter.WriteFieldHeader(145, WireType.String, writer);
			SubItemToken token95 = ProtoWriter.StartSubItem(video_ads_status_data, writer);
			Write(video_ads_status_data, writer);
			ProtoWriter.EndSubItem(token95, writer);
		}
		video_ads_response video_ads_response_data = req.video_ads_response_data;
		if (video_ads_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(146, WireType.String, writer);
			SubItemToken token96 = ProtoWriter.StartSubItem(video_ads_response_data, writer);
			Write(video_ads_response_data, writer);
			ProtoWriter.EndSubItem(token96, writer);
		}
		video_ads_reset_progressive_request video_ads_reset_progressive_request_data = req.video_ads_reset_progressive_request_data;
		if (video_ads_reset_progressive_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(147, WireType.String, writer);
			SubItemToken token97 = ProtoWriter.StartSubItem(video_ads_reset_progressive_request_data, writer);
			Write(video_ads_reset_progressive_request_data, writer);
			ProtoWriter.EndSubItem(token97, writer);
		}
		video_ads_reset_progressive_response video_ads_reset_progressive_response_data = req.video_ads_reset_progressive_response_data;
		if (video_ads_reset_progressive_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(148, WireType.String, writer);
			SubItemToken token98 = ProtoWriter.StartSubItem(video_ads_reset_progressive_response_data, writer);
			Write(video_ads_reset_progressive_response_data, writer);
			ProtoWriter.EndSubItem(token98, writer);
		}
		client_trigger_request client_trigger_request_data = req.client_trigger_request_data;
		if (client_trigger_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(149, WireType.String, writer);
			SubItemToken token99 = ProtoWriter.StartSubItem(client_trigger_request_data, writer);
			Write(client_trigger_request_data, writer);
			ProtoWriter.EndSubItem(token99, writer);
		}
		client_trigger_response client_trigger_response_data = req.client_trigger_response_data;
		if (client_trigger_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(150, WireType.String, writer);
			SubItemToken token100 = ProtoWriter.StartSubItem(client_trigger_response_data, writer);
			Write(client_trigger_response_data, writer);
			ProtoWriter.EndSubItem(token100, writer);
		}
		minigame_response minigame_response_data = req.minigame_response_data;
		if (minigame_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(151, WireType.String, writer);
			SubItemToken token101 = ProtoWriter.StartSubItem(minigame_response_data, writer);
			Write(minigame_response_data, writer);
			ProtoWriter.EndSubItem(token101, writer);
		}
		minigame_result minigame_result_data = req.minigame_result_data;
		if (minigame_result_data != null)
		{
			ProtoWriter.WriteFieldHeader(152, WireType.String, writer);
			SubItemToken token102 = ProtoWriter.StartSubItem(minigame_result_data, writer);
			Write(minigame_result_data, writer);
			ProtoWriter.EndSubItem(token102, writer);
		}
		lucky_shot lucky_shot_update_response_data = req.lucky_shot_update_response_data;
		if (lucky_shot_update_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(153, WireType.String, writer);
			SubItemToken token103 = ProtoWriter.StartSubItem(lucky_shot_update_response_data, writer);
			Write(lucky_shot_update_response_data, writer);
			ProtoWriter.EndSubItem(token103, writer);
		}
		// Field numbers jump from 153 to 160 here. These numbers are fixed identifiers shared with
		// the server, not a running count, so a new field cannot be numbered by taking the next
		// one after its neighbour.
		video_ads_token_request video_ads_token_request_data = req.video_ads_token_request_data;
		if (video_ads_token_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(160, WireType.String, writer);
			SubItemToken token104 = ProtoWriter.StartSubItem(video_ads_token_request_data, writer);
			Write(video_ads_token_request_data, writer);
			ProtoWriter.EndSubItem(token104, writer);
		}
		video_ads_token_response video_ads_token_response_data = req.video_ads_token_response_data;
		if (video_ads_token_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(161, WireType.String, writer);
			SubItemToken token105 = ProtoWriter.StartSubItem(video_ads_token_response_data, writer);
			Write(video_ads_token_response_data, writer);
			ProtoWriter.EndSubItem(token105, writer);
		}
		video_ads_end_request video_ads_end_request_data = req.video_ads_end_request_data;
		if (video_ads_end_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(162, WireType.String, writer);
			SubItemToken token106 = ProtoWriter.StartSubItem(video_ads_end_request_data, writer);
			Write(video_ads_end_request_data, writer);
			ProtoWriter.EndSubItem(token106, writer);
		}
		video_ads_timeout video_ads_timeout_data = req.video_ads_timeout_data;
		if (video_ads_timeout_data != null)
		{
			ProtoWriter.WriteFieldHeader(163, WireType.String, writer);
			SubItemToken token107 = ProtoWriter.StartSubItem(video_ads_timeout_data, writer);
			Write(video_ads_timeout_data, writer);
			ProtoWriter.EndSubItem(token107, writer);
		}
		string user_info_additional_data = req.user_info_additional_data;
		if (user_info_additional_data != null && user_info_additional_data != "")
		{
			ProtoWriter.WriteFieldHeader(164, WireType.String, writer);
			ProtoWriter.WriteString(user_info_additional_data, writer);
		}
		lucky_shot_consolation lucky_shot_consolation_data = req.lucky_shot_consolation_data;
		if (lucky_shot_consolation_data != null)
		{
			ProtoWriter.WriteFieldHeader(165, WireType.String, writer);
			SubItemToken token108 = ProtoWriter.StartSubItem(lucky_shot_consolation_data, writer);
			Write(lucky_shot_consolation_data, writer);
			ProtoWriter.EndSubItem(token108, writer);
		}
		shop_deal_status shop_deal_status_data = req.shop_deal_status_data;
		if (shop_deal_status_data != null)
		{
			ProtoWriter.WriteFieldHeader(166, WireType.String, writer);
			SubItemToken token109 = ProtoWriter.StartSubItem(shop_deal_status_data, writer);
			Write(shop_deal_status_data, writer);
			ProtoWriter.EndSubItem(token109, writer);
		}
		shop_deal_request shop_deal_request_data = req.shop_deal_request_data;
		if (shop_deal_request_data != null)
		{
			ProtoWriter.WriteFieldHeader(167, WireType.String, writer);
			SubItemToken token110 = ProtoWriter.StartSubItem(shop_deal_request_data, writer);
			Write(shop_deal_request_data, writer);
			ProtoWriter.EndSubItem(token110, writer);
		}
		shop_deal_response shop_deal_response_data = req.shop_deal_response_data;
		if (shop_deal_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(168, WireType.String, writer);
			SubItemToken token111 = ProtoWriter.StartSubItem(shop_deal_response_data, writer);
			Write(shop_deal_response_data, writer);
			ProtoWriter.EndSubItem(token111, writer);
		}
		cup_event_vip_pass_response cup_event_vip_pass_response_data = req.cup_event_vip_pass_response_data;
		if (cup_event_vip_pass_response_data != null)
		{
			ProtoWriter.WriteFieldHeader(169, WireType.String, writer);
			SubItemToken token112 = ProtoWriter.StartSubItem(cup_event_vip_pass_response_data, writer);
			Write(cup_event_vip_pass_response_data, writer);
			ProtoWriter.EndSubItem(token112, writer);
		}
		// Same repeated layout as the other message lists, with one field-170 entry per equipment
		// update in list order.
		List<equipment_update> equipment_update_data = req.equipment_update_data;
		if (equipment_update_data != null)
		{
			List<equipment_update> list6 = equipment_update_data;
			using (List<equipment_update>.Enumerator enumerator6 = list6.GetEnumerator())
			{
				while (enumerator6.MoveNext())
				{
					equipment_update current6 = enumerator6.Current;
					ProtoWriter.WriteFieldHeader(170, WireType.String, writer);
					SubItemToken token113 = ProtoWriter.StartSubItem(current6, writer);
					Write(current6, writer);
					ProtoWriter.EndSubItem(token113, writer);
				}
			}
		}
		string equipment_selected_slots = req.equipment_selected_slots;
		if (equipment_selected_slots != null && equipment_selected_slots != "")
		{
			ProtoWriter.WriteFieldHeader(171, WireType.String, writer);
			ProtoWriter.WriteString(equipment_selected_slots, writer);
		}
		// Null and empty are skipped, as for the other single strings. This is the last known
		// field, number 172.
		string dhandle = req.dhandle;
		if (dhandle != null && dhandle != "")
		{
			ProtoWriter.WriteFieldHeader(172, WireType.String, writer);
			ProtoWriter.WriteString(dhandle, writer);
		}
		// Unknown fields captured when this req was deserialized are written out again here. This
		// keeps fields that have no member in req. Doing it last keeps the known fields above in
		// ascending order ahead of them.
		ProtoWriter.AppendExtensionData(req, writer);
	}
}
