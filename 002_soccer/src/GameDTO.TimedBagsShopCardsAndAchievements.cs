public sealed partial class GameDTO : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Reads a start_timed_bag_for_slot_response one field at a time until ReadFieldHeader returns
	/// 0 at the end of the message or sub-message. When obj is null, each branch creates the
	/// instance on the first field it meets and registers it with NoteObject before reading content
	/// into it, so an instance is built only once the message turns out to have data.
	/// </summary>
	private static soccer.start_timed_bag_for_slot_response Read(soccer.start_timed_bag_for_slot_response obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0)
		switch (reader.FieldNumber) {
			case 1:
				if (obj == null) {
					soccer.start_timed_bag_for_slot_response tmp = new soccer.start_timed_bag_for_slot_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				// The wire carries the protobuf number, not the C# enum value. 1 maps to
				// NO_PURCHASE, 2 to NOT_ENOUGH_RESOURCES and 3 to ERROR. Any other number, such as
				// 0 or 4, makes the reader throw rather than store an unknown result.
				int tmp_result = reader.ReadInt32();
				switch (tmp_result) {
					case 1: obj.result = soccer.start_timed_bag_for_slot_response.result_enum.NO_PURCHASE; break;
					case 2: obj.result = soccer.start_timed_bag_for_slot_response.result_enum.NOT_ENOUGH_RESOURCES; break;
					case 3: obj.result = soccer.start_timed_bag_for_slot_response.result_enum.ERROR; break;
					default: reader.ThrowEnumException(typeof(soccer.start_timed_bag_for_slot_response.result_enum), tmp_result); break;
				}
			break;
			case 2:
				if (obj == null) {
					soccer.start_timed_bag_for_slot_response tmp = new soccer.start_timed_bag_for_slot_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				var tmpList_user_timed_bags = obj.user_timed_bags;
				if (tmpList_user_timed_bags == null)
				{
					tmpList_user_timed_bags = new System.Collections.Generic.List<soccer.user_timed_bag>();
				}
				// Each list element arrives as its own length-delimited field 2. After one element
				// is read, TryReadFieldHeader(field) consumes the next header only if it has the
				// same field number, so a run of consecutive entries is read without going back to
				// the outer switch. If a different field comes in between, the loop stops, and a
				// later field 2 enters this case again.
				int field = reader.FieldNumber;
				do {
					// StartSubItem limits the reader to the element's length prefix, so the nested
					// Read stops at the element's end. EndSubItem must follow it to close that
					// limit and return to the enclosing message.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Passing null as the target makes the nested Read build a separate
					// user_timed_bag for each element, so consecutive entries never share an
					// instance.
					soccer.user_timed_bag item = GameDTO.Read((soccer.user_timed_bag)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					tmpList_user_timed_bags.Add(item);
				}
				while (reader.TryReadFieldHeader(field));
			break;
			default:
				if (obj == null) {
					soccer.start_timed_bag_for_slot_response tmp = new soccer.start_timed_bag_for_slot_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				// Unknown field numbers are kept on the object as extension data instead of being
				// dropped. The Write methods in this class append them again through
				// AppendExtensionData.
				reader.AppendExtensionData(obj);
			break;
		}
		// An empty message never enters the loop. This block makes sure a registered, non-null
		// instance is still returned when there are zero fields.
		if (obj == null) {
			soccer.start_timed_bag_for_slot_response tmp = new soccer.start_timed_bag_for_slot_response();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	private static void Write(soccer.open_timed_bag_for_slot_request obj, ProtoBuf.ProtoWriter writer) {
		// The exact-type comparison rejects any subclass, because this method serializes only the
		// fields declared on open_timed_bag_for_slot_request itself.
		if (obj.GetType() != typeof(soccer.open_timed_bag_for_slot_request))
		{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.open_timed_bag_for_slot_request), obj.GetType()); }
		// slot is written every time, with no default check, so a value of 0 still puts a header
		// and a one-byte varint on the wire.
		int tmp_slot = obj.slot;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(tmp_slot, writer);
		// Unknown fields that Read captured are appended after the known fields, so they survive a
		// read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static soccer.open_timed_bag_for_slot_request Read(soccer.open_timed_bag_for_slot_request obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0)
		switch (reader.FieldNumber) {
			case 1:
				if (obj == null) {
					soccer.open_timed_bag_for_slot_request tmp = new soccer.open_timed_bag_for_slot_request();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				int tmp_slot_1 = reader.ReadInt32();
				obj.slot = tmp_slot_1;
			break;
			default:
				if (obj == null) {
					soccer.open_timed_bag_for_slot_request tmp = new soccer.open_timed_bag_for_slot_request();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				reader.AppendExtensionData(obj);
			break;
		}
		if (obj == null) {
			soccer.open_timed_bag_for_slot_request tmp = new soccer.open_timed_bag_for_slot_request();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	/// <summary>
	/// Writes result as field 1, then each items_won entry as field 3 and each user_timed_bags
	/// entry as field 4, every entry as a length-delimited sub-message.
	/// </summary>
	private static void Write(soccer.open_timed_bag_for_slot_response obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.open_timed_bag_for_slot_response))
		{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.open_timed_bag_for_slot_response), obj.GetType()); }
		soccer.open_timed_bag_for_slot_response.result_enum val_result = obj.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// This mapping must stay the inverse of the one in the matching Read: ERROR is 1 and
		// NOT_ENOUGH_RESOURCES is 2. Any other enum value throws from the writer, so such a result
		// cannot be serialized. The numbering differs from start_timed_bag_for_slot_response,
		// where ERROR is 3.
		switch (val_result) {
			case soccer.open_timed_bag_for_slot_response.result_enum.ERROR:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
			case soccer.open_timed_bag_for_slot_response.result_enum.NOT_ENOUGH_RESOURCES:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
			default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val_result); break;
		}
		var val_items_won = obj.items_won;
		// A null list writes nothing, and so does an empty one. Each element gets its own header,
		// which is the unpacked layout that the Read loop built on TryReadFieldHeader consumes.
		if (val_items_won != null)
		{
			foreach (soccer.item_won item in val_items_won)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				// StartSubItem opens the length-delimited frame for the element, and EndSubItem
				// closes it once the nested Write has produced the element's bytes. The pair must
				// enclose exactly one nested Write.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				GameDTO.Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		var val_user_timed_bags = obj.user_timed_bags;
		if (val_user_timed_bags != null)
		{
			foreach (soccer.user_timed_bag user_timed_bag in val_user_timed_bags)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(user_timed_bag, writer);
				GameDTO.Write(user_timed_bag, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads the layout that Write produces: field 1 is result, field 3 is items_won and field 4 is
	/// user_timed_bags. Any other field number, field 2 included, is kept as extension data.
	/// </summary>
	private static soccer.open_timed_bag_for_slot_response Read(soccer.open_timed_bag_for_slot_response obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0)
		switch (reader.FieldNumber) {
			case 1:
				if (obj == null) {
					soccer.open_timed_bag_for_slot_response tmp = new soccer.open_timed_bag_for_slot_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				int tmp_result = reader.ReadInt32();
				// For example, a varint 2 gives NOT_ENOUGH_RESOURCES, while 3, which means ERROR
				// in start_timed_bag_for_slot_response, throws here.
				switch (tmp_result) {
					case 1: obj.result = soccer.open_timed_bag_for_slot_response.result_enum.ERROR; break;
					case 2: obj.result = soccer.open_timed_bag_for_slot_response.result_enum.NOT_ENOUGH_RESOURCES; break;
					default: reader.ThrowEnumException(typeof(soccer.open_timed_bag_for_slot_response.result_enum), tmp_result); break;
				}
			break;
			case 3:
				if (obj == null) {
					soccer.open_timed_bag_for_slot_response tmp = new soccer.open_timed_bag_for_slot_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				var tmpList_items_won = obj.items_won;
				if (tmpList_items_won == null)
				{
					tmpList_items_won = new System.Collections.Generic.List<soccer.item_won>();
				}
				int field = reader.FieldNumber;
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The element is read with a null target, so every item_won on the wire
					// becomes its own instance before it is added.
					soccer.item_won item = GameDTO.Read((soccer.item_won)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					tmpList_items_won.Add(item);
				}
				while (reader.TryReadFieldHeader(field));
			break;
			case 4:
				if (obj == null) {
					soccer.open_timed_bag_for_slot_response tmp = new soccer.open_timed_bag_for_slot_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				var tmpList_user_timed_bags = obj.user_timed_bags;
				if (tmpList_user_timed_bags == null)
				{
					tmpList_user_timed_bags = new System.Collections.Generic.List<soccer.user_timed_bag>();
				}
				// The list uses the same consecutive-run logic as items_won, but keyed on field 4.
				// A user_timed_bags run that is interleaved with items_won entries is read in
				// several passes through this case.
				int field2 = reader.FieldNumber;
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					soccer.user_timed_bag item = GameDTO.Read((soccer.user_timed_bag)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					tmpList_user_timed_bags.Add(item);
				}
				while (reader.TryReadFieldHeader(field2));
			break;
			default:
				if (obj == null) {
					soccer.open_timed_bag_for_slot_response tmp = new soccer.open_timed_bag_for_slot_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				reader.AppendExtensionData(obj);
			break;
		}
		if (obj == null) {
			soccer.open_timed_bag_for_slot_response tmp = new soccer.open_timed_bag_for_slot_response();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	/// <summary>
	/// Writes cards as repeated sub-messages under field 1, then seconds_remaining as field 2. A
	/// null cards list contributes no bytes.
	/// </summary>
	private static void Write(soccer.shop_cards obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.shop_cards))
		{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.shop_cards), obj.GetType()); }
		var val_cards = obj.cards;
		if (val_cards != null)
		{
			foreach (soccer.shop_card card in val_cards)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(card, writer);
				GameDTO.Write(card, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// seconds_remaining is written every time, so 0 still appears on the wire, and a reader
		// sees it as an explicit value.
		int tmp_seconds_remaining = obj.seconds_remaining;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(tmp_seconds_remaining, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads cards from field 1 and seconds_remaining from field 2. Unknown fields are kept as
	/// extension data, and an empty message still returns a new, registered instance.
	/// </summary>
	private static soccer.shop_cards Read(soccer.shop_cards obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0)
		switch (reader.FieldNumber) {
			case 1:
				if (obj == null) {
					soccer.shop_cards tmp = new soccer.shop_cards();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				var tmpList_cards = obj.cards;
				if (tmpList_cards == null)
				{
					tmpList_cards = new System.Collections.Generic.List<soccer.shop_card>();
				}
				int field = reader.FieldNumber;
				do {
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					soccer.shop_card item = GameDTO.Read((soccer.shop_card)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
					tmpList_cards.Add(item);
				}
				while (reader.TryReadFieldHeader(field));
			break;
			case 2:
				if (obj == null) {
					soccer.shop_cards tmp = new soccer.shop_cards();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				// If field 2 appears more than once, each occurrence overwrites the one before, so
				// the last value on the wire wins.
				int tmp_seconds_remaining_2 = reader.ReadInt32();
				obj.seconds_remaining = tmp_seconds_remaining_2;
			break;
			default:
				if (obj == null) {
					soccer.shop_cards tmp = new soccer.shop_cards();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				reader.AppendExtensionData(obj);
			break;
		}
		if (obj == null) {
			soccer.shop_cards tmp = new soccer.shop_cards();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	/// <summary>
	/// Writes token as field 1, reward as field 2, result as field 3 and origin as field 4. Only
	/// result is written unconditionally. The string and the two sub-messages are skipped when they
	/// are absent.
	/// </summary>
	private static void Write(soccer.ads_reward_token obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.ads_reward_token))
		{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.ads_reward_token), obj.GetType()); }
		string val_token = obj.token;
		string token_is_set = val_token;
		// Both null and the empty string are skipped. In either case a reader sees no field 1 and
		// leaves obj.token as the object was constructed.
		if (token_is_set != null && token_is_set != "")
		{
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(val_token, writer);
			}
		}
		soccer.ads_reward val_reward = obj.reward;
		if (val_reward != null)
		{
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val_reward, writer);
				GameDTO.Write(val_reward, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// result is written every time, NOT_OK as 1 and OK as 2. Any other enum value throws, so a
		// token with an unmapped result cannot be serialized.
		soccer.ads_reward_token.result_enum val_result = obj.result;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		switch (val_result) {
			case soccer.ads_reward_token.result_enum.NOT_OK:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
			case soccer.ads_reward_token.result_enum.OK:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
			default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val_result); break;
		}
		soccer.ads_reward_token_origin val_origin = obj.origin;
		if (val_origin != null)
		{
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val_origin, writer);
				GameDTO.Write(val_origin, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static soccer.ads_reward_token Read(soccer.ads_reward_token obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0)
		switch (reader.FieldNumber) {
			case 1:
				if (obj == null) {
					soccer.ads_reward_token tmp = new soccer.ads_reward_token();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				// Only a non-null string replaces obj.token. A field that is present therefore
				// always overwrites, and a missing field leaves the constructed value in place.
				string tmp_token_1 = reader.ReadString();
				if (tmp_token_1 != null)
				{
					obj.token = tmp_token_1;
				}
			break;
			case 2:
				if (obj == null) {
					soccer.ads_reward_token tmp = new soccer.ads_reward_token();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				// The current reward, which is null the first time, is passed to the nested Read
				// as its target. What comes back is stored only when it is non-null.
				soccer.ads_reward tmp_reward = obj.reward;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
				soccer.ads_reward tmp_reward_3 = GameDTO.Read(tmp_reward, reader);
				ProtoBuf.ProtoReader.EndSubItem(token, reader);
				soccer.ads_reward tmp_reward_2 = tmp_reward_3;
				if (tmp_reward_2 != null)
				{
					obj.reward = tmp_reward_2;
				}
			break;
			case 3:
				if (obj == null) {
					soccer.ads_reward_token tmp = new soccer.ads_reward_token();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				int tmp_result = reader.ReadInt32();
				switch (tmp_result) {
					case 1: obj.result = soccer.ads_reward_token.result_enum.NOT_OK; break;
					case 2: obj.result = soccer.ads_reward_token.result_enum.OK; break;
					default: reader.ThrowEnumException(typeof(soccer.ads_reward_token.result_enum), tmp_result); break;
				}
			break;
			case 4:
				if (obj == null) {
					soccer.ads_reward_token tmp = new soccer.ads_reward_token();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				soccer.ads_reward_token_origin tmp_origin = obj.origin;
				// This case uses a second token variable because all switch cases share one C#
				// scope, and case 2 already declares token. The origin is read with the same
				// pass-the-current-value pattern as reward.
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
				soccer.ads_reward_token_origin tmp_origin_3 = GameDTO.Read(tmp_origin, reader);
				ProtoBuf.ProtoReader.EndSubItem(token2, reader);
				soccer.ads_reward_token_origin tmp_origin_2 = tmp_origin_3;
				if (tmp_origin_2 != null)
				{
					obj.origin = tmp_origin_2;
				}
			break;
			default:
				if (obj == null) {
					soccer.ads_reward_token tmp = new soccer.ads_reward_token();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				reader.AppendExtensionData(obj);
			break;
		}
		if (obj == null) {
			soccer.ads_reward_token tmp = new soccer.ads_reward_token();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	/// <summary>
	/// Writes the single origin field as a varint, ALL as 1 and TIME as 2. Any other enum value
	/// throws.
	/// </summary>
	private static void Write(soccer.ads_reward_token_origin obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.ads_reward_token_origin))
		{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.ads_reward_token_origin), obj.GetType()); }
		soccer.ads_reward_token_origin.ads_reward_origin_enum val_origin = obj.origin;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch (val_origin) {
			case soccer.ads_reward_token_origin.ads_reward_origin_enum.ALL:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
			case soccer.ads_reward_token_origin.ads_reward_origin_enum.TIME:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
			default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val_origin); break;
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static soccer.ads_reward_token_origin Read(soccer.ads_reward_token_origin obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0)
		switch (reader.FieldNumber) {
			case 1:
				if (obj == null) {
					soccer.ads_reward_token_origin tmp = new soccer.ads_reward_token_origin();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				int tmp_origin = reader.ReadInt32();
				// This is the inverse of the Write mapping: 1 gives ALL and 2 gives TIME. Any
				// other number, including 0, throws.
				switch (tmp_origin) {
					case 1: obj.origin = soccer.ads_reward_token_origin.ads_reward_origin_enum.ALL; break;
					case 2: obj.origin = soccer.ads_reward_token_origin.ads_reward_origin_enum.TIME; break;
					default: reader.ThrowEnumException(typeof(soccer.ads_reward_token_origin.ads_reward_origin_enum), tmp_origin); break;
				}
			break;
			default:
				if (obj == null) {
					soccer.ads_reward_token_origin tmp = new soccer.ads_reward_token_origin();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				reader.AppendExtensionData(obj);
			break;
		}
		if (obj == null) {
			soccer.ads_reward_token_origin tmp = new soccer.ads_reward_token_origin();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	/// <summary>
	/// Writes each downloaded int as its own varint field 1, the unpacked form, with one header per
	/// value. A null list writes nothing.
	/// </summary>
	private static void Write(soccer.bundles_status obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.bundles_status))
		{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.bundles_status), obj.GetType()); }
		var val_downloaded = obj.downloaded;
		if (val_downloaded != null)
		{
			foreach (int item in val_downloaded)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static soccer.bundles_status Read(soccer.bundles_status obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0)
		switch (reader.FieldNumber) {
			case 1:
				if (obj == null) {
					soccer.bundles_status tmp = new soccer.bundles_status();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				var tmpList_downloaded = obj.downloaded;
				if (tmpList_downloaded == null)
				{
					tmpList_downloaded = new System.Collections.Generic.List<int>();
				}
				// Accepts both encodings of a repeated int. In the unpacked form, each value has
				// its own Variant header, and consecutive values are drained with
				// TryReadFieldHeader. In the packed form, one length-delimited field 1 holds
				// back-to-back varints, read until HasSubValue reports the sub-item is used up.
				// For example, bytes 08 05 08 07 give 5 and 7 through the first branch, and 0A 02
				// 05 07 give the same through the second.
				if (reader.WireType != ProtoBuf.WireType.String) { int field = reader.FieldNumber; do tmpList_downloaded.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(field)); }
				else
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
					tmpList_downloaded.Add(reader.ReadInt32());
					ProtoBuf.ProtoReader.EndSubItem(token, reader);
				}
			break;
			default:
				if (obj == null) {
					soccer.bundles_status tmp = new soccer.bundles_status();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				reader.AppendExtensionData(obj);
			break;
		}
		if (obj == null) {
			soccer.bundles_status tmp = new soccer.bundles_status();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	/// <summary>
	/// Writes id as field 1, always, including 0, followed by status as field 2.
	/// </summary>
	private static void Write(soccer.new_achievement_response obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.new_achievement_response))
		{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.new_achievement_response), obj.GetType()); }
		int tmp_id = obj.id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(tmp_id, writer);
		soccer.new_achievement_response.status_type val_status = obj.status;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		// The status codes are OK = 1, ERROR = 2, ALREADY_OWN = 3 and INVALID_ID = 100. The
		// matching Read uses the same table, so any wire value from 4 to 99 is rejected when read.
		switch (val_status) {
			case soccer.new_achievement_response.status_type.OK:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
			case soccer.new_achievement_response.status_type.ERROR:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
			case soccer.new_achievement_response.status_type.ALREADY_OWN:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
			case soccer.new_achievement_response.status_type.INVALID_ID:
				ProtoBuf.ProtoWriter.WriteInt32(100, writer);
			break;
			default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val_status); break;
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads id from field 1 and status from field 2. A repeated field overwrites the earlier
	/// value, and unknown fields go to extension data.
	/// </summary>
	private static soccer.new_achievement_response Read(soccer.new_achievement_response obj, ProtoBuf.ProtoReader reader) {
		while (reader.ReadFieldHeader() > 0)
		switch (reader.FieldNumber) {
			case 1:
				if (obj == null) {
					soccer.new_achievement_response tmp = new soccer.new_achievement_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				int tmp_id_1 = reader.ReadInt32();
				obj.id = tmp_id_1;
			break;
			case 2:
				if (obj == null) {
					soccer.new_achievement_response tmp = new soccer.new_achievement_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				int tmp_status = reader.ReadInt32();
				// For example, a varint 100 gives INVALID_ID, while 4 throws because it has no
				// entry in this table.
				switch (tmp_status) {
					case 1: obj.status = soccer.new_achievement_response.status_type.OK; break;
					case 2: obj.status = soccer.new_achievement_response.status_type.ERROR; break;
					case 3: obj.status = soccer.new_achievement_response.status_type.ALREADY_OWN; break;
					case 100: obj.status = soccer.new_achievement_response.status_type.INVALID_ID; break;
					default: reader.ThrowEnumException(typeof(soccer.new_achievement_response.status_type), tmp_status); break;
				}
			break;
			default:
				if (obj == null) {
					soccer.new_achievement_response tmp = new soccer.new_achievement_response();
					ProtoBuf.ProtoReader.NoteObject(tmp, reader);
					obj = tmp;
				}
				reader.AppendExtensionData(obj);
			break;
		}
		if (obj == null) {
			soccer.new_achievement_response tmp = new soccer.new_achievement_response();
			ProtoBuf.ProtoReader.NoteObject(tmp, reader);
			obj = tmp;
		}
		return obj;
	}
	/// <summary>
	/// Uses the same id and status encoding as new_achievement_response, with the same 1, 2, 3, 100
	/// status codes. It then writes reward, a user_info_update sub-message, as field 3, but only
	/// when it is not null.
	/// </summary>
	private static void Write(soccer.achievement_reward_response obj, ProtoBuf.ProtoWriter writer) {
		if (obj.GetType() != typeof(soccer.achievement_reward_response))
		{ ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.achievement_reward_response), obj.GetType()); }
		int tmp_id = obj.id;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(tmp_id, writer);
		soccer.achievement_reward_response.status_type val_status = obj.status;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		switch (val_status) {
			case soccer.achievement_reward_response.status_type.OK:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
			case soccer.achievement_reward_response.status_type.ERROR:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
			case soccer.achievement_reward_response.status_type.ALREADY_OWN:
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
			case soccer.achievement_reward_response.status_type.INVALID_ID:
				ProtoBuf.ProtoWriter.WriteInt32(100, writer);
			break;
			default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, val_status); break;
		}
		// reward is optional: a null value writes no field 3 at all, not an empty sub-message.
		soccer.user_info_update val_reward = obj.reward;
		if (val_reward != null)
		{
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				// The reward bytes are framed by StartSubItem and EndSubItem like the other nested
				// messages in this class, so a reader can skip field 3 as a whole.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val_reward, writer);
				GameDTO.Write(val_reward, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
