using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameDTO : TypeModel
{
    /// <summary>
    /// Reads a session_state message from the current position until the reader reports no more
    /// field headers. Only the read side of this type appears here. Field numbers are sparse: 8–16,
    /// 18–19, 30–34, 36–37, 49, 51, 64 and 100–106 have no case. Any of those, and any number above
    /// 108, goes to the default branch and is kept as extension data instead of failing the read.
    /// </summary>
    private static soccer.session_state Read(soccer.session_state instance, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream, or at the end of the length-limited
        // region opened by the enclosing StartSubItem. That is why a nested Read stops exactly at
        // its own message boundary and does not run into the parent's next field.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // The instance is only created once a first field header is seen. This way a
            // caller-supplied instance is reused when one is passed in, and nothing is allocated
            // for an instance that already exists.
            if (instance == null)
            {
                instance = new soccer.session_state();
                // This registers the new object with the reader as soon as it exists, before any
                // field, including nested sub-items, is read into it. That lets reference-tracked
                // data elsewhere in the stream resolve to this same object. Moving this call after
                // the switch would leave the object unregistered while its children are read.
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    // For a singular scalar like this, a later occurrence of field 1 overwrites an
                    // earlier one, so the last value on the wire wins.
                    instance.latest_configuration = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    int value = reader.ReadInt32();
                    // An integer with no matching member of current_game_state_enum throws instead
                    // of being stored. This aborts the whole session_state read, not just this
                    // field, so a peer that sends a newer enum member makes the message unreadable
                    // here.
                    if (!global::System.Enum.IsDefined(typeof(soccer.session_state.current_game_state_enum), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.session_state.current_game_state_enum), value);
                    }
                    instance.current_game_state = (soccer.session_state.current_game_state_enum)value;
                    break;
                }
                case 3:
                {
                    // Field 3 is read as a string. A repeated occurrence replaces the earlier
                    // value, since this is a plain assignment.
                    instance.user_id = reader.ReadString();
                    break;
                }
                case 4:
                {
                    instance.user_display_name = reader.ReadString();
                    break;
                }
                case 5:
                {
                    // user_coins is unsigned 64-bit, so the full range up to 18446744073709551615
                    // is accepted. A value written as a negative signed varint by another peer
                    // still decodes, but as a very large number.
                    instance.user_coins = reader.ReadUInt64();
                    break;
                }
                case 6:
                {
                    instance.user_xp = reader.ReadInt32();
                    break;
                }
                case 7:
                {
                    instance.user_level = reader.ReadInt32();
                    break;
                }
                case 17:
                {
                    // Field 17 is past 15, so its tag takes two bytes on the wire: (17 << 3) | 2 =
                    // 138, encoded as 0x8A 0x01.
                    instance.authentication_token = reader.ReadString();
                    break;
                }
                case 20:
                {
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes. EndSubItem checks that the nested read consumed exactly that region.
                    // Both calls must stay paired around the nested Read; without them, the
                    // sub-message's bytes would be parsed as fields of session_state.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // The existing free_coins_bonus is passed in, so a second occurrence of field
                    // 20 merges its fields into the same object instead of replacing it. Scalars
                    // in the second copy overwrite, and lists in it append.
                    instance.free_coins_bonus = Read(instance.free_coins_bonus, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 21:
                {
                    instance.games_won = reader.ReadInt32();
                    break;
                }
                case 22:
                {
                    instance.tournaments_won = reader.ReadInt32();
                    break;
                }
                case 23:
                {
                    instance.goals_scored = reader.ReadInt32();
                    break;
                }
                case 24:
                {
                    instance.win_streak = reader.ReadInt32();
                    break;
                }
                case 25:
                {
                    instance.loss_streak = reader.ReadInt32();
                    break;
                }
                case 26:
                {
                    // Each occurrence of field 26 appends one value. The list is never cleared
                    // here, so reading into an instance that already holds achievements extends
                    // the list rather than replacing it. Reading the same bytes twice into one
                    // object duplicates every entry.
                    instance.achievements.Add(reader.ReadInt32());
                    break;
                }
                case 27:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Passing a typed null selects the product_info overload and forces a
                    // brand-new element for every field-27 entry. Each list item is therefore
                    // independent, and repeated entries never merge with each other.
                    instance.products.Add(Read((soccer.product_info)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 28:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // tier_population and tournament_tier_population share the element type
                    // tier_info. Only the field number, 28 or 29, decides which list an entry goes
                    // to, so renumbering either one would silently move entries between the lists.
                    instance.tier_population.Add(Read((soccer.tier_info)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 29:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // This is the same element type as field 28; see that case. Each entry is a
                    // fresh tier_info appended to tournament_tier_population.
                    instance.tournament_tier_population.Add(Read((soccer.tier_info)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 35:
                {
                    // user_bucks is unsigned 64-bit like user_coins in field 5, with the same
                    // full-range behaviour.
                    instance.user_bucks = reader.ReadUInt64();
                    break;
                }
                case 38:
                {
                    instance.is_paying_customer = reader.ReadBoolean();
                    break;
                }
                case 39:
                {
                    instance.setting_accept_challenges = reader.ReadInt32();
                    break;
                }
                case 40:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // This merges into the current facebook_bonus. When the field is absent, the
                    // previous value, or null on a fresh instance, is left untouched.
                    instance.facebook_bonus = Read(instance.facebook_bonus, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 41:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.upgrade_bonus = Read(instance.upgrade_bonus, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 42:
                {
                    instance.is_client_update_available = reader.ReadBoolean();
                    break;
                }
                case 43:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each field-43 entry becomes a new referral_reward_info appended to the list.
                    // The order of the list follows the order on the wire.
                    instance.facebook_referral_rewards.Add(Read((soccer.referral_reward_info)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 44:
                {
                    instance.facebook_referrals_remaining = reader.ReadInt32();
                    break;
                }
                case 45:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.ongoing_missions.Add(Read((soccer.mission_timings)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 46:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.mobile_bonus = Read(instance.mobile_bonus, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 47:
                {
                    instance.is_upgrade_bonus_already_paid = reader.ReadBoolean();
                    break;
                }
                case 48:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.comeback_bonus = Read(instance.comeback_bonus, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 50:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.bonuses_handed_out.Add(Read((soccer.bonus_info)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 52:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // If ongoing_game already holds an object, this merges into it. Absence of
                    // field 52 does not clear an ongoing_game left over from an earlier read into
                    // the same instance.
                    instance.ongoing_game = Read(instance.ongoing_game, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 53:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.ongoing_tournament = Read(instance.ongoing_tournament, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 54:
                {
                    // This is a signed 64-bit value. A negative count read with ReadInt64 keeps
                    // its sign.
                    instance.secs_until_next_free_bonus_spin = reader.ReadInt64();
                    break;
                }
                case 55:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Fields 55 to 58 all carry gifting_exchange entries. Only the field number
                    // separates sent gifts, sent requests, received gifts and received requests.
                    instance.last_sent_gifts.Add(Read((soccer.gifting_exchange)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 56:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.last_sent_gift_requests.Add(Read((soccer.gifting_exchange)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 57:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.last_received_gifts.Add(Read((soccer.gifting_exchange)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 58:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.last_received_gift_requests.Add(Read((soccer.gifting_exchange)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 59:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.equipped_items.Add(Read((soccer.customization_info)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 60:
                {
                    instance.new_items = reader.ReadString();
                    break;
                }
                case 61:
                {
                    int value = reader.ReadInt32();
                    // The same rule as field 2 applies: an undefined daily_bonus_enum value throws
                    // and aborts the whole read.
                    if (!global::System.Enum.IsDefined(typeof(soccer.session_state.daily_bonus_enum), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.session_state.daily_bonus_enum), value);
                    }
                    instance.daily_bonus_type = (soccer.session_state.daily_bonus_enum)value;
                    break;
                }
                case 62:
                {
                    instance.daily_bonus_quantity = reader.ReadInt32();
                    break;
                }
                case 63:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.tutorial_data = Read(instance.tutorial_data, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 65:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.leaderboard_result_data = Read(instance.leaderboard_result_data, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 66:
                {
                    // Fields 66 to 68 are unsigned 32-bit. A value above 2147483647 is kept as is
                    // and not wrapped to negative.
                    instance.seconds_to_competition_end = reader.ReadUInt32();
                    break;
                }
                case 67:
                {
                    instance.competition_id = reader.ReadUInt32();
                    break;
                }
                case 68:
                {
                    instance.current_league = reader.ReadUInt32();
                    break;
                }
                case 69:
                {
                    // session_id is read as unsigned 64-bit. Its range is the same as user_coins.
                    instance.session_id = reader.ReadUInt64();
                    break;
                }
                case 70:
                {
                    instance.best_win_streak = reader.ReadInt32();
                    break;
                }
                case 71:
                {
                    instance.best_ad = reader.ReadString();
                    break;
                }
                case 72:
                {
                    instance.best_shots = reader.ReadString();
                    break;
                }
                case 73:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.user_abtests.Add(Read((soccer.abtest_registration)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 74:
                {
                    instance.is_first_login_ever = reader.ReadBoolean();
                    break;
                }
                case 75:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.purchase_history.Add(Read((soccer.product_info)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 76:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.settings.Add(Read((soccer.setting)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 77:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.career_status = Read(instance.career_status, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 78:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.back_writing.Add(Read((soccer.customization_info)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 79:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.user_timed_bags.Add(Read((soccer.user_timed_bag)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 80:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.shop_card_data = Read(instance.shop_card_data, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 81:
                {
                    instance.server_props = reader.ReadString();
                    break;
                }
                case 82:
                {
                    // achievements_to_collect is a separate list from achievements in field 26,
                    // and it also only appends.
                    instance.achievements_to_collect.Add(reader.ReadInt32());
                    break;
                }
                case 83:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.cup_event_status = Read(instance.cup_event_status, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 84:
                {
                    // server_timestamp is unsigned 64-bit. Nothing here checks it against any
                    // clock.
                    instance.server_timestamp = reader.ReadUInt64();
                    break;
                }
                case 85:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.seasonal_leaderboard_result_data = Read(instance.seasonal_leaderboard_result_data, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 86:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.seasonal_leaderboard_registration_data = Read(instance.seasonal_leaderboard_registration_data, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 87:
                {
                    instance.seasonal_leaderboard_timestamp = reader.ReadUInt64();
                    break;
                }
                case 88:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.cup_event_visibility = Read(instance.cup_event_visibility, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 89:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each entry is a new subsystem_auth_token. Entries of the same subsystem type
                    // are not merged, so the list may hold several tokens for one subsystem.
                    instance.subsystem_auth_token_data.Add(Read((soccer.subsystem_auth_token)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 90:
                {
                    instance.country_code = reader.ReadString();
                    break;
                }
                case 91:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.video_ads_status = Read(instance.video_ads_status, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 92:
                {
                    instance.rate_it_enabled = reader.ReadBoolean();
                    break;
                }
                case 93:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.user_kv_map.Add(Read((soccer.kv_map)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 94:
                {
                    instance.alternate_token = reader.ReadString();
                    break;
                }
                case 95:
                {
                    instance.using_alternate_token = reader.ReadBoolean();
                    break;
                }
                case 96:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.content_management_system.Add(Read((soccer.content_management_system_registration)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 97:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.cup_event_status_list.Add(Read((soccer.cup_event_wrapped_data)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 98:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.lucky_shot_status = Read(instance.lucky_shot_status, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 99:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.welcome_bonus_data = Read(instance.welcome_bonus_data, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 107:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.new_shop_deal_status = Read(instance.new_shop_deal_status, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 108:
                {
                    // Field 108 needs a two-byte tag: (108 << 3) | 2 = 866, encoded as 0xE2 0x06.
                    instance.equipment_selected_slots = reader.ReadString();
                    break;
                }
                default:
                    // Unknown field numbers are kept as extension data on the instance, not
                    // dropped. A matching Write re-emits them through AppendExtensionData, so
                    // fields this code does not know survive a read-then-write round trip.
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // An empty message body yields no field headers, so the loop never creates the object.
        // This block makes sure the caller still gets a non-null instance. The same holds for
        // every Read method in this class: a present but empty sub-message always reads back as a
        // fresh object, never as null.
        if (instance == null)
        {
            instance = new soccer.session_state();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Reads a game_ended message. Only the read side appears here. Fields 1 to 10 are known;
    /// anything else is kept as extension data.
    /// </summary>
    private static soccer.game_ended Read(soccer.game_ended instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.game_ended();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    // An undefined type_enum value throws, which aborts the read of this
                    // game_ended and of any message that contains it.
                    if (!global::System.Enum.IsDefined(typeof(soccer.game_ended.type_enum), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.game_ended.type_enum), value);
                    }
                    instance.type = (soccer.game_ended.type_enum)value;
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each field-2 entry is a separate user_info_update appended in wire order.
                    instance.progression_updates.Add(Read((soccer.user_info_update)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 3:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // This merges into the existing engagement_bonus if one is already set.
                    instance.engagement_bonus = Read(instance.engagement_bonus, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 4:
                {
                    instance.is_all_in = reader.ReadBoolean();
                    break;
                }
                case 5:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.updated_mission_progress_list.Add(Read((soccer.mission_progress_update)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 6:
                {
                    // tax_deductions is unsigned 32-bit.
                    instance.tax_deductions = reader.ReadUInt32();
                    break;
                }
                case 7:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.player_passed_data.Add(Read((soccer.player_passed)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 8:
                {
                    instance.league_rank = reader.ReadUInt32();
                    break;
                }
                case 9:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.timed_bag_info = Read(instance.timed_bag_info, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 10:
                {
                    // seasonal_leaderboard_contribution is unsigned 64-bit.
                    instance.seasonal_leaderboard_contribution = reader.ReadUInt64();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.game_ended();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Reads a decline_match_request. Only fields 1 and 2 are known, and the rest is kept as
    /// extension data.
    /// </summary>
    private static soccer.decline_match_request Read(soccer.decline_match_request instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.decline_match_request();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.opponent_id = reader.ReadString();
                    break;
                }
                case 2:
                {
                    instance.is_rematch = reader.ReadBoolean();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.decline_match_request();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes extra_time. Field 1 is written unconditionally, so even a zero time_extra costs two
    /// bytes: 0x08 0x00.
    /// </summary>
    private static void Write(soccer.extra_time instance, ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass instance throws here instead of being
        // written with this layout, which would lose any fields the subclass adds.
        if (instance.GetType() != typeof(soccer.extra_time))
        {
            ThrowUnexpectedSubtype(typeof(soccer.extra_time), instance.GetType());
        }
        // The tag for field 1 as a varint is (1 << 3) | 0 = 0x08.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // A negative int32 is written as a 10-byte varint under the standard protobuf encoding.
        // For example, -1 takes 10 bytes, not 1.
        ProtoWriter.WriteInt32(instance.time_extra, writer);
        // Extension data captured by an earlier Read is appended after the known fields. Readers
        // key on the field number, so placing it last does not change how it is decoded.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads extra_time. If field 1 is absent, time_extra keeps the initial value of a new or
    /// passed-in instance.
    /// </summary>
    private static soccer.extra_time Read(soccer.extra_time instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.extra_time();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.time_extra = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.extra_time();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes bag_request. Field 1 is always written. Field 2 is left out when page equals skill.
    /// </summary>
    private static void Write(soccer.bag_request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.bag_request))
        {
            ThrowUnexpectedSubtype(typeof(soccer.bag_request), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // The field header is already emitted before this check runs. An undefined value therefore
        // throws with a partial field in the output, and the whole write has to be discarded.
        if (!global::System.Enum.IsDefined(typeof(soccer.bag_request.bag_type), instance.type))
        {
            ProtoWriter.ThrowEnumException(writer, instance.type);
        }
        ProtoWriter.WriteInt32((int)instance.type, writer);
        // Because skill is not written, a reader leaves page at whatever the new object starts
        // with. The round trip only returns skill if that is page's initial value.
        if (instance.page != soccer.bag_request.page_type.skill)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.bag_request.page_type), instance.page))
            {
                ProtoWriter.ThrowEnumException(writer, instance.page);
            }
            ProtoWriter.WriteInt32((int)instance.page, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads bag_request. Both enum fields are checked, and an undefined value throws.
    /// </summary>
    private static soccer.bag_request Read(soccer.bag_request instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.bag_request();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.bag_request.bag_type), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.bag_request.bag_type), value);
                    }
                    instance.type = (soccer.bag_request.bag_type)value;
                    break;
                }
                case 2:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.bag_request.page_type), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.bag_request.page_type), value);
                    }
                    instance.page = (soccer.bag_request.page_type)value;
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.bag_request();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes item_won. items_id and quantity are always written, even when zero. duplicate_id is
    /// left out at zero.
    /// </summary>
    private static void Write(soccer.item_won instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.item_won))
        {
            ThrowUnexpectedSubtype(typeof(soccer.item_won), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.items_id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.quantity, writer);
        // When duplicate_id is zero, field 3 is missing on the wire, and a reader keeps its
        // initial value for duplicate_id.
        if (instance.duplicate_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.duplicate_id, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads item_won. Fields 1 to 3 are known; anything else is kept as extension data.
    /// </summary>
    private static soccer.item_won Read(soccer.item_won instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.item_won();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.items_id = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    instance.quantity = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    instance.duplicate_id = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.item_won();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes bot_match_reward. Its only known field is an optional nested timed_bag_info.
    /// </summary>
    private static void Write(soccer.bot_match_reward instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.bot_match_reward))
        {
            ThrowUnexpectedSubtype(typeof(soccer.bot_match_reward), instance.GetType());
        }
        // A null timed_bag_info writes nothing, so the reader leaves the field as it was. A
        // non-null but empty one writes the header and a zero length, 0x0A 0x00, and reads back as
        // a new, non-null object. Null and empty therefore stay distinguishable.
        if (instance.timed_bag_info != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // StartSubItem reserves the length prefix and EndSubItem fills it in once the nested
            // bytes are known. The pair must wrap exactly the nested Write call.
            SubItemToken token = ProtoWriter.StartSubItem(instance.timed_bag_info, writer);
            Write(instance.timed_bag_info, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads bot_match_reward. An existing timed_bag_info is merged into rather than replaced.
    /// </summary>
    private static soccer.bot_match_reward Read(soccer.bot_match_reward instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.bot_match_reward();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.timed_bag_info = Read(instance.timed_bag_info, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.bot_match_reward();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes bot_match_end. Fields 1 to 6 and 8 to 11 are always written, even when zero. Field 7
    /// is not used. match_id is only written when non-null.
    /// </summary>
    private static void Write(soccer.bot_match_end instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.bot_match_end))
        {
            ThrowUnexpectedSubtype(typeof(soccer.bot_match_end), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.player_wins, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.player_points, writer);
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.opponent_points, writer);
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.pot, writer);
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        // A bool is encoded as a one-byte varint, 0 or 1, after its header.
        ProtoWriter.WriteBoolean(instance.quit_requested, writer);
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.player_shots, writer);
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.player_points_for_best, writer);
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.opponent_points_for_best, writer);
        ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.career_stage, writer);
        ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.tier_id, writer);
        // Only null is skipped here. An empty match_id is still written, as 0x62 0x00 since (12 <<
        // 3) | 2 = 98, and reads back as an empty string.
        if (instance.match_id != null)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(instance.match_id, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads bot_match_end. There is no case for field 7, so if it appears it goes to extension
    /// data.
    /// </summary>
    private static soccer.bot_match_end Read(soccer.bot_match_end instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.bot_match_end();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.player_wins = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    instance.player_points = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    instance.opponent_points = reader.ReadInt32();
                    break;
                }
                case 4:
                {
                    instance.pot = reader.ReadInt32();
                    break;
                }
                case 5:
                {
                    instance.quit_requested = reader.ReadBoolean();
                    break;
                }
                case 6:
                {
                    instance.player_shots = reader.ReadInt32();
                    break;
                }
                case 8:
                {
                    instance.player_points_for_best = reader.ReadInt32();
                    break;
                }
                case 9:
                {
                    instance.opponent_points_for_best = reader.ReadInt32();
                    break;
                }
                case 10:
                {
                    instance.career_stage = reader.ReadInt32();
                    break;
                }
                case 11:
                {
                    instance.tier_id = reader.ReadInt32();
                    break;
                }
                case 12:
                {
                    instance.match_id = reader.ReadString();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.bot_match_end();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes m_user_info. The strings are skipped only when null, so empty strings are written and
    /// read back as empty. level is left out at zero.
    /// </summary>
    private static void Write(soccer.m_user_info instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.m_user_info))
        {
            ThrowUnexpectedSubtype(typeof(soccer.m_user_info), instance.GetType());
        }
        if (instance.user_id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.user_id, writer);
        }
        if (instance.display_name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.display_name, writer);
        }
        if (instance.level != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.level, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads m_user_info. Absent fields keep the values of the new or passed-in instance.
    /// </summary>
    private static soccer.m_user_info Read(soccer.m_user_info instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.m_user_info();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.user_id = reader.ReadString();
                    break;
                }
                case 2:
                {
                    instance.display_name = reader.ReadString();
                    break;
                }
                case 3:
                {
                    instance.level = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.m_user_info();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes free_gift. other_party and fake_object_id are optional. amount is always written, as
    /// unsigned 32-bit.
    /// </summary>
    private static void Write(soccer.free_gift instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.free_gift))
        {
            ThrowUnexpectedSubtype(typeof(soccer.free_gift), instance.GetType());
        }
        if (instance.other_party != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            // The nested party is length-prefixed. An empty one still writes its header and a zero
            // length.
            SubItemToken token = ProtoWriter.StartSubItem(instance.other_party, writer);
            Write(instance.other_party, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (instance.fake_object_id != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.fake_object_id, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.amount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads free_gift. An existing other_party is merged into rather than replaced.
    /// </summary>
    private static soccer.free_gift Read(soccer.free_gift instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.free_gift();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.other_party = Read(instance.other_party, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 2:
                {
                    instance.fake_object_id = reader.ReadString();
                    break;
                }
                case 3:
                {
                    instance.amount = reader.ReadUInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.free_gift();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes ab_test_info. This type has no known fields here, so only extension data captured by
    /// an earlier Read is written. A new instance produces zero bytes.
    /// </summary>
    private static void Write(soccer.ab_test_info instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.ab_test_info))
        {
            ThrowUnexpectedSubtype(typeof(soccer.ab_test_info), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads ab_test_info. Every field goes to extension data, so the content only survives when
    /// the same object is written back.
    /// </summary>
    private static soccer.ab_test_info Read(soccer.ab_test_info instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.ab_test_info();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.ab_test_info();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes abtest_registration. Null and empty strings are both skipped, so an empty test_id
    /// reads back as the field's initial value, not necessarily as an empty string.
    /// </summary>
    private static void Write(soccer.abtest_registration instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.abtest_registration))
        {
            ThrowUnexpectedSubtype(typeof(soccer.abtest_registration), instance.GetType());
        }
        if (instance.test_id != null && instance.test_id != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.test_id, writer);
        }
        if (instance.test_group != null && instance.test_group != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.test_group, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads abtest_registration with fields 1 and 2. The rest is kept as extension data.
    /// </summary>
    private static soccer.abtest_registration Read(soccer.abtest_registration instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.abtest_registration();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.test_id = reader.ReadString();
                    break;
                }
                case 2:
                {
                    instance.test_group = reader.ReadString();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.abtest_registration();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes ads_reward. There are no known fields, so only captured extension data is written.
    /// </summary>
    private static void Write(soccer.ads_reward instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.ads_reward))
        {
            ThrowUnexpectedSubtype(typeof(soccer.ads_reward), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads ads_reward. All fields are kept as extension data.
    /// </summary>
    private static soccer.ads_reward Read(soccer.ads_reward instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.ads_reward();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.ads_reward();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes career_stage. id and stars are both always written, even when zero, so an empty stage
    /// still takes four bytes.
    /// </summary>
    private static void Write(soccer.career_stage instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.career_stage))
        {
            ThrowUnexpectedSubtype(typeof(soccer.career_stage), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.id, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.stars, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads career_stage. Fields 1 and 2 are known. The case bodies have no braces, which is
    /// harmless here because they declare no locals.
    /// </summary>
    private static soccer.career_stage Read(soccer.career_stage instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.career_stage();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.id = reader.ReadInt32();
                    break;
                case 2:
                    instance.stars = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.career_stage();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes configuration_changed. There are no known fields; only captured extension data is
    /// emitted.
    /// </summary>
    private static void Write(soccer.configuration_changed instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.configuration_changed))
        {
            ThrowUnexpectedSubtype(typeof(soccer.configuration_changed), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads configuration_changed. All content is kept as extension data.
    /// </summary>
    private static soccer.configuration_changed Read(soccer.configuration_changed instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.configuration_changed();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.configuration_changed();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes content_management_system_registration. There are no known fields; only captured
    /// extension data is emitted.
    /// </summary>
    private static void Write(soccer.content_management_system_registration instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.content_management_system_registration))
        {
            ThrowUnexpectedSubtype(typeof(soccer.content_management_system_registration), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads content_management_system_registration. Everything is kept as extension data, which is
    /// how the entries in session_state field 96 keep their content.
    /// </summary>
    private static soccer.content_management_system_registration Read(soccer.content_management_system_registration instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.content_management_system_registration();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.content_management_system_registration();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes create_session. realm is left out when it equals android. Each string is left out
    /// when null or empty.
    /// </summary>
    private static void Write(soccer.create_session instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.create_session))
        {
            ThrowUnexpectedSubtype(typeof(soccer.create_session), instance.GetType());
        }
        // On read, a missing realm leaves the field at the new object's initial value. android
        // only round-trips if that initial value is android.
        if (instance.realm != soccer.create_session.realm_enum.android)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // The header is already emitted when an undefined realm throws, so the partial output
            // must not be sent.
            if (!global::System.Enum.IsDefined(typeof(soccer.create_session.realm_enum), instance.realm))
            {
                ProtoWriter.ThrowEnumException(writer, instance.realm);
            }
            ProtoWriter.WriteInt32((int)instance.realm, writer);
        }
        if (instance.push_notification_token != null && instance.push_notification_token != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.push_notification_token, writer);
        }
        if (instance.authentication_token != null && instance.authentication_token != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.authentication_token, writer);
        }
        if (instance.username != null && instance.username != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(instance.username, writer);
        }
        // An empty password is treated the same as a missing one and is not written at all.
        if (instance.password != null && instance.password != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(instance.password, writer);
        }
        if (instance.alternate_token != null && instance.alternate_token != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(instance.alternate_token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads create_session. An undefined realm value throws. The string fields take the last
    /// occurrence on the wire.
    /// </summary>
    private static soccer.create_session Read(soccer.create_session instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.create_session();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.create_session.realm_enum), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.create_session.realm_enum), value);
                    }
                    instance.realm = (soccer.create_session.realm_enum)value;
                    break;
                }
                case 2:
                {
                    instance.push_notification_token = reader.ReadString();
                    break;
                }
                case 3:
                {
                    instance.authentication_token = reader.ReadString();
                    break;
                }
                case 4:
                {
                    instance.username = reader.ReadString();
                    break;
                }
                case 5:
                {
                    instance.password = reader.ReadString();
                    break;
                }
                case 6:
                {
                    instance.alternate_token = reader.ReadString();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.create_session();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes cup_event_visible_data. Both fields are left out at zero. secs_to_end_visibility is a
    /// signed 64-bit varint, so a negative value takes 10 bytes.
    /// </summary>
    private static void Write(soccer.cup_event_visible_data instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.cup_event_visible_data))
        {
            ThrowUnexpectedSubtype(typeof(soccer.cup_event_visible_data), instance.GetType());
        }
        if (instance.visible_chapter_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.visible_chapter_id, writer);
        }
        if (instance.secs_to_end_visibility != default(long))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt64(instance.secs_to_end_visibility, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads cup_event_visible_data. A missing field keeps the instance's initial value.
    /// </summary>
    private static soccer.cup_event_visible_data Read(soccer.cup_event_visible_data instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.cup_event_visible_data();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.visible_chapter_id = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    instance.secs_to_end_visibility = reader.ReadInt64();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.cup_event_visible_data();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes cup_event_wrapped_data. cup_event_type is skipped when null or empty. The nested
    /// cup_event_status is skipped only when null.
    /// </summary>
    private static void Write(soccer.cup_event_wrapped_data instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.cup_event_wrapped_data))
        {
            ThrowUnexpectedSubtype(typeof(soccer.cup_event_wrapped_data), instance.GetType());
        }
        if (instance.cup_event_type != null && instance.cup_event_type != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.cup_event_type, writer);
        }
        if (instance.cup_event_status != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            // The nested status is length-prefixed. An empty status still writes 0x12 0x00, since
            // (2 << 3) | 2 = 18.
            SubItemToken token = ProtoWriter.StartSubItem(instance.cup_event_status, writer);
            Write(instance.cup_event_status, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads cup_event_wrapped_data. An existing cup_event_status is merged into.
    /// </summary>
    private static soccer.cup_event_wrapped_data Read(soccer.cup_event_wrapped_data instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.cup_event_wrapped_data();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.cup_event_type = reader.ReadString();
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.cup_event_status = Read(instance.cup_event_status, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.cup_event_wrapped_data();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes customization_info. slot_id is left out at zero, and equipped_items is left out when
    /// null or empty.
    /// </summary>
    private static void Write(soccer.customization_info instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.customization_info))
        {
            ThrowUnexpectedSubtype(typeof(soccer.customization_info), instance.GetType());
        }
        if (instance.slot_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.slot_id, writer);
        }
        if (instance.equipped_items != null && instance.equipped_items != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.equipped_items, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads customization_info. A slot_id of zero and an absent slot_id cannot be told apart after
    /// the round trip.
    /// </summary>
    private static soccer.customization_info Read(soccer.customization_info instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.customization_info();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.slot_id = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    instance.equipped_items = reader.ReadString();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.customization_info();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes disconnect. reason is left out when it equals EXPIRE, and display_name is left out
    /// when null or empty.
    /// </summary>
    private static void Write(soccer.disconnect instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.disconnect))
        {
            ThrowUnexpectedSubtype(typeof(soccer.disconnect), instance.GetType());
        }
        // A reader only gets EXPIRE back if that is reason's initial value on a new object.
        if (instance.reason != soccer.disconnect.reason_enum.EXPIRE)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.disconnect.reason_enum), instance.reason))
            {
                ProtoWriter.ThrowEnumException(writer, instance.reason);
            }
            ProtoWriter.WriteInt32((int)instance.reason, writer);
        }
        if (instance.display_name != null && instance.display_name != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.display_name, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads disconnect. An undefined reason value throws.
    /// </summary>
    private static soccer.disconnect Read(soccer.disconnect instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.disconnect();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.disconnect.reason_enum), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.disconnect.reason_enum), value);
                    }
                    instance.reason = (soccer.disconnect.reason_enum)value;
                    break;
                }
                case 2:
                {
                    instance.display_name = reader.ReadString();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.disconnect();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes engagement_bonus. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.engagement_bonus instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.engagement_bonus))
        {
            ThrowUnexpectedSubtype(typeof(soccer.engagement_bonus), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads engagement_bonus. All content goes to extension data.
    /// </summary>
    private static soccer.engagement_bonus Read(soccer.engagement_bonus instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.engagement_bonus();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.engagement_bonus();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes enter_game_queue_result. result is left out when it equals queue_success, so a
    /// successful result can produce an empty message.
    /// </summary>
    private static void Write(soccer.enter_game_queue_result instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.enter_game_queue_result))
        {
            ThrowUnexpectedSubtype(typeof(soccer.enter_game_queue_result), instance.GetType());
        }
        if (instance.result != soccer.enter_game_queue_result.result_enum.queue_success)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.enter_game_queue_result.result_enum), instance.result))
            {
                ProtoWriter.ThrowEnumException(writer, instance.result);
            }
            ProtoWriter.WriteInt32((int)instance.result, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads enter_game_queue_result. An empty body leaves result at the new object's initial
    /// value.
    /// </summary>
    private static soccer.enter_game_queue_result Read(soccer.enter_game_queue_result instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.enter_game_queue_result();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.enter_game_queue_result.result_enum), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.enter_game_queue_result.result_enum), value);
                    }
                    instance.result = (soccer.enter_game_queue_result.result_enum)value;
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.enter_game_queue_result();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes envelope. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.envelope instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.envelope))
        {
            ThrowUnexpectedSubtype(typeof(soccer.envelope), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads envelope. All content goes to extension data.
    /// </summary>
    private static soccer.envelope Read(soccer.envelope instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.envelope();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.envelope();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes friend_challenge. The strings are skipped only when null. tier_id is always written,
    /// even at zero.
    /// </summary>
    private static void Write(soccer.friend_challenge instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.friend_challenge))
        {
            ThrowUnexpectedSubtype(typeof(soccer.friend_challenge), instance.GetType());
        }
        if (instance.opponent_id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.opponent_id, writer);
        }
        if (instance.opponent_name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.opponent_name, writer);
        }
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.tier_id, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads friend_challenge with fields 1 to 3. The rest is kept as extension data.
    /// </summary>
    private static soccer.friend_challenge Read(soccer.friend_challenge instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.friend_challenge();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.opponent_id = reader.ReadString();
                    break;
                }
                case 2:
                {
                    instance.opponent_name = reader.ReadString();
                    break;
                }
                case 3:
                {
                    instance.tier_id = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.friend_challenge();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes friend_progress. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.friend_progress instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.friend_progress))
        {
            ThrowUnexpectedSubtype(typeof(soccer.friend_progress), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads friend_progress. All content goes to extension data.
    /// </summary>
    private static soccer.friend_progress Read(soccer.friend_progress instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.friend_progress();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.friend_progress();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes game_metadata. Each field is left out at its zero or empty value.
    /// </summary>
    private static void Write(soccer.game_metadata instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.game_metadata))
        {
            ThrowUnexpectedSubtype(typeof(soccer.game_metadata), instance.GetType());
        }
        if (instance.eligible_for_leaderboard_winnings != false)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(instance.eligible_for_leaderboard_winnings, writer);
        }
        if (instance.tier_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.tier_id, writer);
        }
        if (instance.weather_condition != null && instance.weather_condition != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.weather_condition, writer);
        }
        // A double is written as 8 fixed bytes with tag 0x21, since (4 << 3) | 1 = 33. -0.0
        // compares equal to 0.0, so negative zero is also left out. NaN never compares equal, so
        // NaN is always written.
        if (instance.fireball_decrease_multiplier != default(double))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(instance.fireball_decrease_multiplier, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads game_metadata. A missing fireball_decrease_multiplier keeps the instance's initial
    /// value.
    /// </summary>
    private static soccer.game_metadata Read(soccer.game_metadata instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.game_metadata();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.eligible_for_leaderboard_winnings = reader.ReadBoolean();
                    break;
                }
                case 2:
                {
                    instance.tier_id = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    instance.weather_condition = reader.ReadString();
                    break;
                }
                case 4:
                {
                    instance.fireball_decrease_multiplier = reader.ReadDouble();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.game_metadata();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes game_started. Every scalar is left out at its default. walls is only written when
    /// non-null.
    /// </summary>
    private static void Write(soccer.game_started instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.game_started))
        {
            ThrowUnexpectedSubtype(typeof(soccer.game_started), instance.GetType());
        }
        if (instance.starting_player_id != null && instance.starting_player_id != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.starting_player_id, writer);
        }
        // player_rtt, opponent_rtt and target_window are fixed 8-byte doubles, left out at 0.0 or
        // -0.0.
        if (instance.player_rtt != default(double))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(instance.player_rtt, writer);
        }
        if (instance.opponent_rtt != default(double))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(instance.opponent_rtt, writer);
        }
        if (instance.countdown != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.countdown, writer);
        }
        if (instance.turn_timeout != default(int))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.turn_timeout, writer);
        }
        if (instance.target_window != default(double))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(instance.target_window, writer);
        }
        // server_timestamp is written as an unsigned 64-bit varint and left out at zero.
        if (instance.server_timestamp != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(instance.server_timestamp, writer);
        }
        if (instance.walls != null)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            // The nested walls object is length-prefixed like any other sub-message.
            SubItemToken token = ProtoWriter.StartSubItem(instance.walls, writer);
            Write(instance.walls, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads game_started. An existing walls object is merged into rather than replaced.
    /// </summary>
    private static soccer.game_started Read(soccer.game_started instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.game_started();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.starting_player_id = reader.ReadString();
                    break;
                }
                case 2:
                {
                    instance.player_rtt = reader.ReadDouble();
                    break;
                }
                case 3:
                {
                    instance.opponent_rtt = reader.ReadDouble();
                    break;
                }
                case 4:
                {
                    instance.countdown = reader.ReadInt32();
                    break;
                }
                case 5:
                {
                    instance.turn_timeout = reader.ReadInt32();
                    break;
                }
                case 6:
                {
                    instance.target_window = reader.ReadDouble();
                    break;
                }
                case 7:
                {
                    instance.server_timestamp = reader.ReadUInt64();
                    break;
                }
                case 8:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.walls = Read(instance.walls, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.game_started();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes gift_action. action is always written and, unlike the other enums here, is not
    /// checked against the defined members, so any int value is sent. Each user id is written as
    /// its own field-2 entry, and an empty list writes nothing.
    /// </summary>
    private static void Write(soccer.gift_action instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.gift_action))
        {
            ThrowUnexpectedSubtype(typeof(soccer.gift_action), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.action, writer);
        foreach (string item in instance.user_ids)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(item, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads gift_action. action is cast without a defined-member check, so an unknown number is
    /// stored as is and not rejected. Each field-2 entry appends to user_ids.
    /// </summary>
    private static soccer.gift_action Read(soccer.gift_action instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.gift_action();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.action = (soccer.gift_action.action_enum)reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    instance.user_ids.Add(reader.ReadString());
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.gift_action();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes gift_action_result. result, action and amount are always written, and neither enum is
    /// checked. The user ids are written one field-3 entry per item.
    /// </summary>
    private static void Write(soccer.gift_action_result instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.gift_action_result))
        {
            ThrowUnexpectedSubtype(typeof(soccer.gift_action_result), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.result, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32((int)instance.action, writer);
        foreach (string item in instance.user_ids)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(item, writer);
        }
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(instance.amount, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads gift_action_result. Both enums are cast without checks. user_ids is only appended to
    /// and never cleared.
    /// </summary>
    private static soccer.gift_action_result Read(soccer.gift_action_result instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.gift_action_result();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.result = (soccer.gift_action_result.result_enum)reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    instance.action = (soccer.gift_action.action_enum)reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    instance.user_ids.Add(reader.ReadString());
                    break;
                }
                case 4:
                {
                    instance.amount = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.gift_action_result();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes gifting_exchange. other_party is optional. timestamp is always written as an unsigned
    /// 64-bit varint.
    /// </summary>
    private static void Write(soccer.gifting_exchange instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.gifting_exchange))
        {
            ThrowUnexpectedSubtype(typeof(soccer.gifting_exchange), instance.GetType());
        }
        if (instance.other_party != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.other_party, writer);
            Write(instance.other_party, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.timestamp, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads gifting_exchange. An existing other_party is merged into.
    /// </summary>
    private static soccer.gifting_exchange Read(soccer.gifting_exchange instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.gifting_exchange();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.other_party = Read(instance.other_party, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 2:
                {
                    instance.timestamp = reader.ReadUInt64();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.gifting_exchange();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes gifting_exchange_party. Both strings are skipped only when null, so empty strings are
    /// written.
    /// </summary>
    private static void Write(soccer.gifting_exchange_party instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.gifting_exchange_party))
        {
            ThrowUnexpectedSubtype(typeof(soccer.gifting_exchange_party), instance.GetType());
        }
        if (instance.user_id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.user_id, writer);
        }
        if (instance.display_name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.display_name, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads gifting_exchange_party. Fields 1 and 2 are known; anything else is kept as extension
    /// data.
    /// </summary>
    private static soccer.gifting_exchange_party Read(soccer.gifting_exchange_party instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.gifting_exchange_party();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.user_id = reader.ReadString();
                    break;
                }
                case 2:
                {
                    instance.display_name = reader.ReadString();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.gifting_exchange_party();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes kv_map. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.kv_map instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.kv_map))
        {
            ThrowUnexpectedSubtype(typeof(soccer.kv_map), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads kv_map. All content goes to extension data, which is how session_state field 93
    /// entries keep their pairs.
    /// </summary>
    private static soccer.kv_map Read(soccer.kv_map instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.kv_map();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.kv_map();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes leaderboard_award. amount is left out at zero. type is left out when it equals one.
    /// </summary>
    private static void Write(soccer.leaderboard_award instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.leaderboard_award))
        {
            ThrowUnexpectedSubtype(typeof(soccer.leaderboard_award), instance.GetType());
        }
        if (instance.amount != default(long))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(instance.amount, writer);
        }
        // A reader only gets one back if that is type's initial value on a new object.
        if (instance.type != soccer.leaderboard_award.result_type.one)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.leaderboard_award.result_type), instance.type))
            {
                ProtoWriter.ThrowEnumException(writer, instance.type);
            }
            ProtoWriter.WriteInt32((int)instance.type, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads leaderboard_award. An undefined result_type value throws.
    /// </summary>
    private static soccer.leaderboard_award Read(soccer.leaderboard_award instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.leaderboard_award();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.amount = reader.ReadInt64();
                    break;
                }
                case 2:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.leaderboard_award.result_type), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.leaderboard_award.result_type), value);
                    }
                    instance.type = (soccer.leaderboard_award.result_type)value;
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.leaderboard_award();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes leaderboard_entry. rank and winnings are always written, as unsigned 32-bit and
    /// 64-bit varints.
    /// </summary>
    private static void Write(soccer.leaderboard_entry instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.leaderboard_entry))
        {
            ThrowUnexpectedSubtype(typeof(soccer.leaderboard_entry), instance.GetType());
        }
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(instance.rank, writer);
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(instance.winnings, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads leaderboard_entry. Fields 1 and 2 are known; anything else is kept as extension data.
    /// </summary>
    private static soccer.leaderboard_entry Read(soccer.leaderboard_entry instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.leaderboard_entry();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                    instance.rank = reader.ReadUInt32();
                    break;
                case 2:
                    instance.winnings = reader.ReadUInt64();
                    break;
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.leaderboard_entry();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes leaderboard_result. The only known field is type, which is left out when it equals
    /// one.
    /// </summary>
    private static void Write(soccer.leaderboard_result instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.leaderboard_result))
        {
            ThrowUnexpectedSubtype(typeof(soccer.leaderboard_result), instance.GetType());
        }
        if (instance.type != soccer.leaderboard_result.result_type.one)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.leaderboard_result.result_type), instance.type))
            {
                ProtoWriter.ThrowEnumException(writer, instance.type);
            }
            ProtoWriter.WriteInt32((int)instance.type, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads leaderboard_result. An undefined result_type value throws.
    /// </summary>
    private static soccer.leaderboard_result Read(soccer.leaderboard_result instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.leaderboard_result();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.leaderboard_result.result_type), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.leaderboard_result.result_type), value);
                    }
                    instance.type = (soccer.leaderboard_result.result_type)value;
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.leaderboard_result();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes match_data. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.match_data instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.match_data))
        {
            ThrowUnexpectedSubtype(typeof(soccer.match_data), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads match_data. All content goes to extension data.
    /// </summary>
    private static soccer.match_data Read(soccer.match_data instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.match_data();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.match_data();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes mission_progress. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.mission_progress instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.mission_progress))
        {
            ThrowUnexpectedSubtype(typeof(soccer.mission_progress), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads mission_progress. All content goes to extension data.
    /// </summary>
    private static soccer.mission_progress Read(soccer.mission_progress instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.mission_progress();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.mission_progress();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes mission_progress_request. There are no known fields; only captured extension data is
    /// emitted.
    /// </summary>
    private static void Write(soccer.mission_progress_request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.mission_progress_request))
        {
            ThrowUnexpectedSubtype(typeof(soccer.mission_progress_request), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads mission_progress_request. All content goes to extension data.
    /// </summary>
    private static soccer.mission_progress_request Read(soccer.mission_progress_request instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.mission_progress_request();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.mission_progress_request();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes mission_progress_update. There are no known fields; only captured extension data is
    /// emitted.
    /// </summary>
    private static void Write(soccer.mission_progress_update instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.mission_progress_update))
        {
            ThrowUnexpectedSubtype(typeof(soccer.mission_progress_update), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads mission_progress_update. All content goes to extension data, which keeps the
    /// game_ended field-5 entries intact.
    /// </summary>
    private static soccer.mission_progress_update Read(soccer.mission_progress_update instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.mission_progress_update();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.mission_progress_update();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes offline_game_report. There are no known fields; only captured extension data is
    /// emitted.
    /// </summary>
    private static void Write(soccer.offline_game_report instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.offline_game_report))
        {
            ThrowUnexpectedSubtype(typeof(soccer.offline_game_report), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads offline_game_report. All content goes to extension data.
    /// </summary>
    private static soccer.offline_game_report Read(soccer.offline_game_report instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.offline_game_report();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.offline_game_report();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes ongoing_game. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.ongoing_game instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.ongoing_game))
        {
            ThrowUnexpectedSubtype(typeof(soccer.ongoing_game), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads ongoing_game. All content goes to extension data.
    /// </summary>
    private static soccer.ongoing_game Read(soccer.ongoing_game instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.ongoing_game();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.ongoing_game();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes pang. opponent_rtt is a fixed 8-byte double and is left out at 0.0 or -0.0.
    /// </summary>
    private static void Write(soccer.pang instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.pang))
        {
            ThrowUnexpectedSubtype(typeof(soccer.pang), instance.GetType());
        }
        if (instance.opponent_rtt != default(double))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(instance.opponent_rtt, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads pang. A missing opponent_rtt keeps the instance's initial value.
    /// </summary>
    private static soccer.pang Read(soccer.pang instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.pang();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.opponent_rtt = reader.ReadDouble();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.pang();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes ping. There are no known fields, so a fresh ping is zero bytes long.
    /// </summary>
    private static void Write(soccer.ping instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.ping))
        {
            ThrowUnexpectedSubtype(typeof(soccer.ping), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads ping. All content goes to extension data.
    /// </summary>
    private static soccer.ping Read(soccer.ping instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.ping();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.ping();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes player_customization. Each equipped item is its own length-prefixed field-1 entry,
    /// and an empty list writes nothing.
    /// </summary>
    private static void Write(soccer.player_customization instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.player_customization))
        {
            ThrowUnexpectedSubtype(typeof(soccer.player_customization), instance.GetType());
        }
        foreach (soccer.customization_info item in instance.equipped_items)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads player_customization. Each field-1 entry is a new customization_info appended in wire
    /// order.
    /// </summary>
    private static soccer.player_customization Read(soccer.player_customization instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.player_customization();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.equipped_items.Add(Read((soccer.customization_info)null, reader));
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.player_customization();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes player_passed. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.player_passed instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.player_passed))
        {
            ThrowUnexpectedSubtype(typeof(soccer.player_passed), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads player_passed. All content goes to extension data.
    /// </summary>
    private static soccer.player_passed Read(soccer.player_passed instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.player_passed();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.player_passed();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes referee_field_ready_request. There are no known fields; only captured extension data
    /// is emitted.
    /// </summary>
    private static void Write(soccer.referee_field_ready_request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.referee_field_ready_request))
        {
            ThrowUnexpectedSubtype(typeof(soccer.referee_field_ready_request), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads referee_field_ready_request. All content goes to extension data.
    /// </summary>
    private static soccer.referee_field_ready_request Read(soccer.referee_field_ready_request instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.referee_field_ready_request();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.referee_field_ready_request();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes referee_request. shot_taken is only written when non-null. An empty shot_taken still
    /// produces a header and a zero length.
    /// </summary>
    private static void Write(soccer.referee_request instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.referee_request))
        {
            ThrowUnexpectedSubtype(typeof(soccer.referee_request), instance.GetType());
        }
        if (instance.shot_taken != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.shot_taken, writer);
            Write(instance.shot_taken, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads referee_request. An existing shot_taken is merged into.
    /// </summary>
    private static soccer.referee_request Read(soccer.referee_request instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.referee_request();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.shot_taken = Read(instance.shot_taken, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.referee_request();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes referee_response. player_id is skipped when null or empty, result is skipped when
    /// null, and result_goalkeeper is skipped when false.
    /// </summary>
    private static void Write(soccer.referee_response instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.referee_response))
        {
            ThrowUnexpectedSubtype(typeof(soccer.referee_response), instance.GetType());
        }
        if (instance.player_id != null && instance.player_id != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.player_id, writer);
        }
        if (instance.result != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.result, writer);
            Write(instance.result, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        if (instance.result_goalkeeper != false)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(instance.result_goalkeeper, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads referee_response. A false result_goalkeeper is never on the wire, so it reads back as
    /// the initial value.
    /// </summary>
    private static soccer.referee_response Read(soccer.referee_response instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.referee_response();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.player_id = reader.ReadString();
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.result = Read(instance.result, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                case 3:
                {
                    instance.result_goalkeeper = reader.ReadBoolean();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.referee_response();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes request_match. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.request_match instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.request_match))
        {
            ThrowUnexpectedSubtype(typeof(soccer.request_match), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads request_match. All content goes to extension data.
    /// </summary>
    private static soccer.request_match Read(soccer.request_match instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.request_match();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.request_match();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes searched_user_info. There are no known fields; only captured extension data is
    /// emitted.
    /// </summary>
    private static void Write(soccer.searched_user_info instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.searched_user_info))
        {
            ThrowUnexpectedSubtype(typeof(soccer.searched_user_info), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads searched_user_info. All content goes to extension data.
    /// </summary>
    private static soccer.searched_user_info Read(soccer.searched_user_info instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.searched_user_info();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.searched_user_info();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes seasonal_leaderboard_registration. The id is left out when null or empty.
    /// </summary>
    private static void Write(soccer.seasonal_leaderboard_registration instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.seasonal_leaderboard_registration))
        {
            ThrowUnexpectedSubtype(typeof(soccer.seasonal_leaderboard_registration), instance.GetType());
        }
        if (instance.seasonal_leaderboard_id != null && instance.seasonal_leaderboard_id != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.seasonal_leaderboard_id, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads seasonal_leaderboard_registration. Field 1 is known; anything else is kept as
    /// extension data.
    /// </summary>
    private static soccer.seasonal_leaderboard_registration Read(soccer.seasonal_leaderboard_registration instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.seasonal_leaderboard_registration();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.seasonal_leaderboard_id = reader.ReadString();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.seasonal_leaderboard_registration();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes setting. name is left out when it equals COMMENTARY, and value is only written when
    /// non-null.
    /// </summary>
    private static void Write(soccer.setting instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.setting))
        {
            ThrowUnexpectedSubtype(typeof(soccer.setting), instance.GetType());
        }
        // A reader only gets COMMENTARY back if that is name's initial value on a new object.
        if (instance.name != soccer.setting.setting_enum.COMMENTARY)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.setting.setting_enum), instance.name))
            {
                ProtoWriter.ThrowEnumException(writer, instance.name);
            }
            ProtoWriter.WriteInt32((int)instance.name, writer);
        }
        if (instance.value != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.value, writer);
            Write(instance.value, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads setting. An undefined setting_enum value throws. An existing value object is merged
    /// into.
    /// </summary>
    private static soccer.setting Read(soccer.setting instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.setting();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.setting.setting_enum), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.setting.setting_enum), value);
                    }
                    instance.name = (soccer.setting.setting_enum)value;
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.value = Read(instance.value, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.setting();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes shop_card. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.shop_card instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.shop_card))
        {
            ThrowUnexpectedSubtype(typeof(soccer.shop_card), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads shop_card. All content goes to extension data.
    /// </summary>
    private static soccer.shop_card Read(soccer.shop_card instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.shop_card();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.shop_card();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes shot_outcome. Every field is left out at its default, and type is left out when it
    /// equals end_of_match.
    /// </summary>
    private static void Write(soccer.shot_outcome instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.shot_outcome))
        {
            ThrowUnexpectedSubtype(typeof(soccer.shot_outcome), instance.GetType());
        }
        if (instance.scoring_player_id != null && instance.scoring_player_id != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.scoring_player_id, writer);
        }
        // A reader only gets end_of_match back if that is type's initial value on a new object.
        if (instance.type != soccer.shot_outcome.type_enum.end_of_match)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.shot_outcome.type_enum), instance.type))
            {
                ProtoWriter.ThrowEnumException(writer, instance.type);
            }
            ProtoWriter.WriteInt32((int)instance.type, writer);
        }
        if (instance.winner_id != null && instance.winner_id != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.winner_id, writer);
        }
        if (instance.shot_id != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.shot_id, writer);
        }
        if (instance.shot_type != default(int))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.shot_type, writer);
        }
        if (instance.final_opponent_points != default(int))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.final_opponent_points, writer);
        }
        if (instance.final_player_points != default(int))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.final_player_points, writer);
        }
        // extra_time_start is a signed 64-bit varint. A negative value takes 10 bytes.
        if (instance.extra_time_start != default(long))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt64(instance.extra_time_start, writer);
        }
        // fireball_percentage is a fixed 8-byte double and is left out at 0.0 or -0.0.
        if (instance.fireball_percentage != default(double))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(instance.fireball_percentage, writer);
        }
        if (instance.total_points != default(int))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.total_points, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads shot_outcome. An undefined type_enum value throws.
    /// </summary>
    private static soccer.shot_outcome Read(soccer.shot_outcome instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.shot_outcome();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.scoring_player_id = reader.ReadString();
                    break;
                }
                case 2:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.shot_outcome.type_enum), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.shot_outcome.type_enum), value);
                    }
                    instance.type = (soccer.shot_outcome.type_enum)value;
                    break;
                }
                case 3:
                {
                    instance.winner_id = reader.ReadString();
                    break;
                }
                case 4:
                {
                    instance.shot_id = reader.ReadInt32();
                    break;
                }
                case 5:
                {
                    instance.shot_type = reader.ReadInt32();
                    break;
                }
                case 6:
                {
                    instance.final_opponent_points = reader.ReadInt32();
                    break;
                }
                case 7:
                {
                    instance.final_player_points = reader.ReadInt32();
                    break;
                }
                case 8:
                {
                    instance.extra_time_start = reader.ReadInt64();
                    break;
                }
                case 9:
                {
                    instance.fireball_percentage = reader.ReadDouble();
                    break;
                }
                case 10:
                {
                    instance.total_points = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.shot_outcome();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes shot_setup. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.shot_setup instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.shot_setup))
        {
            ThrowUnexpectedSubtype(typeof(soccer.shot_setup), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads shot_setup. All content goes to extension data.
    /// </summary>
    private static soccer.shot_setup Read(soccer.shot_setup instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.shot_setup();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.shot_setup();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes shot_taken. The bools are left out when false, and player_id is left out when null or
    /// empty.
    /// </summary>
    private static void Write(soccer.shot_taken instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.shot_taken))
        {
            ThrowUnexpectedSubtype(typeof(soccer.shot_taken), instance.GetType());
        }
        if (instance.fireball_active != false)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(instance.fireball_active, writer);
        }
        if (instance.luckyball_active != false)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(instance.luckyball_active, writer);
        }
        if (instance.player_id != null && instance.player_id != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.player_id, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads shot_taken. Fields 1 to 3 are known; anything else is kept as extension data.
    /// </summary>
    private static soccer.shot_taken Read(soccer.shot_taken instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.shot_taken();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.fireball_active = reader.ReadBoolean();
                    break;
                }
                case 2:
                {
                    instance.luckyball_active = reader.ReadBoolean();
                    break;
                }
                case 3:
                {
                    instance.player_id = reader.ReadString();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.shot_taken();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes spin_result. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.spin_result instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.spin_result))
        {
            ThrowUnexpectedSubtype(typeof(soccer.spin_result), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads spin_result. All content goes to extension data.
    /// </summary>
    private static soccer.spin_result Read(soccer.spin_result instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.spin_result();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.spin_result();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes subsystem_auth_token. type is left out when it equals IAP, and token is left out when
    /// null or empty.
    /// </summary>
    private static void Write(soccer.subsystem_auth_token instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.subsystem_auth_token))
        {
            ThrowUnexpectedSubtype(typeof(soccer.subsystem_auth_token), instance.GetType());
        }
        // A reader only gets IAP back if that is type's initial value on a new object.
        if (instance.type != soccer.subsystem_auth_token.subsystem_type.IAP)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.subsystem_auth_token.subsystem_type), instance.type))
            {
                ProtoWriter.ThrowEnumException(writer, instance.type);
            }
            ProtoWriter.WriteInt32((int)instance.type, writer);
        }
        if (instance.token != null && instance.token != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(instance.token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads subsystem_auth_token. An undefined subsystem_type value throws.
    /// </summary>
    private static soccer.subsystem_auth_token Read(soccer.subsystem_auth_token instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.subsystem_auth_token();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.subsystem_auth_token.subsystem_type), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.subsystem_auth_token.subsystem_type), value);
                    }
                    instance.type = (soccer.subsystem_auth_token.subsystem_type)value;
                    break;
                }
                case 2:
                {
                    instance.token = reader.ReadString();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.subsystem_auth_token();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes target. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.target instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.target))
        {
            ThrowUnexpectedSubtype(typeof(soccer.target), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads target. All content goes to extension data.
    /// </summary>
    private static soccer.target Read(soccer.target instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.target();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.target();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes timed_bag_info. The bool is left out when false. new_user_timed_bag is only written
    /// when non-null.
    /// </summary>
    private static void Write(soccer.timed_bag_info instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.timed_bag_info))
        {
            ThrowUnexpectedSubtype(typeof(soccer.timed_bag_info), instance.GetType());
        }
        if (instance.would_have_won_timed_bag != false)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(instance.would_have_won_timed_bag, writer);
        }
        if (instance.new_user_timed_bag != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.new_user_timed_bag, writer);
            Write(instance.new_user_timed_bag, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads timed_bag_info. An existing new_user_timed_bag is merged into.
    /// </summary>
    private static soccer.timed_bag_info Read(soccer.timed_bag_info instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.timed_bag_info();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.would_have_won_timed_bag = reader.ReadBoolean();
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.new_user_timed_bag = Read(instance.new_user_timed_bag, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.timed_bag_info();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes tournament_event. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.tournament_event instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.tournament_event))
        {
            ThrowUnexpectedSubtype(typeof(soccer.tournament_event), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads tournament_event. All content goes to extension data.
    /// </summary>
    private static soccer.tournament_event Read(soccer.tournament_event instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.tournament_event();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.tournament_event();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes tournament_queue_progress. There are no known fields; only captured extension data is
    /// emitted.
    /// </summary>
    private static void Write(soccer.tournament_queue_progress instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.tournament_queue_progress))
        {
            ThrowUnexpectedSubtype(typeof(soccer.tournament_queue_progress), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads tournament_queue_progress. All content goes to extension data.
    /// </summary>
    private static soccer.tournament_queue_progress Read(soccer.tournament_queue_progress instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.tournament_queue_progress();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.tournament_queue_progress();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes tournament_state. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.tournament_state instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.tournament_state))
        {
            ThrowUnexpectedSubtype(typeof(soccer.tournament_state), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads tournament_state. All content goes to extension data.
    /// </summary>
    private static soccer.tournament_state Read(soccer.tournament_state instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.tournament_state();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.tournament_state();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes turn_end. type is left out when it equals NONE, so a NONE turn_end is empty on the
    /// wire.
    /// </summary>
    private static void Write(soccer.turn_end instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.turn_end))
        {
            ThrowUnexpectedSubtype(typeof(soccer.turn_end), instance.GetType());
        }
        if (instance.type != soccer.turn_end.turn_end_type.NONE)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.turn_end.turn_end_type), instance.type))
            {
                ProtoWriter.ThrowEnumException(writer, instance.type);
            }
            ProtoWriter.WriteInt32((int)instance.type, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads turn_end. An undefined turn_end_type value throws.
    /// </summary>
    private static soccer.turn_end Read(soccer.turn_end instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.turn_end();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.turn_end.turn_end_type), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.turn_end.turn_end_type), value);
                    }
                    instance.type = (soccer.turn_end.turn_end_type)value;
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.turn_end();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes turn_start. Scalars are left out at their defaults. The two shot lists are written
    /// unpacked, one header per int, so three shots take six varints.
    /// </summary>
    private static void Write(soccer.turn_start instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.turn_start))
        {
            ThrowUnexpectedSubtype(typeof(soccer.turn_start), instance.GetType());
        }
        if (instance.turn_timeout != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.turn_timeout, writer);
        }
        if (instance.swap_roles != false)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(instance.swap_roles, writer);
        }
        if (instance.player_points != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.player_points, writer);
        }
        if (instance.opponent_points != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.opponent_points, writer);
        }
        // The order of items in the list is kept on the wire. An empty list writes nothing and
        // reads back as whatever the list already held.
        foreach (int item in instance.player_shots_list)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item, writer);
        }
        foreach (int item in instance.opponent_shots_list)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item, writer);
        }
        if (instance.walls != null)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.walls, writer);
            Write(instance.walls, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads turn_start. Fields 5 and 6 append one int per occurrence and never clear. An existing
    /// walls object is merged into.
    /// </summary>
    private static soccer.turn_start Read(soccer.turn_start instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.turn_start();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.turn_timeout = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    instance.swap_roles = reader.ReadBoolean();
                    break;
                }
                case 3:
                {
                    instance.player_points = reader.ReadInt32();
                    break;
                }
                case 4:
                {
                    instance.opponent_points = reader.ReadInt32();
                    break;
                }
                case 5:
                {
                    instance.player_shots_list.Add(reader.ReadInt32());
                    break;
                }
                case 6:
                {
                    instance.opponent_shots_list.Add(reader.ReadInt32());
                    break;
                }
                case 7:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.walls = Read(instance.walls, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.turn_start();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes turn_timeout. There are no known fields; only captured extension data is emitted.
    /// </summary>
    private static void Write(soccer.turn_timeout instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.turn_timeout))
        {
            ThrowUnexpectedSubtype(typeof(soccer.turn_timeout), instance.GetType());
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads turn_timeout. All content goes to extension data.
    /// </summary>
    private static soccer.turn_timeout Read(soccer.turn_timeout instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.turn_timeout();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.turn_timeout();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes user_info_result. result is left out when it equals success, and user_data is only
    /// written when non-null.
    /// </summary>
    private static void Write(soccer.user_info_result instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.user_info_result))
        {
            ThrowUnexpectedSubtype(typeof(soccer.user_info_result), instance.GetType());
        }
        // A reader only gets success back if that is result's initial value on a new object.
        if (instance.result != soccer.user_info_result.result_enum.success)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.user_info_result.result_enum), instance.result))
            {
                ProtoWriter.ThrowEnumException(writer, instance.result);
            }
            ProtoWriter.WriteInt32((int)instance.result, writer);
        }
        if (instance.user_data != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(instance.user_data, writer);
            Write(instance.user_data, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads user_info_result. An undefined result_enum value throws. An existing user_data is
    /// merged into.
    /// </summary>
    private static soccer.user_info_result Read(soccer.user_info_result instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.user_info_result();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    int value = reader.ReadInt32();
                    if (!global::System.Enum.IsDefined(typeof(soccer.user_info_result.result_enum), value))
                    {
                        reader.ThrowEnumException(typeof(soccer.user_info_result.result_enum), value);
                    }
                    instance.result = (soccer.user_info_result.result_enum)value;
                    break;
                }
                case 2:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    instance.user_data = Read(instance.user_data, reader);
                    ProtoReader.EndSubItem(token, reader);
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.user_info_result();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes user_timed_bag. id is left out at zero, status is left out when it equals QUEUED, and
    /// remaining_time is left out at zero.
    /// </summary>
    private static void Write(soccer.user_timed_bag instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.user_timed_bag))
        {
            ThrowUnexpectedSubtype(typeof(soccer.user_timed_bag), instance.GetType());
        }
        // id is unsigned 32-bit, so values above 2147483647 stay positive on the wire.
        if (instance.id != default(uint))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(instance.id, writer);
        }
        if (instance.status != soccer.user_timed_bag.status_enum.QUEUED)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            if (!global::System.Enum.IsDefined(typeof(soccer.user_timed_bag.status_enum), instance.status))
            {
                ProtoWriter.ThrowEnumException(writer, instance.status);
            }
            ProtoWriter.WriteInt32((int)instance.status, writer);
        }
        if (instance.remaining_time != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.remaining_time, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads user_timed_bag. Fields 1 to 3 are known; anything else is kept as extension data.
    /// </summary>
    private static soccer.user_timed_bag Read(soccer.user_timed_bag instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.user_timed_bag();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.id = reader.ReadUInt32();
                    break;
                }
                case 2:
                {
                    instance.status = Read(instance.status, reader);
                    break;
                }
                case 3:
                {
                    instance.remaining_time = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.user_timed_bag();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes vector. Each coordinate is a fixed 4-byte float and is left out at 0 or -0. For
    /// example, x = 1 takes 5 bytes: the tag 0x0D followed by 4 bytes.
    /// </summary>
    private static void Write(soccer.vector instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.vector))
        {
            ThrowUnexpectedSubtype(typeof(soccer.vector), instance.GetType());
        }
        if (instance.x != default(float))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(instance.x, writer);
        }
        if (instance.y != default(float))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(instance.y, writer);
        }
        if (instance.z != default(float))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
            ProtoWriter.WriteSingle(instance.z, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads vector. A coordinate that is absent on the wire keeps the instance's initial value.
    /// </summary>
    private static soccer.vector Read(soccer.vector instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.vector();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.x = reader.ReadSingle();
                    break;
                }
                case 2:
                {
                    instance.y = reader.ReadSingle();
                    break;
                }
                case 3:
                {
                    instance.z = reader.ReadSingle();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.vector();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes wall_configuration. Scalars are left out at their defaults. configuration is written
    /// unpacked, one field-3 header per int. speed and displacement are fixed 8-byte doubles.
    /// </summary>
    private static void Write(soccer.wall_configuration instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.wall_configuration))
        {
            ThrowUnexpectedSubtype(typeof(soccer.wall_configuration), instance.GetType());
        }
        if (instance.spawn_time != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.spawn_time, writer);
        }
        if (instance.position != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.position, writer);
        }
        foreach (int item in instance.configuration)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item, writer);
        }
        if (instance.speed != default(double))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(instance.speed, writer);
        }
        if (instance.displacement != default(double))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
            ProtoWriter.WriteDouble(instance.displacement, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads wall_configuration. Each field-3 occurrence appends to configuration, which is never
    /// cleared here.
    /// </summary>
    private static soccer.wall_configuration Read(soccer.wall_configuration instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.wall_configuration();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.spawn_time = reader.ReadInt32();
                    break;
                }
                case 2:
                {
                    instance.position = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    instance.configuration.Add(reader.ReadInt32());
                    break;
                }
                case 4:
                {
                    instance.speed = reader.ReadDouble();
                    break;
                }
                case 5:
                {
                    instance.displacement = reader.ReadDouble();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.wall_configuration();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes welcome_bonus. seconds_to_next_bonus is a signed 64-bit varint and type is a plain
    /// int, not an enum, so no defined-member check applies. Both are left out at zero.
    /// </summary>
    private static void Write(soccer.welcome_bonus instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.welcome_bonus))
        {
            ThrowUnexpectedSubtype(typeof(soccer.welcome_bonus), instance.GetType());
        }
        if (instance.seconds_to_next_bonus != default(long))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt64(instance.seconds_to_next_bonus, writer);
        }
        if (instance.type != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.type, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads welcome_bonus. type is stored as read, with no range check.
    /// </summary>
    private static soccer.welcome_bonus Read(soccer.welcome_bonus instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.welcome_bonus();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.seconds_to_next_bonus = reader.ReadInt64();
                    break;
                }
                case 2:
                {
                    instance.type = reader.ReadInt32();
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.welcome_bonus();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }

    /// <summary>
    /// Writes user_data. Strings are left out when null or empty, and numbers are left out at zero.
    /// achievements_data is written unpacked, one field-15 header per int.
    /// </summary>
    private static void Write(soccer.user_data instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(soccer.user_data))
        {
            ThrowUnexpectedSubtype(typeof(soccer.user_data), instance.GetType());
        }
        if (instance.user_id != null && instance.user_id != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(instance.user_id, writer);
        }
        if (instance.level != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.level, writer);
        }
        if (instance.display_name != null && instance.display_name != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(instance.display_name, writer);
        }
        if (instance.country_code != null && instance.country_code != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(instance.country_code, writer);
        }
        if (instance.xp != default(int))
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.xp, writer);
        }
        if (instance.games_played != default(int))
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.games_played, writer);
        }
        if (instance.goals_scored != default(int))
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.goals_scored, writer);
        }
        if (instance.games_won != default(int))
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.games_won, writer);
        }
        if (instance.win_streak != default(int))
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.win_streak, writer);
        }
        if (instance.loss_streak != default(int))
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.loss_streak, writer);
        }
        if (instance.best_win_streak != default(int))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(instance.best_win_streak, writer);
        }
        if (instance.best_shots != null && instance.best_shots != "")
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(instance.best_shots, writer);
        }
        if (instance.best_ad != null && instance.best_ad != "")
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(instance.best_ad, writer);
        }
        // total_winnings is unsigned 64-bit and is left out at zero.
        if (instance.total_winnings != default(ulong))
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteUInt64(instance.total_winnings, writer);
        }
        foreach (int item in instance.achievements_data)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads user_data. Field 15 appends to achievements_data, and reading into a populated
    /// instance extends that list.
    /// </summary>
    private static soccer.user_data Read(soccer.user_data instance, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new soccer.user_data();
                ProtoReader.NoteObject(instance, reader);
            }
            switch (field)
            {
                case 1:
                {
                    instance.user_id = reader.ReadString();
                    break;
                }
                case 2:
                {
                    instance.level = reader.ReadInt32();
                    break;
                }
                case 3:
                {
                    instance.display_name = reader.ReadString();
                    break;
                }
                case 4:
                {
                    instance.country_code = reader.ReadString();
                    break;
                }
                case 5:
                {
                    instance.xp = reader.ReadInt32();
                    break;
                }
                case 6:
                {
                    instance.games_played = reader.ReadInt32();
                    break;
                }
                case 7:
                {
                    instance.goals_scored = reader.ReadInt32();
                    break;
                }
                case 8:
                {
                    instance.games_won = reader.ReadInt32();
                    break;
                }
                case 9:
                {
                    instance.win_streak = reader.ReadInt32();
                    break;
                }
                case 10:
                {
                    instance.loss_streak = reader.ReadInt32();
                    break;
                }
                case 11:
                {
                    instance.best_win_streak = reader.ReadInt32();
                    break;
                }
                case 12:
                {
                    instance.best_shots = reader.ReadString();
                    break;
                }
                case 13:
                {
                    instance.best_ad = reader.ReadString();
                    break;
                }
                case 14:
                {
                    instance.total_winnings = reader.ReadUInt64();
                    break;
                }
                case 15:
                {
                    instance.achievements_data.Add(reader.ReadInt32());
                    break;
                }
                default:
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            instance = new soccer.user_data();
            ProtoReader.NoteObject(instance, reader);
        }
        return instance;
    }
}
