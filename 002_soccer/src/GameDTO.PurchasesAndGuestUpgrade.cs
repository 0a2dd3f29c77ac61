/*
 * Encodes and decodes the messages for purchase validation, product purchases, guest account
 * upgrades and declined match requests in the protobuf wire format, using protobuf-net's
 * ProtoWriter and ProtoReader. Each Write method first demands the exact runtime type, then emits
 * fields in ascending field-number order, and finally appends any stored unknown fields. Each Read
 * method loops over field headers, creates its target object when the first field arrives, and
 * fills one member per case. Result messages embed user_info_update entries as length-delimited
 * sub-messages by calling that type's Write and Read overloads between StartSubItem and
 * EndSubItem. Enum members travel as fixed small integers that Write and Read map in matching
 * order.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class GameDTO : TypeModel
{
    /// <summary>
    /// Decodes a validate_transaction from the reader, filling the instance passed in or a new one,
    /// and always returns a non-null object. Wire field 1 is the payment platform, 2 the
    /// transaction id, 3 to 6 and 9 to 10 are strings, 7 and 11 are repeated strings, and 8 is a
    /// repeated unsigned integer that may arrive packed or unpacked.
    /// </summary>
    private static soccer.validate_transaction Read(soccer.validate_transaction instance, ProtoReader source)
    {
        // Declared once outside the loop, so if field 1 repeats, the value decoded last ends up in
        // payment_platform.
        soccer.validate_transaction.payment_plaform_enum enum2 = default(soccer.validate_transaction.payment_plaform_enum);
        int num;
        // ReadFieldHeader yields the next field number, or zero when the current message or
        // sub-item has no bytes left, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
                case 1:
                    // The object is created only when a field actually arrives. NoteObject
                    // registers it with the reader before any member is set.
                    if (instance == null)
                    {
                        soccer.validate_transaction target = new soccer.validate_transaction();
                        ProtoReader.NoteObject(target, source);
                        instance = target;
                    }
                    // The platform travels as an int32: 1 maps to APPLE, 2 to GOOGLE and 3 to
                    // AMAZON. Those are the same numbers any writer of this message must use.
                    num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 1:
                            enum2 = soccer.validate_transaction.payment_plaform_enum.APPLE;
                            break;

                        case 2:
                            enum2 = soccer.validate_transaction.payment_plaform_enum.GOOGLE;
                            break;

                        case 3:
                            enum2 = soccer.validate_transaction.payment_plaform_enum.AMAZON;
                            break;

                        default:
                            // Any other number, for example 0 or 4, is passed to
                            // ThrowEnumException together with the enum type, instead of being
                            // cast blindly.
                            source.ThrowEnumException(typeof(soccer.validate_transaction.payment_plaform_enum), num2);
                            break;
                    }
                    instance.payment_platform = enum2;
                    continue;

                case 2:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction3 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction3, source);
                        instance = transaction3;
                    }
                    // Read as an unsigned 64-bit varint, so ids above the int64 range decode
                    // without a sign change.
                    ulong num3 = source.ReadUInt64();
                    instance.transaction_id = num3;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction4 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction4, source);
                        instance = transaction4;
                    }
                    string str = source.ReadString();
                    // The null check means a null result from ReadString leaves whatever receipt
                    // the instance already held.
                    if (str != null)
                    {
                        instance.receipt = str;
                    }
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction5 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction5, source);
                        instance = transaction5;
                    }
                    string str2 = source.ReadString();
                    if (str2 != null)
                    {
                        instance.signature = str2;
                    }
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction6 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction6, source);
                        instance = transaction6;
                    }
                    string str3 = source.ReadString();
                    if (str3 != null)
                    {
                        instance.token = str3;
                    }
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction7 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction7, source);
                        instance = transaction7;
                    }
                    string str4 = source.ReadString();
                    if (str4 != null)
                    {
                        instance.user_id = str4;
                    }
                    continue;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction8 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction8, source);
                        instance = transaction8;
                    }
                    // Repeated strings are written unpacked, with one header per element. The
                    // existing list is reused when present and a new one is built only when it is
                    // null.
                    List<string> multiplierCodes = instance.multiplier_codes;
                    if (multiplierCodes == null)
                    {
                        multiplierCodes = new List<string>();
                    }
                    // The current field number is saved so that TryReadFieldHeader consumes the
                    // next header only if it carries that same number. For example, three
                    // back-to-back field-7 entries are read in one pass through this case. A
                    // field-7 entry that appears later, after another field, re-enters this case.
                    num2 = source.FieldNumber;
                    do
                    {
                        multiplierCodes.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(num2));
                    continue;
                }
                case 8:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction9 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction9, source);
                        instance = transaction9;
                    }
                    List<uint> productsList = instance.products_list;
                    if (productsList == null)
                    {
                        productsList = new List<uint>();
                    }
                    // Field 8 may be sent either way. Any wire type other than String means
                    // unpacked, with one header per element. String means packed: one
                    // length-delimited block of varints.
                    if (source.WireType != WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            productsList.Add(source.ReadUInt32());
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // StartSubItem confines reading to the length of the packed block, so the
                        // varints inside it are read without headers.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // HasSubValue stays true while bytes remain in the block. A block holding
                        // the varints 5, 300 and 7 adds three entries, then returns false at the
                        // block's end.
                        while (ProtoReader.HasSubValue(WireType.Variant, source))
                        {
                            productsList.Add(source.ReadUInt32());
                        }
                        // EndSubItem closes the block, so the outer loop resumes reading headers
                        // right after it.
                        ProtoReader.EndSubItem(token, source);
                    }
                    continue;
                }
                case 9:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction10 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction10, source);
                        instance = transaction10;
                    }
                    string str5 = source.ReadString();
                    if (str5 != null)
                    {
                        instance.local_price = str5;
                    }
                    continue;
                }
                case 10:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction11 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction11, source);
                        instance = transaction11;
                    }
                    string str6 = source.ReadString();
                    if (str6 != null)
                    {
                        instance.local_currency = str6;
                    }
                    continue;
                }
                case 11:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction12 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction12, source);
                        instance = transaction12;
                    }
                    // Field 11 follows the same unpacked repeated-string pattern as field 7, with
                    // its own list.
                    List<string> extraData = instance.extra_data;
                    if (extraData == null)
                    {
                        extraData = new List<string>();
                    }
                    num2 = source.FieldNumber;
                    do
                    {
                        extraData.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(num2));
                    continue;
                }
                // Any field number not handled above lands here.
                default:
                    if (instance == null)
                    {
                        soccer.validate_transaction transaction13 = new soccer.validate_transaction();
                        ProtoReader.NoteObject(transaction13, source);
                        instance = transaction13;
                    }
                    // AppendExtensionData keeps the unread field's bytes with the instance, so a
                    // later Write of the same object can emit them again through
                    // ProtoWriter.AppendExtensionData.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty message, with no fields at all, still produces a registered object, so callers
        // never receive null from this method.
        if (instance == null)
        {
            soccer.validate_transaction transaction = new soccer.validate_transaction();
            ProtoReader.NoteObject(transaction, source);
            instance = transaction;
        }
        return instance;
    }

    /// <summary>
    /// Encodes a validate_transaction_result: the transaction id and result are always written, the
    /// product updates are written as repeated sub-messages, and purchase_id and
    /// in_app_purchase_event_id are written only when set.
    /// </summary>
    private static void Write(soccer.validate_transaction_result value, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance goes to ThrowUnexpectedSubtype,
        // because its extra members would have no field numbers here.
        if (value.GetType() != typeof(soccer.validate_transaction_result))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.validate_transaction_result), value.GetType());
        }
        // Written unconditionally, so a transaction id of 0 still appears on the wire as field 1.
        ulong transactionId = value.transaction_id;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoWriter.WriteUInt64(transactionId, dest);
        soccer.validate_transaction_result.result_enum result = value.result;
        // The header is written before the value is chosen. The mapping SUCCESS=1,
        // INVALID_RECEIPT=2, ALREADY_VALIDATED=3 and SERVER_ERROR=4 must match the switch in the
        // Read overload below.
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        if (result == soccer.validate_transaction_result.result_enum.SUCCESS)
        {
            ProtoWriter.WriteInt32(1, dest);
        }
        else if (result == soccer.validate_transaction_result.result_enum.INVALID_RECEIPT)
        {
            ProtoWriter.WriteInt32(2, dest);
        }
        else if (result == soccer.validate_transaction_result.result_enum.ALREADY_VALIDATED)
        {
            ProtoWriter.WriteInt32(3, dest);
        }
        else if (result == soccer.validate_transaction_result.result_enum.SERVER_ERROR)
        {
            ProtoWriter.WriteInt32(4, dest);
        }
        else
        {
            // A result value outside the four named members is handed to ThrowEnumException rather
            // than being written as a raw number.
            ProtoWriter.ThrowEnumException(dest, result);
        }
        // A null list writes nothing, and an empty list also writes nothing. Each update becomes
        // its own field-3 entry, so a list of two updates yields two length-delimited field-3
        // values.
        List<soccer.user_info_update> productUpdates = value.product_updates;
        if (productUpdates != null)
        {
            using (List<soccer.user_info_update>.Enumerator enumerator = productUpdates.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    soccer.user_info_update current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested Write, so each
                    // user_info_update is framed as one length-delimited value with its own
                    // length.
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // Field 4 is omitted when purchase_id is null. Because of this, a reader never sees a null
        // marker for it.
        if (value.purchase_id != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(value.purchase_id, dest);
        }
        ulong inAppPurchaseEventId = value.in_app_purchase_event_id;
        // A zero event id is never sent. The reader then leaves in_app_purchase_event_id untouched
        // rather than setting it to 0.
        if (inAppPurchaseEventId != 0L)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteUInt64(inAppPurchaseEventId, dest);
        }
        // Unknown fields kept from an earlier read go last, after all known fields.
        ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes a validate_transaction_result, mirroring the Write overload above field by field,
    /// and always returns an object even for an empty message.
    /// </summary>
    private static soccer.validate_transaction_result Read(soccer.validate_transaction_result instance, ProtoReader source)
    {
        soccer.validate_transaction_result.result_enum enum2 = default(soccer.validate_transaction_result.result_enum);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // These scratch variables are shared across the cases: num2 holds the 64-bit ids and
            // num3 holds both the enum number and the saved field number.
            ulong num2;
            int num3;
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        soccer.validate_transaction_result result = new soccer.validate_transaction_result();
                        ProtoReader.NoteObject(result, source);
                        instance = result;
                    }
                    num2 = source.ReadUInt64();
                    instance.transaction_id = num2;
                    continue;

                case 2:
                    if (instance == null)
                    {
                        soccer.validate_transaction_result result2 = new soccer.validate_transaction_result();
                        ProtoReader.NoteObject(result2, source);
                        instance = result2;
                    }
                    // The numbers 1 to 4 map back to SUCCESS, INVALID_RECEIPT, ALREADY_VALIDATED
                    // and SERVER_ERROR, the same mapping the writer uses.
                    num3 = source.ReadInt32();
                    switch (num3)
                    {
                        case 1:
                            enum2 = soccer.validate_transaction_result.result_enum.SUCCESS;
                            break;

                        case 2:
                            enum2 = soccer.validate_transaction_result.result_enum.INVALID_RECEIPT;
                            break;

                        case 3:
                            enum2 = soccer.validate_transaction_result.result_enum.ALREADY_VALIDATED;
                            break;

                        case 4:
                            enum2 = soccer.validate_transaction_result.result_enum.SERVER_ERROR;
                            break;

                        default:
                            // An unmapped number, such as 0 or 5, is passed to ThrowEnumException
                            // together with the result enum type.
                            source.ThrowEnumException(typeof(soccer.validate_transaction_result.result_enum), num3);
                            break;
                    }
                    instance.result = enum2;
                    continue;

                case 3:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction_result result3 = new soccer.validate_transaction_result();
                        ProtoReader.NoteObject(result3, source);
                        instance = result3;
                    }
                    // The list of updates is reused if the instance already has one, and a new
                    // list is built when it is null.
                    List<soccer.user_info_update> productUpdates = instance.product_updates;
                    if (productUpdates == null)
                    {
                        productUpdates = new List<soccer.user_info_update>();
                    }
                    num3 = source.FieldNumber;
                    do
                    {
                        // Each element is a length-delimited sub-message. StartSubItem limits the
                        // nested Read to that element's bytes, so it stops at the element boundary
                        // instead of at the end of the outer message.
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        // The null argument selects the user_info_update overload and makes that
                        // overload create a fresh object for each element.
                        soccer.user_info_update update = Read((soccer.user_info_update)null, source);
                        // EndSubItem must pair with the StartSubItem above before
                        // TryReadFieldHeader looks for the next field-3 header.
                        ProtoReader.EndSubItem(token, source);
                        productUpdates.Add(update);
                    }
                    while (source.TryReadFieldHeader(num3));
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        soccer.validate_transaction_result result4 = new soccer.validate_transaction_result();
                        ProtoReader.NoteObject(result4, source);
                        instance = result4;
                    }
                    string str = source.ReadString();
                    if (str != null)
                    {
                        instance.purchase_id = str;
                    }
                    continue;
                }
                case 5:
                    if (instance == null)
                    {
                        soccer.validate_transaction_result result5 = new soccer.validate_transaction_result();
                        ProtoReader.NoteObject(result5, source);
                        instance = result5;
                    }
                    // When field 5 is absent, this case never runs and the instance keeps whatever
                    // event id it had before the read.
                    num2 = source.ReadUInt64();
                    instance.in_app_purchase_event_id = num2;
                    continue;

                default:
                    if (instance == null)
                    {
                        soccer.validate_transaction_result result6 = new soccer.validate_transaction_result();
                        ProtoReader.NoteObject(result6, source);
                        instance = result6;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Guarantees a non-null return when no field at all was present.
        if (instance == null)
        {
            soccer.validate_transaction_result result7 = new soccer.validate_transaction_result();
            ProtoReader.NoteObject(result7, source);
            instance = result7;
        }
        return instance;
    }

    /// <summary>
    /// Encodes a purchase_product. purchase_id is written only when non-null and multiplier codes
    /// only when the list is non-null, while quantity, use_cash_conversion and is_deal are always
    /// written.
    /// </summary>
    private static void Write(soccer.purchase_product value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(soccer.purchase_product))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.purchase_product), value.GetType());
        }
        if (value.purchase_id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value.purchase_id, dest);
        }
        // quantity is written even when it is 0. A negative quantity encodes as a sign-extended
        // int32 varint, which takes ten bytes.
        int quantity = value.quantity;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteInt32(quantity, dest);
        // Both booleans, here and is_deal below, are always written, so false is sent explicitly
        // as the varint 0.
        bool useCashConversion = value.use_cash_conversion;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(useCashConversion, dest);
        // Each code gets its own field-4 header, unpacked, which is the form the Read overload's
        // TryReadFieldHeader loop expects.
        List<string> multiplierCodes = value.multiplier_codes;
        if (multiplierCodes != null)
        {
            using (List<string>.Enumerator enumerator = multiplierCodes.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                    ProtoWriter.WriteString(current, dest);
                }
            }
        }
        // is_deal is field 5 and is written after the codes, keeping the field numbers in
        // ascending order.
        bool isDeal = value.is_deal;
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(isDeal, dest);
        ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes a purchase_product by mirroring the Write overload above, and returns an object even
    /// when no field is present.
    /// </summary>
    private static soccer.purchase_product Read(soccer.purchase_product instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // num2, flag and str are shared across the cases. num2 holds the quantity and, in case
            // 4, the saved field number.
            int num2;
            bool flag;
            string str;
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        soccer.purchase_product product = new soccer.purchase_product();
                        ProtoReader.NoteObject(product, source);
                        instance = product;
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.purchase_id = str;
                    }
                    continue;

                case 2:
                    if (instance == null)
                    {
                        soccer.purchase_product product2 = new soccer.purchase_product();
                        ProtoReader.NoteObject(product2, source);
                        instance = product2;
                    }
                    num2 = source.ReadInt32();
                    instance.quantity = num2;
                    continue;

                case 3:
                    if (instance == null)
                    {
                        soccer.purchase_product product3 = new soccer.purchase_product();
                        ProtoReader.NoteObject(product3, source);
                        instance = product3;
                    }
                    // A boolean arrives as a varint. ProtoReader.ReadBoolean turns it into true or
                    // false.
                    flag = source.ReadBoolean();
                    instance.use_cash_conversion = flag;
                    continue;

                case 4:
                {
                    if (instance == null)
                    {
                        soccer.purchase_product product4 = new soccer.purchase_product();
                        ProtoReader.NoteObject(product4, source);
                        instance = product4;
                    }
                    // Repeated codes use the same unpacked pattern as validate_transaction's
                    // multiplier_codes.
                    List<string> multiplierCodes = instance.multiplier_codes;
                    if (multiplierCodes == null)
                    {
                        multiplierCodes = new List<string>();
                    }
                    // Consecutive field-4 entries are read in one pass through this case, for
                    // example "a", "b" and "c" written back to back.
                    num2 = source.FieldNumber;
                    do
                    {
                        multiplierCodes.Add(source.ReadString());
                    }
                    while (source.TryReadFieldHeader(num2));
                    continue;
                }
                case 5:
                    if (instance == null)
                    {
                        soccer.purchase_product product5 = new soccer.purchase_product();
                        ProtoReader.NoteObject(product5, source);
                        instance = product5;
                    }
                    flag = source.ReadBoolean();
                    instance.is_deal = flag;
                    continue;

                default:
                    if (instance == null)
                    {
                        soccer.purchase_product product6 = new soccer.purchase_product();
                        ProtoReader.NoteObject(product6, source);
                        instance = product6;
                    }
                    // Unknown fields are preserved as extension data, so a later Write does not
                    // drop them.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null)
        {
            soccer.purchase_product product7 = new soccer.purchase_product();
            ProtoReader.NoteObject(product7, source);
            instance = product7;
        }
        return instance;
    }

    /// <summary>
    /// Encodes a purchase_product_result. The result is always written, purchase_id and the updates
    /// only when non-null, and virtual_purchase_event_id only when non-zero.
    /// </summary>
    private static void Write(soccer.purchase_product_result value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(soccer.purchase_product_result))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.purchase_product_result), value.GetType());
        }
        if (value.purchase_id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value.purchase_id, dest);
        }
        // The mapping is SUCCESS=1, INSUFFICIENT_FUNDS=2, INVALID_PRODUCT=3 and SERVER_ERROR=4.
        // Field 2's header is already written before this check runs.
        soccer.purchase_product_result.result_enum result = value.result;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        if (result == soccer.purchase_product_result.result_enum.SUCCESS)
        {
            ProtoWriter.WriteInt32(1, dest);
        }
        else if (result == soccer.purchase_product_result.result_enum.INSUFFICIENT_FUNDS)
        {
            ProtoWriter.WriteInt32(2, dest);
        }
        else if (result == soccer.purchase_product_result.result_enum.INVALID_PRODUCT)
        {
            ProtoWriter.WriteInt32(3, dest);
        }
        else if (result == soccer.purchase_product_result.result_enum.SERVER_ERROR)
        {
            ProtoWriter.WriteInt32(4, dest);
        }
        else
        {
            ProtoWriter.ThrowEnumException(dest, result);
        }
        // Each update is framed as its own length-delimited field-3 value by the StartSubItem and
        // EndSubItem pair around the nested Write.
        List<soccer.user_info_update> productUpdates = value.product_updates;
        if (productUpdates != null)
        {
            using (List<soccer.user_info_update>.Enumerator enumerator = productUpdates.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    soccer.user_info_update current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                    SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(token, dest);
                }
            }
        }
        // Field 4 is skipped for a zero id, so the reader only assigns virtual_purchase_event_id
        // when a non-zero value was sent.
        ulong virtualPurchaseEventId = value.virtual_purchase_event_id;
        if (virtualPurchaseEventId != 0L)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteUInt64(virtualPurchaseEventId, dest);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes a purchase_product_result, mirroring the Write overload above, including the nested
    /// user_info_update reads for field 3.
    /// </summary>
    private static soccer.purchase_product_result Read(soccer.purchase_product_result instance, ProtoReader source)
    {
        soccer.purchase_product_result.result_enum enum2 = default(soccer.purchase_product_result.result_enum);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string str;
            int num2;
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        soccer.purchase_product_result result = new soccer.purchase_product_result();
                        ProtoReader.NoteObject(result, source);
                        instance = result;
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.purchase_id = str;
                    }
                    continue;

                case 2:
                    if (instance == null)
                    {
                        soccer.purchase_product_result result2 = new soccer.purchase_product_result();
                        ProtoReader.NoteObject(result2, source);
                        instance = result2;
                    }
                    // The numbers 1 to 4 map back to the four result members in the same order the
                    // writer uses.
                    num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 1:
                            enum2 = soccer.purchase_product_result.result_enum.SUCCESS;
                            break;

                        case 2:
                            enum2 = soccer.purchase_product_result.result_enum.INSUFFICIENT_FUNDS;
                            break;

                        case 3:
                            enum2 = soccer.purchase_product_result.result_enum.INVALID_PRODUCT;
                            break;

                        case 4:
                            enum2 = soccer.purchase_product_result.result_enum.SERVER_ERROR;
                            break;

                        default:
                            // An unmapped result number is passed to ThrowEnumException along with
                            // the enum type.
                            source.ThrowEnumException(typeof(soccer.purchase_product_result.result_enum), num2);
                            break;
                    }
                    instance.result = enum2;
                    continue;

                case 3:
                {
                    if (instance == null)
                    {
                        soccer.purchase_product_result result3 = new soccer.purchase_product_result();
                        ProtoReader.NoteObject(result3, source);
                        instance = result3;
                    }
                    List<soccer.user_info_update> productUpdates = instance.product_updates;
                    if (productUpdates == null)
                    {
                        productUpdates = new List<soccer.user_info_update>();
                    }
                    // The saved field number lets consecutive field-3 sub-messages be read in one
                    // pass through this case.
                    num2 = source.FieldNumber;
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(source);
                        soccer.user_info_update update = Read((soccer.user_info_update)null, source);
                        ProtoReader.EndSubItem(token, source);
                        productUpdates.Add(update);
                    }
                    while (source.TryReadFieldHeader(num2));
                    continue;
                }
                case 4:
                    if (instance == null)
                    {
                        soccer.purchase_product_result result4 = new soccer.purchase_product_result();
                        ProtoReader.NoteObject(result4, source);
                        instance = result4;
                    }
                    // The id is read as an unsigned 64-bit varint and assigned directly. There is
                    // no null check because the value type cannot be null.
                    instance.virtual_purchase_event_id = source.ReadUInt64();
                    continue;

                default:
                    if (instance == null)
                    {
                        soccer.purchase_product_result result5 = new soccer.purchase_product_result();
                        ProtoReader.NoteObject(result5, source);
                        instance = result5;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // Guarantees a non-null return when the message was empty.
        if (instance == null)
        {
            soccer.purchase_product_result result6 = new soccer.purchase_product_result();
            ProtoReader.NoteObject(result6, source);
            instance = result6;
        }
        return instance;
    }

    /// <summary>
    /// Encodes an upgrade_guest as at most two string fields, numbered 2 and 3. No field 1 is
    /// written.
    /// </summary>
    private static void Write(soccer.upgrade_guest value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(soccer.upgrade_guest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.upgrade_guest), value.GetType());
        }
        // A token is skipped both when it is null and when it is the empty string, so an empty
        // token never reaches the wire.
        if (value.facebook_token != null)
        {
            if (!(value.facebook_token == ""))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(value.facebook_token, dest);
            }
        }
        // The second token gets the same null-or-empty skip, under field 3.
        if (value.googleplus_token != null)
        {
            if (!(value.googleplus_token == ""))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                ProtoWriter.WriteString(value.googleplus_token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes an upgrade_guest. Only fields 2 and 3 are recognized; a field 1 or any other number
    /// goes to the default case and is kept as extension data.
    /// </summary>
    private static soccer.upgrade_guest Read(soccer.upgrade_guest instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch (num)
            {
                case 2:
                    if (instance == null)
                    {
                        soccer.upgrade_guest guest = new soccer.upgrade_guest();
                        ProtoReader.NoteObject(guest, source);
                        instance = guest;
                    }
                    // A null string from the reader leaves the existing facebook_token unchanged.
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.facebook_token = str;
                    }
                    continue;

                case 3:
                    if (instance == null)
                    {
                        soccer.upgrade_guest guest2 = new soccer.upgrade_guest();
                        ProtoReader.NoteObject(guest2, source);
                        instance = guest2;
                    }
                    // A null string from the reader leaves the existing googleplus_token
                    // unchanged.
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.googleplus_token = str;
                    }
                    continue;

                default:
                    if (instance == null)
                    {
                        soccer.upgrade_guest guest3 = new soccer.upgrade_guest();
                        ProtoReader.NoteObject(guest3, source);
                        instance = guest3;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null)
        {
            soccer.upgrade_guest guest4 = new soccer.upgrade_guest();
            ProtoReader.NoteObject(guest4, source);
            instance = guest4;
        }
        return instance;
    }

    /// <summary>
    /// Encodes an upgrade_guest_result. It holds one always-written field that carries the result
    /// as 1 for SUCCESS or 2 for FAILED.
    /// </summary>
    private static void Write(soccer.upgrade_guest_result value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(soccer.upgrade_guest_result))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.upgrade_guest_result), value.GetType());
        }
        soccer.upgrade_guest_result.result_enum result = value.result;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        if (result == soccer.upgrade_guest_result.result_enum.SUCCESS)
        {
            ProtoWriter.WriteInt32(1, dest);
        }
        else if (result == soccer.upgrade_guest_result.result_enum.FAILED)
        {
            ProtoWriter.WriteInt32(2, dest);
        }
        else
        {
            // Any other result value is handed to ThrowEnumException after field 1's header has
            // already been written.
            ProtoWriter.ThrowEnumException(dest, result);
        }
        ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes an upgrade_guest_result and always returns an object. When field 1 is absent, result
    /// keeps its prior value.
    /// </summary>
    private static soccer.upgrade_guest_result Read(soccer.upgrade_guest_result instance, ProtoReader source)
    {
        soccer.upgrade_guest_result.result_enum enum2 = default(soccer.upgrade_guest_result.result_enum);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        soccer.upgrade_guest_result result = new soccer.upgrade_guest_result();
                        ProtoReader.NoteObject(result, source);
                        instance = result;
                    }
                    // 1 becomes SUCCESS and 2 becomes FAILED. Anything else, for example 0, is
                    // passed to ThrowEnumException.
                    int num2 = source.ReadInt32();
                    switch (num2)
                    {
                        case 1:
                            enum2 = soccer.upgrade_guest_result.result_enum.SUCCESS;
                            break;

                        case 2:
                            enum2 = soccer.upgrade_guest_result.result_enum.FAILED;
                            break;

                        default:
                            source.ThrowEnumException(typeof(soccer.upgrade_guest_result.result_enum), num2);
                            break;
                    }
                    instance.result = enum2;
                    continue;

                default:
                    if (instance == null)
                    {
                        soccer.upgrade_guest_result result2 = new soccer.upgrade_guest_result();
                        ProtoReader.NoteObject(result2, source);
                        instance = result2;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null)
        {
            soccer.upgrade_guest_result result3 = new soccer.upgrade_guest_result();
            ProtoReader.NoteObject(result3, source);
            instance = result3;
        }
        return instance;
    }

    /// <summary>
    /// Encodes a match_request_declined. The two strings are written only when non-null, and
    /// is_rematch is always written as field 3.
    /// </summary>
    private static void Write(soccer.match_request_declined value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(soccer.match_request_declined))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.match_request_declined), value.GetType());
        }
        if (value.opponent_id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value.opponent_id, dest);
        }
        if (value.opponent_display_name != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(value.opponent_display_name, dest);
        }
        // is_rematch is sent even when false, so every encoded message carries field 3.
        bool isRematch = value.is_rematch;
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(isRematch, dest);
        ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes a match_request_declined, with opponent_id as field 1, opponent_display_name as
    /// field 2 and is_rematch as field 3. Unknown fields are kept as extension data.
    /// </summary>
    private static soccer.match_request_declined Read(soccer.match_request_declined instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            string str;
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        soccer.match_request_declined declined = new soccer.match_request_declined();
                        ProtoReader.NoteObject(declined, source);
                        instance = declined;
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.opponent_id = str;
                    }
                    continue;

                case 2:
                    if (instance == null)
                    {
                        soccer.match_request_declined declined2 = new soccer.match_request_declined();
                        ProtoReader.NoteObject(declined2, source);
                        instance = declined2;
                    }
                    str = source.ReadString();
                    if (str != null)
                    {
                        instance.opponent_display_name = str;
                    }
                    continue;

                case 3:
                {
                    if (instance == null)
                    {
                        soccer.match_request_declined declined3 = new soccer.match_request_declined();
                        ProtoReader.NoteObject(declined3, source);
                        instance = declined3;
                    }
                    // The boolean varint is assigned directly. A repeated field 3 leaves the last
                    // value read.
                    bool flag = source.ReadBoolean();
                    instance.is_rematch = flag;
                    continue;
                }
                default:
                    if (instance == null)
                    {
                        soccer.match_request_declined declined4 = new soccer.match_request_declined();
                        ProtoReader.NoteObject(declined4, source);
                        instance = declined4;
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if (instance == null)
        {
            soccer.match_request_declined declined5 = new soccer.match_request_declined();
            ProtoReader.NoteObject(declined5, source);
            instance = declined5;
        }
        return instance;
    }

    /// <summary>
    /// Encodes a decline_match_request. opponent_id goes in field 1 only when non-null, and
    /// is_rematch goes in field 2, which here is the always-written boolean rather than field 3.
    /// </summary>
    private static void Write(soccer.decline_match_request value, ProtoWriter dest)
    {
        if (value.GetType() != typeof(soccer.decline_match_request))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.decline_match_request), value.GetType());
        }
        if (value.opponent_id != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoWriter.WriteString(value.opponent_id, dest);
        }
        // is_rematch is always written, including false. Extension data follows it as the final
        // bytes of the message.
        bool isRematch = value.is_rematch;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoWriter.WriteBoolean(isRematch, dest);
        ProtoWriter.AppendExtensionData(value, dest);
    }
}
