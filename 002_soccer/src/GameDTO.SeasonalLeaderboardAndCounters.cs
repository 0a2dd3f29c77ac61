public sealed partial class GameDTO : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Deserializes a cup_event_status_data from the reader's current message, or merges into the
    /// instance passed in. The loop runs until ReadFieldHeader returns 0, which protobuf-net
    /// reports at the end of the message or of the enclosing sub-item. Fields may arrive in any
    /// order. A repeated occurrence of a scalar field overwrites the earlier value, following
    /// protobuf's last-one-wins rule.
    /// </summary>
    private static soccer.cup_event_status_data Read(soccer.cup_event_status_data instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          // Each case creates the instance lazily, on the first field actually seen. NoteObject is
          // called right after construction and before the value is read, so the reader records
          // the new object as soon as it exists.
          case 1:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // ReadInt32 decodes a varint. For example, field 1 holding 5 arrives as the tag byte
            // 0x08 followed by 0x05.
            instance.current_chapter_id = reader.ReadInt32();
            break;
          case 2:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.current_stage_id = reader.ReadInt32();
            break;
          case 3:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // The secs_ fields are read as 64-bit varints. For example, 3600 seconds in field 3
            // arrives as 0x18 0x90 0x1C: tag 24, then 3600 split into 7-bit groups with the low
            // group first.
            instance.secs_to_coming_soon = reader.ReadInt64();
            break;
          case 4:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.secs_to_start = reader.ReadInt64();
            break;
          case 5:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.secs_to_end = reader.ReadInt64();
            break;
          case 6:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Like the other secs_ fields, this is read as a 64-bit varint, so any wire value
            // fitting in a long is accepted as is.
            instance.secs_to_end_session = reader.ReadInt64();
            break;
          case 7:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.secs_to_last_continue = reader.ReadInt64();
            break;
          case 8:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // ReadBoolean reads a varint. Zero gives false and any other value gives true.
            instance.free_ticket_available = reader.ReadBoolean();
            break;
          case 9:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // lives is an unsigned 32-bit varint, so a negative number cannot be expressed on the
            // wire for this field.
            instance.lives = reader.ReadUInt32();
            break;
          case 10:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.is_playing = reader.ReadBoolean();
            break;
          case 11:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.max_stage_id = reader.ReadInt32();
            break;
          case 12:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.previous_stage_id = reader.ReadInt32();
            break;
          case 13:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // This repeated int field is accepted in either protobuf encoding. The ?? picks the
            // existing list when merging into an instance that already holds one.
            var allowed_tier_ids = instance.allowed_tier_ids ?? new global::System.Collections.Generic.List<int>();
            // WireType.String here means the packed form: one length-delimited block of varints.
            // For example, tiers 1, 2, 3 arrive as 0x6A 0x03 0x01 0x02 0x03, which is tag
            // (13<<3)|2 = 106, then length 3.
            if (reader.WireType == global::ProtoBuf.WireType.String)
            {
              // StartSubItem limits reading to the block's declared length, so HasSubValue turns
              // false exactly at its end. EndSubItem with the same token must follow to restore
              // the outer message's limit.
              global::ProtoBuf.SubItemToken oldToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) allowed_tier_ids.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(oldToken, reader);
            }
            else
            {
              // This is the unpacked form, where each element carries its own header; 1, 2, 3
              // arrive as 0x68 0x01 0x68 0x02 0x68 0x03. The outer loop has already consumed the
              // first header, so the do-while reads a value before checking. TryReadFieldHeader
              // then consumes the next header only if it has this same field number. Any other
              // header is left for the outer loop.
              int DS_allowed_tier_ids_number = reader.FieldNumber;
              do
              {
                allowed_tier_ids.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(DS_allowed_tier_ids_number));
            }
            break;
          case 14:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.custom_fee = reader.ReadInt32();
            break;
          case 15:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.custom_prize = reader.ReadInt32();
            break;
          case 16:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.attempt_count = reader.ReadInt32();
            break;
          case 17:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.start_level = reader.ReadInt32();
            break;
          case 18:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // This uses the same two-encoding handling as field 13. The packed tag for field 18 is
            // two bytes, 0x92 0x01, because (18<<3)|2 = 146 exceeds 127.
            var winnings_count = instance.winnings_count ?? new global::System.Collections.Generic.List<int>();
            if (reader.WireType == global::ProtoBuf.WireType.String)
            {
              global::ProtoBuf.SubItemToken oldToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) winnings_count.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(oldToken, reader);
            }
            else
            {
              int DS_winnings_count_number = reader.FieldNumber;
              do
              {
                winnings_count.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(DS_winnings_count_number));
            }
            break;
          case 19:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.secs_to_ui_end = reader.ReadInt64();
            break;
          case 20:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            instance.can_refill_life = reader.ReadBoolean();
            break;
          case 21:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // This is the same packed-or-unpacked handling for the third repeated int field, keyed
            // on field 21.
            var vip_winnings_count = instance.vip_winnings_count ?? new global::System.Collections.Generic.List<int>();
            if (reader.WireType == global::ProtoBuf.WireType.String)
            {
              global::ProtoBuf.SubItemToken oldToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) vip_winnings_count.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(oldToken, reader);
            }
            else
            {
              int DS_vip_winnings_count_number = reader.FieldNumber;
              do
              {
                vip_winnings_count.Add(reader.ReadInt32());
              } while (reader.TryReadFieldHeader(DS_vip_winnings_count_number));
            }
            break;
          case 22:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // ReadString decodes a length-prefixed UTF-8 string. The null check keeps any existing
            // dhandle rather than assigning null.
            string dhandle = reader.ReadString();
            if (dhandle != null)
              instance.dhandle = dhandle;
            break;
          // Unknown field numbers are stored on the instance as extension data instead of being
          // dropped. This lets a later write re-emit them through AppendExtensionData.
          default:
            if (instance == null)
            {
              instance = new soccer.cup_event_status_data();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            break;
        }
      // A message with no fields, such as a zero-length sub-item, never enters the switch. This
      // block still returns a fresh, noted instance, so this method never returns null.
      if (instance == null)
      {
        instance = new soccer.cup_event_status_data();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a seasonal_leaderboard_response field by field. Null members and a zero counter
    /// are skipped, so absent values cost no bytes on the wire.
    /// </summary>
    private static void Write(soccer.seasonal_leaderboard_response instance, global::ProtoBuf.ProtoWriter writer)
    {
      // This exact-type check exists because this writer only knows the declared type's fields.
      // Rather than silently dropping a derived type's extra members, ThrowUnexpectedSubtype
      // raises for any subclass.
      if (instance.GetType() != typeof(soccer.seasonal_leaderboard_response)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.seasonal_leaderboard_response), instance.GetType());
      if (instance.country_leaderboard != null)
      {
        // Repeated messages are never packed: each element is written under its own field-1 header
        // with wire type String. The reader's case 1 loop expects exactly this layout.
        foreach (soccer.leaderboard_country_entry country_leaderboard_item in instance.country_leaderboard)
        {
          // The order is required. The header comes first, then StartSubItem reserves the length
          // prefix. After the nested Write finishes, EndSubItem with the matching token fills in
          // the length.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token_country_leaderboard_item = global::ProtoBuf.ProtoWriter.StartSubItem(country_leaderboard_item, writer);
          // The overload is chosen by the static element type, leaderboard_country_entry, so that
          // type's own Write emits the nested fields.
          Write(country_leaderboard_item, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token_country_leaderboard_item, writer);
        }
      }
      if (instance.user_leaderboard != null)
      {
        // A singular nested message is written at most once, under field 2, and only when present.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token_user_leaderboard = global::ProtoBuf.ProtoWriter.StartSubItem(instance.user_leaderboard, writer);
        Write(instance.user_leaderboard, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_user_leaderboard, writer);
      }
      if (instance.top_countries_contributors != null)
      {
        foreach (soccer.seasonal_leaderboard_country_result top_countries_contributors_item in instance.top_countries_contributors)
        {
          // Each contributor result is written as its own field-3 sub-item. Its nested Write is
          // the seasonal_leaderboard_country_result overload in this class.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token_top_countries_contributors_item = global::ProtoBuf.ProtoWriter.StartSubItem(top_countries_contributors_item, writer);
          Write(top_countries_contributors_item, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token_top_countries_contributors_item, writer);
        }
      }
      // Zero is the protobuf default and is not written. A reader then leaves secs_to_next_update
      // at whatever the object had when created. A nonzero value such as 300 goes out as 0x20 0xAC
      // 0x02.
      if (instance.secs_to_next_update != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(instance.secs_to_next_update, writer);
      }
      if (instance.seasonal_leaderboard_registration_data != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token_seasonal_leaderboard_registration_data = global::ProtoBuf.ProtoWriter.StartSubItem(instance.seasonal_leaderboard_registration_data, writer);
        Write(instance.seasonal_leaderboard_registration_data, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_seasonal_leaderboard_registration_data, writer);
      }
        // Re-emits unknown fields captured by a previous Read so they survive a round trip. They
        // are appended after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a seasonal_leaderboard_response using the same lazy-creation pattern as the other Read
    /// methods. Repeated message fields add one element per sub-item, and singular nested messages
    /// merge into any existing value.
    /// </summary>
    private static soccer.seasonal_leaderboard_response Read(soccer.seasonal_leaderboard_response instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_response();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
			// Each element of this repeated message field is a separate length-delimited sub-item
			// with its own header. That header was already consumed for the first element.
			var list = instance.country_leaderboard ?? new global::System.Collections.Generic.List<soccer.leaderboard_country_entry>();
			// The field number is remembered so TryReadFieldHeader can pull in further consecutive
			// elements of field 1 without returning to the outer switch.
			int DS_list_number = reader.FieldNumber;
			do
			{
			  // StartSubItem bounds the reader to this element's length, so the nested Read stops
			  // at the element's end and not at the end of the whole response.
			  global::ProtoBuf.SubItemToken DS_list_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			  // Passing null makes each element a new object rather than merging into a previous
			  // one.
			  soccer.leaderboard_country_entry DS_list_item = Read((soccer.leaderboard_country_entry)null, reader);
			  global::ProtoBuf.ProtoReader.EndSubItem(DS_list_token, reader);
			  list.Add(DS_list_item);
			} while (reader.TryReadFieldHeader(DS_list_number));
            break;
          case 2:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_response();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
			// The current user_leaderboard is passed in, so a second occurrence of field 2 merges
			// into the first instead of replacing it. This is protobuf's merge rule for embedded
			// messages.
			global::ProtoBuf.SubItemToken token_user_leaderboard = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			soccer.leaderboard_entry user_leaderboard = Read(instance.user_leaderboard, reader);
			global::ProtoBuf.ProtoReader.EndSubItem(token_user_leaderboard, reader);
			// The assignment happens only when the nested Read produced an object, leaving the
			// existing reference untouched otherwise.
			if (user_leaderboard != null)
				instance.user_leaderboard = user_leaderboard;
            break;
          case 3:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_response();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
			var top_countries_contributors = instance.top_countries_contributors ?? new global::System.Collections.Generic.List<soccer.seasonal_leaderboard_country_result>();
			int DS_top_countries_contributors_number = reader.FieldNumber;
			do
			{
			  global::ProtoBuf.SubItemToken DS_top_countries_contributors_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			  // Each contributor result is read from null by the
			  // seasonal_leaderboard_country_result Read in this class, which returns a new
			  // instance even for an empty sub-item.
			  soccer.seasonal_leaderboard_country_result DS_top_countries_contributors_item = Read((soccer.seasonal_leaderboard_country_result)null, reader);
			  global::ProtoBuf.ProtoReader.EndSubItem(DS_top_countries_contributors_token, reader);
			  top_countries_contributors.Add(DS_top_countries_contributors_item);
			} while (reader.TryReadFieldHeader(DS_top_countries_contributors_number));
            break;
          case 4:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_response();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Read as an unsigned varint. It only appears on the wire when the writer saw a
            // nonzero value.
            instance.secs_to_next_update = reader.ReadUInt32();
            break;
          case 5:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_response();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
			global::ProtoBuf.SubItemToken token_seasonal_leaderboard_registration_data = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			// The registration data merges into any existing value in the same way as
			// user_leaderboard.
			soccer.seasonal_leaderboard_registration seasonal_leaderboard_registration_data = Read(instance.seasonal_leaderboard_registration_data, reader);
			global::ProtoBuf.ProtoReader.EndSubItem(token_seasonal_leaderboard_registration_data, reader);
			if (seasonal_leaderboard_registration_data != null)
				instance.seasonal_leaderboard_registration_data = seasonal_leaderboard_registration_data;
            break;
          default:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_response();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Unrecognised fields are kept as extension data so the response's Write can append
            // them again.
            reader.AppendExtensionData(instance);
            break;
        }
      if (instance == null)
      {
        instance = new soccer.seasonal_leaderboard_response();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a seasonal_leaderboard_country_result. It writes each top contributor as its own
    /// field-1 sub-item, then the country code under field 2.
    /// </summary>
    private static void Write(soccer.seasonal_leaderboard_country_result instance, global::ProtoBuf.ProtoWriter writer)
    {
      // This is the same exact-type guard as the other writers. Subclasses are rejected rather
      // than partly written.
      if (instance.GetType() != typeof(soccer.seasonal_leaderboard_country_result)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.seasonal_leaderboard_country_result), instance.GetType());
      if (instance.top_contributors != null)
      {
        foreach (soccer.leaderboard_entry top_contributors_item in instance.top_contributors)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token_top_contributors_item = global::ProtoBuf.ProtoWriter.StartSubItem(top_contributors_item, writer);
          Write(top_contributors_item, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token_top_contributors_item, writer);
        }
      }
      // Only a null code is skipped. WriteString emits the length and UTF-8 bytes, so a two-letter
      // code becomes 0x12 0x02 followed by its two bytes.
      if (instance.country_code != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(instance.country_code, writer);
      }
        // Carries unknown fields from an earlier read back onto the wire after the two known
        // fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a country result. Contributors arrive as repeated length-delimited leaderboard_entry
    /// sub-items and the code as a string.
    /// </summary>
    private static soccer.seasonal_leaderboard_country_result Read(soccer.seasonal_leaderboard_country_result instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_country_result();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
			var list = instance.top_contributors ?? new global::System.Collections.Generic.List<soccer.leaderboard_entry>();
			// Remembering field number 1 lets the do-while keep consuming consecutive contributor
			// headers.
			int DS_list_number = reader.FieldNumber;
			do
			{
			  global::ProtoBuf.SubItemToken DS_list_token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			  // Each contributor is read from null, so each list element is a distinct object.
			  soccer.leaderboard_entry DS_list_item = Read((soccer.leaderboard_entry)null, reader);
			  global::ProtoBuf.ProtoReader.EndSubItem(DS_list_token, reader);
			  list.Add(DS_list_item);
			} while (reader.TryReadFieldHeader(DS_list_number));
            break;
          case 2:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_country_result();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // ReadString yields the decoded text. The check keeps a previous country_code if the
            // read gives null.
            string country_code = reader.ReadString();
            if (country_code != null)
              instance.country_code = country_code;
            break;
          default:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_country_result();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            break;
        }
      // A country result with no fields still yields a new, noted instance.
      if (instance == null)
      {
        instance = new soccer.seasonal_leaderboard_country_result();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes a seasonal_leaderboard_result made of three singular nested messages under fields
    /// 1 to 3. Each is written only when non-null, using the header, StartSubItem, Write,
    /// EndSubItem sequence.
    /// </summary>
    private static void Write(soccer.seasonal_leaderboard_result instance, global::ProtoBuf.ProtoWriter writer)
    {
      if (instance.GetType() != typeof(soccer.seasonal_leaderboard_result)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.seasonal_leaderboard_result), instance.GetType());
      if (instance.country_leaderboard != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token_country_leaderboard = global::ProtoBuf.ProtoWriter.StartSubItem(instance.country_leaderboard, writer);
        // Dispatches to the leaderboard_country_entry writer. Here it is a single value, not a
        // list as in the response type.
        Write(instance.country_leaderboard, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_country_leaderboard, writer);
      }
      if (instance.user_leaderboard != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token_user_leaderboard = global::ProtoBuf.ProtoWriter.StartSubItem(instance.user_leaderboard, writer);
        Write(instance.user_leaderboard, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_user_leaderboard, writer);
      }
      if (instance.award != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token_award = global::ProtoBuf.ProtoWriter.StartSubItem(instance.award, writer);
        // The award is written as field 3 and is emitted last among the known fields.
        Write(instance.award, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_award, writer);
      }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a seasonal_leaderboard_result. Each nested message is read inside its own sub-item
    /// bounds and merged into the value already on the instance.
    /// </summary>
    private static soccer.seasonal_leaderboard_result Read(soccer.seasonal_leaderboard_result instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_result();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
			global::ProtoBuf.SubItemToken token_country_leaderboard = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			// The existing country_leaderboard is passed so repeated occurrences merge rather than
			// overwrite.
			soccer.leaderboard_country_entry country_leaderboard = Read(instance.country_leaderboard, reader);
			global::ProtoBuf.ProtoReader.EndSubItem(token_country_leaderboard, reader);
			if (country_leaderboard != null)
				instance.country_leaderboard = country_leaderboard;
            break;
          case 2:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_result();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
			global::ProtoBuf.SubItemToken token_user_leaderboard = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			// The user entry merges the same way. The nested Read receives the current value or
			// null.
			soccer.leaderboard_entry user_leaderboard = Read(instance.user_leaderboard, reader);
			global::ProtoBuf.ProtoReader.EndSubItem(token_user_leaderboard, reader);
			if (user_leaderboard != null)
				instance.user_leaderboard = user_leaderboard;
            break;
          case 3:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_result();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
			global::ProtoBuf.SubItemToken token_award = global::ProtoBuf.ProtoReader.StartSubItem(reader);
			// The award is merged into any existing award before being assigned back.
			soccer.leaderboard_award award = Read(instance.award, reader);
			global::ProtoBuf.ProtoReader.EndSubItem(token_award, reader);
			if (award != null)
				instance.award = award;
            break;
          default:
            if (instance == null)
            {
              instance = new soccer.seasonal_leaderboard_result();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            reader.AppendExtensionData(instance);
            break;
        }
      // An empty result message still produces a new, noted instance.
      if (instance == null)
      {
        instance = new soccer.seasonal_leaderboard_result();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes an update_counter. Unlike the other writers here, id and value are written
    /// unconditionally, so zeros still appear on the wire: id 0 becomes 0x08 0x00 and value 0
    /// becomes 0x10 0x00.
    /// </summary>
    private static void Write(soccer.update_counter instance, global::ProtoBuf.ProtoWriter writer)
    {
      if (instance.GetType() != typeof(soccer.update_counter)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.update_counter), instance.GetType());
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      // A negative id is written as a ten-byte sign-extended varint, as protobuf int32 encoding
      // requires.
      global::ProtoBuf.ProtoWriter.WriteInt32(instance.id, writer);
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
      global::ProtoBuf.ProtoWriter.WriteInt32(instance.value, writer);
        // Unknown fields from a previous read follow the two counters.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads an update_counter. A field absent from the message keeps the value the instance had
    /// when created or passed in.
    /// </summary>
    private static soccer.update_counter Read(soccer.update_counter instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
          case 1:
            if (instance == null)
            {
              instance = new soccer.update_counter();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // The id is read as a 32-bit varint. A later duplicate of field 1 overwrites it.
            instance.id = reader.ReadInt32();
            break;
          case 2:
            if (instance == null)
            {
              instance = new soccer.update_counter();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // The value is read the same way. For example, 0x10 0x07 sets it to 7.
            instance.value = reader.ReadInt32();
            break;
          default:
            if (instance == null)
            {
              instance = new soccer.update_counter();
              global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
            }
            // Extra field numbers are kept as extension data on the counter.
            reader.AppendExtensionData(instance);
            break;
        }
      if (instance == null)
      {
        instance = new soccer.update_counter();
        global::ProtoBuf.ProtoReader.NoteObject(instance, reader);
      }
      return instance;
    }

    /// <summary>
    /// Serializes video_ads as up to four optional nested messages under fields 1 to 4. Each is
    /// written only when non-null, so any subset may be present.
    /// </summary>
    private static void Write(soccer.video_ads instance, global::ProtoBuf.ProtoWriter writer)
    {
      if (instance.GetType() != typeof(soccer.video_ads)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.video_ads), instance.GetType());
      if (instance.video_progressive_reward_data != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
        // StartSubItem reserves the length prefix for this nested message. EndSubItem must receive
        // the same token so the length matches the bytes written.
        global::ProtoBuf.SubItemToken token_video_progressive_reward_data = global::ProtoBuf.ProtoWriter.StartSubItem(instance.video_progressive_reward_data, writer);
        Write(instance.video_progressive_reward_data, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_video_progressive_reward_data, writer);
      }
      if (instance.video_open_timed_bag_data != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token_video_open_timed_bag_data = global::ProtoBuf.ProtoWriter.StartSubItem(instance.video_open_timed_bag_data, writer);
        Write(instance.video_open_timed_bag_data, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_video_open_timed_bag_data, writer);
      }
      if (instance.video_cup_event_data != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token_video_cup_event_data = global::ProtoBuf.ProtoWriter.StartSubItem(instance.video_cup_event_data, writer);
        // The cup-event data is nested under field 3 using the same length-prefixed sub-item
        // sequence.
        Write(instance.video_cup_event_data, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_video_cup_event_data, writer);
      }
      if (instance.video_interstitial_data != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.SubItemToken token_video_interstitial_data = global::ProtoBuf.ProtoWriter.StartSubItem(instance.video_interstitial_data, writer);
        Write(instance.video_interstitial_data, writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token_video_interstitial_data, writer);
      }
        // Unknown fields captured on a previous read are appended after the four known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
    }
}
