/*
 * Turns a soccer.session_state object into protocol-buffer bytes through protobuf-net's
 * ProtoWriter, one field at a time, in ascending field-number order from 1 to 108. Scalars and
 * strings are written inline. Each nested object is opened with StartSubItem, filled by the Write
 * overload for its type, and closed with EndSubItem. Each list element gets its own header. Some
 * fields are written even when they hold a default value, while others are skipped when null,
 * empty, zero or false. Enum fields outside their accepted range make the writer throw. Any
 * extension data held on the state object is appended after all known fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameDTO : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Emits only the fields of state into the writer the caller supplies. If state is itself a
    /// nested item, the caller must already have opened the enclosing sub-item and must close it
    /// afterward. Nested objects are passed to the Write overload chosen by their static type, so
    /// each nested type needs a matching overload in this partial class.
    /// </summary>
    private static void Write(soccer.session_state state, ProtoBuf.ProtoWriter writer) {
        // The check compares exact runtime types, so an instance of any derived type throws before
        // a single byte is written rather than being encoded as the base type.
        if ((object)state.GetType() != (object)typeof(soccer.session_state))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.session_state), state.GetType());
        {
            // Field 1 has no default check, so zero is still encoded. The key is (1 << 3) | 0 = 8,
            // which fits in one byte, and a value of 0 adds a second byte of 0, so this field
            // always costs at least two bytes.
            int num = state.latest_configuration;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        {
            // The header for field 2 goes out before the range check. An out-of-range value
            // therefore throws after bytes have already reached the writer, and the caller must
            // discard the partial output.
            soccer.session_state.current_game_state_enum num = state.current_game_state;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            int value = (int) num;
            // Only 1 through 7 are accepted. For example, a value of 3 is written as the single
            // byte 3, while 0 or 8 reaches ThrowEnumException.
            if (value >= 1 && value <= 7)
                ProtoWriter.WriteInt32(value, writer);
            else
                ProtoWriter.ThrowEnumException(writer, num);
        }
        string str = state.user_id;
        // Only null is skipped here. An empty user_id is still written as the key (3 << 3) | 2 =
        // 26 followed by a zero length byte, so an empty value and an absent value produce
        // different bytes.
        if (str != null) {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(str, writer);
        }
        string str1 = state.user_display_name;
        // Field 4 uses the same rule as field 3: null is omitted and an empty string is written
        // with length zero.
        if (str1 != null) {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(str1, writer);
        }
        {
            // The unsigned 64-bit varint grows with magnitude. For example, 300 coins takes two
            // bytes, and the largest values take ten. The field is written even when the balance
            // is 0.
            ulong num1 = state.user_coins;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(num1, writer);
        }
        {
            // Signed 32-bit values go out as plain varints, not zigzag. A negative value such as
            // -1 is sign-extended to 64 bits and takes ten bytes, while small positive values take
            // one.
            int num2 = state.user_xp;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        {
            int num3 = state.user_level;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        string str2 = state.authentication_token;
        // Unlike fields 3 and 4, both null and an empty string are skipped. The key for field 17
        // is (17 << 3) | 2 = 138, which is above 127, so the key alone takes two bytes.
        if (str2 != null && str2 != "") {
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            ProtoWriter.WriteString(str2, writer);
        }
        soccer.free_coins_bonus freeCoinsBonus = state.free_coins_bonus;
        // A null bonus writes nothing at all. Otherwise field 20 is length-delimited: the header
        // uses WireType.String, StartSubItem begins the nested message and returns a token, and
        // the nested Write fills the body.
        if (freeCoinsBonus != null) {
            ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(freeCoinsBonus, writer);
            Write(freeCoinsBonus, writer);
            // EndSubItem must receive the token from its own StartSubItem, and sub-items must
            // close in the reverse order they opened. The same three-step pattern repeats for
            // every nested field below.
            ProtoWriter.EndSubItem(token, writer);
        }
        {
            // Fields 21 through 25 are all written unconditionally as signed varints, so zero
            // counters still appear in the output.
            int num4 = state.games_won;
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num4, writer);
        }
        {
            int num5 = state.tournaments_won;
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num5, writer);
        }
        {
            int num6 = state.goals_scored;
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num6, writer);
        }
        {
            int num7 = state.win_streak;
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num7, writer);
        }
        {
            int num8 = state.loss_streak;
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num8, writer);
        }
        List<int> list = state.achievements;
        // Repeated integers are written unpacked, with a separate header before every element. For
        // example, [5, 9] becomes header, 5, header, 9. A null list and an empty list both produce
        // no bytes, and element order is preserved.
        if (list != null) {
            foreach (int item in list) {
                ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item, writer);
            }
        }
        // Each product becomes its own length-delimited field 27 entry, in list order. No element
        // count is written, so a reader sees the list as a run of repeated field 27 entries.
        List<soccer.product_info> list2 = state.products;
        if (list2 != null) {
            foreach (soccer.product_info product_info in list2) {
                ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(product_info, writer);
                Write(product_info, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Fields 28 and 29 hold lists of the same element type and are told apart only by their
        // field numbers. Swapping the numbers would silently exchange the two lists.
        List<soccer.tier_info> list3 = state.tier_population;
        if (list3 != null) {
            foreach (soccer.tier_info tier_info in list3) {
                ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(tier_info, writer);
                Write(tier_info, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        List<soccer.tier_info> list4 = state.tournament_tier_population;
        if (list4 != null) {
            foreach (soccer.tier_info tier_info in list4) {
                ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
                SubItemToken token1 = ProtoWriter.StartSubItem(tier_info, writer);
                Write(tier_info, writer);
                ProtoWriter.EndSubItem(token1, writer);
            }
        }
        {
            // Field 35 follows the same unconditional unsigned-varint rule as field 5.
            ulong num9 = state.user_bucks;
            ProtoWriter.WriteFieldHeader(35, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(num9, writer);
        }
        {
            // Booleans are varints of 0 or 1. Fields 38 and 42 write even a false value, costing
            // two bytes each.
            bool flag = state.is_paying_customer;
            ProtoWriter.WriteFieldHeader(38, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag, writer);
        }
        {
            // An int setting that is always written. Negative values take ten bytes, as with field
            // 6.
            int num10 = state.setting_accept_challenges;
            ProtoWriter.WriteFieldHeader(39, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num10, writer);
        }
        // Fields 40, 41, 46 and 48 all carry the user_info_update type. Only the field number
        // separates them, so each one must keep its own number.
        soccer.user_info_update facebookBonus = state.facebook_bonus;
        if (facebookBonus != null) {
            ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
            SubItemToken token2 = ProtoWriter.StartSubItem(facebookBonus, writer);
            Write(facebookBonus, writer);
            ProtoWriter.EndSubItem(token2, writer);
        }
        soccer.user_info_update upgradeBonus = state.upgrade_bonus;
        if (upgradeBonus != null) {
            ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
            SubItemToken token3 = ProtoWriter.StartSubItem(upgradeBonus, writer);
            Write(upgradeBonus, writer);
            ProtoWriter.EndSubItem(token3, writer);
        }
        {
            bool flag1 = state.is_client_update_available;
            ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(flag1, writer);
        }
        List<soccer.referral_reward_info> list5 = state.facebook_referral_rewards;
        // Each reward is written as a separate field 43 sub-message, and a null list is simply
        // skipped.
        if (list5 != null) {
            List<soccer.referral_reward_info> referral_reward_infos = list5;
            foreach (soccer.referral_reward_info referral_reward_info in referral_reward_infos) {
                ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
                SubItemToken token4 = ProtoWriter.StartSubItem(referral_reward_info, writer);
                Write(referral_reward_info, writer);
                ProtoWriter.EndSubItem(token4, writer);
            }
        }
        {
            int num11 = state.facebook_referrals_remaining;
            // Unlike the counters at fields 21 to 25, zero is treated as absent here, so a count
            // of 0 emits nothing.
            if (num11 != 0) {
                ProtoWriter.WriteFieldHeader(44, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num11, writer);
            }
        }
        List<soccer.mission_timings> list6 = state.ongoing_missions;
        if (list6 != null) {
            List<soccer.mission_timings> mission_timings = list6;
            // Each mission entry becomes its own field 45 sub-message, in list order.
            foreach (soccer.mission_timings mission_timing in mission_timings) {
                ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
                SubItemToken token5 = ProtoWriter.StartSubItem(mission_timing, writer);
                Write(mission_timing, writer);
                ProtoWriter.EndSubItem(token5, writer);
            }
        }
        soccer.user_info_update mobileBonus = state.mobile_bonus;
        if (mobileBonus != null) {
            ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
            SubItemToken token6 = ProtoWriter.StartSubItem(mobileBonus, writer);
            Write(mobileBonus, writer);
            ProtoWriter.EndSubItem(token6, writer);
        }
        {
            bool flag2 = state.is_upgrade_bonus_already_paid;
            // Only true is written. A false value produces no bytes at all, unlike fields 38 and
            // 42, where false is encoded explicitly.
            if (flag2) {
                ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(flag2, writer);
            }
        }
        soccer.user_info_update comebackBonus = state.comeback_bonus;
        if (comebackBonus != null) {
            ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
            SubItemToken token7 = ProtoWriter.StartSubItem(comebackBonus, writer);
            Write(comebackBonus, writer);
            ProtoWriter.EndSubItem(token7, writer);
        }
        // Field 50 follows 48. No field 49 or 51 is produced by this method.
        List<soccer.bonus_info> list7 = state.bonuses_handed_out;
        if (list7 != null) {
            List<soccer.bonus_info> bonus_infos = list7;
            foreach (soccer.bonus_info bonus_info in bonus_infos) {
                ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
                SubItemToken token8 = ProtoWriter.StartSubItem(bonus_info, writer);
                Write(bonus_info, writer);
                ProtoWriter.EndSubItem(token8, writer);
            }
        }
        // Fields 52 and 53 each carry a single optional nested object, and null skips them.
        soccer.ongoing_game ongoingGame = state.ongoing_game;
        if (ongoingGame != null) {
            ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
            SubItemToken token9 = ProtoWriter.StartSubItem(ongoingGame, writer);
            Write(ongoingGame, writer);
            ProtoWriter.EndSubItem(token9, writer);
        }
        soccer.tournament_state ongoingTournament = state.ongoing_tournament;
        if (ongoingTournament != null) {
            ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
            SubItemToken token10 = ProtoWriter.StartSubItem(ongoingTournament, writer);
            Write(ongoingTournament, writer);
            ProtoWriter.EndSubItem(token10, writer);
        }
        {
            // The signed 64-bit value is written unconditionally. Negative values take ten bytes
            // and zero takes one.
            long num12 = state.secs_until_next_free_bonus_spin;
            ProtoWriter.WriteFieldHeader(54, WireType.Variant, writer);
            ProtoWriter.WriteInt64(num12, writer);
        }
        // Fields 55 through 58 are four lists of gifting_exchange, for sent gifts, sent requests,
        // received gifts and received requests, written in that order. Only their field numbers
        // distinguish them.
        List<soccer.gifting_exchange> list8 = state.last_sent_gifts;
        if (list8 != null) {
            List<soccer.gifting_exchange> gifting_exchanges = list8;
            foreach (soccer.gifting_exchange gifting_exchange in gifting_exchanges) {
                ProtoWriter.WriteFieldHeader(55, WireType.String, writer);
                SubItemToken token11 = ProtoWriter.StartSubItem(gifting_exchange, writer);
                Write(gifting_exchange, writer);
                ProtoWriter.EndSubItem(token11, writer);
            }
        }
        List<soccer.gifting_exchange> list9 = state.last_sent_gift_requests;
        if (list9 != null) {
            List<soccer.gifting_exchange> gifting_exchanges1 = list9;
            foreach (soccer.gifting_exchange gifting_exchange1 in gifting_exchanges1) {
                ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
                SubItemToken token12 = ProtoWriter.StartSubItem(gifting_exchange1, writer);
                Write(gifting_exchange1, writer);
                ProtoWriter.EndSubItem(token12, writer);
            }
        }
        List<soccer.gifting_exchange> list10 = state.last_received_gifts;
        if (list10 != null) {
            List<soccer.gifting_exchange> gifting_exchanges2 = list10;
            foreach (soccer.gifting_exchange gifting_exchange2 in gifting_exchanges2) {
                ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
                SubItemToken token13 = ProtoWriter.StartSubItem(gifting_exchange2, writer);
                Write(gifting_exchange2, writer);
                ProtoWriter.EndSubItem(token13, writer);
            }
        }
        List<soccer.gifting_exchange> list11 = state.last_received_gift_requests;
        if (list11 != null) {
            List<soccer.gifting_exchange> gifting_exchanges3 = list11;
            foreach (soccer.gifting_exchange gifting_exchange3 in gifting_exchanges3) {
                ProtoWriter.WriteFieldHeader(58, WireType.String, writer);
                SubItemToken token14 = ProtoWriter.StartSubItem(gifting_exchange3, writer);
                Write(gifting_exchange3, writer);
                ProtoWriter.EndSubItem(token14, writer);
            }
        }
        List<soccer.customization_info> list12 = state.equipped_items;
        if (list12 != null) {
            List<soccer.customization_info> customization_infos = list12;
            foreach (soccer.customization_info customization_info in customization_infos) {
                ProtoWriter.WriteFieldHeader(59, WireType.String, writer);
                SubItemToken token15 = ProtoWriter.StartSubItem(customization_info, writer);
                Write(customization_info, writer);
                ProtoWriter.EndSubItem(token15, writer);
            }
        }
        string str3 = state.new_items;
        // Only a null check applies here, so an empty string is still encoded with length zero, as
        // with field 3.
        if (str3 != null) {
            ProtoWriter.WriteFieldHeader(60, WireType.String, writer);
            ProtoWriter.WriteString(str3, writer);
        }
        {
            soccer.session_state.daily_bonus_enum num13 = state.daily_bonus_type;
            // As with field 2, the header goes out before validation. Only 1 or 2 is accepted, and
            // 0 or any other value throws after the header has been written.
            ProtoWriter.WriteFieldHeader(61, WireType.Variant, writer);
            int value = (int) num13;
            if (value == 1 || value == 2)
                ProtoWriter.WriteInt32(value, writer);
            else
                ProtoWriter.ThrowEnumException(writer, num13);
        }
        {
            // Field 62 is always written, including when the quantity is zero.
            int num14 = state.daily_bonus_quantity;
            ProtoWriter.WriteFieldHeader(62, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num14, writer);
        }
        soccer.tutorial_shown tutorialData = state.tutorial_data;
        if (tutorialData != null) {
            ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
            SubItemToken token16 = ProtoWriter.StartSubItem(tutorialData, writer);
            Write(tutorialData, writer);
            ProtoWriter.EndSubItem(token16, writer);
        }
        // Field 65 follows 63. No field 64 is produced here.
        soccer.leaderboard_result_info_list leaderboardResultData = state.leaderboard_result_data;
        if (leaderboardResultData != null) {
            ProtoWriter.WriteFieldHeader(65, WireType.String, writer);
            SubItemToken token17 = ProtoWriter.StartSubItem(leaderboardResultData, writer);
            Write(leaderboardResultData, writer);
            ProtoWriter.EndSubItem(token17, writer);
        }
        {
            // Fields 66 through 68 are unsigned 32-bit varints written unconditionally. Each takes
            // one to five bytes depending on magnitude.
            uint num15 = state.seconds_to_competition_end;
            ProtoWriter.WriteFieldHeader(66, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num15, writer);
        }
        {
            uint num16 = state.competition_id;
            ProtoWriter.WriteFieldHeader(67, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num16, writer);
        }
        {
            uint num17 = state.current_league;
            ProtoWriter.WriteFieldHeader(68, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(num17, writer);
        }
        {
            // The session id is always written, even when it is 0, unlike the timestamps at fields
            // 84 and 87.
            ulong num18 = state.session_id;
            ProtoWriter.WriteFieldHeader(69, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(num18, writer);
        }
        {
            int num19 = state.best_win_streak;
            ProtoWriter.WriteFieldHeader(70, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num19, writer);
        }
        string str4 = state.best_ad;
        // Fields 71 and 72 skip only null, so empty strings are written.
        if (str4 != null) {
            ProtoWriter.WriteFieldHeader(71, WireType.String, writer);
            ProtoWriter.WriteString(str4, writer);
        }
        string str5 = state.best_shots;
        if (str5 != null) {
            ProtoWriter.WriteFieldHeader(72, WireType.String, writer);
            ProtoWriter.WriteString(str5, writer);
        }
        List<soccer.abtest_registration> list13 = state.user_abtests;
        if (list13 != null) {
            List<soccer.abtest_registration> abtest_registrations = list13;
            // Each registration is written as its own field 73 entry.
            foreach (soccer.abtest_registration abtest_registration in abtest_registrations) {
                ProtoWriter.WriteFieldHeader(73, WireType.String, writer);
                SubItemToken token18 = ProtoWriter.StartSubItem(abtest_registration, writer);
                Write(abtest_registration, writer);
                ProtoWriter.EndSubItem(token18, writer);
            }
        }
        {
            bool flag3 = state.is_first_login_ever;
            // Field 74 is omitted unless true.
            if (flag3) {
                ProtoWriter.WriteFieldHeader(74, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(flag3, writer);
            }
        }
        // Field 75 uses the same element type as field 27. Each list keeps its own field number.
        List<soccer.product_info> list14 = state.purchase_history;
        if (list14 != null) {
            List<soccer.product_info> product_infos1 = list14;
            foreach (soccer.product_info product_info1 in product_infos1) {
                ProtoWriter.WriteFieldHeader(75, WireType.String, writer);
                SubItemToken token19 = ProtoWriter.StartSubItem(product_info1, writer);
                Write(product_info1, writer);
                ProtoWriter.EndSubItem(token19, writer);
            }
        }
        List<soccer.setting> list15 = state.settings;
        if (list15 != null) {
            List<soccer.setting> settings = list15;
            foreach (soccer.setting setting in settings) {
                ProtoWriter.WriteFieldHeader(76, WireType.String, writer);
                SubItemToken token20 = ProtoWriter.StartSubItem(setting, writer);
                Write(setting, writer);
                ProtoWriter.EndSubItem(token20, writer);
            }
        }
        // Field 77 is a single nested status object, and null skips it.
        soccer.career_status_data careerStatus = state.career_status;
        if (careerStatus != null) {
            ProtoWriter.WriteFieldHeader(77, WireType.String, writer);
            SubItemToken token21 = ProtoWriter.StartSubItem(careerStatus, writer);
            Write(careerStatus, writer);
            ProtoWriter.EndSubItem(token21, writer);
        }
        // Field 78 uses the same element type as field 59, with a different field number.
        List<soccer.customization_info> list16 = state.back_writing;
        if (list16 != null) {
            List<soccer.customization_info> customization_infos1 = list16;
            foreach (soccer.customization_info customization_info1 in customization_infos1) {
                ProtoWriter.WriteFieldHeader(78, WireType.String, writer);
                SubItemToken token22 = ProtoWriter.StartSubItem(customization_info1, writer);
                Write(customization_info1, writer);
                ProtoWriter.EndSubItem(token22, writer);
            }
        }
        // Each timed bag becomes its own field 79 sub-message.
        List<soccer.user_timed_bag> list17 = state.user_timed_bags;
        if (list17 != null) {
            List<soccer.user_timed_bag> user_timed_bags = list17;
            foreach (soccer.user_timed_bag user_timed_bag in user_timed_bags) {
                ProtoWriter.WriteFieldHeader(79, WireType.String, writer);
                SubItemToken token23 = ProtoWriter.StartSubItem(user_timed_bag, writer);
                Write(user_timed_bag, writer);
                ProtoWriter.EndSubItem(token23, writer);
            }
        }
        soccer.shop_cards shopCardData = state.shop_card_data;
        if (shopCardData != null) {
            ProtoWriter.WriteFieldHeader(80, WireType.String, writer);
            SubItemToken token24 = ProtoWriter.StartSubItem(shopCardData, writer);
            Write(shopCardData, writer);
            ProtoWriter.EndSubItem(token24, writer);
        }
        // Field 81 skips only null.
        string str6 = state.server_props;
        if (str6 != null) {
            ProtoWriter.WriteFieldHeader(81, WireType.String, writer);
            ProtoWriter.WriteString(str6, writer);
        }
        List<int> list18 = state.achievements_to_collect;
        // This list is written unpacked, like field 26, with one header per element.
        if (list18 != null) {
            foreach (int item1 in list18) {
                ProtoWriter.WriteFieldHeader(82, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item1, writer);
            }
        }
        soccer.cup_event_status_data cupEventStatus = state.cup_event_status;
        if (cupEventStatus != null) {
            ProtoWriter.WriteFieldHeader(83, WireType.String, writer);
            SubItemToken token25 = ProtoWriter.StartSubItem(cupEventStatus, writer);
            Write(cupEventStatus, writer);
            ProtoWriter.EndSubItem(token25, writer);
        }
        {
            ulong num20 = state.server_timestamp;
            // A timestamp of 0 is treated as absent and emits nothing.
            if (num20 != (ulong) 0) {
                ProtoWriter.WriteFieldHeader(84, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(num20, writer);
            }
        }
        // Fields 85 and 86 are independent optional nested objects.
        soccer.seasonal_leaderboard_result seasonalResult = state.seasonal_leaderboard_result_data;
        if (seasonalResult != null) {
            ProtoWriter.WriteFieldHeader(85, WireType.String, writer);
            SubItemToken token26 = ProtoWriter.StartSubItem(seasonalResult, writer);
            Write(seasonalResult, writer);
            ProtoWriter.EndSubItem(token26, writer);
        }
        soccer.seasonal_leaderboard_registration seasonalRegistration = state.seasonal_leaderboard_registration_data;
        if (seasonalRegistration != null) {
            ProtoWriter.WriteFieldHeader(86, WireType.String, writer);
            SubItemToken token27 = ProtoWriter.StartSubItem(seasonalRegistration, writer);
            Write(seasonalRegistration, writer);
            ProtoWriter.EndSubItem(token27, writer);
        }
        {
            ulong num21 = state.seasonal_leaderboard_timestamp;
            // Field 87 is skipped on zero, the same as field 84.
            if (num21 != (ulong) 0) {
                ProtoWriter.WriteFieldHeader(87, WireType.Variant, writer);
                ProtoWriter.WriteUInt64(num21, writer);
            }
        }
        soccer.cup_event_visible_data cupEventVisibility = state.cup_event_visibility;
        if (cupEventVisibility != null) {
            ProtoWriter.WriteFieldHeader(88, WireType.String, writer);
            SubItemToken token28 = ProtoWriter.StartSubItem(cupEventVisibility, writer);
            Write(cupEventVisibility, writer);
            ProtoWriter.EndSubItem(token28, writer);
        }
        // Each auth-token entry becomes its own field 89 sub-message.
        List<soccer.subsystem_auth_token> list19 = state.subsystem_auth_token_data;
        if (list19 != null) {
            List<soccer.subsystem_auth_token> subsystem_auth_tokens = list19;
            foreach (soccer.subsystem_auth_token subsystem_auth_token in subsystem_auth_tokens) {
                ProtoWriter.WriteFieldHeader(89, WireType.String, writer);
                SubItemToken token29 = ProtoWriter.StartSubItem(subsystem_auth_token, writer);
                Write(subsystem_auth_token, writer);
                ProtoWriter.EndSubItem(token29, writer);
            }
        }
        string str7 = state.country_code;
        // Both null and an empty string are skipped, as with field 17.
        if (str7 != null && str7 != "") {
            ProtoWriter.WriteFieldHeader(90, WireType.String, writer);
            ProtoWriter.WriteString(str7, writer);
        }
        soccer.video_ads videoAdsStatus = state.video_ads_status;
        // Field 91 is a single nested object, and null skips it.
        if (videoAdsStatus != null) {
            ProtoWriter.WriteFieldHeader(91, WireType.String, writer);
            SubItemToken token30 = ProtoWriter.StartSubItem(videoAdsStatus, writer);
            Write(videoAdsStatus, writer);
            ProtoWriter.EndSubItem(token30, writer);
        }
        {
            bool flag4 = state.rate_it_enabled;
            // Field 92 is written only when true.
            if (flag4) {
                ProtoWriter.WriteFieldHeader(92, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(flag4, writer);
            }
        }
        List<soccer.kv_map> list20 = state.user_kv_map;
        if (list20 != null) {
            List<soccer.kv_map> kv_maps = list20;
            // Each key-value entry is its own field 93 entry, in list order.
            foreach (soccer.kv_map kv_map in kv_maps) {
                ProtoWriter.WriteFieldHeader(93, WireType.String, writer);
                SubItemToken token31 = ProtoWriter.StartSubItem(kv_map, writer);
                Write(kv_map, writer);
                ProtoWriter.EndSubItem(token31, writer);
            }
        }
        string str8 = state.alternate_token;
        // Field 94 skips null and empty strings. Field 95 that follows is written only when true.
        if (str8 != null && str8 != "") {
            ProtoWriter.WriteFieldHeader(94, WireType.String, writer);
            ProtoWriter.WriteString(str8, writer);
        }
        {
            bool flag5 = state.using_alternate_token;
            if (flag5) {
                ProtoWriter.WriteFieldHeader(95, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(flag5, writer);
            }
        }
        // Fields 96 and 97 are each repeated sub-messages.
        List<soccer.content_management_system_registration> list21 = state.content_management_system;
        if (list21 != null) {
            List<soccer.content_management_system_registration> content_management_system_registrations = list21;
            foreach (soccer.content_management_system_registration content_management_system_registration in content_management_system_registrations) {
                ProtoWriter.WriteFieldHeader(96, WireType.String, writer);
                SubItemToken token32 = ProtoWriter.StartSubItem(content_management_system_registration, writer);
                Write(content_management_system_registration, writer);
                ProtoWriter.EndSubItem(token32, writer);
            }
        }
        List<soccer.cup_event_wrapped_data> list22 = state.cup_event_status_list;
        if (list22 != null) {
            List<soccer.cup_event_wrapped_data> cup_event_wrapped_datas = list22;
            foreach (soccer.cup_event_wrapped_data cup_event_wrapped_data in cup_event_wrapped_datas) {
                ProtoWriter.WriteFieldHeader(97, WireType.String, writer);
                SubItemToken token33 = ProtoWriter.StartSubItem(cup_event_wrapped_data, writer);
                Write(cup_event_wrapped_data, writer);
                ProtoWriter.EndSubItem(token33, writer);
            }
        }
        // Fields 98 and 99 are optional single nested objects.
        soccer.lucky_shot luckyShotStatus = state.lucky_shot_status;
        if (luckyShotStatus != null) {
            ProtoWriter.WriteFieldHeader(98, WireType.String, writer);
            SubItemToken token34 = ProtoWriter.StartSubItem(luckyShotStatus, writer);
            Write(luckyShotStatus, writer);
            ProtoWriter.EndSubItem(token34, writer);
        }
        soccer.welcome_bonus welcomeBonusData = state.welcome_bonus_data;
        if (welcomeBonusData != null) {
            ProtoWriter.WriteFieldHeader(99, WireType.String, writer);
            SubItemToken token35 = ProtoWriter.StartSubItem(welcomeBonusData, writer);
            Write(welcomeBonusData, writer);
            ProtoWriter.EndSubItem(token35, writer);
        }
        // Numbering jumps from 99 to 107. The key is (107 << 3) | 2 = 858, which needs two bytes.
        soccer.shop_deal_status shopDealStatus = state.new_shop_deal_status;
        if (shopDealStatus != null) {
            ProtoWriter.WriteFieldHeader(107, WireType.String, writer);
            SubItemToken token36 = ProtoWriter.StartSubItem(shopDealStatus, writer);
            Write(shopDealStatus, writer);
            ProtoWriter.EndSubItem(token36, writer);
        }
        string str9 = state.equipment_selected_slots;
        // Field 108 is the last known field. Null and empty strings are both skipped.
        if (str9 != null && str9 != "") {
            ProtoWriter.WriteFieldHeader(108, WireType.String, writer);
            ProtoWriter.WriteString(str9, writer);
        }
        // Unknown fields kept on the instance from an earlier read are written back here, after
        // all known fields. Protocol-buffer readers accept fields in any order, so this still
        // round-trips data this method does not itself describe. Removing the call would drop that
        // data.
        ProtoWriter.AppendExtensionData(state, writer);
    }
}
