/*
 * Serializes soccer shop deal cards, setting values and A/B test group values to and from the
 * protobuf wire format, together with the enums those messages use, as methods of a protobuf-net
 * TypeModel. Each message Write first rejects any runtime subtype, then emits its fields in
 * ascending field-number order, and finally appends stored extension data. Each message Read loops
 * over field headers until the reader returns 0. It creates the target object lazily on the first
 * field, or keeps a caller-supplied instance to merge into, and routes unknown field numbers into
 * extension data so Write can emit them again. Each enum Write emits a field-1 varint header and
 * an explicit integer per member, and each enum Read maps that integer back, throwing on any
 * unmapped value.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class GameDTO : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Emits a shop_deal_card as fields 1 to 8. Scalar and enum fields are written even when zero,
    /// strings and lists are skipped when null, and repeated ints use one header per element rather
    /// than a packed block.
    /// </summary>
    private static void Write(soccer.shop_deal_card obj, ProtoWriter writer)
    {
        // Only the exact type is accepted, because a derived instance could carry members this
        // field list would silently drop.
        if(((object) obj).GetType() != typeof(soccer.shop_deal_card)) TypeModel.ThrowUnexpectedSubtype(typeof(soccer.shop_deal_card), ((object) obj).GetType());
        soccer.shop_deal_card.box_enum val13 = obj.box_type;
        // The header is written before the value is validated. An unmapped box_type therefore
        // reaches ThrowEnumException after field 1's header is already in the writer; mapped
        // values go RARE→1, LEGEND→2, UR→3.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(val13)
        {
            case soccer.shop_deal_card.box_enum.RARE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.shop_deal_card.box_enum.LEGEND:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case soccer.shop_deal_card.box_enum.UR:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, val13);
                break;
        }
        // A null id omits field 2 entirely. An empty string is not null, so it is still written,
        // as a zero-length value.
        string val17 = obj.id;
        if (val17 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(val17, writer);
        }
        // Unpacked repeated field: items [5, 7] becomes header 3, 5, header 3, 7. An empty list
        // writes nothing, which reads back the same as null.
        List<int> val30 = obj.items;
        if (val30 != null)
        {
            List<int> vals = val30;
            using(List<int>.Enumerator enumerator = vals.GetEnumerator())
            { 
                while(enumerator.MoveNext())
                {
                    int val14 = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(val14, writer);
                }
            }
        }
        // Same unpacked layout as items, under field number 4.
        List<int> val31 = obj.quantities;
        if (val31 != null)
        {
            List<int> vals = val31;
            using(List<int>.Enumerator enumerator = vals.GetEnumerator())
            { 
                while(enumerator.MoveNext())
                {
                    int val15 = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(val15, writer);
                }
            }
        }
        // Same unpacked layout as items, under field number 5.
        List<int> val32 = obj.costs;
        if (val32 != null)
        {
            List<int> vals = val32;
            using(List<int>.Enumerator enumerator = vals.GetEnumerator())
            { 
                while(enumerator.MoveNext())
                {
                    int val16 = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(val16, writer);
                }
            }
        }
        // Each string gets its own field-6 header, because length-delimited values cannot be
        // packed into one block.
        List<string> val33 = obj.currencies;
        if (val33 != null)
        {
            List<string> vals = val33;
            using(List<string>.Enumerator enumerator = vals.GetEnumerator())
            { 
                while(enumerator.MoveNext())
                {
                    string val22 = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    ProtoWriter.WriteString(val22, writer);
                }
            }
        }
        // remaining and max_buyable have no presence check, so a 0 is written explicitly as a
        // header plus a one-byte varint.
        int val18 = obj.remaining;
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val18, writer);
        int val19 = obj.max_buyable;
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val19, writer);
        // Re-emits any unknown fields that Read stored on this object, so data from fields this
        // model does not know survives a read-then-write round trip.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a shop_deal_card from the reader's current message. When obj is non-null, incoming
    /// fields are applied onto it (merge); when it is null, a new instance is created on the first
    /// field. The loop stops when ReadFieldHeader returns 0, the end of the message or sub-item.
    /// </summary>
    private static soccer.shop_deal_card Read(soccer.shop_deal_card obj, ProtoReader reader)
    {
        int val20;
        while ((val20 = reader.ReadFieldHeader()) > 0)
        {
            // Reset for every header, so a value from an earlier field-1 occurrence never leaks
            // into the next one.
            soccer.shop_deal_card.box_enum val34 = default(soccer.shop_deal_card.box_enum);
            int val21;
            switch (val20)
            {
                case 1:
                    // Lazy creation happens inside each case so that obj exists before any field
                    // is stored. NoteObject registers the new instance with the reader before its
                    // fields are filled in.
                    if (obj == null)
                    {
                        soccer.shop_deal_card val35 = new soccer.shop_deal_card();
                        ProtoReader.NoteObject(val35, reader);
                        obj = val35;
                    }
                    // Wire 1, 2 and 3 map to RARE, LEGEND and UR. Any other number, such as 0 or
                    // 4, goes to ThrowEnumException, and val34 keeps its default only on that
                    // path.
                    val21 = reader.ReadInt32();
                    switch (val21)
                    {
                        case 1:
                            val34 = soccer.shop_deal_card.box_enum.RARE;
                            break;
                        case 2:
                            val34 = soccer.shop_deal_card.box_enum.LEGEND;
                            break;
                        case 3:
                            val34 = soccer.shop_deal_card.box_enum.UR;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(soccer.shop_deal_card.box_enum), val21);
                            break;
                    }
                    // If field 1 appears several times, each occurrence overwrites the previous
                    // one, so the last value on the wire wins.
                    obj.box_type = val34;
                    continue;
                case 2:
                    if (obj == null)
                    {
                        soccer.shop_deal_card val36 = new soccer.shop_deal_card();
                        ProtoReader.NoteObject(val36, reader);
                        obj = val36;
                    }
                    string val23 = reader.ReadString();
                    // Only a non-null read replaces id, so a merged-into object keeps its existing
                    // id otherwise.
                    if (val23 != null)
                    {
                        obj.id = val23;
                    }
                    continue;
                case 3:
                    if (obj == null)
                    {
                        soccer.shop_deal_card val37 = new soccer.shop_deal_card();
                        ProtoReader.NoteObject(val37, reader);
                        obj = val37;
                    }
                    // Values are added to the list already on obj when there is one; otherwise
                    // they go into a freshly created list.
                    List<int> val38 = obj.items;
                    if (val38 == null)
                    {
                        List<int> val40 = new List<int>();
                        val38 = val40;
                    }
                    // Both encodings are accepted. A varint wire type means unpacked entries, and
                    // a String wire type means a packed, length-delimited block of varints.
                    if (reader.WireType != WireType.String)
                    {
                        // The current field number is held so that TryReadFieldHeader consumes
                        // only the immediately following headers with that same number. A run such
                        // as 3, 3, 3 is read in one pass, and a different header is left for the
                        // outer loop.
                        val21 = reader.FieldNumber;
                        do
                        {
                            int val41 = reader.ReadInt32();
                            val38.Add(val41);
                        }
                        while (reader.TryReadFieldHeader(val21));
                    }
                    else
                    {
                        // Packed form: a block of length 3 holding varints 1, 2 and 3 yields three
                        // Adds. HasSubValue stops at the block end, and EndSubItem must receive
                        // the token from this StartSubItem to restore the outer message position.
                        SubItemToken val42 = ProtoReader.StartSubItem(reader);
                        while(ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            int val43 = reader.ReadInt32();
                            val38.Add(val43);
                        }
                        ProtoReader.EndSubItem(val42, reader);
                    }
                    continue;
                case 4:
                    if (obj == null)
                    {
                        soccer.shop_deal_card val44 = new soccer.shop_deal_card();
                        ProtoReader.NoteObject(val44, reader);
                        obj = val44;
                    }
                    // Same list handling as field 3, with both packed and unpacked encodings
                    // accepted for quantities.
                    List<int> val46 = obj.quantities;
                    if (val46 == null)
                    {
                        List<int> val48 = new List<int>();
                        val46 = val48;
                    }
                    if (reader.WireType != WireType.String)
                    {
                        val21 = reader.FieldNumber;
                        do
                        {
                            int val49 = reader.ReadInt32();
                            val46.Add(val49);
                        }
                        while (reader.TryReadFieldHeader(val21));
                    }
                    else
                    {
                        SubItemToken val50 = ProtoReader.StartSubItem(reader);
                        while(ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            int val51 = reader.ReadInt32();
                            val46.Add(val51);
                        }
                        ProtoReader.EndSubItem(val50, reader);
                    }
                    continue;
                case 5:
                    if (obj == null)
                    {
                        soccer.shop_deal_card val52 = new soccer.shop_deal_card();
                        ProtoReader.NoteObject(val52, reader);
                        obj = val52;
                    }
                    // Same list handling as field 3, with both packed and unpacked encodings
                    // accepted for costs.
                    List<int> val54 = obj.costs;
                    if (val54 == null)
                    {
                        List<int> val56 = new List<int>();
                        val54 = val56;
                    }
                    if (reader.WireType != WireType.String)
                    {
                        val21 = reader.FieldNumber;
                        do
                        {
                            int val57 = reader.ReadInt32();
                            val54.Add(val57);
                        }
                        while (reader.TryReadFieldHeader(val21));
                    }
                    else
                    {
                        SubItemToken val58 = ProtoReader.StartSubItem(reader);
                        while(ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            int val59 = reader.ReadInt32();
                            val54.Add(val59);
                        }
                        ProtoReader.EndSubItem(val58, reader);
                    }
                    continue;
                case 6:
                    if (obj == null)
                    {
                        soccer.shop_deal_card val60 = new soccer.shop_deal_card();
                        ProtoReader.NoteObject(val60, reader);
                        obj = val60;
                    }
                    // Strings have no packed form, so only consecutive unpacked field-6 entries
                    // are gathered here.
                    List<string> val62 = obj.currencies;
                    if (val62 == null)
                    {
                        List<string> val64 = new List<string>();
                        val62 = val64;
                    }
                    val21 = reader.FieldNumber;
                    do
                    {
                        string val65 = reader.ReadString();
                        val62.Add(val65);
                    }
                    while (reader.TryReadFieldHeader(val21));
                    // This break leaves only the switch, so the while loop goes on to the next
                    // header exactly as continue would.
                    break;
                case 7:
                    if (obj == null)
                    {
                        soccer.shop_deal_card val66 = new soccer.shop_deal_card();
                        ProtoReader.NoteObject(val66, reader);
                        obj = val66;
                    }
                    // remaining and max_buyable are plain overwrites, so a repeated field keeps
                    // its last value.
                    val21 = reader.ReadInt32();
                    obj.remaining = val21;
                    continue;
                case 8:
                    if (obj == null)
                    {
                        soccer.shop_deal_card val67 = new soccer.shop_deal_card();
                        ProtoReader.NoteObject(val67, reader);
                        obj = val67;
                    }
                    val21 = reader.ReadInt32();
                    obj.max_buyable = val21;
                    continue;
                // Any field number not handled above, such as 9, is stored as extension data on
                // obj rather than discarded.
                default:
                    if (obj == null)
                    {
                        soccer.shop_deal_card val68 = new soccer.shop_deal_card();
                        ProtoReader.NoteObject(val68, reader);
                        obj = val68;
                    }
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // A message with no fields at all still yields a non-null instance. A caller-supplied obj
        // is returned as the same reference with fields merged in.
        if (obj == null)
        {
            soccer.shop_deal_card val69 = new soccer.shop_deal_card();
            ProtoReader.NoteObject(val69, reader);
            obj = val69;
        }
        soccer.shop_deal_card val70 = obj;
        return val70;
    }
    /// <summary>
    /// Maps UNLOCKED→1 and ALREADY_UNLOCKED→2 after a field-1 varint header. The returns skip the
    /// throw, so it runs only for values outside these two.
    /// </summary>
    private static void Write(soccer.cup_event_vip_pass_response.result_enum enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.cup_event_vip_pass_response.result_enum.UNLOCKED:
                ProtoWriter.WriteInt32(1, writer);
                return;
            case soccer.cup_event_vip_pass_response.result_enum.ALREADY_UNLOCKED:
                ProtoWriter.WriteInt32(2, writer);
                return;
        }
        ProtoWriter.ThrowEnumException(writer, enumValue);
    }
    /// <summary>
    /// Reads a single varint with no header and maps 1→UNLOCKED, 2→ALREADY_UNLOCKED.
    /// </summary>
    private static soccer.cup_event_vip_pass_response.result_enum Read(soccer.cup_event_vip_pass_response.result_enum enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.cup_event_vip_pass_response.result_enum.UNLOCKED;
            case 2:
                return soccer.cup_event_vip_pass_response.result_enum.ALREADY_UNLOCKED;
        }
        // The return after the throw helper gives the method a value on every path as far as the
        // compiler can see.
        source.ThrowEnumException(typeof(soccer.cup_event_vip_pass_response.result_enum), num);
        return default(soccer.cup_event_vip_pass_response.result_enum);
    }
    /// <summary>
    /// Maps FIRST_TIME→1 and RETURNING→2. The break style behaves the same as the return style
    /// above: any other value reaches ThrowEnumException.
    /// </summary>
    private static void Write(soccer.login_context.type_entry enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.login_context.type_entry.FIRST_TIME:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.login_context.type_entry.RETURNING:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    /// <summary>
    /// Wire 1 and 2 decode to FIRST_TIME and RETURNING; anything else, including 0, throws.
    /// </summary>
    private static soccer.login_context.type_entry Read(soccer.login_context.type_entry enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.login_context.type_entry.FIRST_TIME;
            case 2:
                return soccer.login_context.type_entry.RETURNING;
        }
        source.ThrowEnumException(typeof(soccer.login_context.type_entry), num);
        return default(soccer.login_context.type_entry);
    }
    /// <summary>
    /// This enum starts at 0 on the wire: PUSH→0, LOCAL→1, DEEPLINK→2.
    /// </summary>
    private static void Write(soccer.login_context.notification_type enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.login_context.notification_type.PUSH:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case soccer.login_context.notification_type.LOCAL:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.login_context.notification_type.DEEPLINK:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    private static soccer.login_context.notification_type Read(soccer.login_context.notification_type enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            // Wire 0 is a real member here, so a zero value decodes to PUSH instead of throwing as
            // it does for the other enums in this class.
            case 0:
                return soccer.login_context.notification_type.PUSH;
            case 1:
                return soccer.login_context.notification_type.LOCAL;
            case 2:
                return soccer.login_context.notification_type.DEEPLINK;
        }
        source.ThrowEnumException(typeof(soccer.login_context.notification_type), num);
        return default(soccer.login_context.notification_type);
    }
    /// <summary>
    /// The only mapped member is FIRST_TIME→1; every other value ends in ThrowEnumException.
    /// </summary>
    private static void Write(soccer.bonus_info.origin_enum enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.bonus_info.origin_enum.FIRST_TIME:
                ProtoWriter.WriteInt32(1, writer);
                return;
        }
        ProtoWriter.ThrowEnumException(writer, enumValue);
    }
    /// <summary>
    /// Only wire 1 is accepted; for example, a 2 throws rather than falling back to a default
    /// member.
    /// </summary>
    private static soccer.bonus_info.origin_enum Read(soccer.bonus_info.origin_enum enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.bonus_info.origin_enum.FIRST_TIME;
        }
        source.ThrowEnumException(typeof(soccer.bonus_info.origin_enum), num);
        return default(soccer.bonus_info.origin_enum);
    }
    /// <summary>
    /// Maps COINS→1, ENERGY→2 and GEMS→3.
    /// </summary>
    private static void Write(soccer.bonus_info.type_enum enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.bonus_info.type_enum.COINS:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.bonus_info.type_enum.ENERGY:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case soccer.bonus_info.type_enum.GEMS:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    /// <summary>
    /// Inverse of the mapping above; 0 or 4 and beyond throw.
    /// </summary>
    private static soccer.bonus_info.type_enum Read(soccer.bonus_info.type_enum enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.bonus_info.type_enum.COINS;
            case 2:
                return soccer.bonus_info.type_enum.ENERGY;
            case 3:
                return soccer.bonus_info.type_enum.GEMS;
        }
        source.ThrowEnumException(typeof(soccer.bonus_info.type_enum), num);
        return default(soccer.bonus_info.type_enum);
    }
    /// <summary>
    /// Maps COMMENTARY→1 and PERFORMANCE_OVERLAY→2.
    /// </summary>
    private static void Write(soccer.setting.setting_enum enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.setting.setting_enum.COMMENTARY:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.setting.setting_enum.PERFORMANCE_OVERLAY:
                ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    /// <summary>
    /// Wire 1 and 2 decode to COMMENTARY and PERFORMANCE_OVERLAY; other numbers throw.
    /// </summary>
    private static soccer.setting.setting_enum Read(soccer.setting.setting_enum enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.setting.setting_enum.COMMENTARY;
            case 2:
                return soccer.setting.setting_enum.PERFORMANCE_OVERLAY;
        }
        source.ThrowEnumException(typeof(soccer.setting.setting_enum), num);
        return default(soccer.setting.setting_enum);
    }
    /// <summary>
    /// Writes bool_value as field 1 unconditionally, so false still appears on the wire as a 0
    /// varint, followed by any stored extension data.
    /// </summary>
    private static void Write(soccer.setting_value obj, ProtoWriter writer)
    {
        if(((object) obj).GetType() != typeof(soccer.setting_value)) TypeModel.ThrowUnexpectedSubtype(typeof(soccer.setting_value), ((object) obj).GetType());
        bool val24 = obj.bool_value;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(val24, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Same lazy-create and merge pattern as shop_deal_card. A repeated field 1 leaves the last
    /// boolean read.
    /// </summary>
    private static soccer.setting_value Read(soccer.setting_value obj, ProtoReader reader)
    {
        int val25;
        while ((val25 = reader.ReadFieldHeader()) > 0)
        {
            switch (val25)
            {
                case 1:
                    if (obj == null)
                    {
                        soccer.setting_value val71 = new soccer.setting_value();
                        ProtoReader.NoteObject(val71, reader);
                        obj = val71;
                    }
                    bool val26 = reader.ReadBoolean();
                    obj.bool_value = val26;
                    continue;
                default:
                    if (obj == null)
                    {
                        soccer.setting_value val72 = new soccer.setting_value();
                        ProtoReader.NoteObject(val72, reader);
                        obj = val72;
                    }
                    // Unknown fields are kept here so the extension data appended in Write can
                    // emit them again.
                    reader.AppendExtensionData(obj);
                    continue;
            }
        }
        // An empty message still yields a non-null setting_value whose bool_value is left at its
        // initial state.
        if (obj == null)
        {
            soccer.setting_value val73 = new soccer.setting_value();
            ProtoReader.NoteObject(val73, reader);
            obj = val73;
        }
        soccer.setting_value val74 = obj;
        return val74;
    }
    /// <summary>
    /// Maps QUEUED→1, IN_PROGRESS→2, READY_FOR_CLAIM→3 and UNLOCK_QUEUED→4.
    /// </summary>
    private static void Write(soccer.user_timed_bag.status_enum enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.user_timed_bag.status_enum.QUEUED:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.user_timed_bag.status_enum.IN_PROGRESS:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case soccer.user_timed_bag.status_enum.READY_FOR_CLAIM:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case soccer.user_timed_bag.status_enum.UNLOCK_QUEUED:
                ProtoWriter.WriteInt32(4, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    /// <summary>
    /// Inverse of the four-value mapping above; anything outside 1 to 4 throws.
    /// </summary>
    private static soccer.user_timed_bag.status_enum Read(soccer.user_timed_bag.status_enum enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.user_timed_bag.status_enum.QUEUED;
            case 2:
                return soccer.user_timed_bag.status_enum.IN_PROGRESS;
            case 3:
                return soccer.user_timed_bag.status_enum.READY_FOR_CLAIM;
            case 4:
                return soccer.user_timed_bag.status_enum.UNLOCK_QUEUED;
        }
        source.ThrowEnumException(typeof(soccer.user_timed_bag.status_enum), num);
        return default(soccer.user_timed_bag.status_enum);
    }
    /// <summary>
    /// The only mapped member is IAP→1; any other value throws.
    /// </summary>
    private static void Write(soccer.subsystem_auth_token.subsystem_type enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.subsystem_auth_token.subsystem_type.IAP:
                ProtoWriter.WriteInt32(1, writer);
                return;
        }
        ProtoWriter.ThrowEnumException(writer, enumValue);
    }
    /// <summary>
    /// Only wire 1 decodes, to IAP.
    /// </summary>
    private static soccer.subsystem_auth_token.subsystem_type Read(soccer.subsystem_auth_token.subsystem_type enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.subsystem_auth_token.subsystem_type.IAP;
        }
        source.ThrowEnumException(typeof(soccer.subsystem_auth_token.subsystem_type), num);
        return default(soccer.subsystem_auth_token.subsystem_type);
    }
    /// <summary>
    /// Maps LEAGUE→1, SEASON→2 and TOURNAMENT→3.
    /// </summary>
    private static void Write(soccer.game_metadata.game_type_enum enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.game_metadata.game_type_enum.LEAGUE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.game_metadata.game_type_enum.SEASON:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case soccer.game_metadata.game_type_enum.TOURNAMENT:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    /// <summary>
    /// Wire 1 to 3 decode to LEAGUE, SEASON and TOURNAMENT; other numbers throw.
    /// </summary>
    private static soccer.game_metadata.game_type_enum Read(soccer.game_metadata.game_type_enum enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.game_metadata.game_type_enum.LEAGUE;
            case 2:
                return soccer.game_metadata.game_type_enum.SEASON;
            case 3:
                return soccer.game_metadata.game_type_enum.TOURNAMENT;
        }
        source.ThrowEnumException(typeof(soccer.game_metadata.game_type_enum), num);
        return default(soccer.game_metadata.game_type_enum);
    }
    /// <summary>
    /// Maps PROGRESS→1, WON→2 and LOST→3.
    /// </summary>
    private static void Write(soccer.game_metadata.tournament_progress_enum enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.game_metadata.tournament_progress_enum.PROGRESS:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.game_metadata.tournament_progress_enum.WON:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case soccer.game_metadata.tournament_progress_enum.LOST:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    /// <summary>
    /// Inverse of the three-value mapping above.
    /// </summary>
    private static soccer.game_metadata.tournament_progress_enum Read(soccer.game_metadata.tournament_progress_enum enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.game_metadata.tournament_progress_enum.PROGRESS;
            case 2:
                return soccer.game_metadata.tournament_progress_enum.WON;
            case 3:
                return soccer.game_metadata.tournament_progress_enum.LOST;
        }
        source.ThrowEnumException(typeof(soccer.game_metadata.tournament_progress_enum), num);
        return default(soccer.game_metadata.tournament_progress_enum);
    }
    /// <summary>
    /// Maps COLLECT_KICKS→1, WIN_GAMES→2 and WIN_NON_FRIENDLY_GAMES→3.
    /// </summary>
    private static void Write(soccer.mission_progress_update.objective_type_enum enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.mission_progress_update.objective_type_enum.COLLECT_KICKS:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.mission_progress_update.objective_type_enum.WIN_GAMES:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case soccer.mission_progress_update.objective_type_enum.WIN_NON_FRIENDLY_GAMES:
                ProtoWriter.WriteInt32(3, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    /// <summary>
    /// Wire 1 to 3 decode in the same order as Write; other numbers throw.
    /// </summary>
    private static soccer.mission_progress_update.objective_type_enum Read(soccer.mission_progress_update.objective_type_enum enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.mission_progress_update.objective_type_enum.COLLECT_KICKS;
            case 2:
                return soccer.mission_progress_update.objective_type_enum.WIN_GAMES;
            case 3:
                return soccer.mission_progress_update.objective_type_enum.WIN_NON_FRIENDLY_GAMES;
        }
        source.ThrowEnumException(typeof(soccer.mission_progress_update.objective_type_enum), num);
        return default(soccer.mission_progress_update.objective_type_enum);
    }
    /// <summary>
    /// Maps CONTRACT→1, FRIENDS→2, GLOBAL→3 and SEGMENT→4.
    /// </summary>
    private static void Write(soccer.player_passed.leaderboard_type enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.player_passed.leaderboard_type.CONTRACT:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.player_passed.leaderboard_type.FRIENDS:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case soccer.player_passed.leaderboard_type.GLOBAL:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case soccer.player_passed.leaderboard_type.SEGMENT:
                ProtoWriter.WriteInt32(4, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
    /// <summary>
    /// Inverse of the four-value mapping above; 0 or 5 would throw.
    /// </summary>
    private static soccer.player_passed.leaderboard_type Read(soccer.player_passed.leaderboard_type enumValue, ProtoReader source)
    {
        int num;
        switch(num = source.ReadInt32())
        {
            case 1:
                return soccer.player_passed.leaderboard_type.CONTRACT;
            case 2:
                return soccer.player_passed.leaderboard_type.FRIENDS;
            case 3:
                return soccer.player_passed.leaderboard_type.GLOBAL;
            case 4:
                return soccer.player_passed.leaderboard_type.SEGMENT;
        }
        source.ThrowEnumException(typeof(soccer.player_passed.leaderboard_type), num);
        return default(soccer.player_passed.leaderboard_type);
    }
    /// <summary>
    /// Writes group as field 1 and value as field 2, each only when non-null, then any stored
    /// extension data.
    /// </summary>
    private static void Write(soccer.ab_test_group_value obj, ProtoWriter writer)
    {
        if(((object) obj).GetType() != typeof(soccer.ab_test_group_value)) TypeModel.ThrowUnexpectedSubtype(typeof(soccer.ab_test_group_value), ((object) obj).GetType());
        string val27 = obj.group;
        if (val27 != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(val27, writer);
        }
        string val28 = obj.value;
        if (val28 != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(val28, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Same lazy-create and merge loop as the other message reads. Here break ends each case, which
    /// exits only the switch and lets the while loop continue.
    /// </summary>
    private static soccer.ab_test_group_value Read(soccer.ab_test_group_value obj, ProtoReader reader)
    {
        int val29;
        while ((val29 = reader.ReadFieldHeader()) > 0)
        {
            switch (val29)
            {
                case 1:
                    if (obj == null)
                    {
                        soccer.ab_test_group_value val75 = new soccer.ab_test_group_value();
                        ProtoReader.NoteObject(val75, reader);
                        obj = val75;
                    }
                    // Only a non-null read replaces group, so a merged-into object keeps its
                    // existing value otherwise.
                    string val30 = reader.ReadString();
                    if (val30 != null)
                    {
                        obj.group = val30;
                    }
                    break;
                case 2:
                    if (obj == null)
                    {
                        soccer.ab_test_group_value val76 = new soccer.ab_test_group_value();
                        ProtoReader.NoteObject(val76, reader);
                        obj = val76;
                    }
                    // Same rule for value: a null result leaves the current value in place.
                    string val31 = reader.ReadString();
                    if (val31 != null)
                    {
                        obj.value = val31;
                    }
                    break;
                default:
                    if (obj == null)
                    {
                        soccer.ab_test_group_value val77 = new soccer.ab_test_group_value();
                        ProtoReader.NoteObject(val77, reader);
                        obj = val77;
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still returns a non-null instance, with group and value left at
        // their initial state.
        if (obj == null)
        {
            soccer.ab_test_group_value val78 = new soccer.ab_test_group_value();
            ProtoReader.NoteObject(val78, reader);
            obj = val78;
        }
        soccer.ab_test_group_value val79 = obj;
        return val79;
    }
    /// <summary>
    /// Maps CREATE→1, SYNC→2, END→3 and EXPIRED→4 after a field-1 varint header; any other value
    /// reaches ThrowEnumException.
    /// </summary>
    private static void Write(soccer.match_data.state_enum enumValue, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(enumValue)
        {
            case soccer.match_data.state_enum.CREATE:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case soccer.match_data.state_enum.SYNC:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case soccer.match_data.state_enum.END:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case soccer.match_data.state_enum.EXPIRED:
                ProtoWriter.WriteInt32(4, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, enumValue);
                break;
        }
    }
}
