#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"req")]
    public partial class req : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Enum values are the wire numbers, and declaration order does not matter:
        /// tournament_state 45 is listed before tournament_start 44. No member has value 0, which
        /// is what an unassigned req.type holds. Several names below are aliases of one value;
        /// aliases encode identically and cannot be told apart after reading.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"type_enum")]
        public enum type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"create_session", Value = 1)]
            create_session = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"session_state", Value = 2)]
            session_state = 2,
            /// <summary>
            /// ping and latency_check_request are both 3. A received 3 equals either name, and
            /// Enum.ToString may return either, so switch on the value, not the text.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"ping", Value = 3)]
            ping = 3,
            /// <summary>
            /// calibrate_ping is 24 though it sits among the single-digit values. The number, not
            /// the position, is what is sent.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"calibrate_ping", Value = 24)]
            calibrate_ping = 24,
            [global::ProtoBuf.ProtoEnum(Name = @"enter_game_queue_request", Value = 4)]
            enter_game_queue_request = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"game_starting", Value = 5)]
            game_starting = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"game_ended", Value = 6)]
            game_ended = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"disconnect", Value = 7)]
            disconnect = 7,
            [global::ProtoBuf.ProtoEnum(Name = @"shot_taken", Value = 8)]
            shot_taken = 8,
            [global::ProtoBuf.ProtoEnum(Name = @"animate_shot", Value = 10)]
            animate_shot = 10,
            [global::ProtoBuf.ProtoEnum(Name = @"animate_shot_finished", Value = 11)]
            animate_shot_finished = 11,
            [global::ProtoBuf.ProtoEnum(Name = @"shot_outcome", Value = 12)]
            shot_outcome = 12,
            [global::ProtoBuf.ProtoEnum(Name = @"kickoff_distribution", Value = 15)]
            kickoff_distribution = 15,
            [global::ProtoBuf.ProtoEnum(Name = @"turn_decision", Value = 16)]
            turn_decision = 16,
            [global::ProtoBuf.ProtoEnum(Name = @"turn_decision_override", Value = 17)]
            turn_decision_override = 17,
            [global::ProtoBuf.ProtoEnum(Name = @"start_penalties", Value = 18)]
            start_penalties = 18,
            /// <summary>
            /// Numbers such as 9, 13, 14, 19, 20 and 28 have no member here, and neither do 46 to
            /// 48, 51, 62 to 68, 77 to 82, 87, 88, 92, 168 and 169. Giving one of them a new name
            /// would change how any payload already carrying that number is read.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"tackle_taken", Value = 21)]
            tackle_taken = 21,
            [global::ProtoBuf.ProtoEnum(Name = @"goalkeeper_shape", Value = 22)]
            goalkeeper_shape = 22,
            [global::ProtoBuf.ProtoEnum(Name = @"goalkeeper_shape_override", Value = 23)]
            goalkeeper_shape_override = 23,
            [global::ProtoBuf.ProtoEnum(Name = @"disconnect_state", Value = 25)]
            disconnect_state = 25,
            [global::ProtoBuf.ProtoEnum(Name = @"session_complete", Value = 26)]
            session_complete = 26,
            [global::ProtoBuf.ProtoEnum(Name = @"auth_session", Value = 27)]
            auth_session = 27,
            [global::ProtoBuf.ProtoEnum(Name = @"broadcast", Value = 29)]
            broadcast = 29,
            [global::ProtoBuf.ProtoEnum(Name = @"handshake_request", Value = 30)]
            handshake_request = 30,
            [global::ProtoBuf.ProtoEnum(Name = @"handshake_response", Value = 31)]
            handshake_response = 31,
            [global::ProtoBuf.ProtoEnum(Name = @"logout", Value = 32)]
            logout = 32,
            [global::ProtoBuf.ProtoEnum(Name = @"free_back_pass", Value = 33)]
            free_back_pass = 33,
            [global::ProtoBuf.ProtoEnum(Name = @"error", Value = 34)]
            error = 34,
            [global::ProtoBuf.ProtoEnum(Name = @"load_complete", Value = 35)]
            load_complete = 35,
            [global::ProtoBuf.ProtoEnum(Name = @"game_info_update", Value = 36)]
            game_info_update = 36,
            [global::ProtoBuf.ProtoEnum(Name = @"last_known_seq", Value = 37)]
            last_known_seq = 37,
            [global::ProtoBuf.ProtoEnum(Name = @"redirect", Value = 38)]
            redirect = 38,
            [global::ProtoBuf.ProtoEnum(Name = @"client_info", Value = 39)]
            client_info = 39,
            [global::ProtoBuf.ProtoEnum(Name = @"user_info_request", Value = 40)]
            user_info_request = 40,
            [global::ProtoBuf.ProtoEnum(Name = @"user_info_response", Value = 41)]
            user_info_response = 41,
            [global::ProtoBuf.ProtoEnum(Name = @"configuration_changed", Value = 42)]
            configuration_changed = 42,
            [global::ProtoBuf.ProtoEnum(Name = @"enter_game_queue_response", Value = 43)]
            enter_game_queue_response = 43,
            [global::ProtoBuf.ProtoEnum(Name = @"tournament_state", Value = 45)]
            tournament_state = 45,
            /// <summary>
            /// tournament_start is 44 and is listed after tournament_state 45. Both are distinct
            /// values, not aliases.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"tournament_start", Value = 44)]
            tournament_start = 44,
            /// <summary>
            /// disconnect_game is 49, separate from disconnect 7 and disconnect_state 25. A handler
            /// for one does not see the others.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"disconnect_game", Value = 49)]
            disconnect_game = 49,
            [global::ProtoBuf.ProtoEnum(Name = @"update_current_events", Value = 50)]
            update_current_events = 50,
            [global::ProtoBuf.ProtoEnum(Name = @"client_event_update", Value = 52)]
            client_event_update = 52,
            [global::ProtoBuf.ProtoEnum(Name = @"request_match", Value = 53)]
            request_match = 53,
            [global::ProtoBuf.ProtoEnum(Name = @"match_request", Value = 54)]
            match_request = 54,
            [global::ProtoBuf.ProtoEnum(Name = @"get_friend_request", Value = 55)]
            get_friend_request = 55,
            [global::ProtoBuf.ProtoEnum(Name = @"get_friend_response", Value = 56)]
            get_friend_response = 56,
            [global::ProtoBuf.ProtoEnum(Name = @"add_friend_request", Value = 57)]
            add_friend_request = 57,
            [global::ProtoBuf.ProtoEnum(Name = @"accept_friend", Value = 58)]
            accept_friend = 58,
            [global::ProtoBuf.ProtoEnum(Name = @"chat_message", Value = 59)]
            chat_message = 59,
            [global::ProtoBuf.ProtoEnum(Name = @"chat_message_notification", Value = 60)]
            chat_message_notification = 60,
            [global::ProtoBuf.ProtoEnum(Name = @"user_info_update", Value = 61)]
            user_info_update = 61,
            [global::ProtoBuf.ProtoEnum(Name = @"collect_coins_request", Value = 69)]
            collect_coins_request = 69,
            [global::ProtoBuf.ProtoEnum(Name = @"collect_coins_response", Value = 70)]
            collect_coins_response = 70,
            [global::ProtoBuf.ProtoEnum(Name = @"validate_transaction_request", Value = 71)]
            validate_transaction_request = 71,
            [global::ProtoBuf.ProtoEnum(Name = @"validate_transaction_response", Value = 72)]
            validate_transaction_response = 72,
            [global::ProtoBuf.ProtoEnum(Name = @"purchase_product_request", Value = 73)]
            purchase_product_request = 73,
            [global::ProtoBuf.ProtoEnum(Name = @"purchase_product_response", Value = 74)]
            purchase_product_response = 74,
            [global::ProtoBuf.ProtoEnum(Name = @"upgrade_guest_request", Value = 75)]
            upgrade_guest_request = 75,
            [global::ProtoBuf.ProtoEnum(Name = @"upgrade_guest_response", Value = 76)]
            upgrade_guest_response = 76,
            [global::ProtoBuf.ProtoEnum(Name = @"match_request_declined", Value = 83)]
            match_request_declined = 83,
            [global::ProtoBuf.ProtoEnum(Name = @"decline_match_request", Value = 84)]
            decline_match_request = 84,
            [global::ProtoBuf.ProtoEnum(Name = @"search_user_request", Value = 85)]
            search_user_request = 85,
            [global::ProtoBuf.ProtoEnum(Name = @"search_user_response", Value = 86)]
            search_user_response = 86,
            [global::ProtoBuf.ProtoEnum(Name = @"spin_request", Value = 89)]
            spin_request = 89,
            [global::ProtoBuf.ProtoEnum(Name = @"spin_response", Value = 90)]
            spin_response = 90,
            [global::ProtoBuf.ProtoEnum(Name = @"offline_game_debit", Value = 91)]
            offline_game_debit = 91,
            /// <summary>
            /// referee_request is type 93, but its payload sits in tag 48. Type values and
            /// ProtoMember tags are separate numbering spaces, so neither can be worked out from
            /// the other.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"referee_request", Value = 93)]
            referee_request = 93,
            /// <summary>
            /// REFEREE_RESPONSE, further down, repeats 94 and sends the same byte as this name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"referee_response", Value = 94)]
            referee_response = 94,
            [global::ProtoBuf.ProtoEnum(Name = @"referee_field_ready_request", Value = 95)]
            referee_field_ready_request = 95,
            [global::ProtoBuf.ProtoEnum(Name = @"game_started_notification", Value = 96)]
            game_started_notification = 96,
            [global::ProtoBuf.ProtoEnum(Name = @"delete_friend", Value = 97)]
            delete_friend = 97,
            [global::ProtoBuf.ProtoEnum(Name = @"tournament_event", Value = 98)]
            tournament_event = 98,
            [global::ProtoBuf.ProtoEnum(Name = @"tournament_queue_progress", Value = 99)]
            tournament_queue_progress = 99,
            [global::ProtoBuf.ProtoEnum(Name = @"signal_availability", Value = 100)]
            signal_availability = 100,
            [global::ProtoBuf.ProtoEnum(Name = @"signal_unavailability", Value = 101)]
            signal_unavailability = 101,
            [global::ProtoBuf.ProtoEnum(Name = @"set_accept_challenges", Value = 102)]
            set_accept_challenges = 102,
            [global::ProtoBuf.ProtoEnum(Name = @"reward_facebook_referrals", Value = 103)]
            reward_facebook_referrals = 103,
            [global::ProtoBuf.ProtoEnum(Name = @"get_mission_progress_request", Value = 104)]
            get_mission_progress_request = 104,
            [global::ProtoBuf.ProtoEnum(Name = @"get_mission_progress_response", Value = 105)]
            get_mission_progress_response = 105,
            [global::ProtoBuf.ProtoEnum(Name = @"set_ab_test_info", Value = 106)]
            set_ab_test_info = 106,
            [global::ProtoBuf.ProtoEnum(Name = @"gift_action_request", Value = 107)]
            gift_action_request = 107,
            [global::ProtoBuf.ProtoEnum(Name = @"gift_action_response", Value = 108)]
            gift_action_response = 108,
            [global::ProtoBuf.ProtoEnum(Name = @"shot_setup", Value = 109)]
            shot_setup = 109,
            [global::ProtoBuf.ProtoEnum(Name = @"turn_start", Value = 110)]
            turn_start = 110,
            /// <summary>
            /// END_TURN, further down, is also 111. Code testing either name matches the same
            /// messages.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"turn_end", Value = 111)]
            turn_end = 111,
            [global::ProtoBuf.ProtoEnum(Name = @"turn_timeout", Value = 112)]
            turn_timeout = 112,
            [global::ProtoBuf.ProtoEnum(Name = @"equipped_items", Value = 113)]
            equipped_items = 113,
            [global::ProtoBuf.ProtoEnum(Name = @"new_items", Value = 114)]
            new_items = 114,
            [global::ProtoBuf.ProtoEnum(Name = @"extra_time", Value = 115)]
            extra_time = 115,
            [global::ProtoBuf.ProtoEnum(Name = @"bot_match_reward", Value = 116)]
            bot_match_reward = 116,
            [global::ProtoBuf.ProtoEnum(Name = @"bot_match_end", Value = 117)]
            bot_match_end = 117,
            [global::ProtoBuf.ProtoEnum(Name = @"bag_request", Value = 118)]
            bag_request = 118,
            [global::ProtoBuf.ProtoEnum(Name = @"bag_response", Value = 119)]
            bag_response = 119,
            [global::ProtoBuf.ProtoEnum(Name = @"bot_match_start", Value = 120)]
            bot_match_start = 120,
            [global::ProtoBuf.ProtoEnum(Name = @"minimize_game", Value = 121)]
            minimize_game = 121,
            [global::ProtoBuf.ProtoEnum(Name = @"tutorial_shown", Value = 122)]
            tutorial_shown = 122,
            [global::ProtoBuf.ProtoEnum(Name = @"get_leaderboard_response", Value = 123)]
            get_leaderboard_response = 123,
            [global::ProtoBuf.ProtoEnum(Name = @"get_leaderboard_result", Value = 124)]
            get_leaderboard_result = 124,
            [global::ProtoBuf.ProtoEnum(Name = @"bot_timer_start", Value = 125)]
            bot_timer_start = 125,
            [global::ProtoBuf.ProtoEnum(Name = @"game_timeout", Value = 126)]
            game_timeout = 126,
            [global::ProtoBuf.ProtoEnum(Name = @"stat", Value = 127)]
            stat = 127,
            [global::ProtoBuf.ProtoEnum(Name = @"time_out", Value = 128)]
            time_out = 128,
            [global::ProtoBuf.ProtoEnum(Name = @"set_last_achievements", Value = 129)]
            set_last_achievements = 129,
            [global::ProtoBuf.ProtoEnum(Name = @"change_locale_request", Value = 130)]
            change_locale_request = 130,
            [global::ProtoBuf.ProtoEnum(Name = @"update_state", Value = 131)]
            update_state = 131,
            [global::ProtoBuf.ProtoEnum(Name = @"update_client_state", Value = 132)]
            update_client_state = 132,
            [global::ProtoBuf.ProtoEnum(Name = @"goalkeeper_outcome", Value = 133)]
            goalkeeper_outcome = 133,
            [global::ProtoBuf.ProtoEnum(Name = @"lucky_ball", Value = 134)]
            lucky_ball = 134,
            [global::ProtoBuf.ProtoEnum(Name = @"friend_online", Value = 135)]
            friend_online = 135,
            [global::ProtoBuf.ProtoEnum(Name = @"update_settings_request", Value = 136)]
            update_settings_request = 136,
            [global::ProtoBuf.ProtoEnum(Name = @"career_status_update", Value = 137)]
            career_status_update = 137,
            [global::ProtoBuf.ProtoEnum(Name = @"career_sp_request", Value = 138)]
            career_sp_request = 138,
            [global::ProtoBuf.ProtoEnum(Name = @"career_reward", Value = 139)]
            career_reward = 139,
            [global::ProtoBuf.ProtoEnum(Name = @"career_friends_progress", Value = 140)]
            career_friends_progress = 140,
            [global::ProtoBuf.ProtoEnum(Name = @"career_sp_end", Value = 141)]
            career_sp_end = 141,
            [global::ProtoBuf.ProtoEnum(Name = @"friends_activity", Value = 142)]
            friends_activity = 142,
            [global::ProtoBuf.ProtoEnum(Name = @"purchase_other_request", Value = 143)]
            purchase_other_request = 143,
            [global::ProtoBuf.ProtoEnum(Name = @"purchase_other_response", Value = 144)]
            purchase_other_response = 144,
            [global::ProtoBuf.ProtoEnum(Name = @"open_timed_bag_for_product_request", Value = 145)]
            open_timed_bag_for_product_request = 145,
            [global::ProtoBuf.ProtoEnum(Name = @"open_timed_bag_for_product_response", Value = 146)]
            open_timed_bag_for_product_response = 146,
            /// <summary>
            /// The values 147, 149 and 145 also get uppercase *_REQ aliases further down. Either
            /// spelling encodes the same number.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"start_timed_bag_for_slot_request", Value = 147)]
            start_timed_bag_for_slot_request = 147,
            [global::ProtoBuf.ProtoEnum(Name = @"start_timed_bag_for_slot_response", Value = 148)]
            start_timed_bag_for_slot_response = 148,
            [global::ProtoBuf.ProtoEnum(Name = @"open_timed_bag_for_slot_request", Value = 149)]
            open_timed_bag_for_slot_request = 149,
            [global::ProtoBuf.ProtoEnum(Name = @"open_timed_bag_for_slot_response", Value = 150)]
            open_timed_bag_for_slot_response = 150,
            [global::ProtoBuf.ProtoEnum(Name = @"shop_cards", Value = 151)]
            shop_cards = 151,
            [global::ProtoBuf.ProtoEnum(Name = @"ads_reward_token", Value = 152)]
            ads_reward_token = 152,
            [global::ProtoBuf.ProtoEnum(Name = @"ads_reward_token_request", Value = 153)]
            ads_reward_token_request = 153,
            [global::ProtoBuf.ProtoEnum(Name = @"bundles_status", Value = 154)]
            bundles_status = 154,
            [global::ProtoBuf.ProtoEnum(Name = @"new_achievement_response", Value = 155)]
            new_achievement_response = 155,
            [global::ProtoBuf.ProtoEnum(Name = @"achievement_reward_request", Value = 156)]
            achievement_reward_request = 156,
            [global::ProtoBuf.ProtoEnum(Name = @"achievement_reward_response", Value = 157)]
            achievement_reward_response = 157,
            [global::ProtoBuf.ProtoEnum(Name = @"referee_request_goalkeeper", Value = 158)]
            referee_request_goalkeeper = 158,
            [global::ProtoBuf.ProtoEnum(Name = @"session_lost", Value = 159)]
            session_lost = 159,
            [global::ProtoBuf.ProtoEnum(Name = @"players_available_request", Value = 160)]
            players_available_request = 160,
            [global::ProtoBuf.ProtoEnum(Name = @"players_available_response", Value = 161)]
            players_available_response = 161,
            [global::ProtoBuf.ProtoEnum(Name = @"cup_event_status_update", Value = 162)]
            cup_event_status_update = 162,
            [global::ProtoBuf.ProtoEnum(Name = @"seasonal_leaderboard_response", Value = 163)]
            seasonal_leaderboard_response = 163,
            [global::ProtoBuf.ProtoEnum(Name = @"seasonal_leaderboard_country_request", Value = 164)]
            seasonal_leaderboard_country_request = 164,
            [global::ProtoBuf.ProtoEnum(Name = @"seasonal_leaderboard_country_response", Value = 165)]
            seasonal_leaderboard_country_response = 165,
            [global::ProtoBuf.ProtoEnum(Name = @"seasonal_leaderboard_result", Value = 166)]
            seasonal_leaderboard_result = 166,
            [global::ProtoBuf.ProtoEnum(Name = @"update_counter", Value = 167)]
            update_counter = 167,
            [global::ProtoBuf.ProtoEnum(Name = @"video_ads_status", Value = 170)]
            video_ads_status = 170,
            [global::ProtoBuf.ProtoEnum(Name = @"video_ads_response", Value = 171)]
            video_ads_response = 171,
            [global::ProtoBuf.ProtoEnum(Name = @"video_ads_reset_progressive_request", Value = 172)]
            video_ads_reset_progressive_request = 172,
            [global::ProtoBuf.ProtoEnum(Name = @"video_ads_reset_progressive_response", Value = 173)]
            video_ads_reset_progressive_response = 173,
            [global::ProtoBuf.ProtoEnum(Name = @"client_trigger_request", Value = 174)]
            client_trigger_request = 174,
            [global::ProtoBuf.ProtoEnum(Name = @"client_trigger_response", Value = 175)]
            client_trigger_response = 175,
            [global::ProtoBuf.ProtoEnum(Name = @"minigame_response", Value = 176)]
            minigame_response = 176,
            /// <summary>
            /// minigame_result 177 is aliased by MINIGAME_RESULT below. MINIGAME 191 and
            /// MINIGAME_UPDATE 192 are different values.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"minigame_result", Value = 177)]
            minigame_result = 177,
            [global::ProtoBuf.ProtoEnum(Name = @"lucky_shot_update_response", Value = 178)]
            lucky_shot_update_response = 178,
            [global::ProtoBuf.ProtoEnum(Name = @"video_ads_token_request", Value = 179)]
            video_ads_token_request = 179,
            [global::ProtoBuf.ProtoEnum(Name = @"video_ads_token_response", Value = 180)]
            video_ads_token_response = 180,
            [global::ProtoBuf.ProtoEnum(Name = @"video_ads_end_request", Value = 181)]
            video_ads_end_request = 181,
            [global::ProtoBuf.ProtoEnum(Name = @"video_ads_timeout", Value = 182)]
            video_ads_timeout = 182,
            /// <summary>
            /// From latency_check_request through UPDATE_COUNTER, every member only adds a second
            /// name for an existing value: 3, 111, 94, 147, 149, 145, 177 and 167. None of them
            /// adds a new wire value.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"latency_check_request", Value = 3)]
            latency_check_request = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"END_TURN", Value = 111)]
            END_TURN = 111,
            [global::ProtoBuf.ProtoEnum(Name = @"REFEREE_RESPONSE", Value = 94)]
            REFEREE_RESPONSE = 94,
            [global::ProtoBuf.ProtoEnum(Name = @"START_TIMED_BAG_FOR_SLOT_REQ", Value = 147)]
            START_TIMED_BAG_FOR_SLOT_REQ = 147,
            [global::ProtoBuf.ProtoEnum(Name = @"OPEN_TIMED_BAG_FOR_SLOT_REQ", Value = 149)]
            OPEN_TIMED_BAG_FOR_SLOT_REQ = 149,
            [global::ProtoBuf.ProtoEnum(Name = @"OPEN_TIMED_BAG_FOR_PRODUCT_REQ", Value = 145)]
            OPEN_TIMED_BAG_FOR_PRODUCT_REQ = 145,
            [global::ProtoBuf.ProtoEnum(Name = @"MINIGAME_RESULT", Value = 177)]
            MINIGAME_RESULT = 177,
            [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_COUNTER", Value = 167)]
            UPDATE_COUNTER = 167,
            /// <summary>
            /// New values resume at 183, one above 182, the highest value used before the alias
            /// block.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"confirm_game_start_request", Value = 183)]
            confirm_game_start_request = 183,
            [global::ProtoBuf.ProtoEnum(Name = @"report_shot_outcome_request", Value = 184)]
            report_shot_outcome_request = 184,
            [global::ProtoBuf.ProtoEnum(Name = @"report_luckyshot_outcome_request", Value = 185)]
            report_luckyshot_outcome_request = 185,
            [global::ProtoBuf.ProtoEnum(Name = @"end_single_player_game_request", Value = 186)]
            end_single_player_game_request = 186,
            [global::ProtoBuf.ProtoEnum(Name = @"opponent_plunge_event", Value = 187)]
            opponent_plunge_event = 187,
            [global::ProtoBuf.ProtoEnum(Name = @"emoticon_event", Value = 188)]
            emoticon_event = 188,
            [global::ProtoBuf.ProtoEnum(Name = @"leave_game_request", Value = 189)]
            leave_game_request = 189,
            /// <summary>
            /// Despite the uppercase names, SHOP_DEALS through POM_REWARD are new values 190 to
            /// 196. They are not aliases, unlike the uppercase block above.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"SHOP_DEALS", Value = 190)]
            SHOP_DEALS = 190,
            [global::ProtoBuf.ProtoEnum(Name = @"MINIGAME", Value = 191)]
            MINIGAME = 191,
            [global::ProtoBuf.ProtoEnum(Name = @"MINIGAME_UPDATE", Value = 192)]
            MINIGAME_UPDATE = 192,
            [global::ProtoBuf.ProtoEnum(Name = @"LUCKYSHOT_CONSOLATION", Value = 193)]
            LUCKYSHOT_CONSOLATION = 193,
            [global::ProtoBuf.ProtoEnum(Name = @"CUP_EVENT_VIP_PASS", Value = 194)]
            CUP_EVENT_VIP_PASS = 194,
            [global::ProtoBuf.ProtoEnum(Name = @"desync", Value = 195)]
            desync = 195,
            [global::ProtoBuf.ProtoEnum(Name = @"POM_REWARD", Value = 196)]
            POM_REWARD = 196,
        }

        /// <summary>
        /// type is the only required member, and it starts at 0, which no type_enum member names.
        /// Every other member is optional. Nothing in this class ties a type value to the member
        /// that gets filled, so the sender must keep them consistent.
        /// </summary>
        private soccer.req.type_enum _type;
        /// <summary>
        /// Message members start null to match DefaultValue(null), and null members are not
        /// written. A req with only type set therefore serializes to the type key and value alone;
        /// for example, type 3 gives 08 03.
        /// </summary>
        private soccer.create_session _create_session_data = null;
        private soccer.session_state _session_state_data = null;
        private soccer.enter_game_queue_request _enter_game_queue_request_data = null;
        private soccer.game_starting _game_starting_data = null;
        private soccer.game_ended _game_ended_data = null;
        private soccer.disconnect _disconnect_data = null;
        private soccer.shot_taken _shot_taken_data = null;
        /// <summary>
        /// animate_shot_data reuses the shot_taken type. Only its tag, 10 instead of 9, separates
        /// it from shot_taken_data.
        /// </summary>
        private soccer.shot_taken _animate_shot_data = null;
        private soccer.shot_outcome _shot_outcome_data = null;
        private soccer.ping _ping_data = null;
        private soccer.pang _pang_data = null;
        /// <summary>
        /// rtt_data is the only double in req. At 0 it is left off, and a reader sees 0 either way.
        /// </summary>
        private double _rtt_data = default(double);
        /// <summary>
        /// String members start at the same value their DefaultValue attribute names. Keep the two
        /// equal when editing either, or an omitted string reads back as something other than what
        /// was sent.
        /// </summary>
        private string _user_info_request_data = "";
        private soccer.user_info_result _user_info_response_data = null;
        private soccer.configuration_changed _configuration_changed_data = null;
        private soccer.enter_game_queue_result _enter_game_queue_response_data = null;
        private soccer.tournament_state _tournament_state_data = null;
        private soccer.request_match _request_match_data = null;
        private soccer.match_request _match_request_data = null;
        private string _add_friend_data = "";
        private soccer.chat_message _chat_message_data = null;
        private soccer.chat_message_notification _chat_message_notification_data = null;
        private soccer.user_info_update _user_info_update_data = null;
        private soccer.collect_free_coins_result _collect_free_coins_response_data = null;
        private soccer.validate_transaction _validate_transaction_request_data = null;
        private soccer.validate_transaction_result _validate_transaction_response_data = null;
        private soccer.purchase_product _purchase_product_request_data = null;
        private soccer.purchase_product_result _purchase_product_response_data = null;
        private soccer.upgrade_guest _upgrade_guest_request_data = null;
        private soccer.upgrade_guest_result _upgrade_guest_response_data = null;
        private soccer.match_request_declined _match_request_declined_data = null;
        private soccer.decline_match_request _decline_match_request_data = null;
        private string _search_user_request_data = "";
        private soccer.spin_result _spin_response_data = null;
        private soccer.referee_request _referee_request_data = null;
        private soccer.referee_response _referee_response_data = null;
        private soccer.referee_field_ready_request _referee_field_ready_request_data = null;
        private soccer.game_started _game_started_data = null;
        private string _delete_friend_data = "";
        private soccer.tournament_event _tournament_event_data = null;
        private soccer.tournament_queue_progress _tournament_queue_progress_data = null;
        private int _set_accept_challenges_data = default(int);
        private soccer.mission_progress_request _get_mission_progress_request_data = null;
        private soccer.mission_progress _get_mission_progress_response_data = null;
        private soccer.ab_test_info _set_ab_test_info_data = null;
        private soccer.gift_action _gift_action_request_data = null;
        private soccer.gift_action_result _gift_action_response_data = null;
        private soccer.shot_setup _shot_setup_data = null;
        private soccer.turn_start _turn_start_data = null;
        private soccer.turn_end _turn_end_data = null;
        private soccer.turn_timeout _turn_timeout_data = null;
        /// <summary>
        /// equipped_items_slot defaults to 0, so slot 0 is never sent and reads back as 0
        /// regardless.
        /// </summary>
        private int _equipped_items_slot = default(int);
        private string _equipped_items_data = "";
        private string _new_items_data = "";
        private soccer.extra_time _extra_time_data = null;
        private soccer.bot_match_reward _bot_match_reward_data = null;
        private soccer.bot_match_end _bot_match_end_data = null;
        private soccer.bag_request _bag_request_data = null;
        private soccer.bag_response _bag_response_data = null;
        private soccer.bot_match_start _bot_match_start_data = null;
        private soccer.minimize_game _minimize_game_data = null;
        private soccer.tutorial_shown _tutorial_shown_data = null;
        private soccer.leaderboard _get_leaderboard_response_data = null;
        private soccer.leaderboard_result_info_list _get_leaderboard_result_response_data = null;
        private soccer.bot_timer_start _bot_timer_start_data = null;
        private soccer.game_timeout_state _game_timeout_data = null;
        /// <summary>
        /// _stat_data starts as "none", matching its DefaultValue. Assigning "none" sends nothing
        /// and the reader still gets "none"; any other text, including an empty string, is written.
        /// </summary>
        private string _stat_data = "none";
        private soccer.time_out _time_out_data = null;
        private string _set_last_achievements_data = "";
        private soccer.locale_info _change_locale_request_data = null;
        private soccer.update_state _update_state_data = null;
        private soccer.update_client_state _update_client_state_data = null;
        private soccer.goalkeeper_outcome _goalkeeper_outcome_data = null;
        private soccer.lucky_ball _lucky_ball_data = null;
        private soccer.friend_online _friend_online_data = null;
        private soccer.update_settings_request _update_settings_request_data = null;
        private soccer.career_status_data _career_status_update_data = null;
        private soccer.career_sp_request _career_sp_request_data = null;
        private soccer.career_reward _career_reward_data = null;
        private soccer.career_friends_progress _career_friends_progress_data = null;
        private soccer.career_sp_end _career_sp_end_data = null;
        private soccer.friends_activity _friends_activity_data = null;
        private soccer.purchase_other _purchase_other_request_data = null;
        private soccer.purchase_other_result _purchase_other_response_data = null;
        private soccer.open_timed_bag_for_product_request _open_timed_bag_for_product_request_field = null;
        private soccer.open_timed_bag_for_product_response _open_timed_bag_for_product_response_field = null;
        private soccer.start_timed_bag_for_slot_request _start_timed_bag_for_slot_request_field = null;
        private soccer.start_timed_bag_for_slot_response _start_timed_bag_for_slot_response_field = null;
        private soccer.open_timed_bag_for_slot_request _open_timed_bag_for_slot_request_field = null;
        private soccer.open_timed_bag_for_slot_response _open_timed_bag_for_slot_response_field = null;
        private soccer.shop_cards _shop_card_data = null;
        private soccer.ads_reward_token _ads_reward_token_data = null;
        private soccer.ads_reward_token_origin _ads_reward_token_request_data = null;
        private soccer.bundles_status _bundles_status_data = null;
        private soccer.new_achievement_response _new_achievement_response_data = null;
        private int _achievement_id = default(int);
        private soccer.achievement_reward_response _achievement_reward_response_data = null;
        private soccer.referee_request_goalkeeper _referee_request_goalkeeper_data = null;
        private string _pom_id = "";
        private soccer.cup_event_status_data _cup_event_status_update_data = null;
        /// <summary>
        /// server_timestamp is a ulong sent as a varint. Values below 128 take one byte, and the
        /// largest ulong takes ten. A value of 0 is not written.
        /// </summary>
        private ulong _server_timestamp = default(ulong);
        private soccer.seasonal_leaderboard_response _seasonal_leaderboard_response_data = null;
        private string _seasonal_leaderboard_country_code = "";
        private soccer.seasonal_leaderboard_country_result _seasonal_leaderboard_country_response_data = null;
        private soccer.seasonal_leaderboard_result _seasonal_leaderboard_result_data = null;
        private soccer.update_counter _update_counter_data = null;
        private soccer.video_ads _video_ads_status_data = null;
        private soccer.video_ads_response _video_ads_response_data = null;
        private soccer.video_ads_reset_progressive_request _video_ads_reset_progressive_request_data = null;
        private soccer.video_ads_reset_progressive_response _video_ads_reset_progressive_response_data = null;
        private soccer.client_trigger_request _client_trigger_request_data = null;
        private soccer.client_trigger_response _client_trigger_response_data = null;
        private soccer.minigame_response _minigame_response_data = null;
        private soccer.minigame_result _minigame_result_data = null;
        private soccer.lucky_shot _lucky_shot_update_response_data = null;
        private soccer.video_ads_token_request _video_ads_token_request_data = null;
        private soccer.video_ads_token_response _video_ads_token_response_data = null;
        private soccer.video_ads_end_request _video_ads_end_request_data = null;
        private soccer.video_ads_timeout _video_ads_timeout_data = null;
        private string _user_info_additional_data = "";
        private soccer.lucky_shot_consolation _lucky_shot_consolation_data = null;
        private soccer.shop_deal_status _shop_deal_status_data = null;
        private soccer.shop_deal_request _shop_deal_request_data = null;
        private soccer.shop_deal_response _shop_deal_response_data = null;
        private soccer.cup_event_vip_pass_response _cup_event_vip_pass_response_data = null;
        private string _equipment_selected_slots = "";
        private string _dhandle = "";

        /// <summary>
        /// Fields whose tags are not mapped in this class are kept here and written back out on
        /// serialize. A req relayed through this type therefore keeps members this class does not
        /// declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public req() { }

        /// <summary>
        /// The runtime's ISerializable path calls this constructor. The protobuf payload stored by
        /// GetObjectData is merged into a new instance, so the list members start empty and receive
        /// only the payload's elements.
        /// </summary>
        protected req(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<req>(info, this);
        }
        /// <summary>
        /// This stores the protobuf form in info rather than one entry per field. The constructor
        /// above reads it back with the same type argument, req; changing one without the other
        /// breaks that path.
        /// </summary>
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<req>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.req.type_enum type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// The Name strings in these attributes label the schema only, and the wire uses the
        /// numbers. Tags 2 to 15 need a one-byte key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"create_session_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.create_session create_session_data
        {
            get { return _create_session_data; }
            set { _create_session_data = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"session_state_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.session_state session_state_data
        {
            get { return _session_state_data; }
            set { _session_state_data = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"enter_game_queue_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.enter_game_queue_request enter_game_queue_request_data
        {
            get { return _enter_game_queue_request_data; }
            set { _enter_game_queue_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"game_starting_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.game_starting game_starting_data
        {
            get { return _game_starting_data; }
            set { _game_starting_data = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"game_ended_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.game_ended game_ended_data
        {
            get { return _game_ended_data; }
            set { _game_ended_data = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"disconnect_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.disconnect disconnect_data
        {
            get { return _disconnect_data; }
            set { _disconnect_data = value; }
        }

        /// <summary>
        /// Tag 8 is not mapped between disconnect_data (7) and shot_taken_data (9). A field
        /// arriving with an unmapped tag goes to the extension object instead of a property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"shot_taken_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shot_taken shot_taken_data
        {
            get { return _shot_taken_data; }
            set { _shot_taken_data = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"animate_shot_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shot_taken animate_shot_data
        {
            get { return _animate_shot_data; }
            set { _animate_shot_data = value; }
        }

        /// <summary>
        /// Tags 11 and 12 are not mapped, so shot_outcome_data jumps to 13.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"shot_outcome_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shot_outcome shot_outcome_data
        {
            get { return _shot_outcome_data; }
            set { _shot_outcome_data = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"ping_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.ping ping_data
        {
            get { return _ping_data; }
            set { _ping_data = value; }
        }

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"pang_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.pang pang_data
        {
            get { return _pang_data; }
            set { _pang_data = value; }
        }

        /// <summary>
        /// From tag 16 on, field keys take two bytes. For example, get_friend_response_data at tag
        /// 25 is length-delimited, so its key is (25 &lt;&lt; 3) | 2 = 202, sent as CA 01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"rtt_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double rtt_data
        {
            get { return _rtt_data; }
            set { _rtt_data = value; }
        }

        /// <summary>
        /// Tag 17 is not mapped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"user_info_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_info_request_data
        {
            get { return _user_info_request_data; }
            set { _user_info_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"user_info_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.user_info_result user_info_response_data
        {
            get { return _user_info_response_data; }
            set { _user_info_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"configuration_changed_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.configuration_changed configuration_changed_data
        {
            get { return _configuration_changed_data; }
            set { _configuration_changed_data = value; }
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"enter_game_queue_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.enter_game_queue_result enter_game_queue_response_data
        {
            get { return _enter_game_queue_response_data; }
            set { _enter_game_queue_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"tournament_state_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.tournament_state tournament_state_data
        {
            get { return _tournament_state_data; }
            set { _tournament_state_data = value; }
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"request_match_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.request_match request_match_data
        {
            get { return _request_match_data; }
            set { _request_match_data = value; }
        }

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"match_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.match_request match_request_data
        {
            get { return _match_request_data; }
            set { _match_request_data = value; }
        }

        /// <summary>
        /// This repeated member has only a getter. Merging a second payload into the same req
        /// appends friends to those already present, so clear the list before reusing an instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.friend_info> _get_friend_response_data = new global::System.Collections.Generic.List<soccer.friend_info>();
        [global::ProtoBuf.ProtoMember(25, Name = @"get_friend_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.friend_info> get_friend_response_data
        {
            get { return _get_friend_response_data; }
        }

        /// <summary>
        /// add_friend_data and delete_friend_data (tag 54) are plain strings rather than messages,
        /// sent only when they differ from their default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"add_friend_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string add_friend_data
        {
            get { return _add_friend_data; }
            set { _add_friend_data = value; }
        }

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"chat_message_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.chat_message chat_message_data
        {
            get { return _chat_message_data; }
            set { _chat_message_data = value; }
        }

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"chat_message_notification_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.chat_message_notification chat_message_notification_data
        {
            get { return _chat_message_notification_data; }
            set { _chat_message_notification_data = value; }
        }

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"user_info_update_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.user_info_update user_info_update_data
        {
            get { return _user_info_update_data; }
            set { _user_info_update_data = value; }
        }

        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"collect_free_coins_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.collect_free_coins_result collect_free_coins_response_data
        {
            get { return _collect_free_coins_response_data; }
            set { _collect_free_coins_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"validate_transaction_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.validate_transaction validate_transaction_request_data
        {
            get { return _validate_transaction_request_data; }
            set { _validate_transaction_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"validate_transaction_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.validate_transaction_result validate_transaction_response_data
        {
            get { return _validate_transaction_response_data; }
            set { _validate_transaction_response_data = value; }
        }

        /// <summary>
        /// Tag 33 is not mapped between the validate_transaction members and
        /// purchase_product_request_data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"purchase_product_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.purchase_product purchase_product_request_data
        {
            get { return _purchase_product_request_data; }
            set { _purchase_product_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"purchase_product_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.purchase_product_result purchase_product_response_data
        {
            get { return _purchase_product_response_data; }
            set { _purchase_product_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"upgrade_guest_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.upgrade_guest upgrade_guest_request_data
        {
            get { return _upgrade_guest_request_data; }
            set { _upgrade_guest_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"upgrade_guest_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.upgrade_guest_result upgrade_guest_response_data
        {
            get { return _upgrade_guest_response_data; }
            set { _upgrade_guest_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"match_request_declined_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.match_request_declined match_request_declined_data
        {
            get { return _match_request_declined_data; }
            set { _match_request_declined_data = value; }
        }

        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"decline_match_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.decline_match_request decline_match_request_data
        {
            get { return _decline_match_request_data; }
            set { _decline_match_request_data = value; }
        }

        /// <summary>
        /// Tags 40 and 41 are not mapped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"search_user_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string search_user_request_data
        {
            get { return _search_user_request_data; }
            set { _search_user_request_data = value; }
        }

        /// <summary>
        /// Each searched_user_info is written as its own length-prefixed entry under tag 43. An
        /// empty list costs nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.searched_user_info> _search_user_response_data = new global::System.Collections.Generic.List<soccer.searched_user_info>();
        [global::ProtoBuf.ProtoMember(43, Name = @"search_user_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.searched_user_info> search_user_response_data
        {
            get { return _search_user_response_data; }
        }

        /// <summary>
        /// Tag 44 is not mapped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"spin_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.spin_result spin_response_data
        {
            get { return _spin_response_data; }
            set { _spin_response_data = value; }
        }

        /// <summary>
        /// Tag 46 is not mapped. offline_game_debit_data is repeated and, like the other lists,
        /// grows on merge instead of being replaced.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.offline_game_report> _offline_game_debit_data = new global::System.Collections.Generic.List<soccer.offline_game_report>();
        [global::ProtoBuf.ProtoMember(47, Name = @"offline_game_debit_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.offline_game_report> offline_game_debit_data
        {
            get { return _offline_game_debit_data; }
        }

        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"referee_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.referee_request referee_request_data
        {
            get { return _referee_request_data; }
            set { _referee_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"referee_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.referee_response referee_response_data
        {
            get { return _referee_response_data; }
            set { _referee_response_data = value; }
        }

        /// <summary>
        /// Tags 50 and 52 are not mapped around this member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"referee_field_ready_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.referee_field_ready_request referee_field_ready_request_data
        {
            get { return _referee_field_ready_request_data; }
            set { _referee_field_ready_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name = @"game_started_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.game_started game_started_data
        {
            get { return _game_started_data; }
            set { _game_started_data = value; }
        }

        [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name = @"delete_friend_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string delete_friend_data
        {
            get { return _delete_friend_data; }
            set { _delete_friend_data = value; }
        }

        [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name = @"tournament_event_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.tournament_event tournament_event_data
        {
            get { return _tournament_event_data; }
            set { _tournament_event_data = value; }
        }

        [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name = @"tournament_queue_progress_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.tournament_queue_progress tournament_queue_progress_data
        {
            get { return _tournament_queue_progress_data; }
            set { _tournament_queue_progress_data = value; }
        }

        /// <summary>
        /// Tags 57 to 62 are not mapped. This int defaults to 0, so 0 is not sent, and a negative
        /// value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name = @"set_accept_challenges_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int set_accept_challenges_data
        {
            get { return _set_accept_challenges_data; }
            set { _set_accept_challenges_data = value; }
        }

        /// <summary>
        /// Each string in the list is a separate entry with its own key. Duplicates are kept as
        /// they are, and order is preserved.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _reward_facebook_referrals_data = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(64, Name = @"reward_facebook_referrals_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> reward_facebook_referrals_data
        {
            get { return _reward_facebook_referrals_data; }
        }

        [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name = @"get_mission_progress_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.mission_progress_request get_mission_progress_request_data
        {
            get { return _get_mission_progress_request_data; }
            set { _get_mission_progress_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name = @"get_mission_progress_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.mission_progress get_mission_progress_response_data
        {
            get { return _get_mission_progress_response_data; }
            set { _get_mission_progress_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name = @"set_ab_test_info_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.ab_test_info set_ab_test_info_data
        {
            get { return _set_ab_test_info_data; }
            set { _set_ab_test_info_data = value; }
        }

        [global::ProtoBuf.ProtoMember(68, IsRequired = false, Name = @"gift_action_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.gift_action gift_action_request_data
        {
            get { return _gift_action_request_data; }
            set { _gift_action_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(69, IsRequired = false, Name = @"gift_action_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.gift_action_result gift_action_response_data
        {
            get { return _gift_action_response_data; }
            set { _gift_action_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(70, IsRequired = false, Name = @"shot_setup_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shot_setup shot_setup_data
        {
            get { return _shot_setup_data; }
            set { _shot_setup_data = value; }
        }

        /// <summary>
        /// Tags 71 to 76 are not mapped, so turn_start_data follows shot_setup_data at 77.
        /// </summary>
        [global::ProtoBuf.ProtoMember(77, IsRequired = false, Name = @"turn_start_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.turn_start turn_start_data
        {
            get { return _turn_start_data; }
            set { _turn_start_data = value; }
        }

        [global::ProtoBuf.ProtoMember(78, IsRequired = false, Name = @"turn_end_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.turn_end turn_end_data
        {
            get { return _turn_end_data; }
            set { _turn_end_data = value; }
        }

        [global::ProtoBuf.ProtoMember(79, IsRequired = false, Name = @"turn_timeout_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.turn_timeout turn_timeout_data
        {
            get { return _turn_timeout_data; }
            set { _turn_timeout_data = value; }
        }

        /// <summary>
        /// Tag 80 is not mapped. equipped_items_slot and equipped_items_data are separate optional
        /// fields, and either may arrive without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(81, IsRequired = false, Name = @"equipped_items_slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equipped_items_slot
        {
            get { return _equipped_items_slot; }
            set { _equipped_items_slot = value; }
        }

        [global::ProtoBuf.ProtoMember(82, IsRequired = false, Name = @"equipped_items_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string equipped_items_data
        {
            get { return _equipped_items_data; }
            set { _equipped_items_data = value; }
        }

        [global::ProtoBuf.ProtoMember(83, IsRequired = false, Name = @"new_items_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string new_items_data
        {
            get { return _new_items_data; }
            set { _new_items_data = value; }
        }

        /// <summary>
        /// Tag 84 is not mapped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(85, IsRequired = false, Name = @"extra_time_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.extra_time extra_time_data
        {
            get { return _extra_time_data; }
            set { _extra_time_data = value; }
        }

        /// <summary>
        /// Tag 86 is not mapped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(87, IsRequired = false, Name = @"bot_match_reward_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.bot_match_reward bot_match_reward_data
        {
            get { return _bot_match_reward_data; }
            set { _bot_match_reward_data = value; }
        }

        [global::ProtoBuf.ProtoMember(88, IsRequired = false, Name = @"bot_match_end_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.bot_match_end bot_match_end_data
        {
            get { return _bot_match_end_data; }
            set { _bot_match_end_data = value; }
        }

        [global::ProtoBuf.ProtoMember(89, IsRequired = false, Name = @"bag_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.bag_request bag_request_data
        {
            get { return _bag_request_data; }
            set { _bag_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(90, IsRequired = false, Name = @"bag_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.bag_response bag_response_data
        {
            get { return _bag_response_data; }
            set { _bag_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(91, IsRequired = false, Name = @"bot_match_start_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.bot_match_start bot_match_start_data
        {
            get { return _bot_match_start_data; }
            set { _bot_match_start_data = value; }
        }

        [global::ProtoBuf.ProtoMember(92, IsRequired = false, Name = @"minimize_game_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.minimize_game minimize_game_data
        {
            get { return _minimize_game_data; }
            set { _minimize_game_data = value; }
        }

        [global::ProtoBuf.ProtoMember(93, IsRequired = false, Name = @"tutorial_shown_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.tutorial_shown tutorial_shown_data
        {
            get { return _tutorial_shown_data; }
            set { _tutorial_shown_data = value; }
        }

        [global::ProtoBuf.ProtoMember(94, IsRequired = false, Name = @"get_leaderboard_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.leaderboard get_leaderboard_response_data
        {
            get { return _get_leaderboard_response_data; }
            set { _get_leaderboard_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(95, IsRequired = false, Name = @"get_leaderboard_result_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.leaderboard_result_info_list get_leaderboard_result_response_data
        {
            get { return _get_leaderboard_result_response_data; }
            set { _get_leaderboard_result_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(96, IsRequired = false, Name = @"bot_timer_start_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.bot_timer_start bot_timer_start_data
        {
            get { return _bot_timer_start_data; }
            set { _bot_timer_start_data = value; }
        }

        [global::ProtoBuf.ProtoMember(97, IsRequired = false, Name = @"game_timeout_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.game_timeout_state game_timeout_data
        {
            get { return _game_timeout_data; }
            set { _game_timeout_data = value; }
        }

        /// <summary>
        /// The attribute's "none" must stay equal to the initializer of _stat_data for omitted
        /// values to round-trip.
        /// </summary>
        [global::ProtoBuf.ProtoMember(98, IsRequired = false, Name = @"stat_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("none")]
        public string stat_data
        {
            get { return _stat_data; }
            set { _stat_data = value; }
        }

        [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name = @"time_out_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.time_out time_out_data
        {
            get { return _time_out_data; }
            set { _time_out_data = value; }
        }

        [global::ProtoBuf.ProtoMember(100, IsRequired = false, Name = @"set_last_achievements_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string set_last_achievements_data
        {
            get { return _set_last_achievements_data; }
            set { _set_last_achievements_data = value; }
        }

        [global::ProtoBuf.ProtoMember(101, IsRequired = false, Name = @"change_locale_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.locale_info change_locale_request_data
        {
            get { return _change_locale_request_data; }
            set { _change_locale_request_data = value; }
        }

        /// <summary>
        /// Tag 102 is not mapped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(103, IsRequired = false, Name = @"update_state_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.update_state update_state_data
        {
            get { return _update_state_data; }
            set { _update_state_data = value; }
        }

        [global::ProtoBuf.ProtoMember(104, IsRequired = false, Name = @"update_client_state_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.update_client_state update_client_state_data
        {
            get { return _update_client_state_data; }
            set { _update_client_state_data = value; }
        }

        [global::ProtoBuf.ProtoMember(105, IsRequired = false, Name = @"goalkeeper_outcome_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.goalkeeper_outcome goalkeeper_outcome_data
        {
            get { return _goalkeeper_outcome_data; }
            set { _goalkeeper_outcome_data = value; }
        }

        [global::ProtoBuf.ProtoMember(106, IsRequired = false, Name = @"lucky_ball_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.lucky_ball lucky_ball_data
        {
            get { return _lucky_ball_data; }
            set { _lucky_ball_data = value; }
        }

        [global::ProtoBuf.ProtoMember(107, IsRequired = false, Name = @"friend_online_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.friend_online friend_online_data
        {
            get { return _friend_online_data; }
            set { _friend_online_data = value; }
        }

        [global::ProtoBuf.ProtoMember(108, IsRequired = false, Name = @"update_settings_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.update_settings_request update_settings_request_data
        {
            get { return _update_settings_request_data; }
            set { _update_settings_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name = @"career_status_update_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.career_status_data career_status_update_data
        {
            get { return _career_status_update_data; }
            set { _career_status_update_data = value; }
        }

        [global::ProtoBuf.ProtoMember(110, IsRequired = false, Name = @"career_sp_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.career_sp_request career_sp_request_data
        {
            get { return _career_sp_request_data; }
            set { _career_sp_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(111, IsRequired = false, Name = @"career_reward_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.career_reward career_reward_data
        {
            get { return _career_reward_data; }
            set { _career_reward_data = value; }
        }

        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name = @"career_friends_progress_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.career_friends_progress career_friends_progress_data
        {
            get { return _career_friends_progress_data; }
            set { _career_friends_progress_data = value; }
        }

        [global::ProtoBuf.ProtoMember(113, IsRequired = false, Name = @"career_sp_end_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.career_sp_end career_sp_end_data
        {
            get { return _career_sp_end_data; }
            set { _career_sp_end_data = value; }
        }

        [global::ProtoBuf.ProtoMember(114, IsRequired = false, Name = @"friends_activity_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.friends_activity friends_activity_data
        {
            get { return _friends_activity_data; }
            set { _friends_activity_data = value; }
        }

        [global::ProtoBuf.ProtoMember(115, IsRequired = false, Name = @"purchase_other_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.purchase_other purchase_other_request_data
        {
            get { return _purchase_other_request_data; }
            set { _purchase_other_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(116, IsRequired = false, Name = @"purchase_other_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.purchase_other_result purchase_other_response_data
        {
            get { return _purchase_other_response_data; }
            set { _purchase_other_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(117, IsRequired = false, Name = @"open_timed_bag_for_product_request_field", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.open_timed_bag_for_product_request open_timed_bag_for_product_request_field
        {
            get { return _open_timed_bag_for_product_request_field; }
            set { _open_timed_bag_for_product_request_field = value; }
        }

        [global::ProtoBuf.ProtoMember(118, IsRequired = false, Name = @"open_timed_bag_for_product_response_field", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.open_timed_bag_for_product_response open_timed_bag_for_product_response_field
        {
            get { return _open_timed_bag_for_product_response_field; }
            set { _open_timed_bag_for_product_response_field = value; }
        }

        [global::ProtoBuf.ProtoMember(119, IsRequired = false, Name = @"start_timed_bag_for_slot_request_field", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.start_timed_bag_for_slot_request start_timed_bag_for_slot_request_field
        {
            get { return _start_timed_bag_for_slot_request_field; }
            set { _start_timed_bag_for_slot_request_field = value; }
        }

        [global::ProtoBuf.ProtoMember(120, IsRequired = false, Name = @"start_timed_bag_for_slot_response_field", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.start_timed_bag_for_slot_response start_timed_bag_for_slot_response_field
        {
            get { return _start_timed_bag_for_slot_response_field; }
            set { _start_timed_bag_for_slot_response_field = value; }
        }

        [global::ProtoBuf.ProtoMember(122, IsRequired = false, Name = @"open_timed_bag_for_slot_request_field", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.open_timed_bag_for_slot_request open_timed_bag_for_slot_request_field
        {
            get { return _open_timed_bag_for_slot_request_field; }
            set { _open_timed_bag_for_slot_request_field = value; }
        }

        [global::ProtoBuf.ProtoMember(123, IsRequired = false, Name = @"open_timed_bag_for_slot_response_field", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.open_timed_bag_for_slot_response open_timed_bag_for_slot_response_field
        {
            get { return _open_timed_bag_for_slot_response_field; }
            set { _open_timed_bag_for_slot_response_field = value; }
        }

        [global::ProtoBuf.ProtoMember(124, IsRequired = false, Name = @"shop_card_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shop_cards shop_card_data
        {
            get { return _shop_card_data; }
            set { _shop_card_data = value; }
        }

        [global::ProtoBuf.ProtoMember(125, IsRequired = false, Name = @"ads_reward_token_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.ads_reward_token ads_reward_token_data
        {
            get { return _ads_reward_token_data; }
            set { _ads_reward_token_data = value; }
        }

        [global::ProtoBuf.ProtoMember(126, IsRequired = false, Name = @"ads_reward_token_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.ads_reward_token_origin ads_reward_token_request_data
        {
            get { return _ads_reward_token_request_data; }
            set { _ads_reward_token_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(127, IsRequired = false, Name = @"bundles_status_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.bundles_status bundles_status_data
        {
            get { return _bundles_status_data; }
            set { _bundles_status_data = value; }
        }

        [global::ProtoBuf.ProtoMember(128, IsRequired = false, Name = @"new_achievement_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.new_achievement_response new_achievement_response_data
        {
            get { return _new_achievement_response_data; }
            set { _new_achievement_response_data = value; }
        }

        /// <summary>
        /// achievement_id defaults to 0 and is not sent at 0, so a reader cannot tell id 0 from no
        /// id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(129, IsRequired = false, Name = @"achievement_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int achievement_id
        {
            get { return _achievement_id; }
            set { _achievement_id = value; }
        }

        [global::ProtoBuf.ProtoMember(130, IsRequired = false, Name = @"achievement_reward_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.achievement_reward_response achievement_reward_response_data
        {
            get { return _achievement_reward_response_data; }
            set { _achievement_reward_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(131, IsRequired = false, Name = @"referee_request_goalkeeper_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.referee_request_goalkeeper referee_request_goalkeeper_data
        {
            get { return _referee_request_goalkeeper_data; }
            set { _referee_request_goalkeeper_data = value; }
        }

        [global::ProtoBuf.ProtoMember(132, IsRequired = false, Name = @"pom_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pom_id
        {
            get { return _pom_id; }
            set { _pom_id = value; }
        }

        /// <summary>
        /// Tags 133 to 136 are not mapped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(137, IsRequired = false, Name = @"cup_event_status_update_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.cup_event_status_data cup_event_status_update_data
        {
            get { return _cup_event_status_update_data; }
            set { _cup_event_status_update_data = value; }
        }

        /// <summary>
        /// IsPacked is not set, so each id is written unpacked, with its own key. For example, [1,
        /// 300] becomes D0 08 01 D0 08 AC 02, seven bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _pom_products_list = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(138, Name = @"pom_products_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> pom_products_list
        {
            get { return _pom_products_list; }
        }

        /// <summary>
        /// server_timestamp is optional with a default of 0. See the field declaration for its
        /// varint size.
        /// </summary>
        [global::ProtoBuf.ProtoMember(139, IsRequired = false, Name = @"server_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong server_timestamp
        {
            get { return _server_timestamp; }
            set { _server_timestamp = value; }
        }

        [global::ProtoBuf.ProtoMember(140, IsRequired = false, Name = @"seasonal_leaderboard_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.seasonal_leaderboard_response seasonal_leaderboard_response_data
        {
            get { return _seasonal_leaderboard_response_data; }
            set { _seasonal_leaderboard_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(141, IsRequired = false, Name = @"seasonal_leaderboard_country_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string seasonal_leaderboard_country_code
        {
            get { return _seasonal_leaderboard_country_code; }
            set { _seasonal_leaderboard_country_code = value; }
        }

        [global::ProtoBuf.ProtoMember(142, IsRequired = false, Name = @"seasonal_leaderboard_country_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.seasonal_leaderboard_country_result seasonal_leaderboard_country_response_data
        {
            get { return _seasonal_leaderboard_country_response_data; }
            set { _seasonal_leaderboard_country_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(143, IsRequired = false, Name = @"seasonal_leaderboard_result_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.seasonal_leaderboard_result seasonal_leaderboard_result_data
        {
            get { return _seasonal_leaderboard_result_data; }
            set { _seasonal_leaderboard_result_data = value; }
        }

        [global::ProtoBuf.ProtoMember(144, IsRequired = false, Name = @"update_counter_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.update_counter update_counter_data
        {
            get { return _update_counter_data; }
            set { _update_counter_data = value; }
        }

        [global::ProtoBuf.ProtoMember(145, IsRequired = false, Name = @"video_ads_status_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads video_ads_status_data
        {
            get { return _video_ads_status_data; }
            set { _video_ads_status_data = value; }
        }

        [global::ProtoBuf.ProtoMember(146, IsRequired = false, Name = @"video_ads_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads_response video_ads_response_data
        {
            get { return _video_ads_response_data; }
            set { _video_ads_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(147, IsRequired = false, Name = @"video_ads_reset_progressive_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads_reset_progressive_request video_ads_reset_progressive_request_data
        {
            get { return _video_ads_reset_progressive_request_data; }
            set { _video_ads_reset_progressive_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(148, IsRequired = false, Name = @"video_ads_reset_progressive_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads_reset_progressive_response video_ads_reset_progressive_response_data
        {
            get { return _video_ads_reset_progressive_response_data; }
            set { _video_ads_reset_progressive_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(149, IsRequired = false, Name = @"client_trigger_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.client_trigger_request client_trigger_request_data
        {
            get { return _client_trigger_request_data; }
            set { _client_trigger_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(150, IsRequired = false, Name = @"client_trigger_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.client_trigger_response client_trigger_response_data
        {
            get { return _client_trigger_response_data; }
            set { _client_trigger_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(151, IsRequired = false, Name = @"minigame_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.minigame_response minigame_response_data
        {
            get { return _minigame_response_data; }
            set { _minigame_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(152, IsRequired = false, Name = @"minigame_result_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.minigame_result minigame_result_data
        {
            get { return _minigame_result_data; }
            set { _minigame_result_data = value; }
        }

        [global::ProtoBuf.ProtoMember(153, IsRequired = false, Name = @"lucky_shot_update_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.lucky_shot lucky_shot_update_response_data
        {
            get { return _lucky_shot_update_response_data; }
            set { _lucky_shot_update_response_data = value; }
        }

        /// <summary>
        /// Tags 154 to 159 are not mapped, so video_ads_token_request_data starts at 160.
        /// </summary>
        [global::ProtoBuf.ProtoMember(160, IsRequired = false, Name = @"video_ads_token_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads_token_request video_ads_token_request_data
        {
            get { return _video_ads_token_request_data; }
            set { _video_ads_token_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(161, IsRequired = false, Name = @"video_ads_token_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads_token_response video_ads_token_response_data
        {
            get { return _video_ads_token_response_data; }
            set { _video_ads_token_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(162, IsRequired = false, Name = @"video_ads_end_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads_end_request video_ads_end_request_data
        {
            get { return _video_ads_end_request_data; }
            set { _video_ads_end_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(163, IsRequired = false, Name = @"video_ads_timeout_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads_timeout video_ads_timeout_data
        {
            get { return _video_ads_timeout_data; }
            set { _video_ads_timeout_data = value; }
        }

        /// <summary>
        /// This is a string member with an empty default, separate from user_info_request_data at
        /// tag 18.
        /// </summary>
        [global::ProtoBuf.ProtoMember(164, IsRequired = false, Name = @"user_info_additional_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_info_additional_data
        {
            get { return _user_info_additional_data; }
            set { _user_info_additional_data = value; }
        }

        [global::ProtoBuf.ProtoMember(165, IsRequired = false, Name = @"lucky_shot_consolation_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.lucky_shot_consolation lucky_shot_consolation_data
        {
            get { return _lucky_shot_consolation_data; }
            set { _lucky_shot_consolation_data = value; }
        }

        [global::ProtoBuf.ProtoMember(166, IsRequired = false, Name = @"shop_deal_status_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shop_deal_status shop_deal_status_data
        {
            get { return _shop_deal_status_data; }
            set { _shop_deal_status_data = value; }
        }

        [global::ProtoBuf.ProtoMember(167, IsRequired = false, Name = @"shop_deal_request_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shop_deal_request shop_deal_request_data
        {
            get { return _shop_deal_request_data; }
            set { _shop_deal_request_data = value; }
        }

        [global::ProtoBuf.ProtoMember(168, IsRequired = false, Name = @"shop_deal_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.shop_deal_response shop_deal_response_data
        {
            get { return _shop_deal_response_data; }
            set { _shop_deal_response_data = value; }
        }

        [global::ProtoBuf.ProtoMember(169, IsRequired = false, Name = @"cup_event_vip_pass_response_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.cup_event_vip_pass_response cup_event_vip_pass_response_data
        {
            get { return _cup_event_vip_pass_response_data; }
            set { _cup_event_vip_pass_response_data = value; }
        }

        /// <summary>
        /// Each equipment_update is its own entry under tag 170. Merging appends to entries already
        /// present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.equipment_update> _equipment_update_data = new global::System.Collections.Generic.List<soccer.equipment_update>();
        [global::ProtoBuf.ProtoMember(170, Name = @"equipment_update_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.equipment_update> equipment_update_data
        {
            get { return _equipment_update_data; }
        }

        [global::ProtoBuf.ProtoMember(171, IsRequired = false, Name = @"equipment_selected_slots", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string equipment_selected_slots
        {
            get { return _equipment_selected_slots; }
            set { _equipment_selected_slots = value; }
        }

        /// <summary>
        /// The highest mapped tag is 172, and each tag may be mapped to only one member in this
        /// class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(172, IsRequired = false, Name = @"dhandle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string dhandle
        {
            get { return _dhandle; }
            set { _dhandle = value; }
        }
        #region IExtensible
        /// <summary>
        /// With createIfMissing false this can return null when no unknown fields were read. With
        /// true it creates the store on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
