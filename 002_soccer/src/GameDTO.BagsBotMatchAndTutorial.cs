/*
 * Converts several game messages to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader. Each Write first requires the object's exact runtime type. It then
 * emits fields in ascending field-number order, leaving out null references and some default
 * values, frames nested messages with sub-item tokens, and finishes with any stored extension
 * data. Each Read loops over field headers and creates its target object only when the first field
 * arrives, or at the end if none came. Field numbers it does not recognise are kept as extension
 * data, so a later Write can emit them again.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class GameDTO : TypeModel
{
	/// <summary>
	/// Writes the three repeated message fields as fields 1, 2 and 3, with one header per element.
	/// A null list and an empty list both produce no bytes, so a reader cannot tell them apart.
	/// </summary>
	private static void Write(soccer.bag_response obj, ProtoWriter writer)
	{
		// Only the exact type is accepted. An instance of a subclass is rejected through
		// ThrowUnexpectedSubtype rather than being written as its base type.
		if (object.ReferenceEquals(obj.GetType(), typeof(soccer.bag_response)))
		{
			List<soccer.item_won> items_won = obj.items_won;
			if (items_won != null)
			{
				foreach (soccer.item_won item in items_won)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					// The token from StartSubItem brackets the nested message so its length prefix
					// can be produced. EndSubItem must receive that same token, and nested pairs
					// must close in the order they opened.
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.product_info> products = obj.products;
			if (products != null)
			{
				foreach (soccer.product_info item in products)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.item_won> vip_items_won = obj.vip_items_won;
			if (vip_items_won != null)
			{
				foreach (soccer.item_won item in vip_items_won)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Appended last, after the known fields, so unknown fields that were captured when
			// this object was read are written out again.
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(soccer.bag_response), obj.GetType());
		}
	}

	/// <summary>
	/// A non-null value means incoming fields are read into that existing instance. A null value
	/// means an instance is created on the first field.
	/// </summary>
	private static soccer.bag_response Read(soccer.bag_response value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
		// the loop.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (value == null)
				{
					soccer.bag_response created = new soccer.bag_response();
					// Registers the new instance with the reader as soon as it exists, before any
					// nested data is read.
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				List<soccer.item_won> items_won = value.items_won;
				if (items_won == null)
				{
					items_won = new List<soccer.item_won>();
				}
				// TryReadFieldHeader consumes the next header only when it carries this same field
				// number. With three consecutive field-1 elements, all three are read in this one
				// do-while loop. A field-1 element that comes after a field-2 element re-enters
				// through the outer switch instead.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<soccer.item_won> list = items_won;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing default, which is null for this reference type, makes the nested
					// Read build a fresh element for each entry.
					soccer.item_won item = Read(default(soccer.item_won), reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 2:
			{
				if (value == null)
				{
					soccer.bag_response created = new soccer.bag_response();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				List<soccer.product_info> products = value.products;
				if (products == null)
				{
					products = new List<soccer.product_info>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<soccer.product_info> list = products;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					soccer.product_info item = Read(default(soccer.product_info), reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			case 3:
			{
				if (value == null)
				{
					soccer.bag_response created = new soccer.bag_response();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				List<soccer.item_won> vip_items_won = value.vip_items_won;
				if (vip_items_won == null)
				{
					vip_items_won = new List<soccer.item_won>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<soccer.item_won> list = vip_items_won;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					soccer.item_won item = Read(default(soccer.item_won), reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			// Any other field number, for example 9, is stored as extension data on the object
			// instead of being dropped.
			default:
			{
				if (value == null)
				{
					soccer.bag_response created = new soccer.bag_response();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
			}
		}
		// An empty message, or one with no fields at all, still yields a new empty instance, so
		// callers never receive null from this method.
		if (value == null)
		{
			soccer.bag_response created = new soccer.bag_response();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// Writes four string fields, two int fields and one nested message as fields 1 to 7. Strings
	/// and ints are each omitted under their own default rule.
	/// </summary>
	private static void Write(soccer.bot_match_start obj, ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(soccer.bot_match_start)))
		{
			string type = obj.type;
			// For fields 1, 2 and 4, only null is skipped, so an empty string is still written as
			// a zero-length value.
			if (type != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(type, writer);
			}
			string motivation = obj.motivation;
			if (motivation != null)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(motivation, writer);
			}
			int career_stage = obj.career_stage;
			// A zero int is omitted. Reading it back leaves the field at whatever the target
			// object already holds.
			if (career_stage != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				// Under standard varint encoding, a negative int32 is written using ten bytes.
				ProtoWriter.WriteInt32(career_stage, writer);
			}
			string match_id = obj.match_id;
			if (match_id != null)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(match_id, writer);
			}
			string weather_condition = obj.weather_condition;
			// Unlike the other strings here, an empty weather_condition is skipped just like null.
			// After a round trip, an empty value and an absent value look the same.
			if (weather_condition != null && weather_condition != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(weather_condition, writer);
			}
			int position_pattern = obj.position_pattern;
			if (position_pattern != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(position_pattern, writer);
			}
			soccer.m_user_info m_user_info_data = obj.m_user_info_data;
			if (m_user_info_data != null)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				// The nested user info is framed as a length-delimited sub-item and written by the
				// Write overload for its type.
				SubItemToken token = ProtoWriter.StartSubItem(m_user_info_data, writer);
				Write(m_user_info_data, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(soccer.bot_match_start), obj.GetType());
		}
	}

	private static soccer.bot_match_start Read(soccer.bot_match_start value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			// One local is shared by the string cases. Each case assigns it before reading it.
			string text;
			switch (field)
			{
			default:
				if (value == null)
				{
					soccer.bot_match_start created = new soccer.bot_match_start();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			case 1:
				if (value == null)
				{
					soccer.bot_match_start created = new soccer.bot_match_start();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				text = reader.ReadString();
				// A null result leaves the existing property value untouched instead of
				// overwriting it.
				if (text != null)
				{
					value.type = text;
				}
				break;
			case 2:
				if (value == null)
				{
					soccer.bot_match_start created = new soccer.bot_match_start();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				text = reader.ReadString();
				if (text != null)
				{
					value.motivation = text;
				}
				break;
			case 3:
				if (value == null)
				{
					soccer.bot_match_start created = new soccer.bot_match_start();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.career_stage = reader.ReadInt32();
				break;
			case 4:
				if (value == null)
				{
					soccer.bot_match_start created = new soccer.bot_match_start();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				text = reader.ReadString();
				if (text != null)
				{
					value.match_id = text;
				}
				break;
			case 5:
				if (value == null)
				{
					soccer.bot_match_start created = new soccer.bot_match_start();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				text = reader.ReadString();
				if (text != null)
				{
					value.weather_condition = text;
				}
				break;
			case 6:
				if (value == null)
				{
					soccer.bot_match_start created = new soccer.bot_match_start();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				value.position_pattern = reader.ReadInt32();
				break;
			case 7:
			{
				if (value == null)
				{
					soccer.bot_match_start created = new soccer.bot_match_start();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// The current nested object is passed into Read, so incoming data is merged into
				// it. A second occurrence of field 7 therefore adds to the earlier data instead of
				// replacing it.
				soccer.m_user_info m_user_info_data = value.m_user_info_data;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				soccer.m_user_info m_user_info = Read(m_user_info_data, reader);
				ProtoReader.EndSubItem(token, reader);
				m_user_info_data = m_user_info;
				// The property is assigned only when the nested Read returned an object.
				if (m_user_info_data != null)
				{
					value.m_user_info_data = m_user_info_data;
				}
				break;
			}
			}
		}
		// With no fields present, a new empty instance is still returned.
		if (value == null)
		{
			soccer.bot_match_start created = new soccer.bot_match_start();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	private static void Write(soccer.minimize_game obj, ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(soccer.minimize_game)))
		{
			// The boolean is always written, even when false. An absent field 1 and a false one
			// are therefore distinguishable on the wire.
			bool pause = obj.pause;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(pause, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(soccer.minimize_game), obj.GetType());
		}
	}

	/// <summary>
	/// Reads field 1 as a boolean. Every other field number goes to extension data.
	/// </summary>
	private static soccer.minimize_game Read(soccer.minimize_game value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			default:
				if (value == null)
				{
					soccer.minimize_game created = new soccer.minimize_game();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			case 1:
				if (value == null)
				{
					soccer.minimize_game created = new soccer.minimize_game();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				// If field 1 appears more than once, the last value read wins.
				value.pause = reader.ReadBoolean();
				break;
			}
		}
		if (value == null)
		{
			soccer.minimize_game created = new soccer.minimize_game();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	private static void Write(soccer.tutorial_shown obj, ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(soccer.tutorial_shown)))
		{
			// The index is always written, including zero, unlike the ints of bot_match_start.
			int index = obj.index;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(index, writer);
			List<int> completed_states = obj.completed_states;
			if (completed_states != null)
			{
				// Each state is written unpacked, as its own field-2 header followed by one
				// varint.
				foreach (int item in completed_states)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(soccer.tutorial_shown), obj.GetType());
		}
	}

	/// <summary>
	/// Reads field 1 into index and appends every field-2 value in the order it arrives. Both the
	/// unpacked and the packed encodings of field 2 are accepted.
	/// </summary>
	private static soccer.tutorial_shown Read(soccer.tutorial_shown value, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
			{
				if (value == null)
				{
					soccer.tutorial_shown created = new soccer.tutorial_shown();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				int index = reader.ReadInt32();
				value.index = index;
				break;
			}
			case 2:
			{
				if (value == null)
				{
					soccer.tutorial_shown created = new soccer.tutorial_shown();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				List<int> completed_states = value.completed_states;
				if (completed_states == null)
				{
					completed_states = new List<int>();
				}
				// Field 2 may arrive as individual varints or as one packed length-delimited
				// block. For states 3 and 5, the unpacked form is two field-2 headers, each with
				// one varint. The packed form is one field-2 header, a length of 2, then the
				// varints 3 and 5.
				if (reader.WireType != WireType.String)
				{
					int fieldNumber = reader.FieldNumber;
					do
					{
						completed_states.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// HasSubValue keeps returning true until the packed block's declared length is
					// used up. Each pass reads one varint.
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						completed_states.Add(reader.ReadInt32());
					}
					// Closing the sub-item moves the reader past the packed block, so the outer
					// loop resumes at the next field.
					ProtoReader.EndSubItem(token, reader);
				}
				break;
			}
			default:
			{
				if (value == null)
				{
					soccer.tutorial_shown created = new soccer.tutorial_shown();
					ProtoReader.NoteObject(created, reader);
					value = created;
				}
				reader.AppendExtensionData(value);
				break;
			}
			}
		}
		if (value == null)
		{
			soccer.tutorial_shown created = new soccer.tutorial_shown();
			ProtoReader.NoteObject(created, reader);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// Writes eight repeated leaderboard_entry lists as fields 1 to 8 and four repeated
	/// leaderboard_award lists as fields 9 to 12. It then writes the country string as field 13 and
	/// the unsigned league value as field 14. Every list element is framed as its own
	/// length-delimited sub-item.
	/// </summary>
	private static void Write(soccer.leaderboard obj, ProtoWriter writer)
	{
		if (object.ReferenceEquals(obj.GetType(), typeof(soccer.leaderboard)))
		{
			List<soccer.leaderboard_entry> top_friends_leaderboard = obj.top_friends_leaderboard;
			if (top_friends_leaderboard != null)
			{
				foreach (soccer.leaderboard_entry item in top_friends_leaderboard)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_entry> user_friends_leaderboard = obj.user_friends_leaderboard;
			if (user_friends_leaderboard != null)
			{
				foreach (soccer.leaderboard_entry item in user_friends_leaderboard)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_entry> top_country_leaderboard = obj.top_country_leaderboard;
			if (top_country_leaderboard != null)
			{
				foreach (soccer.leaderboard_entry item in top_country_leaderboard)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_entry> user_country_leaderboard = obj.user_country_leaderboard;
			if (user_country_leaderboard != null)
			{
				foreach (soccer.leaderboard_entry item in user_country_leaderboard)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_entry> top_world_leaderboard = obj.top_world_leaderboard;
			if (top_world_leaderboard != null)
			{
				foreach (soccer.leaderboard_entry item in top_world_leaderboard)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_entry> user_world_leaderboard = obj.user_world_leaderboard;
			if (user_world_leaderboard != null)
			{
				foreach (soccer.leaderboard_entry item in user_world_leaderboard)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_entry> top_league_leaderboard = obj.top_league_leaderboard;
			if (top_league_leaderboard != null)
			{
				foreach (soccer.leaderboard_entry item in top_league_leaderboard)
				{
					ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_entry> user_league_leaderboard = obj.user_league_leaderboard;
			if (user_league_leaderboard != null)
			{
				foreach (soccer.leaderboard_entry item in user_league_leaderboard)
				{
					ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_award> friends_award = obj.friends_award;
			if (friends_award != null)
			{
				foreach (soccer.leaderboard_award item in friends_award)
				{
					ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_award> country_award = obj.country_award;
			if (country_award != null)
			{
				foreach (soccer.leaderboard_award item in country_award)
				{
					ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_award> world_award = obj.world_award;
			if (world_award != null)
			{
				foreach (soccer.leaderboard_award item in world_award)
				{
					ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			List<soccer.leaderboard_award> league_award = obj.league_award;
			if (league_award != null)
			{
				foreach (soccer.leaderboard_award item in league_award)
				{
					ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			string country = obj.country;
			// The country string is skipped only when null. An empty string is still written.
			if (country != null)
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(country, writer);
			}
			uint league = obj.league;
			// The league value is always written, even when zero.
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteUInt32(league, writer);
			// Extension data is appended after field 14, so unknown fields always follow the known
			// ones in the output.
			ProtoWriter.AppendExtensionData(obj, writer);
		}
		else
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(soccer.leaderboard), obj.GetType());
		}
	}
}
