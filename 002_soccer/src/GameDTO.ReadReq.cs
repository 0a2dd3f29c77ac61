/*
 * Decodes a soccer.req message from a protobuf-net ProtoReader, one field header at a time. Read
 * creates the req only when the first field arrives, then switches on the field number. Scalar and
 * string fields are read in place. Nested messages go through ReadRequestItem, which wraps the
 * matching Read overload in a sub-item, and repeated message fields go through ReadRequestItems.
 * Field 1 is checked by ReadRequestType before it becomes an enum, field numbers with no case go
 * to the reader's extension-data handling, and an empty message still yields a new req.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class GameDTO : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Returns the req it was given, or a new one, after consuming every field of the current
    /// message. Each pass reads one header, and the loop ends when ReadFieldHeader returns 0 at the
    /// end of the message or of the enclosing sub-item. Because a non-null instance is kept and
    /// written into, a caller can decode several encoded messages into one object: scalar and
    /// string cases overwrite, and message cases pass the old value on as the starting point of the
    /// nested read.
    /// </summary>
    private static global::soccer.req Read(global::soccer.req instance, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns the field number and also sets the reader's current FieldNumber
        // and WireType. Case 138 and ReadRequestItems read these back, so nothing may advance the
        // reader between this call and the switch.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Construction waits until a field is actually present, so an instance supplied by the
            // caller is never replaced. NoteObject registers the new object with the reader right
            // after it is built, before any nested read can run.
            if (instance == null)
            {
                instance = new global::soccer.req();
                global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Each case must consume exactly the value that follows its header. A case that read
            // too little or too much would leave the reader mid-value, and the next
            // ReadFieldHeader would decode garbage, so a new case has to use the reader call that
            // matches the field's wire encoding.
            switch (field)
            {
                case 1:
                    // The type field goes through ReadRequestType so that an integer with no named
                    // member is rejected instead of being cast into the enum.
                    instance.type = ReadRequestType(reader);
                    break;
                case 2:
                    // T is inferred from the field's declared type, so the method group Read binds
                    // to the Read overload for that message type. The field's current value is
                    // passed in, which means that if field 2 appears twice, the second nested read
                    // starts from the object the first one produced rather than from null.
                    instance.create_session_data = ReadRequestItem(instance.create_session_data, reader, Read);
                    break;
                case 3:
                    instance.session_state_data = ReadRequestItem(instance.session_state_data, reader, Read);
                    break;
                case 4:
                    instance.enter_game_queue_request_data = ReadRequestItem(instance.enter_game_queue_request_data, reader, Read);
                    break;
                case 5:
                    instance.game_starting_data = ReadRequestItem(instance.game_starting_data, reader, Read);
                    break;
                case 6:
                    instance.game_ended_data = ReadRequestItem(instance.game_ended_data, reader, Read);
                    break;
                case 7:
                    instance.disconnect_data = ReadRequestItem(instance.disconnect_data, reader, Read);
                    break;
                case 9:
                    instance.shot_taken_data = ReadRequestItem(instance.shot_taken_data, reader, Read);
                    break;
                case 10:
                    instance.animate_shot_data = ReadRequestItem(instance.animate_shot_data, reader, Read);
                    break;
                case 13:
                    instance.shot_outcome_data = ReadRequestItem(instance.shot_outcome_data, reader, Read);
                    break;
                case 14:
                    instance.ping_data = ReadRequestItem(instance.ping_data, reader, Read);
                    break;
                case 15:
                    instance.pang_data = ReadRequestItem(instance.pang_data, reader, Read);
                    break;
                case 16:
                    // Field 16 is a double, so ReadDouble consumes its fixed eight-byte encoding
                    // rather than a varint. Like the other scalars, a later occurrence overwrites
                    // an earlier one.
                    instance.rtt_data = reader.ReadDouble();
                    break;
                case 18:
                    // Strings use the null-coalescing form: if ReadString yields null, the field
                    // keeps its previous value. Otherwise a later occurrence of the same field
                    // number replaces the earlier string.
                    instance.user_info_request_data = reader.ReadString() ?? instance.user_info_request_data;
                    break;
                case 19:
                    instance.user_info_response_data = ReadRequestItem(instance.user_info_response_data, reader, Read);
                    break;
                case 20:
                    instance.configuration_changed_data = ReadRequestItem(instance.configuration_changed_data, reader, Read);
                    break;
                case 21:
                    instance.enter_game_queue_response_data = ReadRequestItem(instance.enter_game_queue_response_data, reader, Read);
                    break;
                case 22:
                    instance.tournament_state_data = ReadRequestItem(instance.tournament_state_data, reader, Read);
                    break;
                case 23:
                    instance.request_match_data = ReadRequestItem(instance.request_match_data, reader, Read);
                    break;
                case 24:
                    instance.match_request_data = ReadRequestItem(instance.match_request_data, reader, Read);
                    break;
                case 25:
                    // Field 25 is a repeated message. ReadRequestItems consumes this occurrence
                    // and any directly following ones with the same number, each as its own
                    // sub-item, adding them to the list the field already holds or, when it holds
                    // none, to a newly created list.
                    ReadRequestItems(instance.get_friend_response_data ?? new global::System.Collections.Generic.List<global::soccer.friend_info>(), reader, Read);
                    break;
                case 26:
                    // Another plain string field. It uses the same pattern as field 18: the last
                    // non-null read wins.
                    instance.add_friend_data = reader.ReadString() ?? instance.add_friend_data;
                    break;
                case 27:
                    instance.chat_message_data = ReadRequestItem(instance.chat_message_data, reader, Read);
                    break;
                case 28:
                    instance.chat_message_notification_data = ReadRequestItem(instance.chat_message_notification_data, reader, Read);
                    break;
                case 29:
                    instance.user_info_update_data = ReadRequestItem(instance.user_info_update_data, reader, Read);
                    break;
                case 30:
                    instance.collect_free_coins_response_data = ReadRequestItem(instance.collect_free_coins_response_data, reader, Read);
                    break;
                case 31:
                    instance.validate_transaction_request_data = ReadRequestItem(instance.validate_transaction_request_data, reader, Read);
                    break;
                case 32:
                    instance.validate_transaction_response_data = ReadRequestItem(instance.validate_transaction_response_data, reader, Read);
                    break;
                case 34:
                    instance.purchase_product_request_data = ReadRequestItem(instance.purchase_product_request_data, reader, Read);
                    break;
                case 35:
                    instance.purchase_product_response_data = ReadRequestItem(instance.purchase_product_response_data, reader, Read);
                    break;
                case 36:
                    instance.upgrade_guest_request_data = ReadRequestItem(instance.upgrade_guest_request_data, reader, Read);
                    break;
                case 37:
                    instance.upgrade_guest_response_data = ReadRequestItem(instance.upgrade_guest_response_data, reader, Read);
                    break;
                case 38:
                    instance.match_request_declined_data = ReadRequestItem(instance.match_request_declined_data, reader, Read);
                    break;
                case 39:
                    instance.decline_match_request_data = ReadRequestItem(instance.decline_match_request_data, reader, Read);
                    break;
                case 42:
                    instance.search_user_request_data = reader.ReadString() ?? instance.search_user_request_data;
                    break;
                case 43:
                    // Repeated searched_user_info entries are read with the same loop as field 25.
                    // Consecutive headers carrying field 43 are all consumed here before control
                    // returns to the outer while.
                    ReadRequestItems(instance.search_user_response_data ?? new global::System.Collections.Generic.List<global::soccer.searched_user_info>(), reader, Read);
                    break;
                case 45:
                    instance.spin_response_data = ReadRequestItem(instance.spin_response_data, reader, Read);
                    break;
                case 47:
                    // Repeated offline_game_report entries. The list argument is worked out before
                    // the call, so an existing non-null list is the one the items are added to.
                    ReadRequestItems(instance.offline_game_debit_data ?? new global::System.Collections.Generic.List<global::soccer.offline_game_report>(), reader, Read);
                    break;
                case 48:
                    instance.referee_request_data = ReadRequestItem(instance.referee_request_data, reader, Read);
                    break;
                case 49:
                    instance.referee_response_data = ReadRequestItem(instance.referee_response_data, reader, Read);
                    break;
                case 51:
                    instance.referee_field_ready_request_data = ReadRequestItem(instance.referee_field_ready_request_data, reader, Read);
                    break;
                case 53:
                    instance.game_started_data = ReadRequestItem(instance.game_started_data, reader, Read);
                    break;
                case 54:
                    instance.delete_friend_data = reader.ReadString() ?? instance.delete_friend_data;
                    break;
                case 55:
                    instance.tournament_event_data = ReadRequestItem(instance.tournament_event_data, reader, Read);
                    break;
                case 56:
                    instance.tournament_queue_progress_data = ReadRequestItem(instance.tournament_queue_progress_data, reader, Read);
                    break;
                case 63:
                    // Plain int fields are read as varints and simply overwrite, so if the number
                    // appears more than once the last value stands.
                    instance.set_accept_challenges_data = reader.ReadInt32();
                    break;
                case 64:
                {
                    // Field 64 is a repeated string. The strings are added to the list held in
                    // reward_facebook_referrals_data, or to a new list when that is null.
                    global::System.Collections.Generic.List<string> referrals = instance.reward_facebook_referrals_data ?? new global::System.Collections.Generic.List<string>();
                    // The number is captured before the loop because TryReadFieldHeader needs it
                    // to recognise the next occurrence. If the next header has a different number,
                    // it is left unread for the outer ReadFieldHeader.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // The first string follows the header the outer loop already consumed.
                        // Each later pass runs only after TryReadFieldHeader has consumed a
                        // matching header, so every string is read directly after its own header.
                        referrals.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 65:
                    instance.get_mission_progress_request_data = ReadRequestItem(instance.get_mission_progress_request_data, reader, Read);
                    break;
                case 66:
                    instance.get_mission_progress_response_data = ReadRequestItem(instance.get_mission_progress_response_data, reader, Read);
                    break;
                case 67:
                    instance.set_ab_test_info_data = ReadRequestItem(instance.set_ab_test_info_data, reader, Read);
                    break;
                case 68:
                    instance.gift_action_request_data = ReadRequestItem(instance.gift_action_request_data, reader, Read);
                    break;
                case 69:
                    instance.gift_action_response_data = ReadRequestItem(instance.gift_action_response_data, reader, Read);
                    break;
                case 70:
                    instance.shot_setup_data = ReadRequestItem(instance.shot_setup_data, reader, Read);
                    break;
                case 77:
                    instance.turn_start_data = ReadRequestItem(instance.turn_start_data, reader, Read);
                    break;
                case 78:
                    instance.turn_end_data = ReadRequestItem(instance.turn_end_data, reader, Read);
                    break;
                case 79:
                    instance.turn_timeout_data = ReadRequestItem(instance.turn_timeout_data, reader, Read);
                    break;
                case 81:
                    instance.equipped_items_slot = reader.ReadInt32();
                    break;
                case 82:
                    instance.equipped_items_data = reader.ReadString() ?? instance.equipped_items_data;
                    break;
                case 83:
                    instance.new_items_data = reader.ReadString() ?? instance.new_items_data;
                    break;
                case 85:
                    instance.extra_time_data = ReadRequestItem(instance.extra_time_data, reader, Read);
                    break;
                case 87:
                    instance.bot_match_reward_data = ReadRequestItem(instance.bot_match_reward_data, reader, Read);
                    break;
                case 88:
                    instance.bot_match_end_data = ReadRequestItem(instance.bot_match_end_data, reader, Read);
                    break;
                case 89:
                    instance.bag_request_data = ReadRequestItem(instance.bag_request_data, reader, Read);
                    break;
                case 90:
                    instance.bag_response_data = ReadRequestItem(instance.bag_response_data, reader, Read);
                    break;
                case 91:
                    instance.bot_match_start_data = ReadRequestItem(instance.bot_match_start_data, reader, Read);
                    break;
                case 92:
                    instance.minimize_game_data = ReadRequestItem(instance.minimize_game_data, reader, Read);
                    break;
                case 93:
                    instance.tutorial_shown_data = ReadRequestItem(instance.tutorial_shown_data, reader, Read);
                    break;
                case 94:
                    instance.get_leaderboard_response_data = ReadRequestItem(instance.get_leaderboard_response_data, reader, Read);
                    break;
                case 95:
                    instance.get_leaderboard_result_response_data = ReadRequestItem(instance.get_leaderboard_result_response_data, reader, Read);
                    break;
                case 96:
                    instance.bot_timer_start_data = ReadRequestItem(instance.bot_timer_start_data, reader, Read);
                    break;
                case 97:
                    instance.game_timeout_data = ReadRequestItem(instance.game_timeout_data, reader, Read);
                    break;
                case 98:
                    instance.stat_data = reader.ReadString() ?? instance.stat_data;
                    break;
                case 99:
                    instance.time_out_data = ReadRequestItem(instance.time_out_data, reader, Read);
                    break;
                case 100:
                    instance.set_last_achievements_data = reader.ReadString() ?? instance.set_last_achievements_data;
                    break;
                case 101:
                    instance.change_locale_request_data = ReadRequestItem(instance.change_locale_request_data, reader, Read);
                    break;
                case 103:
                    instance.update_state_data = ReadRequestItem(instance.update_state_data, reader, Read);
                    break;
                case 104:
                    instance.update_client_state_data = ReadRequestItem(instance.update_client_state_data, reader, Read);
                    break;
                case 105:
                    instance.goalkeeper_outcome_data = ReadRequestItem(instance.goalkeeper_outcome_data, reader, Read);
                    break;
                case 106:
                    instance.lucky_ball_data = ReadRequestItem(instance.lucky_ball_data, reader, Read);
                    break;
                case 107:
                    instance.friend_online_data = ReadRequestItem(instance.friend_online_data, reader, Read);
                    break;
                case 108:
                    instance.update_settings_request_data = ReadRequestItem(instance.update_settings_request_data, reader, Read);
                    break;
                case 109:
                    instance.career_status_update_data = ReadRequestItem(instance.career_status_update_data, reader, Read);
                    break;
                case 110:
                    instance.career_sp_request_data = ReadRequestItem(instance.career_sp_request_data, reader, Read);
                    break;
                case 111:
                    instance.career_reward_data = ReadRequestItem(instance.career_reward_data, reader, Read);
                    break;
                case 112:
                    instance.career_friends_progress_data = ReadRequestItem(instance.career_friends_progress_data, reader, Read);
                    break;
                case 113:
                    instance.career_sp_end_data = ReadRequestItem(instance.career_sp_end_data, reader, Read);
                    break;
                case 114:
                    instance.friends_activity_data = ReadRequestItem(instance.friends_activity_data, reader, Read);
                    break;
                case 115:
                    instance.purchase_other_request_data = ReadRequestItem(instance.purchase_other_request_data, reader, Read);
                    break;
                case 116:
                    instance.purchase_other_response_data = ReadRequestItem(instance.purchase_other_response_data, reader, Read);
                    break;
                case 117:
                    instance.open_timed_bag_for_product_request_field = ReadRequestItem(instance.open_timed_bag_for_product_request_field, reader, Read);
                    break;
                case 118:
                    instance.open_timed_bag_for_product_response_field = ReadRequestItem(instance.open_timed_bag_for_product_response_field, reader, Read);
                    break;
                case 119:
                    instance.start_timed_bag_for_slot_request_field = ReadRequestItem(instance.start_timed_bag_for_slot_request_field, reader, Read);
                    break;
                case 120:
                    instance.start_timed_bag_for_slot_response_field = ReadRequestItem(instance.start_timed_bag_for_slot_response_field, reader, Read);
                    break;
                case 122:
                    instance.open_timed_bag_for_slot_request_field = ReadRequestItem(instance.open_timed_bag_for_slot_request_field, reader, Read);
                    break;
                case 123:
                    instance.open_timed_bag_for_slot_response_field = ReadRequestItem(instance.open_timed_bag_for_slot_response_field, reader, Read);
                    break;
                case 124:
                    instance.shop_card_data = ReadRequestItem(instance.shop_card_data, reader, Read);
                    break;
                case 125:
                    instance.ads_reward_token_data = ReadRequestItem(instance.ads_reward_token_data, reader, Read);
                    break;
                case 126:
                    instance.ads_reward_token_request_data = ReadRequestItem(instance.ads_reward_token_request_data, reader, Read);
                    break;
                case 127:
                    instance.bundles_status_data = ReadRequestItem(instance.bundles_status_data, reader, Read);
                    break;
                case 128:
                    instance.new_achievement_response_data = ReadRequestItem(instance.new_achievement_response_data, reader, Read);
                    break;
                case 129:
                    instance.achievement_id = reader.ReadInt32();
                    break;
                case 130:
                    instance.achievement_reward_response_data = ReadRequestItem(instance.achievement_reward_response_data, reader, Read);
                    break;
                case 131:
                    instance.referee_request_goalkeeper_data = ReadRequestItem(instance.referee_request_goalkeeper_data, reader, Read);
                    break;
                case 132:
                    instance.pom_id = reader.ReadString() ?? instance.pom_id;
                    break;
                case 137:
                    instance.cup_event_status_update_data = ReadRequestItem(instance.cup_event_status_update_data, reader, Read);
                    break;
                case 138:
                {
                    // Field 138 holds repeated ints. The values are added to the list held in
                    // pom_products_list, or to a new list when that is null.
                    global::System.Collections.Generic.List<int> products = instance.pom_products_list ?? new global::System.Collections.Generic.List<int>();
                    // Protobuf lets repeated scalars arrive packed or unpacked, and a reader has
                    // to accept both. Packed values arrive as one length-delimited block, so the
                    // header's wire type is String. For example, the values 3 and 7 arrive either
                    // as a single header followed by a block of two varints, or as two headers
                    // each followed by one varint.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        // StartSubItem reads the block's length prefix and confines the reader to
                        // it. HasSubValue then reports whether another varint remains inside that
                        // limit, so the inner loop reads exactly as many ints as the block holds.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            products.Add(reader.ReadInt32());
                        }
                        // EndSubItem must be paired with the token from StartSubItem. It checks
                        // that the block was fully consumed and restores the outer limit before
                        // the next header is read.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // For the unpacked form, each int sits behind its own header. This uses
                        // the same capture-then-TryReadFieldHeader loop as field 64, so runs of
                        // adjacent field-138 headers are consumed in one go.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            products.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                }
                case 139:
                    // The timestamp is read as an unsigned 64-bit varint. Values above
                    // long.MaxValue survive without wrapping negative.
                    instance.server_timestamp = reader.ReadUInt64();
                    break;
                case 140:
                    instance.seasonal_leaderboard_response_data = ReadRequestItem(instance.seasonal_leaderboard_response_data, reader, Read);
                    break;
                case 141:
                    instance.seasonal_leaderboard_country_code = reader.ReadString() ?? instance.seasonal_leaderboard_country_code;
                    break;
                case 142:
                    instance.seasonal_leaderboard_country_response_data = ReadRequestItem(instance.seasonal_leaderboard_country_response_data, reader, Read);
                    break;
                case 143:
                    instance.seasonal_leaderboard_result_data = ReadRequestItem(instance.seasonal_leaderboard_result_data, reader, Read);
                    break;
                case 144:
                    instance.update_counter_data = ReadRequestItem(instance.update_counter_data, reader, Read);
                    break;
                case 145:
                    instance.video_ads_status_data = ReadRequestItem(instance.video_ads_status_data, reader, Read);
                    break;
                case 146:
                    instance.video_ads_response_data = ReadRequestItem(instance.video_ads_response_data, reader, Read);
                    break;
                case 147:
                    instance.video_ads_reset_progressive_request_data = ReadRequestItem(instance.video_ads_reset_progressive_request_data, reader, Read);
                    break;
                case 148:
                    instance.video_ads_reset_progressive_response_data = ReadRequestItem(instance.video_ads_reset_progressive_response_data, reader, Read);
                    break;
                case 149:
                    instance.client_trigger_request_data = ReadRequestItem(instance.client_trigger_request_data, reader, Read);
                    break;
                case 150:
                    instance.client_trigger_response_data = ReadRequestItem(instance.client_trigger_response_data, reader, Read);
                    break;
                case 151:
                    instance.minigame_response_data = ReadRequestItem(instance.minigame_response_data, reader, Read);
                    break;
                case 152:
                    instance.minigame_result_data = ReadRequestItem(instance.minigame_result_data, reader, Read);
                    break;
                case 153:
                    instance.lucky_shot_update_response_data = ReadRequestItem(instance.lucky_shot_update_response_data, reader, Read);
                    break;
                case 160:
                    instance.video_ads_token_request_data = ReadRequestItem(instance.video_ads_token_request_data, reader, Read);
                    break;
                case 161:
                    instance.video_ads_token_response_data = ReadRequestItem(instance.video_ads_token_response_data, reader, Read);
                    break;
                case 162:
                    instance.video_ads_end_request_data = ReadRequestItem(instance.video_ads_end_request_data, reader, Read);
                    break;
                case 163:
                    instance.video_ads_timeout_data = ReadRequestItem(instance.video_ads_timeout_data, reader, Read);
                    break;
                case 164:
                    instance.user_info_additional_data = reader.ReadString() ?? instance.user_info_additional_data;
                    break;
                case 165:
                    instance.lucky_shot_consolation_data = ReadRequestItem(instance.lucky_shot_consolation_data, reader, Read);
                    break;
                case 166:
                    instance.shop_deal_status_data = ReadRequestItem(instance.shop_deal_status_data, reader, Read);
                    break;
                case 167:
                    instance.shop_deal_request_data = ReadRequestItem(instance.shop_deal_request_data, reader, Read);
                    break;
                case 168:
                    instance.shop_deal_response_data = ReadRequestItem(instance.shop_deal_response_data, reader, Read);
                    break;
                case 169:
                    instance.cup_event_vip_pass_response_data = ReadRequestItem(instance.cup_event_vip_pass_response_data, reader, Read);
                    break;
                case 170:
                    // Repeated equipment_update entries are read with the shared ReadRequestItems
                    // loop, one sub-item per occurrence.
                    ReadRequestItems(instance.equipment_update_data ?? new global::System.Collections.Generic.List<global::soccer.equipment_update>(), reader, Read);
                    break;
                case 171:
                    instance.equipment_selected_slots = reader.ReadString() ?? instance.equipment_selected_slots;
                    break;
                case 172:
                    // Last of the string fields. It follows the same null-coalescing rule as the
                    // others.
                    instance.dhandle = reader.ReadString() ?? instance.dhandle;
                    break;
                default:
                    // Any field number without a case, including the gaps in the numbering such as
                    // 8, 11 or 12, is handed to AppendExtensionData with the instance. The value
                    // is skipped in the stream without being assigned to a named member, which
                    // keeps the reader aligned on the next header.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // If the stream held no fields at all, the loop body never ran and no instance was
        // created. This block makes sure callers receive a non-null, registered req even for an
        // empty message.
        if (instance == null)
        {
            instance = new global::soccer.req();
            global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Reads field 1 as an Int32 and converts it to type_enum only if the value matches a named
    /// member. If it does not, ThrowEnumException reports the enum type and the offending value, so
    /// an unknown request type stops decoding instead of leaving an unnamed value in instance.type.
    /// </summary>
    private static global::soccer.req.type_enum ReadRequestType(global::ProtoBuf.ProtoReader reader)
    {
        // Enum fields are varint-encoded on the wire, so ReadInt32 consumes the whole value
        // whatever its size.
        int value = reader.ReadInt32();
        // Enum.IsDefined checks against the declared members only. For example, a value with no
        // named member fails this test, while any value listed in type_enum passes straight to the
        // cast below.
        if (!global::System.Enum.IsDefined(typeof(global::soccer.req.type_enum), value))
        {
            reader.ThrowEnumException(typeof(global::soccer.req.type_enum), value);
        }
        return (global::soccer.req.type_enum)value;
    }

    /// <summary>
    /// Decodes one length-delimited nested message by pairing StartSubItem and EndSubItem around
    /// the supplied read delegate. The delegate sees a reader confined to the sub-message, so the
    /// nested Read loop stops at the sub-message's end, where ReadFieldHeader returns 0, instead of
    /// running on into the parent's fields.
    /// </summary>
    private static T ReadRequestItem<T>(T existing, global::ProtoBuf.ProtoReader reader, global::System.Func<T, global::ProtoBuf.ProtoReader, T> read) where T : class
    {
        // StartSubItem consumes the length prefix that follows the header. The token records the
        // outer limit and must be passed back to EndSubItem in the same order, so nested calls
        // unwind properly.
        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
        // The delegate gets the existing value so that repeated occurrences of a message field
        // build on the same object. It may also return a new instance when existing is null, as
        // Read in this class does.
        T value = read(existing, reader);
        // EndSubItem verifies that the sub-message was read to its end and restores the parent's
        // limit. Skipping it would leave the reader unable to read the parent's next header.
        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
        // If the delegate returns null, the field's previous value is kept instead of being
        // cleared.
        return value ?? existing;
    }

    /// <summary>
    /// Reads a run of consecutive occurrences of one repeated message field, adding one decoded
    /// element per occurrence to items. The caller has already consumed the first header. Later
    /// headers are consumed only if they carry the same field number, so a run of three adjacent
    /// headers for the same field adds three elements in one call.
    /// </summary>
    private static void ReadRequestItems<T>(global::System.Collections.Generic.List<T> items, global::ProtoBuf.ProtoReader reader, global::System.Func<T, global::ProtoBuf.ProtoReader, T> read) where T : class
    {
        // The field number comes from the header the caller just read. It is the only number
        // TryReadFieldHeader will accept for continuing the run.
        int fieldNumber = reader.FieldNumber;
        do
        {
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Each element is decoded from null rather than from a previous element, so every
            // occurrence yields its own object instead of being merged into the last one.
            T item = read(null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // The element is added only after EndSubItem has closed its block, so the reader is
            // positioned at the next header when TryReadFieldHeader runs.
            items.Add(item);
        } while (reader.TryReadFieldHeader(fieldNumber));
    }
}
