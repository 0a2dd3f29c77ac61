/*
 * Converts three match-flow messages to and from the protobuf wire format: a queue-entry request,
 * a game-start notice and a game-end result. Each Write method emits fields in ascending
 * field-number order as a header followed by a value, and hands nested messages to the matching
 * GameDTO.Write overload inside a length-prefixed sub-item. Each Read method loops over field
 * headers until the current message ends, creating the target object only once a field arrives,
 * and routes unknown field numbers to extension data. Write then emits that stored extension data
 * last, so fields this code does not recognize survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;
using global::ProtoBuf.Meta;

public sealed partial class GameDTO : TypeModel
{
	/// <summary>
	/// Serializes the request into the writer. Some fields are always written, even at their
	/// default: tier_id, is_rematch, use_cash_conversion, game_type and disable_bot_logics. The
	/// rest are skipped when null, empty, zero or false.
	/// </summary>
	private static void Write(soccer.enter_game_queue_request a, ProtoWriter b)
	{
		// Only the exact type is accepted. A derived instance throws here instead of being written
		// with just the base fields.
		if ((object)a.GetType() != (object)typeof(soccer.enter_game_queue_request))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(soccer.enter_game_queue_request), a.GetType());
		}
		// tier_id is written even when it is 0, so a reader always receives field 1 explicitly.
		int tier_id = a.tier_id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(tier_id, b);
		string opponent_id = a.opponent_id;
		// A null or empty opponent_id omits field 2 entirely. A reader therefore cannot tell ""
		// from null.
		if (opponent_id != null)
		{
			if (!(opponent_id == ""))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(opponent_id, b);
			}
		}
		// A tournament_size of 0 omits field 3, so the reader keeps its own default for it.
		int tournament_size = a.tournament_size;
		if (tournament_size != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(tournament_size, b);
		}
		bool is_rematch = a.is_rematch;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		ProtoWriter.WriteBoolean(is_rematch, b);
		bool use_cash_conversion = a.use_cash_conversion;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		ProtoWriter.WriteBoolean(use_cash_conversion, b);
		soccer.enter_game_queue_request.game_type_enum game_type = a.game_type;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
		// Only the values 0 to 3 are written. For example, a game_type cast from 4 takes the
		// throwing branch, and no value follows the header already written for field 7.
		int game_type_value = (int)game_type;
		if (game_type_value < 0 || game_type_value > 3)
		{
			ProtoWriter.ThrowEnumException(b, game_type);
		}
		else
		{
			ProtoWriter.WriteInt32(game_type_value, b);
		}
		// Nested customization is written as a length-delimited sub-item, and the token brackets
		// the nested body. The same player_customization writer serves fields 9 and 10.
		soccer.player_customization player_customization = a.player_customization;
		if (player_customization != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(player_customization, b);
			GameDTO.Write(player_customization, b);
			ProtoWriter.EndSubItem(token, b);
		}
		soccer.player_customization player_back_writing = a.player_back_writing;
		if (player_back_writing != null)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(player_back_writing, b);
			GameDTO.Write(player_back_writing, b);
			ProtoWriter.EndSubItem(token, b);
		}
		bool disable_bot_logics = a.disable_bot_logics;
		ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
		ProtoWriter.WriteBoolean(disable_bot_logics, b);
		// Field 13 is written only when true. Field 12, just above, is written as false too.
		bool is_challenge = a.is_challenge;
		if (is_challenge)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, b);
			ProtoWriter.WriteBoolean(is_challenge, b);
		}
		int last_career_stage = a.last_career_stage;
		if (last_career_stage != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
			ProtoWriter.WriteInt32(last_career_stage, b);
		}
		// Unknown fields kept from an earlier read are re-emitted after all known fields.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Deserializes into a, or into a new instance when a is null, and returns that instance.
	/// Fields absent from the stream keep whatever value a already had, so passing an existing
	/// object merges the incoming data into it.
	/// </summary>
	private static soccer.enter_game_queue_request Read(soccer.enter_game_queue_request a, ProtoReader b)
	{
		int num;
		// ReadFieldHeader returns 0 when the current message or sub-item has no more fields, which
		// ends the loop.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				// The object is created lazily on the first field. NoteObject registers it with
				// the reader before any field is stored, which every branch repeats.
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				int tier_id = b.ReadInt32();
				a.tier_id = tier_id;
			}
			else if (num == 2)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				// A null result leaves opponent_id unchanged instead of clearing it.
				string text = b.ReadString();
				if (text != null)
				{
					a.opponent_id = text;
				}
			}
			else if (num == 3)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				int tournament_size = b.ReadInt32();
				a.tournament_size = tournament_size;
			}
			else if (num == 5)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				bool is_rematch = b.ReadBoolean();
				a.is_rematch = is_rematch;
			}
			else if (num == 6)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				bool use_cash_conversion = b.ReadBoolean();
				a.use_cash_conversion = use_cash_conversion;
			}
			else if (num == 7)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				int game_type_value = b.ReadInt32();
				// Any value outside 0 to 3 throws instead of being cast to an undefined game_type
				// member.
				if (game_type_value < 0 || game_type_value > 3)
				{
					b.ThrowEnumException(typeof(soccer.enter_game_queue_request.game_type_enum), game_type_value);
				}
				a.game_type = (soccer.enter_game_queue_request.game_type_enum)game_type_value;
			}
			else if (num == 9)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				// The existing nested object is passed in, so repeated occurrences of field 9
				// merge into one customization rather than replacing it.
				SubItemToken token = ProtoReader.StartSubItem(b);
				soccer.player_customization player_customization = GameDTO.Read(a.player_customization, b);
				ProtoReader.EndSubItem(token, b);
				soccer.player_customization player_customization2 = player_customization;
				// A null result never overwrites an already-set customization.
				if (player_customization2 != null)
				{
					a.player_customization = player_customization2;
				}
			}
			else if (num == 10)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				SubItemToken token = ProtoReader.StartSubItem(b);
				soccer.player_customization player_back_writing = GameDTO.Read(a.player_back_writing, b);
				ProtoReader.EndSubItem(token, b);
				soccer.player_customization player_customization3 = player_back_writing;
				if (player_customization3 != null)
				{
					a.player_back_writing = player_customization3;
				}
			}
			else if (num == 12)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				bool disable_bot_logics = b.ReadBoolean();
				a.disable_bot_logics = disable_bot_logics;
			}
			else if (num == 13)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				bool is_challenge = b.ReadBoolean();
				a.is_challenge = is_challenge;
			}
			else if (num == 14)
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				int last_career_stage = b.ReadInt32();
				a.last_career_stage = last_career_stage;
			}
			else
			{
				if (a == null)
				{
					a = new soccer.enter_game_queue_request();
					ProtoReader.NoteObject(a, b);
				}
				// Unrecognized numbers, such as 4, 8 or 11 here, are stored as extension data so
				// that Write can emit them again.
				b.AppendExtensionData(a);
			}
		}
		// An empty message still yields a new, registered instance rather than null.
		if (a == null)
		{
			a = new soccer.enter_game_queue_request();
			ProtoReader.NoteObject(a, b);
		}
		return a;
	}

	/// <summary>
	/// Serializes the game-start notice. random_seed, match_duration and user_id are always
	/// written, even when 0. Other scalars and strings are skipped at their default value.
	/// </summary>
	private static void Write(soccer.game_starting a, ProtoWriter b)
	{
		if ((object)a.GetType() != (object)typeof(soccer.game_starting))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(soccer.game_starting), a.GetType());
		}
		string opponent_id = a.opponent_id;
		if (opponent_id != null)
		{
			if (!(opponent_id == ""))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				ProtoWriter.WriteString(opponent_id, b);
			}
		}
		string opponent_display_name = a.opponent_display_name;
		if (opponent_display_name != null)
		{
			if (!(opponent_display_name == ""))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, b);
				ProtoWriter.WriteString(opponent_display_name, b);
			}
		}
		int opponent_level = a.opponent_level;
		if (opponent_level != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(opponent_level, b);
		}
		// Field 4 nests a game_metadata message, written by its own GameDTO.Write overload inside
		// a sub-item.
		soccer.game_metadata game_metadata = a.game_metadata;
		if (game_metadata != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(game_metadata, b);
			GameDTO.Write(game_metadata, b);
			ProtoWriter.EndSubItem(token, b);
		}
		int random_seed = a.random_seed;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
		ProtoWriter.WriteInt32(random_seed, b);
		int match_duration = a.match_duration;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		ProtoWriter.WriteInt32(match_duration, b);
		soccer.player_customization opponent_customization = a.opponent_customization;
		if (opponent_customization != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(opponent_customization, b);
			GameDTO.Write(opponent_customization, b);
			ProtoWriter.EndSubItem(token, b);
		}
		soccer.player_customization opponent_back_writing = a.opponent_back_writing;
		if (opponent_back_writing != null)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(opponent_back_writing, b);
			GameDTO.Write(opponent_back_writing, b);
			ProtoWriter.EndSubItem(token, b);
		}
		// opponent_league is unsigned and is written only when nonzero.
		uint opponent_league = a.opponent_league;
		if (opponent_league != 0u)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoWriter.WriteUInt32(opponent_league, b);
		}
		string opponent_client_version = a.opponent_client_version;
		if (opponent_client_version != null)
		{
			if (!(opponent_client_version == ""))
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, b);
				ProtoWriter.WriteString(opponent_client_version, b);
			}
		}
		int user_id = a.user_id;
		ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
		ProtoWriter.WriteInt32(user_id, b);
		// Each entry gets its own field-12 header, so a list [3, 7] produces two header-value
		// pairs. A null list writes nothing, and so does an empty one.
		List<int> tricks_list = a.tricks_list;
		if (tricks_list != null)
		{
			List<int> list = tricks_list;
			using (List<int>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
					ProtoWriter.WriteInt32(item, b);
				}
			}
		}
		// Unlike the other strings here, match_id is written whenever it is non-null, including
		// when it is "".
		string match_id = a.match_id;
		if (match_id != null)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, b);
			ProtoWriter.WriteString(match_id, b);
		}
		int position_pattern = a.position_pattern;
		if (position_pattern != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
			ProtoWriter.WriteInt32(position_pattern, b);
		}
		// Field 15 carries a nested user-info message in the same sub-item form as the
		// customizations.
		soccer.m_user_info m_user_info_data = a.m_user_info_data;
		if (m_user_info_data != null)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(m_user_info_data, b);
			GameDTO.Write(m_user_info_data, b);
			ProtoWriter.EndSubItem(token, b);
		}
		string opponent_selected_slots = a.opponent_selected_slots;
		if (opponent_selected_slots != null)
		{
			if (!(opponent_selected_slots == ""))
			{
				ProtoWriter.WriteFieldHeader(16, WireType.String, b);
				ProtoWriter.WriteString(opponent_selected_slots, b);
			}
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Mirrors the game_starting writer. Known field numbers set the matching property, nested
	/// messages merge into existing values, and anything else goes to extension data.
	/// </summary>
	private static soccer.game_starting Read(soccer.game_starting a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.opponent_id = text;
				}
			}
			else if (num == 2)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.opponent_display_name = text;
				}
			}
			else if (num == 3)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				int opponent_level = b.ReadInt32();
				a.opponent_level = opponent_level;
			}
			else if (num == 4)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				SubItemToken token = ProtoReader.StartSubItem(b);
				soccer.game_metadata game_metadata = GameDTO.Read(a.game_metadata, b);
				ProtoReader.EndSubItem(token, b);
				soccer.game_metadata game_metadata2 = game_metadata;
				if (game_metadata2 != null)
				{
					a.game_metadata = game_metadata2;
				}
			}
			else if (num == 5)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				int random_seed = b.ReadInt32();
				a.random_seed = random_seed;
			}
			else if (num == 6)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				int match_duration = b.ReadInt32();
				a.match_duration = match_duration;
			}
			else if (num == 7)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				SubItemToken token = ProtoReader.StartSubItem(b);
				soccer.player_customization player_customization = GameDTO.Read(a.opponent_customization, b);
				ProtoReader.EndSubItem(token, b);
				soccer.player_customization player_customization2 = player_customization;
				if (player_customization2 != null)
				{
					a.opponent_customization = player_customization2;
				}
			}
			else if (num == 8)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				SubItemToken token = ProtoReader.StartSubItem(b);
				soccer.player_customization player_customization = GameDTO.Read(a.opponent_back_writing, b);
				ProtoReader.EndSubItem(token, b);
				soccer.player_customization player_customization3 = player_customization;
				if (player_customization3 != null)
				{
					a.opponent_back_writing = player_customization3;
				}
			}
			else if (num == 9)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				uint opponent_league = b.ReadUInt32();
				a.opponent_league = opponent_league;
			}
			else if (num == 10)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.opponent_client_version = text;
				}
			}
			else if (num == 11)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				int user_id = b.ReadInt32();
				a.user_id = user_id;
			}
			else if (num == 12)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				// Values are added to the list read from a.tricks_list, after any it already
				// holds.
				List<int> list = a.tricks_list;
				if (list == null)
				{
					list = new List<int>();
				}
				// Both repeated-field encodings are accepted. In the unpacked form each value
				// carries its own header. In the packed form a single length-delimited block holds
				// all the varints.
				if (b.WireType != WireType.String)
				{
					// TryReadFieldHeader consumes the next header only when it repeats this field
					// number. A run of consecutive field-12 entries is therefore read in this one
					// pass, and any other field returns control to the outer loop.
					num = b.FieldNumber;
					do
					{
						list.Add(b.ReadInt32());
					}
					while (b.TryReadFieldHeader(num));
				}
				else
				{
					// In the packed form the values are read until the sub-item's length is used
					// up, and then EndSubItem restores the outer message.
					SubItemToken token = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b))
					{
						list.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(token, b);
				}
			}
			else if (num == 13)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.match_id = text;
				}
			}
			else if (num == 14)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				int position_pattern = b.ReadInt32();
				a.position_pattern = position_pattern;
			}
			else if (num == 15)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				SubItemToken token = ProtoReader.StartSubItem(b);
				soccer.m_user_info m_user_info_data = GameDTO.Read(a.m_user_info_data, b);
				ProtoReader.EndSubItem(token, b);
				soccer.m_user_info m_user_info_data2 = m_user_info_data;
				if (m_user_info_data2 != null)
				{
					a.m_user_info_data = m_user_info_data2;
				}
			}
			else if (num == 16)
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.opponent_selected_slots = text;
				}
			}
			else
			{
				if (a == null)
				{
					a = new soccer.game_starting();
					ProtoReader.NoteObject(a, b);
				}
				b.AppendExtensionData(a);
			}
		}
		if (a == null)
		{
			a = new soccer.game_starting();
			ProtoReader.NoteObject(a, b);
		}
		return a;
	}

	/// <summary>
	/// Serializes the game-end result. type, field 1, must be 1 to 4, and tax_deductions is always
	/// written, even when 0. The lists and nested objects are skipped when null, and the remaining
	/// scalars are skipped at 0 or false.
	/// </summary>
	private static void Write(soccer.game_ended a, ProtoWriter b)
	{
		if ((object)a.GetType() != (object)typeof(soccer.game_ended))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(soccer.game_ended), a.GetType());
		}
		soccer.game_ended.type_enum type = a.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		int type_value = (int)type;
		// The valid range here starts at 1, unlike game_type above. A type of 0 therefore throws,
		// after the field-1 header has already been written.
		if (type_value < 1 || type_value > 4)
		{
			ProtoWriter.ThrowEnumException(b, type);
		}
		else
		{
			ProtoWriter.WriteInt32(type_value, b);
		}
		// Each progression update is written as a separate field-2 sub-item, in list order.
		List<soccer.user_info_update> progression_updates = a.progression_updates;
		if (progression_updates != null)
		{
			List<soccer.user_info_update> list = progression_updates;
			using (List<soccer.user_info_update>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					soccer.user_info_update user_info_update = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(user_info_update, b);
					GameDTO.Write(user_info_update, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
		}
		soccer.engagement_bonus engagement_bonus = a.engagement_bonus;
		if (engagement_bonus != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(engagement_bonus, b);
			GameDTO.Write(engagement_bonus, b);
			ProtoWriter.EndSubItem(token, b);
		}
		// is_all_in appears on the wire only when true.
		bool is_all_in = a.is_all_in;
		if (is_all_in)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteBoolean(is_all_in, b);
		}
		// Mission progress updates repeat field 5, one nested message per entry.
		List<soccer.mission_progress_update> updated_mission_progress_list = a.updated_mission_progress_list;
		if (updated_mission_progress_list != null)
		{
			List<soccer.mission_progress_update> list2 = updated_mission_progress_list;
			using (List<soccer.mission_progress_update>.Enumerator enumerator = list2.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					soccer.mission_progress_update mission_progress_update = enumerator.Current;
					ProtoWriter.WriteFieldHeader(5, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(mission_progress_update, b);
					GameDTO.Write(mission_progress_update, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
		}
		uint tax_deductions = a.tax_deductions;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
		ProtoWriter.WriteUInt32(tax_deductions, b);
		// Each player_passed entry is written as its own field-7 sub-item.
		List<soccer.player_passed> player_passed_data = a.player_passed_data;
		if (player_passed_data != null)
		{
			List<soccer.player_passed> list3 = player_passed_data;
			using (List<soccer.player_passed>.Enumerator enumerator = list3.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					soccer.player_passed player_passed2 = enumerator.Current;
					ProtoWriter.WriteFieldHeader(7, WireType.String, b);
					SubItemToken token = ProtoWriter.StartSubItem(player_passed2, b);
					GameDTO.Write(player_passed2, b);
					ProtoWriter.EndSubItem(token, b);
				}
			}
		}
		uint league_rank = a.league_rank;
		if (league_rank != 0u)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoWriter.WriteUInt32(league_rank, b);
		}
		soccer.timed_bag_info timed_bag_info = a.timed_bag_info;
		if (timed_bag_info != null)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, b);
			SubItemToken token = ProtoWriter.StartSubItem(timed_bag_info, b);
			GameDTO.Write(timed_bag_info, b);
			ProtoWriter.EndSubItem(token, b);
		}
		// This 64-bit counter is written as an unsigned varint, and only when nonzero.
		ulong seasonal_leaderboard_contribution = a.seasonal_leaderboard_contribution;
		if (seasonal_leaderboard_contribution != 0UL)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
			ProtoWriter.WriteUInt64(seasonal_leaderboard_contribution, b);
		}
		// Extension data comes after field 10, the highest known field.
		ProtoWriter.AppendExtensionData(a, b);
	}
}
