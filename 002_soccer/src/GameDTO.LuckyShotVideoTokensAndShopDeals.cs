/*
 * Hand-written protobuf serialization for a group of soccer protocol messages: each one gets
 * static Write and Read overloads on the GameDTO type model, and the static type of the argument
 * picks the overload. Every Write first checks the exact runtime type. It then emits the known
 * fields in ascending field-number order and appends any unknown fields captured earlier, so data
 * this code does not understand round-trips unchanged. Every Read loops over field headers until
 * the reader reports the end of the message, creates its target only when needed, and stores
 * unknown fields on the instance as extension data. Nested and repeated message fields are
 * bracketed by StartSubItem and EndSubItem around the overload for the inner type. Enum fields map
 * to fixed integers in both directions, and unmapped values go to ThrowEnumException.
 */
using System;

public sealed partial class GameDTO : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a minigame_result from the current message or sub-message. Pass an existing instance
    /// to merge fields into it, or null to have one created. Field 1 is a varint int and fields 2
    /// and 3 are doubles. A field that appears twice on the wire overwrites the earlier value, so
    /// the last occurrence wins.
    /// </summary>
    private static global::soccer.minigame_result Read(global::soccer.minigame_result instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item when this runs nested. That ends the loop; every positive value is a field
        // number dispatched by the switch.
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    // The target is created lazily on the first field seen, and NoteObject
                    // registers it with the reader before its fields are filled in. Every case
                    // repeats this check because any field number, including an unknown one, may
                    // arrive first.
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.minigame_result(), source);
                    }
                    int result;
                    result = source.ReadInt32();
                    instance.result = result;
                    break;
                case 2:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.minigame_result(), source);
                    }
                    double secondaryId;
                    secondaryId = source.ReadDouble();
                    instance.secondary_id = secondaryId;
                    break;
                case 3:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.minigame_result(), source);
                    }
                    double lightValue;
                    lightValue = source.ReadDouble();
                    instance.light_value = lightValue;
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.minigame_result(), source);
                    }
                    // Unknown field numbers are not dropped: their raw bytes are kept on the
                    // instance as extension data, and the AppendExtensionData call at the end of a
                    // Write emits them again.
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        // A message with no fields, such as a zero-length sub-item, still yields a fresh object.
        // With a null argument every path creates one, so this method never returns null.
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.minigame_result(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a lucky_shot. Fields 1 to 3 are written unconditionally, even when zero. Field 4 is a
    /// repeated int written unpacked, one header per element. Field 5 is written only when
    /// non-zero, so the output length varies with the data.
    /// </summary>
    private static void Write(global::soccer.lucky_shot instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact lucky_shot type is accepted. Any other runtime type is handed to
        // ThrowUnexpectedSubtype, because this writer knows only the fields declared on lucky_shot
        // itself.
        if (instance.GetType() != typeof(global::soccer.lucky_shot))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.lucky_shot), instance.GetType());
        }
        int setupId = default;
        long secsUntilNextFreeLuckyShot = default;
        double deltaValue = default;
        setupId = instance.setupId;
        // Variant means a base-128 varint. For example, setupId 5 encodes as header byte 0x08
        // (field 1 shifted left 3, wire type 0) followed by 0x05.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(setupId, dest);
        int prizeId = default;
        prizeId = instance.prizeId;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(prizeId, dest);
        secsUntilNextFreeLuckyShot = instance.secs_until_next_free_lucky_shot;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        // The 64-bit count goes out as a varint under field 3. For example, 3600 encodes as header
        // 0x18 followed by 0x90 0x1C (low seven bits 16 with the continuation bit set, then 28).
        global::ProtoBuf.ProtoWriter.WriteInt64(secsUntilNextFreeLuckyShot, dest);
        // A null already_won writes nothing, and so does an empty list, so a reader cannot tell
        // the two apart.
        if (instance.already_won != null)
        {
            global::System.Collections.Generic.List<int>.Enumerator enumerator = default(global::System.Collections.Generic.List<int>.Enumerator);
            global::System.Collections.Generic.List<int> commits = instance.already_won;
            global::System.Collections.Generic.List<int>.Enumerator en = enumerator = commits.GetEnumerator();
            // The try/finally disposes the enumerator even if a write throws partway through the
            // list. Changing the list while this loop runs makes MoveNext throw.
            try
            {
                while (en.MoveNext())
                {
                    int item = en.Current;
                    // Each element gets its own field-4 header (the unpacked form). For example,
                    // [3, 7] becomes 0x20 0x03 0x20 0x07. The Read overload accepts this form and
                    // the packed one.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        deltaValue = instance.delta_value;
        // The inequality skips both 0.0 and -0.0, which compare equal. NaN compares unequal to
        // 0.0, so it is written. A written value takes header 0x29 (field 5, wire type 1) followed
        // by eight bytes.
        if (deltaValue != 0.0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, dest);
            global::ProtoBuf.ProtoWriter.WriteDouble(deltaValue, dest);
        }
        // Extension data captured by an earlier Read is appended after the known fields, so fields
        // unknown to this code survive a read-then-write cycle.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a lucky_shot, merging into instance when one is passed. Scalar fields 1, 2, 3 and 5
    /// overwrite on each occurrence, while field 4 collects elements and accepts both the unpacked
    /// and the packed wire forms.
    /// </summary>
    private static global::soccer.lucky_shot Read(global::soccer.lucky_shot instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot(), source);
                    }
                    int setupId = default;
                    setupId = source.ReadInt32();
                    instance.setupId = setupId;
                    break;
                case 2:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot(), source);
                    }
                    int prizeId = default;
                    prizeId = source.ReadInt32();
                    instance.prizeId = prizeId;
                    break;
                case 3:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot(), source);
                    }
                    long secsUntilNextFreeLuckyShot;
                    secsUntilNextFreeLuckyShot = source.ReadInt64();
                    instance.secs_until_next_free_lucky_shot = secsUntilNextFreeLuckyShot;
                    break;
                case 4:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot(), source);
                    }
                    global::System.Collections.Generic.List<int> alreadyWon;
                    // Elements are appended after any already in an existing already_won list;
                    // when that list is null, a new local list receives them.
                    alreadyWon = instance.already_won ?? new global::System.Collections.Generic.List<int>();
                    // The wire type picks the form: a length-delimited (String) header means
                    // packed varints inside one block, and any other wire type means one varint
                    // per header.
                    if (source.WireType != global::ProtoBuf.WireType.String)
                    {
                        int fieldNumber = default;
                        fieldNumber = source.FieldNumber;
                        // Unpacked: the loop reads the value under the current header.
                        // TryReadFieldHeader then consumes the next header only if it carries the
                        // same field number, so a run such as 0x20 0x03 0x20 0x07 is read in one
                        // pass. A different field number is left in place for the outer loop.
                        do
                        {
                            alreadyWon.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        global::ProtoBuf.SubItemToken token = default(global::ProtoBuf.SubItemToken);
                        // Packed: StartSubItem reads the length prefix and limits the reader to
                        // it, HasSubValue stays true until those bytes are used, and EndSubItem
                        // restores the outer limit. For example, 0x22 0x02 0x03 0x07 yields 3 and
                        // 7.
                        token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                        {
                            alreadyWon.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    break;
                case 5:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot(), source);
                    }
                    double deltaValue;
                    // Any field-5 value present on the wire is stored, even 0.0. If the field is
                    // absent, delta_value keeps whatever the instance already held.
                    deltaValue = source.ReadDouble();
                    instance.delta_value = deltaValue;
                    break;
                // Unknown fields are preserved on the instance rather than skipped, matching the
                // AppendExtensionData call in the writer.
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a video_ads_token_request carrying one string, sid, as field 1. A null sid is
    /// omitted, but an empty one is still written as header 0x0A plus length 0. Unlike
    /// pattern_chunk and the equipment_update strings, this writer does not treat empty as absent.
    /// </summary>
    private static void Write(global::soccer.video_ads_token_request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.video_ads_token_request))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.video_ads_token_request), instance.GetType());
        }
        string sid = default(string);
        sid = instance.sid;
        if (sid != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // WriteString emits the UTF-8 byte length as a varint and then the bytes, so a
            // three-letter ASCII sid costs five bytes including the header.
            global::ProtoBuf.ProtoWriter.WriteString(sid, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a video_ads_token_request. Only a non-null string from the reader replaces sid, so an
    /// instance passed in keeps its old value when field 1 never appears.
    /// </summary>
    private static global::soccer.video_ads_token_request Read(global::soccer.video_ads_token_request instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_token_request(), source);
                    }
                    string sID;
                    sID = source.ReadString();
                    if (sID != null)
                    {
                        instance.sid = sID;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_token_request(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_token_request(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a video_ads_token_response: the token string in field 1, omitted only when null.
    /// </summary>
    private static void Write(global::soccer.video_ads_token_response instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.video_ads_token_response))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.video_ads_token_response), instance.GetType());
        }
        string token = default(string);
        token = instance.token;
        if (token != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a video_ads_token_response. The last non-null field-1 string wins, and unknown fields
    /// are kept as extension data.
    /// </summary>
    private static global::soccer.video_ads_token_response Read(global::soccer.video_ads_token_response instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_token_response(), source);
                    }
                    string token;
                    token = source.ReadString();
                    if (token != null)
                    {
                        instance.token = token;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_token_response(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_token_response(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a video_ads_end_request. Its layout is the same as video_ads_token_response and
    /// video_ads_timeout, a token string in field 1, so the bytes of any one of them parse as
    /// either of the others.
    /// </summary>
    private static void Write(global::soccer.video_ads_end_request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.video_ads_end_request))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.video_ads_end_request), instance.GetType());
        }
        string token = default(string);
        token = instance.token;
        if (token != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a video_ads_end_request. A token read as null leaves the existing value untouched.
    /// </summary>
    private static global::soccer.video_ads_end_request Read(global::soccer.video_ads_end_request instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_end_request(), source);
                    }
                    string token;
                    token = source.ReadString();
                    if (token != null)
                    {
                        instance.token = token;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_end_request(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_end_request(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a video_ads_timeout: a token in field 1, null omitted, followed by any captured
    /// extension data.
    /// </summary>
    private static void Write(global::soccer.video_ads_timeout instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.video_ads_timeout))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.video_ads_timeout), instance.GetType());
        }
        string token = default(string);
        token = instance.token;
        if (token != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a video_ads_timeout with the same token handling as the end request.
    /// </summary>
    private static global::soccer.video_ads_timeout Read(global::soccer.video_ads_timeout instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_timeout(), source);
                    }
                    string token;
                    token = source.ReadString();
                    if (token != null)
                    {
                        instance.token = token;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_timeout(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.video_ads_timeout(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a lucky_shot_consolation. Field 1, the result enum, is always written. Field 2 is a
    /// nested user_info_update message, written only when consolation_prize is non-null.
    /// </summary>
    private static void Write(global::soccer.lucky_shot_consolation instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.lucky_shot_consolation))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.lucky_shot_consolation), instance.GetType());
        }
        global::soccer.lucky_shot_consolation.result_enum result = default;
        result = instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // WithVideoAd is sent as 1 and WithoutVideoAd as 2. Any other enum value, including an
        // unnamed cast integer, goes to ThrowEnumException instead of being written.
        switch (result)
        {
            case global::soccer.lucky_shot_consolation.result_enum.WithVideoAd:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::soccer.lucky_shot_consolation.result_enum.WithoutVideoAd:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
                break;
        }
        if (instance.consolation_prize != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            // The nested message is length-delimited. StartSubItem opens the block, the
            // user_info_update overload of Write fills it, and EndSubItem closes it with the final
            // length. These calls must stay paired and in this order, or the outer message is left
            // malformed.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance.consolation_prize, dest);
            Write(instance.consolation_prize, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a lucky_shot_consolation. Field 1 is translated from its wire integer back to
    /// result_enum, and field 2 is read as a nested user_info_update.
    /// </summary>
    private static global::soccer.lucky_shot_consolation Read(global::soccer.lucky_shot_consolation instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot_consolation(), source);
                    }
                    global::soccer.lucky_shot_consolation.result_enum result = default(global::soccer.lucky_shot_consolation.result_enum);
                    int resultValue;
                    resultValue = source.ReadInt32();
                    // Only wire values 1 and 2 are accepted. A value such as 3 goes to
                    // ThrowEnumException rather than being stored as an unnamed enum value.
                    switch (resultValue)
                    {
                        case 1:
                            result = global::soccer.lucky_shot_consolation.result_enum.WithVideoAd;
                            break;
                        case 2:
                            result = global::soccer.lucky_shot_consolation.result_enum.WithoutVideoAd;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::soccer.lucky_shot_consolation.result_enum), resultValue);
                            break;
                    }
                    instance.result = result;
                    break;
                case 2:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot_consolation(), source);
                    }
                    global::soccer.user_info_update consolationPrize;
                    // The current consolation_prize is passed to the nested Read, so a second
                    // occurrence of field 2 merges into the object built from the first instead of
                    // replacing it.
                    consolationPrize = instance.consolation_prize;
                    // StartSubItem limits the nested Read to the length prefix, so that Read's
                    // header loop sees the end at the sub-message boundary rather than consuming
                    // the outer fields.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::soccer.user_info_update value = Read(consolationPrize, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    global::soccer.user_info_update readPrize = value;
                    if (readPrize != null)
                    {
                        instance.consolation_prize = readPrize;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot_consolation(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.lucky_shot_consolation(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a shop_deal_status. Field 1 is a repeated nested shop_deal_card. Fields 2 and 3 are
    /// ints, always written. Field 4, pattern_chunk, is written only when non-empty.
    /// </summary>
    private static void Write(global::soccer.shop_deal_status instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.shop_deal_status))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.shop_deal_status), instance.GetType());
        }
        int secondsRemaining = default;
        int creationTimestamp = default;
        string patternChunk = default(string);
        // Each card becomes its own field-1 entry holding a length-delimited shop_deal_card,
        // written through that type's Write overload. A null or empty cards list produces no field
        // 1.
        if (instance.cards != null)
        {
            global::System.Collections.Generic.List<global::soccer.shop_deal_card>.Enumerator enumerator = default(global::System.Collections.Generic.List<global::soccer.shop_deal_card>.Enumerator);
            global::System.Collections.Generic.List<global::soccer.shop_deal_card> commits = instance.cards;
            global::System.Collections.Generic.List<global::soccer.shop_deal_card>.Enumerator en = enumerator = commits.GetEnumerator();
            try
            {
                while (en.MoveNext())
                {
                    global::soccer.shop_deal_card item = en.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        secondsRemaining = instance.seconds_remaining;
        // seconds_remaining is written even when zero. A negative int32 written as a varint is
        // sign-extended and takes ten bytes, so -1 costs eleven bytes with its header.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(secondsRemaining, dest);
        creationTimestamp = instance.creation_timestamp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        // creation_timestamp is held and sent as a 32-bit int, so the value range is limited to
        // int.MinValue to int.MaxValue.
        global::ProtoBuf.ProtoWriter.WriteInt32(creationTimestamp, dest);
        patternChunk = instance.pattern_chunk;
        // A null and an empty pattern_chunk look the same on the wire because both are skipped. A
        // reader then leaves its pattern_chunk at whatever it already held.
        if (patternChunk != null && !(patternChunk == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(patternChunk, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a shop_deal_status. Field 1 collects cards, fields 2 and 3 overwrite ints, and field 4
    /// stores a non-null string.
    /// </summary>
    private static global::soccer.shop_deal_status Read(global::soccer.shop_deal_status instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_status(), source);
                    }
                    global::System.Collections.Generic.List<global::soccer.shop_deal_card> cards;
                    // Cards are appended after any already in an existing cards list; when that
                    // list is null, a new local list receives them.
                    cards = instance.cards ?? new global::System.Collections.Generic.List<global::soccer.shop_deal_card>();
                    int fieldNumber = default;
                    fieldNumber = source.FieldNumber;
                    // Cards are read only as a run of length-delimited entries under field 1;
                    // there is no packed form, because the elements are messages. Each card is
                    // read starting from null, so every entry becomes a new shop_deal_card.
                    // TryReadFieldHeader keeps the loop going while the next header is field 1
                    // again.
                    do
                    {
                        global::System.Collections.Generic.List<global::soccer.shop_deal_card> list = cards;
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::soccer.shop_deal_card item = Read((global::soccer.shop_deal_card)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        list.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    break;
                case 2:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_status(), source);
                    }
                    int secondsRemaining = default;
                    secondsRemaining = source.ReadInt32();
                    instance.seconds_remaining = secondsRemaining;
                    break;
                case 3:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_status(), source);
                    }
                    int creationTimestamp = default;
                    creationTimestamp = source.ReadInt32();
                    instance.creation_timestamp = creationTimestamp;
                    break;
                case 4:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_status(), source);
                    }
                    string patternChunk;
                    patternChunk = source.ReadString();
                    // A zero-length field 4 comes back as an empty string and is stored, even
                    // though this type's writer never sends one.
                    if (patternChunk != null)
                    {
                        instance.pattern_chunk = patternChunk;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_status(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_status(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a shop_deal_request whose only field is the id string in field 1. A null id is
    /// omitted; an empty id is written.
    /// </summary>
    private static void Write(global::soccer.shop_deal_request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.shop_deal_request))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.shop_deal_request), instance.GetType());
        }
        string id = default(string);
        id = instance.id;
        if (id != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(id, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a shop_deal_request. The last non-null field-1 string becomes id.
    /// </summary>
    private static global::soccer.shop_deal_request Read(global::soccer.shop_deal_request instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_request(), source);
                    }
                    string id;
                    id = source.ReadString();
                    if (id != null)
                    {
                        instance.id = id;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_request(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_request(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a shop_deal_response: id in field 1 and transaction_id in field 2, each omitted only
    /// when null. The two checks are independent, so either field may go out alone.
    /// </summary>
    private static void Write(global::soccer.shop_deal_response instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.shop_deal_response))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.shop_deal_response), instance.GetType());
        }
        string id = default(string);
        string transactionId = default(string);
        id = instance.id;
        if (id != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(id, dest);
        }
        transactionId = instance.transaction_id;
        if (transactionId != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(transactionId, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a shop_deal_response. The two string fields may arrive in any order, and a field that
    /// appears twice keeps its last non-null value.
    /// </summary>
    private static global::soccer.shop_deal_response Read(global::soccer.shop_deal_response instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_response(), source);
                    }
                    string id;
                    id = source.ReadString();
                    if (id != null)
                    {
                        instance.id = id;
                    }
                    break;
                case 2:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_response(), source);
                    }
                    string transactionId;
                    transactionId = source.ReadString();
                    if (transactionId != null)
                    {
                        instance.transaction_id = transactionId;
                    }
                    break;
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_response(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.shop_deal_response(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a cup_event_vip_pass_response. Field 1 is the result enum, always written. Each entry
    /// of vip_items_won becomes a separate length-delimited field-2 message.
    /// </summary>
    private static void Write(global::soccer.cup_event_vip_pass_response instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.cup_event_vip_pass_response))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.cup_event_vip_pass_response), instance.GetType());
        }
        global::soccer.cup_event_vip_pass_response.result_enum result = default;
        result = instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // SUCCESS is sent as 1 and GRANT_FAILED as 2. Any other value goes to ThrowEnumException
        // after the field-1 header has been written.
        switch (result)
        {
            case global::soccer.cup_event_vip_pass_response.result_enum.SUCCESS:
                global::ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            case global::soccer.cup_event_vip_pass_response.result_enum.GRANT_FAILED:
                global::ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;
            default:
                global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
                break;
        }
        // A null or empty vip_items_won writes no field 2. Otherwise each item_won is bracketed by
        // StartSubItem and EndSubItem around its own Write overload.
        if (instance.vip_items_won != null)
        {
            global::System.Collections.Generic.List<global::soccer.item_won>.Enumerator enumerator = default(global::System.Collections.Generic.List<global::soccer.item_won>.Enumerator);
            global::System.Collections.Generic.List<global::soccer.item_won> commits = instance.vip_items_won;
            global::System.Collections.Generic.List<global::soccer.item_won>.Enumerator en = enumerator = commits.GetEnumerator();
            try
            {
                while (en.MoveNext())
                {
                    global::soccer.item_won item = en.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads a cup_event_vip_pass_response, translating the field-1 integer back to result_enum and
    /// collecting field-2 item_won messages.
    /// </summary>
    private static global::soccer.cup_event_vip_pass_response Read(global::soccer.cup_event_vip_pass_response instance, global::ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.cup_event_vip_pass_response(), source);
                    }
                    global::soccer.cup_event_vip_pass_response.result_enum result = default(global::soccer.cup_event_vip_pass_response.result_enum);
                    int resultValue;
                    resultValue = source.ReadInt32();
                    // Only 1 and 2 map to enum members. Any other integer, including 0, goes to
                    // ThrowEnumException.
                    switch (resultValue)
                    {
                        case 1:
                            result = global::soccer.cup_event_vip_pass_response.result_enum.SUCCESS;
                            break;
                        case 2:
                            result = global::soccer.cup_event_vip_pass_response.result_enum.GRANT_FAILED;
                            break;
                        default:
                            source.ThrowEnumException(typeof(global::soccer.cup_event_vip_pass_response.result_enum), resultValue);
                            break;
                    }
                    instance.result = result;
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.cup_event_vip_pass_response(), source);
                        }
                        global::System.Collections.Generic.List<global::soccer.item_won> vipItemsWon;
                        // Items are appended after any already in an existing vip_items_won list;
                        // when that list is null, a new local list receives them.
                        vipItemsWon = instance.vip_items_won ?? new global::System.Collections.Generic.List<global::soccer.item_won>();
                        int fieldNumber = default;
                        fieldNumber = source.FieldNumber;
                        // Consecutive field-2 entries are read in one pass. Each item starts from
                        // null, so every entry becomes a new item_won, bounded by its own sub-item
                        // length.
                        do
                        {
                            global::System.Collections.Generic.List<global::soccer.item_won> list = vipItemsWon;
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            global::soccer.item_won item = Read((global::soccer.item_won)null, source);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            list.Add(item);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                default:
                    if (instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.cup_event_vip_pass_response(), source);
                    }
                    source.AppendExtensionData(instance);
                    break;
            }
        }
        if (instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new global::soccer.cup_event_vip_pass_response(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes an equipment_update in which every field is optional: a slot of 0 and null or empty
    /// strings are all left out. A default instance therefore produces only its extension data, if
    /// any.
    /// </summary>
    private static void Write(global::soccer.equipment_update instance, global::ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(global::soccer.equipment_update))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::soccer.equipment_update), instance.GetType());
        }
        int equippedItemsSlot = default;
        string equippedItemsData = default(string);
        string equippedBackwritingData = default(string);
        equippedItemsSlot = instance.equipped_items_slot;
        // Zero is treated as absent. For example, slot 2 with both strings empty writes only 0x08
        // 0x02, while slot 0 writes nothing for field 1.
        if (equippedItemsSlot != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(equippedItemsSlot, dest);
        }
        equippedItemsData = instance.equipped_items_data;
        // The null-or-empty test means an empty equipped_items_data cannot be told apart from an
        // unset one on the wire.
        if (equippedItemsData != null && !(equippedItemsData == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(equippedItemsData, dest);
        }
        equippedBackwritingData = instance.equipped_backwriting_data;
        // equipped_backwriting_data follows the same rule under field 3. When both strings are
        // set, field 2 always precedes field 3 in the output.
        if (equippedBackwritingData != null && !(equippedBackwritingData == ""))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(equippedBackwritingData, dest);
        }
        // Captured unknown fields follow the three known ones, keeping the ascending order of the
        // known fields intact.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
