/*
 * Serializes a set of soccer messages to and from the protobuf wire format with protobuf-net's
 * ProtoWriter and ProtoReader. The messages are match requests, friend entries, chat messages and
 * notifications, user info updates, free-coin collection results and transaction validation. Each
 * Write overload first rejects subclasses, then emits fields in ascending field-number order and
 * finishes with the object's extension data. Each Read overload loops over field headers, creates
 * and registers the target object the first time it is needed, and assigns fields as they arrive.
 * Nested messages are framed with StartSubItem and EndSubItem around a call to the overload chosen
 * by the nested object's static type, so the Write and Read overloads call one another across
 * message types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using soccer;

public sealed partial class GameDTO : ProtoBuf.Meta.TypeModel {

	/// <summary>
	/// Strings are skipped when null, but tier_id, is_rematch and is_all_in are written
	/// unconditionally. A request with tier_id 0 and both flags false therefore still emits fields
	/// 3, 4 and 5, each as a varint of value 0.
	/// </summary>
	private static void Write(soccer.match_request obj, ProtoBuf.ProtoWriter writer) {
		// The exact-type check makes a derived instance throw here instead of being written with
		// only the base-type fields.
		if (obj.GetType() != typeof(soccer.match_request)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.match_request), obj.GetType());
		if(obj.opponent_id != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.opponent_id, writer);
		}
		if(obj.opponent_name != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.opponent_name, writer);
		}
		int num3 = obj.tier_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		bool num4 = obj.is_rematch;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(num4, writer);
		bool num5 = obj.is_all_in;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(num5, writer);
		// Re-emits fields that Read kept as extension data, so unknown field numbers survive a
		// read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// obj may be null or an existing instance to merge into. The loop runs until ReadFieldHeader
	/// returns 0, which is the end of this message or of the enclosing sub-item. If a field number
	/// repeats, the last value read wins.
	/// </summary>
	private static soccer.match_request Read(soccer.match_request obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1:
					// Each case creates the object lazily and registers it with NoteObject before
					// reading a value. This way any field order, including an unknown field first,
					// yields a registered instance.
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.match_request(), reader);
					string str_opponent_id = reader.ReadString();
					// The null guard keeps whatever opponent_id the merged-into object already
					// held instead of overwriting it with null.
					if (str_opponent_id != null) obj.opponent_id = str_opponent_id;
					break;
				case 2:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.match_request(), reader);
					string str_opponent_name = reader.ReadString();
					if (str_opponent_name != null) obj.opponent_name = str_opponent_name;
					break;
				case 3:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.match_request(), reader);
					int num3 = reader.ReadInt32();
					obj.tier_id = num3;
					break;
				case 4:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.match_request(), reader);
					bool num4 = reader.ReadBoolean();
					obj.is_rematch = num4;
					break;
				case 5:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.match_request(), reader);
					bool num5 = reader.ReadBoolean();
					obj.is_all_in = num5;
					break;
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.match_request(), reader);
					// Field numbers this type does not know are stored on the object rather than
					// discarded; Write appends them back later.
					reader.AppendExtensionData(obj);
					break;
			}
		}
		// A message with no fields at all still returns a fresh instance, so callers never receive
		// null from this method.
		if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.match_request(), reader);
		return obj;
	}

	/// <summary>
	/// Writing is less uniform here than for match_request. facebook_id is dropped when null or
	/// empty, and the two flags are written only when true. level and total_winnings are always
	/// written. A friend with level 0, not challengeable and offline produces field 4 = 0 and field
	/// 5, but no field 6 or 7.
	/// </summary>
	private static void Write(soccer.friend_info obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.friend_info)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.friend_info), obj.GetType());
		if(obj.user_id != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.user_id, writer);
		}
		// Both null and "" count as absent, so a reader cannot tell an empty facebook_id from a
		// missing one.
		if((obj.facebook_id != null) && (obj.facebook_id != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.facebook_id, writer);
		}
		if(obj.display_name != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.display_name, writer);
		}
		int num4 = obj.level;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		// total_winnings is a ulong and goes out as an unsigned varint, so values above
		// int.MaxValue need no special handling.
		ulong num5 = obj.total_winnings;
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt64(num5, writer);
		bool num6 = obj.challengeable;
		// A false challengeable emits nothing. A reader merging into an existing object that held
		// true will keep true, because no field 6 arrives to reset it.
		if (num6) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(num6, writer);
		}
		bool num7 = obj.is_online;
		// The same true-only rule applies to is_online as field 7.
		if (num7) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteBoolean(num7, writer);
		}
		if(obj.country_code != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.country_code, writer);
		}
		// Unknown fields that were read into this friend_info are written back after field 8.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors Write field for field. Fields 6 and 7 are assigned only when present on the wire, so
	/// absent flags keep their prior or constructed values.
	/// </summary>
	private static soccer.friend_info Read(soccer.friend_info obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
					string str_user_id = reader.ReadString();
					if (str_user_id != null) obj.user_id = str_user_id;
					break;
				case 2:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
					string str_facebook_id = reader.ReadString();
					if (str_facebook_id != null) obj.facebook_id = str_facebook_id;
					break;
				case 3:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
					string str_display_name = reader.ReadString();
					if (str_display_name != null) obj.display_name = str_display_name;
					break;
				case 4:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
					int num4 = reader.ReadInt32();
					obj.level = num4;
					break;
				case 5:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
					// Reads field 5 as an unsigned 64-bit varint to match WriteUInt64 on the write
					// side.
					ulong num5 = reader.ReadUInt64();
					obj.total_winnings = num5;
					break;
				case 6:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
					bool num6 = reader.ReadBoolean();
					obj.challengeable = num6;
					break;
				case 7:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
					bool num7 = reader.ReadBoolean();
					obj.is_online = num7;
					break;
				case 8:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
					string str_country_code = reader.ReadString();
					if (str_country_code != null) obj.country_code = str_country_code;
					break;
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
					// An unrecognised field number is kept as extension data on the object.
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.friend_info(), reader);
		return obj;
	}

	/// <summary>
	/// user_id_to is written when non-null. message_type and message_category are always written,
	/// even when 0.
	/// </summary>
	private static void Write(soccer.chat_message obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.chat_message)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.chat_message), obj.GetType());
		if(obj.user_id_to != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.user_id_to, writer);
		}
		int num3 = obj.message_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		int num4 = obj.message_category;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads the three known fields; anything else is preserved as extension data. An empty payload
	/// still returns a new chat_message.
	/// </summary>
	private static soccer.chat_message Read(soccer.chat_message obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message(), reader);
					string str_user_id_to = reader.ReadString();
					if (str_user_id_to != null) obj.user_id_to = str_user_id_to;
					break;
				case 2:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message(), reader);
					int num3 = reader.ReadInt32();
					obj.message_type = num3;
					break;
				case 3:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message(), reader);
					int num4 = reader.ReadInt32();
					obj.message_category = num4;
					break;
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message(), reader);
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message(), reader);
		return obj;
	}

	/// <summary>
	/// Same layout as chat_message except that field 1 carries user_id_from, so both types share
	/// field numbers 2 and 3 for type and category.
	/// </summary>
	private static void Write(soccer.chat_message_notification obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.chat_message_notification)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.chat_message_notification), obj.GetType());
		if(obj.user_id_from != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.user_id_from, writer);
		}
		int num3 = obj.message_type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
		int num4 = obj.message_category;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Field-by-field mirror of the notification writer, with the same lazy creation and
	/// extension-data handling.
	/// </summary>
	private static soccer.chat_message_notification Read(soccer.chat_message_notification obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message_notification(), reader);
					string str_user_id_from = reader.ReadString();
					if (str_user_id_from != null) obj.user_id_from = str_user_id_from;
					break;
				case 2:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message_notification(), reader);
					int num3 = reader.ReadInt32();
					obj.message_type = num3;
					break;
				case 3:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message_notification(), reader);
					int num4 = reader.ReadInt32();
					obj.message_category = num4;
					break;
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message_notification(), reader);
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.chat_message_notification(), reader);
		return obj;
	}

	/// <summary>
	/// type must be one of 1 through 7, or ThrowEnumException fires. product_id and skill_id are
	/// omitted when 0. origin is omitted when it is 1 and otherwise must be 2. ads_origin is
	/// written as a nested message, and origin_platform is dropped when null or empty.
	/// </summary>
	private static void Write(soccer.user_info_update obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.user_info_update)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.user_info_update), obj.GetType());
		soccer.user_info_update.type_enum num4 = obj.type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// Each accepted enum value is written as the same number. Any other value, including the
		// enum's default of 0, throws, so type has to be set before the object is written.
		switch (num4) {
			case (soccer.user_info_update.type_enum)1:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case (soccer.user_info_update.type_enum)2:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case (soccer.user_info_update.type_enum)3:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case (soccer.user_info_update.type_enum)4:
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case (soccer.user_info_update.type_enum)5:
				ProtoBuf.ProtoWriter.WriteInt32(5, writer);
				break;
			case (soccer.user_info_update.type_enum)6:
				ProtoBuf.ProtoWriter.WriteInt32(6, writer);
				break;
			case (soccer.user_info_update.type_enum)7:
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)num4);
				break;
		}
		// delta_amount and final_amount are signed ints written unconditionally. A negative delta
		// such as -50 goes out as a ten-byte varint because WriteInt32 sign-extends.
		int num5 = obj.delta_amount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
		int num6 = obj.final_amount;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
		int num7 = obj.product_id;
		// A product_id of 0 is treated as absent and not written.
		if (num7 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
		}
		soccer.user_info_update.origin_enum num8 = obj.origin;
		// origin 1 is never put on the wire. A reader that sees no field 5 leaves origin at
		// whatever value the object already had, so the value 1 can only come back through that
		// untouched value.
		if (num8 != (soccer.user_info_update.origin_enum)1) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			// This switch runs only for values other than 1, so in practice only 2 is written
			// here; the case for 1 cannot be reached.
			switch (num8) {
				case (soccer.user_info_update.origin_enum)1:
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case (soccer.user_info_update.origin_enum)2:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)num8);
					break;
			}
		}
		// skill_id is an unsigned int and is omitted when 0.
		uint num9 = obj.skill_id;
		if (num9 != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteUInt32(num9, writer);
		}
		// Field 7 uses the length-delimited wire type. StartSubItem and EndSubItem wrap the nested
		// Write so the ads_origin bytes are prefixed with their length.
		if(obj.ads_origin != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			soccer.ads_reward_token_origin subObj0 = obj.ads_origin;
			ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoWriter.StartSubItem(subObj0, writer);
			Write(subObj0, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
		}
		// An empty origin_platform is treated like null and not written.
		if((obj.origin_platform != null) && (obj.origin_platform != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.origin_platform, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Enum values are validated through locals before assignment. A wire value outside the
	/// accepted set throws instead of storing an undefined enum value.
	/// </summary>
	private static soccer.user_info_update Read(soccer.user_info_update obj, ProtoBuf.ProtoReader reader) {
		soccer.user_info_update.type_enum n_type = default(soccer.user_info_update.type_enum);
		soccer.user_info_update.origin_enum n_origin = default(soccer.user_info_update.origin_enum);
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
					int num4 = reader.ReadInt32();
					switch (num4) {
						case 1:
							n_type = (soccer.user_info_update.type_enum)1;
							break;
						case 2:
							n_type = (soccer.user_info_update.type_enum)2;
							break;
						case 3:
							n_type = (soccer.user_info_update.type_enum)3;
							break;
						case 4:
							n_type = (soccer.user_info_update.type_enum)4;
							break;
						case 5:
							n_type = (soccer.user_info_update.type_enum)5;
							break;
						case 6:
							n_type = (soccer.user_info_update.type_enum)6;
							break;
						case 7:
							n_type = (soccer.user_info_update.type_enum)7;
							break;
						default:
							// There is no fallback for unknown type numbers; decoding the whole
							// message fails at this field.
							reader.ThrowEnumException(typeof(soccer.user_info_update.type_enum), num4);
							break;
					}
					obj.type = n_type;
					break;
				case 2:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
					int num5 = reader.ReadInt32();
					obj.delta_amount = num5;
					break;
				case 3:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
					int num6 = reader.ReadInt32();
					obj.final_amount = num6;
					break;
				case 4:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
					int num7 = reader.ReadInt32();
					obj.product_id = num7;
					break;
				case 5:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
					int num8 = reader.ReadInt32();
					switch (num8) {
						case 1:
							n_origin = (soccer.user_info_update.origin_enum)1;
							break;
						case 2:
							n_origin = (soccer.user_info_update.origin_enum)2;
							break;
						default:
							// Only 1 and 2 are accepted for origin. A sender writing any other
							// number makes this Read throw.
							reader.ThrowEnumException(typeof(soccer.user_info_update.origin_enum), num8);
							break;
					}
					obj.origin = n_origin;
					break;
				case 6:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
					uint num9 = reader.ReadUInt32();
					obj.skill_id = num9;
					break;
				case 7:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
					// The existing ads_origin is passed in so that nested fields merge into it.
					// The property is replaced only when the nested Read returns a non-null
					// object.
					soccer.ads_reward_token_origin subObj0 = obj.ads_origin;
					ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(reader);
					soccer.ads_reward_token_origin newObj0 = Read(subObj0, reader);
					// EndSubItem must pair with the token from StartSubItem, so the reader returns
					// to the outer message's bounds before the next header.
					ProtoBuf.ProtoReader.EndSubItem(token0, reader);
					soccer.ads_reward_token_origin identifiedObj0 = newObj0;
					if (identifiedObj0 != null) obj.ads_origin = identifiedObj0;
					break;
				case 8:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
					string str_origin_platform = reader.ReadString();
					if (str_origin_platform != null) obj.origin_platform = str_origin_platform;
					break;
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
					// Unrecognised fields on user_info_update are retained as extension data.
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.user_info_update(), reader);
		return obj;
	}

	/// <summary>
	/// Both fields are nested messages written only when non-null. result reuses the
	/// user_info_update writer above, so all of its enum checks also apply here.
	/// </summary>
	private static void Write(soccer.collect_free_coins_result obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.collect_free_coins_result)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.collect_free_coins_result), obj.GetType());
		if(obj.next_bonus != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			soccer.free_coins_bonus subObj3 = obj.next_bonus;
			ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem(subObj3, writer);
			// Dispatches to the free_coins_bonus overload because subObj3 is statically typed as
			// free_coins_bonus.
			Write(subObj3, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
		}
		if(obj.result != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			soccer.user_info_update subObj4 = obj.result;
			ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem(subObj4, writer);
			Write(subObj4, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Each nested field is read into the existing sub-object when one is present, then assigned
	/// back only if the nested Read produced an object.
	/// </summary>
	private static soccer.collect_free_coins_result Read(soccer.collect_free_coins_result obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0) {
			switch (reader.FieldNumber) {
				case 1:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.collect_free_coins_result(), reader);
					soccer.free_coins_bonus subObj3 = obj.next_bonus;
					ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
					soccer.free_coins_bonus newObj3 = Read(subObj3, reader);
					ProtoBuf.ProtoReader.EndSubItem(token3, reader);
					soccer.free_coins_bonus identifiedObj3 = newObj3;
					if (identifiedObj3 != null) obj.next_bonus = identifiedObj3;
					break;
				case 2:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.collect_free_coins_result(), reader);
					soccer.user_info_update subObj4 = obj.result;
					ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Delegates to the user_info_update reader, which can throw on out-of-range
					// type or origin values inside the nested message.
					soccer.user_info_update newObj4 = Read(subObj4, reader);
					ProtoBuf.ProtoReader.EndSubItem(token4, reader);
					soccer.user_info_update identifiedObj4 = newObj4;
					if (identifiedObj4 != null) obj.result = identifiedObj4;
					break;
				default:
					if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.collect_free_coins_result(), reader);
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new soccer.collect_free_coins_result(), reader);
		return obj;
	}

	/// <summary>
	/// payment_platform must be 1, 2 or 3, and transaction_id is always written. Each string field
	/// is omitted when null or empty. The three collections are written as repeated fields with one
	/// header per element, and an empty collection writes nothing.
	/// </summary>
	private static void Write(soccer.validate_transaction obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.validate_transaction)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.validate_transaction), obj.GetType());
		soccer.validate_transaction.payment_plaform_enum num4 = obj.payment_platform;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// Any payment_platform other than 1 to 3, including the default 0, throws before any
		// further fields are written.
		switch (num4) {
			case (soccer.validate_transaction.payment_plaform_enum)1:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case (soccer.validate_transaction.payment_plaform_enum)2:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			case (soccer.validate_transaction.payment_plaform_enum)3:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)num4);
				break;
		}
		// transaction_id is written even when 0, since this unsigned field has no default check.
		ulong num5 = obj.transaction_id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteUInt64(num5, writer);
		if((obj.receipt != null) && (obj.receipt != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.receipt, writer);
		}
		if((obj.signature != null) && (obj.signature != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.signature, writer);
		}
		if((obj.token != null) && (obj.token != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.token, writer);
		}
		if((obj.user_id != null) && (obj.user_id != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.user_id, writer);
		}
		if(obj.multiplier_codes != null) {
			// The cast requires multiplier_codes to actually be a List<string>; any other
			// collection type throws InvalidCastException here. Element order on the wire follows
			// list order.
			foreach (string item in (List<string>)obj.multiplier_codes){
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(item, writer);
			}
		}
		if (obj.products_list != null) {
			// products_list is written unpacked, with a field-8 header before every value. For
			// example, [5, 300] produces header, 0x05, header, 0xAC 0x02.
			var list1 = (List<uint>)obj.products_list;
			foreach (uint item in list1){
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(item, writer);
			}
		}
		// local_price is a string and is omitted when empty, like the other optional strings in
		// this message.
		if((obj.local_price != null) && (obj.local_price != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.local_price, writer);
		}
		if((obj.local_currency != null) && (obj.local_currency != "")) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.local_currency, writer);
		}
		if(obj.extra_data != null) {
			// extra_data follows the same repeated-string pattern as multiplier_codes, under field
			// 11, and has the same List<string> cast requirement.
			foreach (string item in (List<string>)obj.extra_data){
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(item, writer);
			}
		}
		// Extension data is appended after field 11, keeping unknown fields from an earlier read
		// on the outgoing message.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

}
