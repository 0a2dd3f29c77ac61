/*
 * Converts game enum values and prize_item objects to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader. Each enum Write emits field 1 as a varint holding a
 * fixed number per member. The matching Read maps that number back and throws on any number it
 * does not list. prize_item is written as fields 1 to 3 plus extension data and read back field by
 * field, with the object created on first need. GetKeyImpl resolves a Type to its integer key
 * through knownTypes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using soccer;

public sealed partial class GameDTO : TypeModel
{

	/// <summary>
	/// Type-to-key table that GetKeyImpl consults; any type missing from it gets -1.
	/// </summary>
	private static readonly Dictionary<Type, int> knownTypes;

	/// <summary>
	/// The value argument is never read; it only selects this overload. The varint numbers 1 to 4
	/// map to the four members in order, so 3 becomes semi_match.
	/// </summary>
	private static match_data.state_enum Read(match_data.state_enum value, ProtoReader source)
	{
		int number = source.ReadInt32();
		switch (number)
		{
		case 1:
			return match_data.state_enum.correct;
		case 2:
			return match_data.state_enum.match;
		case 3:
			return match_data.state_enum.semi_match;
		case 4:
			return match_data.state_enum.not_math;
		default:
			// The return below only keeps every path returning a value; the call above is expected
			// to throw for an unlisted number.
			source.ThrowEnumException(typeof(match_data.state_enum), number);
			return default(match_data.state_enum);
		}
	}

	/// <summary>
	/// Numbering starts at 1, not 0. For example, two is written as the field 1 varint header
	/// followed by the value 2.
	/// </summary>
	private static void Write(leaderboard_award.result_type value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case leaderboard_award.result_type.one:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case leaderboard_award.result_type.two:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case leaderboard_award.result_type.three:
			ProtoWriter.WriteInt32(3, dest);
			break;
		default:
			// Any value cast outside the three named members cannot be serialized and raises an
			// enum exception here.
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Inverse of the Write above. A 0 on the wire is not listed, so it throws rather than yielding
	/// default(result_type).
	/// </summary>
	private static leaderboard_award.result_type Read(leaderboard_award.result_type value, ProtoReader source)
	{
		int number = source.ReadInt32();
		switch (number)
		{
		case 1:
			return leaderboard_award.result_type.one;
		case 2:
			return leaderboard_award.result_type.two;
		case 3:
			return leaderboard_award.result_type.three;
		default:
			source.ThrowEnumException(typeof(leaderboard_award.result_type), number);
			return default(leaderboard_award.result_type);
		}
	}

	/// <summary>
	/// Same scheme as leaderboard_award but with four members, numbered 1 to 4.
	/// </summary>
	private static void Write(leaderboard_result.result_type value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case leaderboard_result.result_type.one:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case leaderboard_result.result_type.two:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case leaderboard_result.result_type.three:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case leaderboard_result.result_type.four:
			ProtoWriter.WriteInt32(4, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	private static leaderboard_result.result_type Read(leaderboard_result.result_type value, ProtoReader source)
	{
		int number = source.ReadInt32();
		switch (number)
		{
		case 1:
			return leaderboard_result.result_type.one;
		case 2:
			return leaderboard_result.result_type.two;
		case 3:
			return leaderboard_result.result_type.three;
		case 4:
			return leaderboard_result.result_type.four;
		default:
			source.ThrowEnumException(typeof(leaderboard_result.result_type), number);
			return default(leaderboard_result.result_type);
		}
	}

	/// <summary>
	/// Unlike the other enums here, this one starts at 0. no is written as 0 and leaderboard as 5.
	/// </summary>
	private static void Write(target.type_enum value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case target.type_enum.no:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case target.type_enum.win:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case target.type_enum.score:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case target.type_enum.combo:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case target.type_enum.level:
			ProtoWriter.WriteInt32(4, dest);
			break;
		case target.type_enum.leaderboard:
			ProtoWriter.WriteInt32(5, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Accepts 0 to 5, mirroring the Write above. For example, 4 reads back as level.
	/// </summary>
	private static target.type_enum Read(target.type_enum value, ProtoReader source)
	{
		int number = source.ReadInt32();
		switch (number)
		{
		case 0:
			return target.type_enum.no;
		case 1:
			return target.type_enum.win;
		case 2:
			return target.type_enum.score;
		case 3:
			return target.type_enum.combo;
		case 4:
			return target.type_enum.level;
		case 5:
			return target.type_enum.leaderboard;
		default:
			source.ThrowEnumException(typeof(target.type_enum), number);
			return default(target.type_enum);
		}
	}

	/// <summary>
	/// Numbered 0 to 2; common is 0.
	/// </summary>
	private static void Write(target.class_enum value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case target.class_enum.common:
			ProtoWriter.WriteInt32(0, dest);
			break;
		case target.class_enum.daily:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case target.class_enum.leaderboard:
			ProtoWriter.WriteInt32(2, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	private static target.class_enum Read(target.class_enum value, ProtoReader source)
	{
		int number = source.ReadInt32();
		switch (number)
		{
		case 0:
			return target.class_enum.common;
		case 1:
			return target.class_enum.daily;
		case 2:
			return target.class_enum.leaderboard;
		default:
			source.ThrowEnumException(typeof(target.class_enum), number);
			return default(target.class_enum);
		}
	}

	/// <summary>
	/// Numbered 1 to 3 in declaration order, so gift is written as 2.
	/// </summary>
	private static void Write(ads_reward.type_enum value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case ads_reward.type_enum.ads:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case ads_reward.type_enum.gift:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case ads_reward.type_enum.reward:
			ProtoWriter.WriteInt32(3, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	private static ads_reward.type_enum Read(ads_reward.type_enum value, ProtoReader source)
	{
		int number = source.ReadInt32();
		switch (number)
		{
		case 1:
			return ads_reward.type_enum.ads;
		case 2:
			return ads_reward.type_enum.gift;
		case 3:
			return ads_reward.type_enum.reward;
		default:
			source.ThrowEnumException(typeof(ads_reward.type_enum), number);
			return default(ads_reward.type_enum);
		}
	}

	private static void Write(prize_item value, ProtoWriter dest)
	{
		// Only the exact prize_item type is accepted, so a derived instance is rejected before any
		// bytes are written.
		if (value.GetType() != typeof(prize_item))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(prize_item), value.GetType());
		}
		string type = value.type;
		// A null type writes no field 1, so a later Read leaves type at whatever the new instance
		// holds.
		if (type != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(type, dest);
		}
		int items_id = value.items_id;
		// items_id and quantity are written unconditionally, including when they are zero.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(items_id, dest);
		int quantity = value.quantity;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(quantity, dest);
		// Re-emits unknown fields that Read stored as extension data, so they survive a read/write
		// round trip.
		ProtoWriter.AppendExtensionData(value, dest);
	}

	private static prize_item Read(prize_item value, ProtoReader source)
	{
		// ReadFieldHeader returns 0 at the end of the message, which ends the loop.
		while (source.ReadFieldHeader() > 0)
		{
			switch (source.FieldNumber)
			{
			case 1:
			{
				// The instance is created lazily and registered with NoteObject before any field
				// is assigned. Every case repeats this so a null value can be passed in.
				if (value == null)
				{
					prize_item created = new prize_item();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				string text = source.ReadString();
				// Only a non-null string overwrites type.
				if (text != null)
				{
					value.type = text;
				}
				break;
			}
			case 2:
			{
				if (value == null)
				{
					prize_item created = new prize_item();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				value.items_id = source.ReadInt32();
				break;
			}
			case 3:
			{
				if (value == null)
				{
					prize_item created = new prize_item();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				value.quantity = source.ReadInt32();
				break;
			}
			// Field numbers other than 1 to 3 are not dropped; they are kept as extension data on
			// the instance for Write to append.
			default:
			{
				if (value == null)
				{
					prize_item created = new prize_item();
					ProtoReader.NoteObject(created, source);
					value = created;
				}
				source.AppendExtensionData(value);
				break;
			}
			}
		}
		// An empty message with no fields still returns a fresh, registered prize_item rather than
		// null.
		if (value == null)
		{
			prize_item created = new prize_item();
			ProtoReader.NoteObject(created, source);
			value = created;
		}
		return value;
	}

	/// <summary>
	/// normal, special and gold are written as 1, 2 and 3.
	/// </summary>
	private static void Write(shop_deal_card.box_enum value, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (value)
		{
		case shop_deal_card.box_enum.normal:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case shop_deal_card.box_enum.special:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case shop_deal_card.box_enum.gold:
			ProtoWriter.WriteInt32(3, dest);
			break;
		default:
			ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	private static shop_deal_card.box_enum Read(shop_deal_card.box_enum value, ProtoReader source)
	{
		int number = source.ReadInt32();
		switch (number)
		{
		case 1:
			return shop_deal_card.box_enum.normal;
		case 2:
			return shop_deal_card.box_enum.special;
		case 3:
			return shop_deal_card.box_enum.gold;
		default:
			source.ThrowEnumException(typeof(shop_deal_card.box_enum), number);
			return default(shop_deal_card.box_enum);
		}
	}

	/// <summary>
	/// Returns the stored key for a known type and -1 otherwise.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
		if (knownTypes.TryGetValue(type, out var value))
		{
			return value;
		}
		return -1;
	}
}
