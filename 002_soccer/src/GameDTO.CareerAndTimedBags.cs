/*
 * Encodes and decodes a set of soccer message types in the protobuf wire format by hand, through
 * static Read and Write overloads on the partial GameDTO type model. Each Read walks field headers
 * until the reader reports the end of the current message, creates its target object lazily on the
 * first field and registers it with the reader, stores known fields, keeps unknown ones as
 * extension data, and returns an empty object when no field arrived. Each Write accepts only the
 * exact runtime type and emits fields in ascending field-number order. List items are nested as
 * length-delimited sub-items written by the overload for the item type, and retained extension
 * data is appended last. A type's Read and Write must agree on field numbers, wire types and enum
 * codes for a round trip to reproduce the data.
 */
using System;
using System.Collections.Generic;

    public sealed partial class GameDTO : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Builds a career_sp_request from the reader, filling the given instance, or a new one
        /// when it is null. Field 1 holds career_stage as an int32, and every other field is kept
        /// as extension data. For the input bytes 0x08 0x05, the loop sees field 1, reads 5 into
        /// career_stage, and then stops when the next header read reports no further field.
        /// </summary>
        private static global::soccer.career_sp_request Read(global::soccer.career_sp_request instance, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            // ReadFieldHeader yields the next field number, or zero once the current message or
            // sub-item has no bytes left, which ends the loop. A field number seen twice is
            // handled twice, so for a scalar field the last occurrence wins.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created only when a field actually arrives. A
                        // caller-supplied instance is therefore filled in place and never
                        // replaced.
                        if (instance == null)
                        {
                            global::soccer.career_sp_request local1 = new global::soccer.career_sp_request();
                            // NoteObject registers the newly created object with the reader before
                            // any of its fields are filled. Every branch that creates an instance
                            // repeats this step.
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        // Any int32 value is stored as read, including zero and negatives; no
                        // range check is applied here.
                        int num = reader.ReadInt32();
                        instance.career_stage = num;
                        continue;
                    default:
                        // Unknown fields are not dropped. The instance must exist first because
                        // AppendExtensionData stores the raw field on it, and the Write overloads
                        // in this file emit such data again through
                        // ProtoWriter.AppendExtensionData.
                        if (instance == null)
                        {
                            global::soccer.career_sp_request local2 = new global::soccer.career_sp_request();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            // Arriving here with no instance means the message carried no fields at all, for
            // example an empty sub-item. An empty object is created so that callers never receive
            // null.
            if (instance == null)
            {
                global::soccer.career_sp_request local = new global::soccer.career_sp_request();
                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                instance = local;
            }
            return instance;
        }

        /// <summary>
        /// Writes a career_reward as repeated field 1, one length-delimited sub-item per entry of
        /// prize, followed by any retained extension data. A null prize list and an empty one both
        /// produce no field bytes.
        /// </summary>
        private static void Write(global::soccer.career_reward instance, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact runtime type is accepted; any subclass instance is passed to
            // ThrowUnexpectedSubtype instead of being written with this layout. The caller must
            // pass a non-null instance, because GetType is called on it first.
            if (instance.GetType() != typeof (global::soccer.career_reward))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.career_reward), instance.GetType());
            List<global::soccer.user_info_update> local1 = instance.prize;
            // A null list is skipped entirely rather than written as an empty field, since
            // protobuf has no separate encoding for an empty repeated field.
            if (local1 != null)
            {
                List<global::soccer.user_info_update> local2 = local1;
                using (List<global::soccer.user_info_update>.Enumerator enumerator = local2.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        global::soccer.user_info_update instance1 = enumerator.Current;
                        // Each item carries its own header, field 1 with wire type String
                        // (length-delimited). On the wire this is the tag byte 0x0A, from (1 << 3)
                        // | 2.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // StartSubItem and EndSubItem bracket the nested write so that the writer
                        // can prefix the item's bytes with their length. The nested Write for
                        // user_info_update must run between them, and the token from StartSubItem
                        // must go to the matching EndSubItem.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)instance1, writer);
                        GameDTO.Write(instance1, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Extension data captured by Read is written after the known fields. Unknown fields
            // therefore survive a read-then-write round trip, although they move to the end of the
            // message.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }

        /// <summary>
        /// Reads a career_reward whose field 1 is repeated. Each occurrence is a length-delimited
        /// sub-item, decoded by the user_info_update Read overload and added to the list taken from
        /// prize, or to a fresh list when prize is null.
        /// </summary>
        private static global::soccer.career_reward Read(global::soccer.career_reward instance, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::soccer.career_reward local1 = new global::soccer.career_reward();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        
                        // When prize is already non-null, that list is reused. Reading into an
                        // instance that already holds entries therefore appends to them rather
                        // than clearing them.
                        List<global::soccer.user_info_update> local2 = instance.prize;
                        
                        if (local2 == null)
                            local2 = new List<global::soccer.user_info_update>();
                        // The current field number is saved so that the do-while loop below can
                        // keep consuming consecutive entries with that same number.
                        // TryReadFieldHeader advances only when the next header matches, and
                        // leaves any other field for the outer loop.
                        int local6 = reader.FieldNumber;
                        // If three prize items arrive back to back, the first is read after the
                        // outer header and the next two via TryReadFieldHeader. The do-while runs
                        // three times, and the outer loop sees only the header that follows them.
                        do
                        {
                            List<global::soccer.user_info_update> local3 = local2;
                            // StartSubItem limits the reader to the current item's length prefix,
                            // so the nested Read stops at the item's end, where its
                            // ReadFieldHeader returns zero. EndSubItem then restores the outer
                            // limit and must receive the same token.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Passing null makes the nested Read create a fresh user_info_update
                            // for every element, including one whose sub-item is empty.
                            global::soccer.user_info_update local4 = Read((global::soccer.user_info_update)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            local3.Add(local4);
                        }
                        while (reader.TryReadFieldHeader(local6));
                        
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::soccer.career_reward local5 = new global::soccer.career_reward();
                            global::ProtoBuf.ProtoReader.NoteObject(local5, reader);
                            instance = local5;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            if (instance == null)
            {
                global::soccer.career_reward local = new global::soccer.career_reward();
                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                instance = local;
            }
            return instance;
        }

        /// <summary>
        /// Uses the same layout as the career_reward writer, applied to the progress list. Each
        /// friend_progress becomes a length-delimited field 1 written by its own Write overload,
        /// and a null or empty list yields no bytes.
        /// </summary>
        private static void Write(global::soccer.career_friends_progress instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof (global::soccer.career_friends_progress))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.career_friends_progress), instance.GetType());
            List<global::soccer.friend_progress> local1 = instance.progress;
            if (local1 != null)
            {
                List<global::soccer.friend_progress> local2 = local1;
                using (List<global::soccer.friend_progress>.Enumerator enumerator = local2.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        global::soccer.friend_progress instance1 = enumerator.Current;
                        // Tag byte 0x0A, meaning field 1 with wire type String, precedes every
                        // element, so the reader sees one field-1 entry per list item.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        // The nested friend_progress write must stay between StartSubItem and
                        // EndSubItem so that its length prefix covers exactly its bytes.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)instance1, writer);
                        GameDTO.Write(instance1, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }

        /// <summary>
        /// Mirrors the writer above. Consecutive field-1 entries are decoded one sub-item at a time
        /// with the friend_progress Read overload, and all other fields go to extension data.
        /// </summary>
        private static global::soccer.career_friends_progress Read(global::soccer.career_friends_progress instance, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::soccer.career_friends_progress local1 = new global::soccer.career_friends_progress();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        // When progress is already non-null, the existing list is reused, so
                        // entries read here follow any that the instance held before.
                        List<global::soccer.friend_progress> local2 = instance.progress;
                        if (local2 == null)
                            local2 = new List<global::soccer.friend_progress>();
                        // Saving the field number lets TryReadFieldHeader pull in each following
                        // field-1 entry without returning to the outer switch. A run of four items
                        // costs one outer iteration and four passes of the do-while.
                        int local6 = reader.FieldNumber;
                        do
                        {
                            List<global::soccer.friend_progress> local3 = local2;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Each element starts from null, so its Read always creates a new
                            // friend_progress, even when the sub-item has no fields.
                            global::soccer.friend_progress local4 = Read((global::soccer.friend_progress)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            local3.Add(local4);
                        }
                        while (reader.TryReadFieldHeader(local6));
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::soccer.career_friends_progress local5 = new global::soccer.career_friends_progress();
                            global::ProtoBuf.ProtoReader.NoteObject(local5, reader);
                            instance = local5;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            if (instance == null)
            {
                global::soccer.career_friends_progress local = new global::soccer.career_friends_progress();
                global::ProtoBuf.ProtoReader.NoteObject(local, reader);
                instance = local;
            }
            return instance;
        }

        /// <summary>
        /// Writes three int32 varints in order: field 1 player_wins, field 2 career_stage, field 3
        /// match_duration. Unlike strings and lists, these fields are written unconditionally, so
        /// zeros still cost a header and a byte. For player_wins 3, career_stage 2 and
        /// match_duration 90, the output is 0x08 0x03 0x10 0x02 0x18 0x5A.
        /// </summary>
        private static void Write(global::soccer.career_sp_end instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof (global::soccer.career_sp_end))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.career_sp_end), instance.GetType());
            int num1 = instance.player_wins;
            // The Variant wire type here pairs with ReadInt32 in the Read overload. The header and
            // the value must be written together, header first, for the reader to parse them.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num1, writer);
            int num2 = instance.career_stage;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
            int num3 = instance.match_duration;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }

        /// <summary>
        /// Reads the three int32 fields by number, in whatever order they arrive. A field missing
        /// from the input leaves the matching member at the value the instance already had.
        /// </summary>
        private static global::soccer.career_sp_end Read(global::soccer.career_sp_end instance, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::soccer.career_sp_end local1 = new global::soccer.career_sp_end();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        // Field 1 maps to player_wins; a repeated field 1 overwrites the earlier
                        // value.
                        int num1 = reader.ReadInt32();
                        instance.player_wins = num1;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::soccer.career_sp_end local1 = new global::soccer.career_sp_end();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        // Field 2 maps to career_stage, matching the order used by Write.
                        int num2 = reader.ReadInt32();
                        instance.career_stage = num2;
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            global::soccer.career_sp_end local1 = new global::soccer.career_sp_end();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        // Field 3 maps to match_duration and is stored without any range check.
                        int num3 = reader.ReadInt32();
                        instance.match_duration = num3;
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::soccer.career_sp_end local1 = new global::soccer.career_sp_end();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            if (instance == null)
            {
                global::soccer.career_sp_end local1 = new global::soccer.career_sp_end();
                global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                instance = local1;
            }
            return instance;
        }
        
        /// <summary>
        /// Writes two repeated message fields: friend_online entries as field 1 and
        /// friend_challenge entries as field 2. Each entry is a length-delimited sub-item written
        /// by its element type's overload. All field-1 items are emitted before any field-2 item,
        /// so each run arrives consecutively at the reader.
        /// </summary>
        private static void Write(global::soccer.friends_activity instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof(global::soccer.friends_activity))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.friends_activity), instance.GetType());
            List<global::soccer.friend_online> local1 = instance.friend_online_activity_data;
            if (local1 != null)
            {
                List<global::soccer.friend_online> local2 = local1;
                using (List<global::soccer.friend_online>.Enumerator enumerator = local2.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        global::soccer.friend_online instance1 = enumerator.Current;
                        // Field 1 with wire type String gives the tag byte 0x0A before each
                        // friend_online sub-item.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)instance1, writer);
                        GameDTO.Write(instance1, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // The challenge list is handled independently of the online list; a null value in
            // either one skips only that field.
            List<global::soccer.friend_challenge> local3 = instance.friend_challenge_activity_data;
            if (local3 != null)
            {
                List<global::soccer.friend_challenge> local4 = local3;
                using (List<global::soccer.friend_challenge>.Enumerator enumerator = local4.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        global::soccer.friend_challenge instance1 = enumerator.Current;
                        // Field 2 with wire type String gives the tag byte 0x12, from (2 << 3) |
                        // 2, which routes these items to case 2 in Read.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)instance1, writer);
                        GameDTO.Write(instance1, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Any retained unknown fields follow both lists.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }

        /// <summary>
        /// Decodes the two repeated fields separately: the field number selects the list and the
        /// element reader. Each run of consecutive entries with the same number is consumed in one
        /// pass of its case, and unknown fields go to extension data.
        /// </summary>
        private static global::soccer.friends_activity Read(global::soccer.friends_activity instance, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::soccer.friends_activity local3 = new global::soccer.friends_activity();
                            global::ProtoBuf.ProtoReader.NoteObject(local3, reader);
                            instance = local3;
                        }
                        // An existing friend_online_activity_data list is reused, so new entries
                        // follow those already present.
                        List<global::soccer.friend_online> local4 = instance.friend_online_activity_data;
                        if (local4 == null)
                            local4 = new List<global::soccer.friend_online>();
                        // The number saved here is 1; the do-while continues only while the next
                        // header is also field 1.
                        int local8 = reader.FieldNumber;
                        do
                        {
                            List<global::soccer.friend_online> local5 = local4;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Every friend_online starts from null, so its Read creates a new
                            // object for each sub-item.
                            global::soccer.friend_online local6 = Read((global::soccer.friend_online)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            local5.Add(local6);
                        }
                        while (reader.TryReadFieldHeader(local8));
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::soccer.friends_activity local3 = new global::soccer.friends_activity();
                            global::ProtoBuf.ProtoReader.NoteObject(local3, reader);
                            instance = local3;
                        }
                        // An existing friend_challenge_activity_data list is reused in the same
                        // way as the online list.
                        List<global::soccer.friend_challenge> local7 = instance.friend_challenge_activity_data;
                        if (local7 == null)
                            local7 = new List<global::soccer.friend_challenge>();
                        // The number saved here is 2, so a following field-1 header ends this run
                        // and returns control to the outer switch.
                        int local9 = reader.FieldNumber;
                        do
                        {
                            List<global::soccer.friend_challenge> local5 = local7;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::soccer.friend_challenge local6 = Read((global::soccer.friend_challenge)null, reader);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            local5.Add(local6);
                        }
                        while (reader.TryReadFieldHeader(local9));
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::soccer.friends_activity local3 = new global::soccer.friends_activity();
                            global::ProtoBuf.ProtoReader.NoteObject(local3, reader);
                            instance = local3;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            if (instance == null)
            {
                global::soccer.friends_activity local3 = new global::soccer.friends_activity();
                global::ProtoBuf.ProtoReader.NoteObject(local3, reader);
                instance = local3;
            }
            return instance;
        }
        
        /// <summary>
        /// Writes field 1 id only when it is not null, field 2 quantity always as an int32 varint,
        /// and then every string in additional_data as its own field 3. A quantity of 300 is
        /// written as tag 0x10 followed by the varint bytes 0xAC 0x02.
        /// </summary>
        private static void Write(global::soccer.purchase_other instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof (global::soccer.purchase_other))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.purchase_other), instance.GetType());
            string local1 = instance.id;
            // A null id writes nothing, so the reader leaves id at whatever value the target
            // instance already had.
            if (local1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(local1, writer);
            }
            int num = instance.quantity;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            // The strings are repeated as separate field-3 entries, each with its own header and
            // length. This matches the do-while in Read, which calls ReadString once per
            // consecutive header.
            List<string> local2 = instance.additional_data;
            if (local2 != null)
            {
                List<string> local3 = local2;
                using (List<string>.Enumerator enumerator = local3.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        string local5 = enumerator.Current;
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.ProtoWriter.WriteString(local5, writer);
                    }
                }
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }

        /// <summary>
        /// Reads id from field 1, quantity from field 2 and any number of field-3 strings, and
        /// keeps unrecognised fields as extension data.
        /// </summary>
        private static global::soccer.purchase_other Read(global::soccer.purchase_other instance, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::soccer.purchase_other local1 = new global::soccer.purchase_other();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        string local3 = reader.ReadString();
                        // Only a non-null result from ReadString replaces id; otherwise the
                        // previous value stays.
                        if (local3 != null)
                            instance.id = local3;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::soccer.purchase_other local1 = new global::soccer.purchase_other();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        // Quantity is stored as read, and a later field 2 overwrites an earlier
                        // one.
                        int local4 = reader.ReadInt32();
                        instance.quantity = local4;
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            global::soccer.purchase_other local1 = new global::soccer.purchase_other();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        // When additional_data is non-null, its current entries are kept and the
                        // newly read strings follow them.
                        List<string> local2 = instance.additional_data;
                        if (local2 == null)
                            local2 = new List<string>();
                        // The saved field number is 3, so consecutive string entries are read in
                        // one pass. For two strings written back to back, the do-while adds both
                        // before the outer loop continues.
                        int local5 = reader.FieldNumber;
                        do
                        {
                            local2.Add(reader.ReadString());
                        }
                        while (reader.TryReadFieldHeader(local5));
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::soccer.purchase_other local1 = new global::soccer.purchase_other();
                            global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                            instance = local1;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            if (instance == null)
            {
                global::soccer.purchase_other local1 = new global::soccer.purchase_other();
                global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                instance = local1;
            }
            return instance;
        }
        
        /// <summary>
        /// Writes purchase_id as field 1 when it is not null, and result as field 2. Each enum
        /// member is translated to an explicit wire code: OK is 1, NOT_FOUND 2, NOT_ENOUGH_MONEY 3,
        /// INTERNAL_ERROR 4 and INVALID_ID 5.
        /// </summary>
        private static void Write(global::soccer.purchase_other_result instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof (global::soccer.purchase_other_result))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.purchase_other_result), instance.GetType());
            string local1 = instance.purchase_id;
            if (local1 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(local1, writer);
            }
            global::soccer.purchase_other_result.result_enum local2 = instance.result;
            // The field-2 header is written before the switch, so an unmapped result raises its
            // exception after the header bytes are already in the output.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // The switch fixes the wire codes independently of the enum's underlying numbers. The
            // Read switch below must use the same table, or values will not survive a round trip.
            switch (local2)
            {
                case global::soccer.purchase_other_result.result_enum.OK:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::soccer.purchase_other_result.result_enum.NOT_FOUND:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::soccer.purchase_other_result.result_enum.NOT_ENOUGH_MONEY:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::soccer.purchase_other_result.result_enum.INTERNAL_ERROR:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::soccer.purchase_other_result.result_enum.INVALID_ID:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                // Any value outside the five listed members, such as an integer cast to the enum,
                // goes to ThrowEnumException.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) local2);
                    break;
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }

        /// <summary>
        /// Reads purchase_id from field 1 and maps the field-2 wire code back to result_enum.
        /// Unknown fields are kept as extension data.
        /// </summary>
        private static global::soccer.purchase_other_result Read(global::soccer.purchase_other_result instance, global::ProtoBuf.ProtoReader reader)
        {
            // local1 starts at the enum's default value and is declared outside the loop. It
            // changes only when field 2 carries a known code, and each field-2 occurrence assigns
            // result again.
            global::soccer.purchase_other_result.result_enum local1 = new global::soccer.purchase_other_result.result_enum();
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::soccer.purchase_other_result local2 = new global::soccer.purchase_other_result();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        string local4 = reader.ReadString();
                        // A non-null string from ReadString replaces purchase_id; otherwise the
                        // earlier value is left in place.
                        if (local4 != null)
                            instance.purchase_id = local4;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::soccer.purchase_other_result local2 = new global::soccer.purchase_other_result();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        int local5 = reader.ReadInt32();
                        // Decodes with the same table that Write uses, so a NOT_ENOUGH_MONEY
                        // result arrives as 3 and maps back to NOT_ENOUGH_MONEY.
                        switch (local5)
                        {
                            case 1:
                                local1 = global::soccer.purchase_other_result.result_enum.OK;
                                break;
                            case 2:
                                local1 = global::soccer.purchase_other_result.result_enum.NOT_FOUND;
                                break;
                            case 3:
                                local1 = global::soccer.purchase_other_result.result_enum.NOT_ENOUGH_MONEY;
                                break;
                            case 4:
                                local1 = global::soccer.purchase_other_result.result_enum.INTERNAL_ERROR;
                                break;
                            case 5:
                                local1 = global::soccer.purchase_other_result.result_enum.INVALID_ID;
                                break;
                            // Codes other than 1 to 5, including 0, are passed to
                            // ThrowEnumException together with the enum type and the raw value.
                            default:
                                reader.ThrowEnumException(typeof (global::soccer.purchase_other_result.result_enum), local5);
                                break;
                        }
                        
                        instance.result = local1;
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::soccer.purchase_other_result local2 = new global::soccer.purchase_other_result();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            if (instance == null)
            {
                global::soccer.purchase_other_result local2 = new global::soccer.purchase_other_result();
                global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                instance = local2;
            }
            return instance;
        }

        /// <summary>
        /// Writes slot as an int32 varint in field 1, unconditionally, and then the extension data.
        /// A slot of 0 still produces the bytes 0x08 0x00.
        /// </summary>
        private static void Write(global::soccer.open_timed_bag_for_product_request instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof (global::soccer.open_timed_bag_for_product_request))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.open_timed_bag_for_product_request), instance.GetType());
            int num = instance.slot;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }

        /// <summary>
        /// Reads slot from field 1 and keeps other fields as extension data. An empty message still
        /// yields a new instance, and slot keeps the value its constructor gave it.
        /// </summary>
        private static global::soccer.open_timed_bag_for_product_request Read(global::soccer.open_timed_bag_for_product_request instance, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::soccer.open_timed_bag_for_product_request local2 = new global::soccer.open_timed_bag_for_product_request();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        // Slot is stored exactly as read, with no range check against any number
                        // of slots.
                        int num = reader.ReadInt32();
                        instance.slot = num;
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::soccer.open_timed_bag_for_product_request local2 = new global::soccer.open_timed_bag_for_product_request();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            if (instance == null)
            {
                global::soccer.open_timed_bag_for_product_request local1 = new global::soccer.open_timed_bag_for_product_request();
                global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                instance = local1;
            }
            return instance;
        }

        /// <summary>
        /// Writes result as field 1 using these codes: OK 1, NOT_FOUND_USER_TIMED_BAG 2,
        /// EXPIRED_TIME 3, INTERNAL_ERROR 4 and WRONG_USER_TIMED_BAG_STATE 5. The Read below must
        /// keep the same mapping.
        /// </summary>
        private static void Write(global::soccer.open_timed_bag_for_product_response instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof (global::soccer.open_timed_bag_for_product_response))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.open_timed_bag_for_product_response), instance.GetType());
            global::soccer.open_timed_bag_for_product_response.result_enum local1 = instance.result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (local1)
            {
                case global::soccer.open_timed_bag_for_product_response.result_enum.OK:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::soccer.open_timed_bag_for_product_response.result_enum.NOT_FOUND_USER_TIMED_BAG:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::soccer.open_timed_bag_for_product_response.result_enum.EXPIRED_TIME:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::soccer.open_timed_bag_for_product_response.result_enum.INTERNAL_ERROR:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::soccer.open_timed_bag_for_product_response.result_enum.WRONG_USER_TIMED_BAG_STATE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                // An enum value not covered by the five cases goes to ThrowEnumException after the
                // field-1 header has been written.
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) local1);
                    break;
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }

        /// <summary>
        /// Reads field 1 as a wire code and translates it back to result_enum; all other fields are
        /// kept as extension data.
        /// </summary>
        private static global::soccer.open_timed_bag_for_product_response Read(global::soccer.open_timed_bag_for_product_response instance, global::ProtoBuf.ProtoReader reader)
        {
            // The default enum value held here is what gets assigned if a matching case never sets
            // local1; it is declared outside the loop, so repeated field-1 entries are evaluated
            // one after another.
            global::soccer.open_timed_bag_for_product_response.result_enum local1 = new global::soccer.open_timed_bag_for_product_response.result_enum();
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::soccer.open_timed_bag_for_product_response local2 = new global::soccer.open_timed_bag_for_product_response();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        int local3 = reader.ReadInt32();
                        // Wire code 3, for example, maps to EXPIRED_TIME, matching the code the
                        // writer emits for that member.
                        switch (local3)
                        {
                            case 1:
                                local1 = global::soccer.open_timed_bag_for_product_response.result_enum.OK;
                                break;
                            case 2:
                                local1 = global::soccer.open_timed_bag_for_product_response.result_enum.NOT_FOUND_USER_TIMED_BAG;
                                break;
                            case 3:
                                local1 = global::soccer.open_timed_bag_for_product_response.result_enum.EXPIRED_TIME;
                                break;
                            case 4:
                                local1 = global::soccer.open_timed_bag_for_product_response.result_enum.INTERNAL_ERROR;
                                break;
                            case 5:
                                local1 = global::soccer.open_timed_bag_for_product_response.result_enum.WRONG_USER_TIMED_BAG_STATE;
                                break;
                            // Codes outside 1 to 5 are reported through ThrowEnumException with
                            // the enum type and the raw code.
                            default:
                                reader.ThrowEnumException(typeof (global::soccer.open_timed_bag_for_product_response.result_enum), local3);
                                break;
                        }
                        
                        instance.result = local1;
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::soccer.open_timed_bag_for_product_response local2 = new global::soccer.open_timed_bag_for_product_response();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            if (instance == null)
            {
                global::soccer.open_timed_bag_for_product_response local2 = new global::soccer.open_timed_bag_for_product_response();
                global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                instance = local2;
            }
            return instance;
        }

        /// <summary>
        /// Writes slot as an int32 varint in field 1, unconditionally, followed by extension data.
        /// The field layout is identical to the product request above.
        /// </summary>
        private static void Write(global::soccer.start_timed_bag_for_slot_request instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof (global::soccer.start_timed_bag_for_slot_request))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.start_timed_bag_for_slot_request), instance.GetType());
            int num = instance.slot;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }
        
        /// <summary>
        /// Reads slot from field 1, keeps unknown fields as extension data, and creates an empty
        /// instance when the message has no fields.
        /// </summary>
        private static global::soccer.start_timed_bag_for_slot_request Read(global::soccer.start_timed_bag_for_slot_request instance, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::soccer.start_timed_bag_for_slot_request local2 = new global::soccer.start_timed_bag_for_slot_request();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        // Slot is stored as read; a repeated field 1 overwrites the earlier value.
                        int num = reader.ReadInt32();
                        instance.slot = num;
                        continue;
                    default:
                        if (instance == null)
                        {
                            global::soccer.start_timed_bag_for_slot_request local2 = new global::soccer.start_timed_bag_for_slot_request();
                            global::ProtoBuf.ProtoReader.NoteObject(local2, reader);
                            instance = local2;
                        }
                        reader.AppendExtensionData((global::ProtoBuf.IExtensible)instance);
                        continue;
                }
            if (instance == null)
            {
                global::soccer.start_timed_bag_for_slot_request local1 = new global::soccer.start_timed_bag_for_slot_request();
                global::ProtoBuf.ProtoReader.NoteObject(local1, reader);
                instance = local1;
            }
            return instance;
        }

        /// <summary>
        /// Writes result as field 1 with the codes OK 1, FULL_SLOT 2 and INTERNAL_ERROR 3, then
        /// writes each user_timed_bag as a length-delimited field-2 sub-item. Because the enum
        /// switch runs first, an unmapped result reaches ThrowEnumException before any list item is
        /// written.
        /// </summary>
        private static void Write(global::soccer.start_timed_bag_for_slot_response instance, global::ProtoBuf.ProtoWriter writer)
        {
            if (instance.GetType() != typeof (global::soccer.start_timed_bag_for_slot_response))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::soccer.start_timed_bag_for_slot_response), instance.GetType());
            global::soccer.start_timed_bag_for_slot_response.result_enum local1 = instance.result;
            // This header is written before the switch, so the field-1 tag byte 0x08 is already in
            // the output when an unmapped value throws.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            switch (local1)
            {
                case global::soccer.start_timed_bag_for_slot_response.result_enum.OK:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::soccer.start_timed_bag_for_slot_response.result_enum.FULL_SLOT:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::soccer.start_timed_bag_for_slot_response.result_enum.INTERNAL_ERROR:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object) local1);
                    break;
            }
            // A null user_timed_bags list writes no field 2 at all, leaving only the result and
            // any extension data in the message.
            List<global::soccer.user_timed_bag> local2 = instance.user_timed_bags;
            if (local2 != null)
            {
                List<global::soccer.user_timed_bag> local3 = local2;
                using (List<global::soccer.user_timed_bag>.Enumerator enumerator = local3.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        global::soccer.user_timed_bag instance1 = enumerator.Current;
                        // Field 2 with wire type String gives the tag byte 0x12 before each timed
                        // bag, and the nested Write for user_timed_bag runs inside the sub-item
                        // bracket.
                        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object)instance1, writer);
                        GameDTO.Write(instance1, writer);
                        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            }
            // Retained unknown fields come last, after the result and every timed bag.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)instance, writer);
        }
    }
