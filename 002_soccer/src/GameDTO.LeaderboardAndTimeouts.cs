/*
 * Static Read and Write routines of the GameDTO type model that turn several soccer message types
 * into protobuf wire data and back, calling protobuf-net's ProtoReader and ProtoWriter directly.
 * Each Write first checks that the object is exactly the expected type. It then emits the known
 * fields under fixed field numbers and wire types, wraps each child message between StartSubItem
 * and EndSubItem around a call to the overload for that child type, and ends by appending any
 * unknown fields held on the object. Each Read loops over field headers until the reader returns
 * zero and creates and registers the target object the first time a branch needs it. It dispatches
 * on field number and sends unrecognised fields to the object's extension data. Nested messages go
 * through the same overload set, chosen at each call site by the type of the argument, often a
 * typed null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class GameDTO : TypeModel
{
    /// <summary>
    /// Decodes a soccer.leaderboard message, filling obj when one is passed and building a new one
    /// otherwise. The nested if chain dispatches on field number. Fields 1 to 8 are
    /// leaderboard_entry lists: top and user pairs for friends, country, world and league, in that
    /// order. Fields 9 to 12 are award lists for friends, country, world and league. Field 13 is
    /// the country string and field 14 the league as an unsigned 32-bit value. Any other number
    /// becomes extension data.
    /// </summary>
    private static soccer.leaderboard Read(soccer.leaderboard obj, ProtoBuf.ProtoReader reader)
    {
        // ReadFieldHeader returns zero when the current message or sub-item has no more fields,
        // and that is the only way the while loop ends normally.
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Shared by the eight entry-list branches below; each branch points it at the list
            // field that branch fills.
            List <soccer.leaderboard_entry> entries;
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (field != 4)
                        {
                            if (field != 5)
                            {
                                if (field != 6)
                                {
                                    if (field != 7)
                                    {
                                        if (field != 8)
                                        {
                                            // Shared the same way by the four award-list branches
                                            // for fields 9 to 12.
                                            List <soccer.leaderboard_award> awards;
                                            if (field != 9)
                                            {
                                                if (field != 10)
                                                {
                                                    if (field != 11)
                                                    {
                                                        if (field != 12)
                                                        {
                                                            if (field != 13)
                                                            {
                                                                if (field != 14)
                                                                {
                                                                    // Reached only for field numbers outside 1 to 14.
                                                                    // The object is created first so the unknown field
                                                                    // has an owner. AppendExtensionData then consumes
                                                                    // the field from the stream and keeps it with obj,
                                                                    // so the loop can move on to the next header without
                                                                    // losing it.
                                                                    if (obj == null)
                                                                    {
                                                                        soccer.leaderboard created = new soccer.leaderboard();
                                                                        // NoteObject registers the new instance with the
                                                                        // reader before any of its fields are read, which
                                                                        // protobuf-net uses for reference tracking. The same
                                                                        // create-and-note block repeats in every branch, so
                                                                        // whichever field arrives first creates the object
                                                                        // and later branches reuse it.
                                                                        ProtoReader.NoteObject(created, reader);
                                                                        obj = created;
                                                                    }
                                                                    reader.AppendExtensionData(obj);
                                                                }
                                                                else
                                                                {
                                                                    if (obj == null)
                                                                    {
                                                                        soccer.leaderboard created = new soccer.leaderboard();
                                                                        ProtoReader.NoteObject(created, reader);
                                                                        obj = created;
                                                                    }
                                                                    // Field 14 is read as an unsigned 32-bit varint and
                                                                    // overwrites any earlier value, so if the field
                                                                    // appears twice the last value read is kept.
                                                                    obj.league = reader.ReadUInt32();
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (obj == null)
                                                                {
                                                                    soccer.leaderboard created = new soccer.leaderboard();
                                                                    ProtoReader.NoteObject(created, reader);
                                                                    obj = created;
                                                                }
                                                                // The null check keeps the existing country when no
                                                                // string comes back. A second field 13 replaces the
                                                                // first.
                                                                string country = reader.ReadString();
                                                                if (country != null)
                                                                {
                                                                    obj.country = country;
                                                                }
                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (obj == null)
                                                            {
                                                                soccer.leaderboard created = new soccer.leaderboard();
                                                                ProtoReader.NoteObject(created, reader);
                                                                obj = created;
                                                            }
                                                            // Field 12 is a repeated award message. The list is
                                                            // taken from league_award so that items read now go
                                                            // after any items already in it.
                                                            awards = obj.league_award;
                                                            if (awards == null)
                                                            {
                                                                awards = new List <soccer.leaderboard_award> ();
                                                            }
                                                            // Remembers the current field number so the do-while
                                                            // below can consume back-to-back items with that
                                                            // number without going back to the outer dispatch.
                                                            // For example, three consecutive field-12 records
                                                            // are read in one pass. If a field 13 sits between
                                                            // the second and third, the loop stops after two and
                                                            // the third is handled when the outer loop reaches
                                                            // this branch again.
                                                            int number = reader.FieldNumber;
                                                            do
                                                            {
                                                                List <soccer.leaderboard_award> list = awards;
                                                                // StartSubItem reads the embedded message's length
                                                                // prefix and limits the reader to it, so the nested
                                                                // Read sees its headers end at zero. EndSubItem must
                                                                // follow to restore the outer limit before the next
                                                                // header is read.
                                                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                                                // The typed null picks the leaderboard_award
                                                                // overload and makes it allocate a new award for
                                                                // every item, so no two list entries share an
                                                                // instance.
                                                                soccer.leaderboard_award item = GameDTO.Read((soccer.leaderboard_award)null, reader);
                                                                ProtoReader.EndSubItem(token, reader);
                                                                list.Add(item);
                                                            }while (reader.TryReadFieldHeader(number));
                                                            continue;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (obj == null)
                                                        {
                                                            soccer.leaderboard created = new soccer.leaderboard();
                                                            ProtoReader.NoteObject(created, reader);
                                                            obj = created;
                                                        }
                                                        // Field 11, world_award, follows the same
                                                        // repeated-message pattern as field 12.
                                                        awards = obj.world_award;
                                                        if (awards == null)
                                                        {
                                                            awards = new List <soccer.leaderboard_award>();
                                                        }
                                                        int number = reader.FieldNumber;
                                                        do
                                                        {
                                                            List <soccer.leaderboard_award> list = awards;
                                                            SubItemToken token = ProtoReader.StartSubItem(reader);
                                                            soccer.leaderboard_award item = GameDTO.Read((soccer.leaderboard_award)null, reader);
                                                            ProtoReader.EndSubItem(token, reader);
                                                            list.Add(item);
                                                        }while (reader.TryReadFieldHeader(number));
                                                        continue;
                                                    }
                                                }
                                                else
                                                {
                                                    if (obj == null)
                                                    {
                                                        soccer.leaderboard created = new soccer.leaderboard();
                                                        ProtoReader.NoteObject(created, reader);
                                                        obj = created;
                                                    }
                                                    // Field 10 fills country_award with one new award
                                                    // per consecutive record.
                                                    awards = obj.country_award;
                                                    if (awards == null)
                                                    {
                                                        awards = new List <soccer.leaderboard_award> ();
                                                    }
                                                    int number = reader.FieldNumber;
                                                    do
                                                    {
                                                        List <soccer.leaderboard_award> list = awards;
                                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                                        soccer.leaderboard_award item = GameDTO.Read((soccer.leaderboard_award)null, reader);
                                                        ProtoReader.EndSubItem(token, reader);
                                                        list.Add(item);
                                                    }while (reader.TryReadFieldHeader(number));
                                                    continue;
                                                }
                                            }
                                            else
                                            {
                                                if (obj == null)
                                                {
                                                    soccer.leaderboard created = new soccer.leaderboard();
                                                    ProtoReader.NoteObject(created, reader);
                                                    obj = created;
                                                }
                                                // Field 9 fills friends_award, the first of the four
                                                // award lists.
                                                awards = obj.friends_award;
                                                if (awards == null)
                                                {
                                                    awards = new List <soccer.leaderboard_award>();
                                                }
                                                int number = reader.FieldNumber;
                                                do
                                                {
                                                    List <soccer.leaderboard_award> list = awards;
                                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                                    soccer.leaderboard_award item = GameDTO.Read((soccer.leaderboard_award)null, reader);
                                                    ProtoReader.EndSubItem(token, reader);
                                                    list.Add(item);
                                                }while (reader.TryReadFieldHeader(number));
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            if (obj == null)
                                            {
                                                soccer.leaderboard created = new soccer.leaderboard();
                                                ProtoReader.NoteObject(created, reader);
                                                obj = created;
                                            }
                                            // Field 8, user_league_leaderboard, is the last of the
                                            // eight entry lists. The leaderboard_entry overload
                                            // decodes each entry into a fresh instance.
                                            entries = obj.user_league_leaderboard;
                                            if (entries == null)
                                            {
                                                entries = new List <soccer.leaderboard_entry> ();
                                            }
                                            int number = reader.FieldNumber;
                                            do
                                            {
                                                List <soccer.leaderboard_entry> list = entries;
                                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                                // As with awards, passing null means every decoded
                                                // entry is a separate object appended in wire order.
                                                soccer.leaderboard_entry item = GameDTO.Read((soccer.leaderboard_entry)null, reader);
                                                ProtoReader.EndSubItem(token, reader);
                                                list.Add(item);
                                            }while (reader.TryReadFieldHeader(number));
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        if (obj == null)
                                        {
                                            soccer.leaderboard created = new soccer.leaderboard();
                                            ProtoReader.NoteObject(created, reader);
                                            obj = created;
                                        }
                                        // Field 7 fills top_league_leaderboard using the same
                                        // do-while reading of consecutive records.
                                        entries = obj.top_league_leaderboard;
                                        if (entries == null)
                                        {
                                            entries = new List <soccer.leaderboard_entry> ();
                                        }
                                        int number = reader.FieldNumber;
                                        do
                                        {
                                            List <soccer.leaderboard_entry> list = entries;
                                            SubItemToken token = ProtoReader.StartSubItem(reader);
                                            soccer.leaderboard_entry item = GameDTO.Read((soccer.leaderboard_entry)null, reader);
                                            ProtoReader.EndSubItem(token, reader);
                                            list.Add(item);
                                        }while (reader.TryReadFieldHeader(number));
                                        continue;
                                    }
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        soccer.leaderboard created = new soccer.leaderboard();
                                        ProtoReader.NoteObject(created, reader);
                                        obj = created;
                                    }
                                    // Field 6 fills user_world_leaderboard.
                                    entries = obj.user_world_leaderboard;
                                    if (entries == null)
                                    {
                                        entries = new List <soccer.leaderboard_entry>();
                                    }
                                    int number = reader.FieldNumber;
                                    do
                                    {
                                        List <soccer.leaderboard_entry> list = entries;
                                        SubItemToken token = ProtoReader.StartSubItem(reader);
                                        soccer.leaderboard_entry item = GameDTO.Read((soccer.leaderboard_entry)null, reader);
                                        ProtoReader.EndSubItem(token, reader);
                                        list.Add(item);
                                    }while (reader.TryReadFieldHeader(number));
                                    continue;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    soccer.leaderboard created = new soccer.leaderboard();
                                    ProtoReader.NoteObject(created, reader);
                                    obj = created;
                                }
                                // Field 5 fills top_world_leaderboard.
                                entries = obj.top_world_leaderboard;
                                if (entries == null)
                                {
                                    entries = new List <soccer.leaderboard_entry> ();
                                }
                                int number = reader.FieldNumber;
                                do
                                {
                                    List <soccer.leaderboard_entry> list = entries;
                                    SubItemToken token = ProtoReader.StartSubItem(reader);
                                    soccer.leaderboard_entry item = GameDTO.Read((soccer.leaderboard_entry)null, reader);
                                    ProtoReader.EndSubItem(token, reader);
                                    list.Add(item);
                                }while (reader.TryReadFieldHeader(number));
                                continue;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                soccer.leaderboard created = new soccer.leaderboard();
                                ProtoReader.NoteObject(created, reader);
                                obj = created;
                            }
                            // Field 4 fills user_country_leaderboard.
                            entries = obj.user_country_leaderboard;
                            if (entries == null)
                            {
                                entries = new List <soccer.leaderboard_entry> ();
                            }
                            int number = reader.FieldNumber;
                            do
                            {
                                List <soccer.leaderboard_entry> list = entries;
                                SubItemToken token = ProtoReader.StartSubItem(reader);
                                soccer.leaderboard_entry item = GameDTO.Read((soccer.leaderboard_entry)null, reader);
                                ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            }while (reader.TryReadFieldHeader(number));
                            continue;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            soccer.leaderboard created = new soccer.leaderboard();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Field 3 fills top_country_leaderboard.
                        entries = obj.top_country_leaderboard;
                        if (entries == null)
                        {
                            entries = new List <soccer.leaderboard_entry>();
                        }
                        int number = reader.FieldNumber;
                        do
                        {
                            List <soccer.leaderboard_entry> list = entries;
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            soccer.leaderboard_entry item = GameDTO.Read((soccer.leaderboard_entry)null, reader);
                            ProtoReader.EndSubItem(token, reader);
                            list.Add(item);
                        }while (reader.TryReadFieldHeader(number));
                        continue;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        soccer.leaderboard created = new soccer.leaderboard();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 2 fills user_friends_leaderboard.
                    entries = obj.user_friends_leaderboard;
                    if (entries == null)
                    {
                        entries = new List <soccer.leaderboard_entry> ();
                    }
                    int number = reader.FieldNumber;
                    do
                    {
                        List <soccer.leaderboard_entry> list = entries;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        soccer.leaderboard_entry item = GameDTO.Read((soccer.leaderboard_entry)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }while (reader.TryReadFieldHeader(number));
                    continue;
                }
            }
            else
            {
                if (obj == null)
                {
                    soccer.leaderboard created = new soccer.leaderboard();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Field 1, top_friends_leaderboard, is the first number tested by the dispatch
                // chain. Like every list branch, it keeps reading items while the next header is
                // also field 1.
                entries = obj.top_friends_leaderboard;
                if (entries == null)
                {
                    entries = new List <soccer.leaderboard_entry> ();
                }
                int number = reader.FieldNumber;
                do
                {
                    List <soccer.leaderboard_entry> list = entries;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    soccer.leaderboard_entry item = GameDTO.Read((soccer.leaderboard_entry)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }while (reader.TryReadFieldHeader(number));
                continue;
            }
        }
        // An empty message produces no headers, so no branch ever runs. This check still returns a
        // non-null, registered leaderboard. For example, a zero-length sub-item yields a
        // leaderboard whose fields all keep their initial values.
        if (obj == null)
        {
            soccer.leaderboard created = new soccer.leaderboard();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return(obj);
    }

    /// <summary>
    /// Encodes a leaderboard_result_info_list. Each result in leaderboards becomes a
    /// length-delimited field 1, then winnings is written as varint field 2, then any stored
    /// extension data follows.
    /// </summary>
    private static void Write(soccer.leaderboard_result_info_list obj, ProtoBuf.ProtoWriter writer)
    {
        // The exact type check rejects subclass instances through ThrowUnexpectedSubtype instead
        // of silently writing only the base fields.
        if (obj.GetType() != typeof(soccer.leaderboard_result_info_list))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.leaderboard_result_info_list), obj.GetType());
        }
        List <soccer.leaderboard_result> leaderboards = obj.leaderboards;

        // A null list writes nothing. An empty list also writes nothing, because the enumerator
        // yields no items, so a reader cannot tell the two cases apart.
        if (leaderboards != null)
        {
            List <soccer.leaderboard_result> list = leaderboards;
            // The enumerator sits in a using block so it is disposed after the loop. Changing
            // leaderboards while the loop runs makes MoveNext throw InvalidOperationException.
            using (List <soccer.leaderboard_result> .Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    soccer.leaderboard_result item = enumerator.Current;
                    // Every element gets its own header, so the list is written as one field-1
                    // record per result, which is the form the matching Read's do-while loop
                    // consumes. WireType.String is protobuf's length-delimited wire type, used
                    // here for a nested message.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem opens a length-prefixed region and EndSubItem closes it after
                    // the nested Write has emitted the result's fields, so that Write call must
                    // stay between the two.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    GameDTO.Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // winnings is written unconditionally, so even a zero value is present on the wire under
        // field 2.
        ulong winnings = obj.winnings;

        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt64(winnings, writer);
        // Appended last so that unknown fields captured by an earlier Read are written out again
        // with the object.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes a leaderboard_result_info_list. Field 1 adds results, field 2 sets winnings, and
    /// anything else is kept as extension data. The object is created at most once, either by the
    /// first branch that runs or by the tail check when the message is empty.
    /// </summary>
    private static soccer.leaderboard_result_info_list Read(soccer.leaderboard_result_info_list obj, ProtoBuf.ProtoReader reader)
    {
        int field;


        // The loop accepts fields in any order, so winnings may arrive before, after or between
        // result records.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    // Unknown numbers, such as fields added by a newer message layout, are stored
                    // as extension data instead of causing an error.
                    if (obj == null)
                    {
                        soccer.leaderboard_result_info_list created = new soccer.leaderboard_result_info_list();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        soccer.leaderboard_result_info_list created = new soccer.leaderboard_result_info_list();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // A later field 2 overwrites an earlier one, so the last winnings value read
                    // is kept.
                    obj.winnings = reader.ReadUInt64();
                    continue;
                }
            }
            else
            {
                if (obj == null)
                {
                    soccer.leaderboard_result_info_list created = new soccer.leaderboard_result_info_list();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List <soccer.leaderboard_result> leaderboards = obj.leaderboards;
                if (leaderboards == null)
                {
                    leaderboards = new List <soccer.leaderboard_result>();
                }
                // Consecutive field-1 records are consumed in a single pass. The
                // leaderboard_result overload gets null and therefore builds a new result for each
                // record.
                int number = reader.FieldNumber;
                do
                {
                    List <soccer.leaderboard_result> list = leaderboards;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    soccer.leaderboard_result item = GameDTO.Read((soccer.leaderboard_result)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }while (reader.TryReadFieldHeader(number));
                continue;
            }
        }
        // Covers input with no fields at all, so callers never get null back.
        if (obj == null)
        {
            soccer.leaderboard_result_info_list created = new soccer.leaderboard_result_info_list();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return(obj);
    }

    /// <summary>
    /// Encodes bot_timer_start as its single signed 32-bit field, timer_ref at number 1, which is
    /// written even when zero and followed by extension data.
    /// </summary>
    private static void Write(soccer.bot_timer_start obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(soccer.bot_timer_start))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.bot_timer_start), obj.GetType());
        }
        int timerRef = obj.timer_ref;

        // WriteInt32 uses plain varint encoding, so a negative timer_ref is sign-extended to 64
        // bits and takes ten bytes on the wire under protobuf rules.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(timerRef, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes bot_timer_start. Field 1 sets timer_ref, every other field goes to extension data,
    /// and the tail check returns a new instance when no fields were present.
    /// </summary>
    private static soccer.bot_timer_start Read(soccer.bot_timer_start obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (obj == null)
                {
                    soccer.bot_timer_start created = new soccer.bot_timer_start();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    soccer.bot_timer_start created = new soccer.bot_timer_start();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Repeated field-1 records overwrite one another, so the last value read is kept.
                obj.timer_ref = reader.ReadInt32();
                continue;
            }
        }
        if (obj == null)
        {
            soccer.bot_timer_start created = new soccer.bot_timer_start();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return(obj);
    }

    /// <summary>
    /// Encodes game_timeout_state as two enum fields that are always written: timer_state under
    /// field 5 and game_state under field 6. Each switch maps every known member to a fixed wire
    /// integer, and this table must stay in step with the one in the matching Read.
    /// </summary>
    private static void Write(soccer.game_timeout_state obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(soccer.game_timeout_state))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.game_timeout_state), obj.GetType());
        }
        soccer.game_timeout_state.time_enum timerState = obj.timer_state;

        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        // For example, started writes 0 and stopped writes 1 under field 5. Any other value, such
        // as an integer cast to time_enum, reaches ThrowEnumException.
        switch (timerState)
        {
        case soccer.game_timeout_state.time_enum.started:
            ProtoWriter.WriteInt32(0, writer);
            break;

        case soccer.game_timeout_state.time_enum.stopped:
            ProtoWriter.WriteInt32(1, writer);
            break;

        default:
            ProtoWriter.ThrowEnumException(writer, timerState);
            break;
        }
        soccer.game_timeout_state.game_state_enum gameState = obj.game_state;

        // The game_state wire values start at 2: over_turn is 2, over_shot is 3 and over_score is
        // 4. For example, a stopped timer with over_shot produces field 5 = 1 and field 6 = 3.
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        switch (gameState)
        {
        case soccer.game_timeout_state.game_state_enum.over_turn:
            ProtoWriter.WriteInt32(2, writer);
            break;

        case soccer.game_timeout_state.game_state_enum.over_shot:
            ProtoWriter.WriteInt32(3, writer);
            break;

        case soccer.game_timeout_state.game_state_enum.over_score:
            ProtoWriter.WriteInt32(4, writer);
            break;

        default:
            ProtoWriter.ThrowEnumException(writer, gameState);
            break;
        }
        // Extension data goes after both enum fields, keeping any unknown fields read earlier.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes game_timeout_state. It accepts fields 5 and 6 in either order and maps wire integers
    /// back to enum members using the same table Write uses. A value outside the table makes the
    /// reader raise an enum exception instead of storing anything.
    /// </summary>
    private static soccer.game_timeout_state Read(soccer.game_timeout_state obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 5)
            {
                if (field != 6)
                {
                    // Any number other than 5 or 6, including 1 to 4, is treated as unknown and
                    // kept as extension data.
                    if (obj == null)
                    {
                        soccer.game_timeout_state created = new soccer.game_timeout_state();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        soccer.game_timeout_state created = new soccer.game_timeout_state();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Wire values 2, 3 and 4 map back to over_turn, over_shot and over_score. A 0
                    // or 1 here is rejected, even though those numbers are valid for field 5.
                    int gameState = reader.ReadInt32();

                    switch (gameState)
                    {
                    case 2:
                        obj.game_state = soccer.game_timeout_state.game_state_enum.over_turn;
                        continue;

                    case 3:
                        obj.game_state = soccer.game_timeout_state.game_state_enum.over_shot;
                        continue;

                    case 4:
                        obj.game_state = soccer.game_timeout_state.game_state_enum.over_score;
                        continue;

                    default:
                        reader.ThrowEnumException(typeof(soccer.game_timeout_state.game_state_enum), gameState);
                        continue;
                    }
                }
            }
            else
            {
                if (obj == null)
                {
                    soccer.game_timeout_state created = new soccer.game_timeout_state();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // 0 means started and 1 means stopped. For example, a stored 1 reads back as
                // stopped, while a 2 under field 5 throws.
                int timerState = reader.ReadInt32();

                switch (timerState)
                {
                case 0:
                    obj.timer_state = soccer.game_timeout_state.time_enum.started;
                    continue;

                case 1:
                    obj.timer_state = soccer.game_timeout_state.time_enum.stopped;
                    continue;

                default:
                    reader.ThrowEnumException(typeof(soccer.game_timeout_state.time_enum), timerState);
                    continue;
                }
            }
        }
        if (obj == null)
        {
            soccer.game_timeout_state created = new soccer.game_timeout_state();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return(obj);
    }

    /// <summary>
    /// Encodes time_out as two booleans that are written even when false: wait_player_shot at field
    /// 1 and wait_opponent_shot at field 2.
    /// </summary>
    private static void Write(soccer.time_out obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(soccer.time_out))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.time_out), obj.GetType());
        }
        bool waitPlayerShot = obj.wait_player_shot;

        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // WriteBoolean emits a varint of 0 or 1 after the field header.
        ProtoWriter.WriteBoolean(waitPlayerShot, writer);
        bool waitOpponentShot = obj.wait_opponent_shot;

        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(waitOpponentShot, writer);
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes time_out. Each boolean field overwrites its previous value, so a repeated field
    /// keeps the last value read, and fields that are absent keep the new object's initial values.
    /// </summary>
    private static soccer.time_out Read(soccer.time_out obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (obj == null)
                    {
                        soccer.time_out created = new soccer.time_out();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        soccer.time_out created = new soccer.time_out();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Field 2 is wait_opponent_shot, matching the number Write uses for it.
                    obj.wait_opponent_shot = reader.ReadBoolean();
                    continue;
                }
            }
            else
            {
                if (obj == null)
                {
                    soccer.time_out created = new soccer.time_out();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                obj.wait_player_shot = reader.ReadBoolean();
                continue;
            }
        }
        if (obj == null)
        {
            soccer.time_out created = new soccer.time_out();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return(obj);
    }

    /// <summary>
    /// Encodes the three strings of locale_info. language_code is written whenever it is non-null,
    /// so an empty string still produces a zero-length field 1. region_code and game_language_code
    /// are skipped when they are null or empty.
    /// </summary>
    private static void Write(soccer.locale_info obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(soccer.locale_info))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.locale_info), obj.GetType());
        }
        string languageCode = obj.language_code;

        // Only null counts as absent for field 1, unlike the two fields below.
        if (languageCode != null)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(languageCode, writer);
        }
        string regionCode = obj.region_code;

        // Both null and empty count as absent for field 2. For example, region_code set to an
        // empty string writes nothing, and a later Read leaves region_code at the new instance's
        // initial value.
        if ((regionCode != null) && (regionCode != ""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(regionCode, writer);
        }
        string gameLanguageCode = obj.game_language_code;

        // Field 3 follows the same rule as field 2: null or empty writes no bytes.
        if ((gameLanguageCode != null) && (gameLanguageCode != ""))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(gameLanguageCode, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes locale_info. Each string field is assigned only when ReadString returns non-null,
    /// otherwise the current value stays, and a repeated field keeps the last string read.
    /// </summary>
    private static soccer.locale_info Read(soccer.locale_info obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (obj == null)
                        {
                            soccer.locale_info created = new soccer.locale_info();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            soccer.locale_info created = new soccer.locale_info();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // Field 3 is game_language_code. Like the other two strings, it is
                        // assigned only when non-null.
                        string gameLanguageCode = reader.ReadString();
                        if (gameLanguageCode != null)
                        {
                            obj.game_language_code = gameLanguageCode;
                        }
                        continue;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        soccer.locale_info created = new soccer.locale_info();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string regionCode = reader.ReadString();
                    if (regionCode != null)
                    {
                        obj.region_code = regionCode;
                    }
                    continue;
                }
            }
            else
            {
                if (obj == null)
                {
                    soccer.locale_info created = new soccer.locale_info();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Field 1 is language_code. An empty string on the wire, which Write produces for
                // an empty non-null value, is assigned as empty.
                string languageCode = reader.ReadString();
                if (languageCode != null)
                {
                    obj.language_code = languageCode;
                }
                continue;
            }
        }
        if (obj == null)
        {
            soccer.locale_info created = new soccer.locale_info();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return(obj);
    }

    /// <summary>
    /// Encodes update_state in three steps. First, every target in state becomes its own
    /// length-delimited field 1. Then move_player is written as boolean field 2, always present.
    /// Last comes walls as a nested field 3, written only when it is set, followed by extension
    /// data.
    /// </summary>
    private static void Write(soccer.update_state obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(soccer.update_state))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.update_state), obj.GetType());
        }
        List <soccer.target> state = obj.state;

        if (state != null)
        {
            List <soccer.target> list = state;
            using (List <soccer.target> .Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    soccer.target item = enumerator.Current;
                    // One header per target, so the list goes out as repeated field-1 records that
                    // the matching Read gathers with its do-while loop.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    GameDTO.Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        bool movePlayer = obj.move_player;

        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        // move_player is written even when false, so field 2 always appears in the output.
        ProtoWriter.WriteBoolean(movePlayer, writer);
        soccer.wall_configuration walls = obj.walls;

        // walls is optional. When it is null, no field 3 is written and the reader leaves walls
        // untouched.
        if (walls != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken wallsToken = ProtoWriter.StartSubItem(walls, writer);
            GameDTO.Write(walls, writer);
            ProtoWriter.EndSubItem(wallsToken, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes update_state. Field 1 adds targets, field 2 sets move_player, field 3 reads walls
    /// into the current configuration, and other fields become extension data.
    /// </summary>
    private static soccer.update_state Read(soccer.update_state obj, ProtoBuf.ProtoReader reader)
    {
        int field;

        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (field != 1)
            {
                if (field != 2)
                {
                    if (field != 3)
                    {
                        if (obj == null)
                        {
                            soccer.update_state created = new soccer.update_state();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            soccer.update_state created = new soccer.update_state();
                            ProtoReader.NoteObject(created, reader);
                            obj = created;
                        }
                        // The existing walls reference is passed as the object to read into, the
                        // same convention every Read here follows when it is given a non-null
                        // argument. It is not replaced by a typed null.
                        soccer.wall_configuration walls = obj.walls;
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        soccer.wall_configuration wall = GameDTO.Read(walls, reader);
                        ProtoReader.EndSubItem(token, reader);
                        soccer.wall_configuration readWalls = wall;
                        // Assigned back only when the read returns non-null, so walls keeps its
                        // previous reference otherwise.
                        if (readWalls != null)
                        {
                            obj.walls = readWalls;
                        }
                        continue;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        soccer.update_state created = new soccer.update_state();
                        ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // A repeated field 2 overwrites the earlier value, so the last one read is
                    // kept.
                    obj.move_player = reader.ReadBoolean();
                    continue;
                }
            }
            else
            {
                if (obj == null)
                {
                    soccer.update_state created = new soccer.update_state();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                List <soccer.target> state = obj.state;
                if (state == null)
                {
                    state = new List <soccer.target> ();
                }
                // Consecutive field-1 records are read in one pass. Each target is decoded into a
                // new instance because the target overload receives null.
                int number = reader.FieldNumber;
                do
                {
                    List <soccer.target> list = state;
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    soccer.target target = GameDTO.Read((soccer.target)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(target);
                }while (reader.TryReadFieldHeader(number));
                continue;
            }
        }
        // Guarantees a non-null, registered update_state even for an empty message.
        if (obj == null)
        {
            soccer.update_state created = new soccer.update_state();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return(obj);
    }

    /// <summary>
    /// Encodes update_client_state with only its state list, each target as a separate
    /// length-delimited field 1, followed by extension data. A null or empty list therefore
    /// produces only the extension data, if any.
    /// </summary>
    private static void Write(soccer.update_client_state obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(soccer.update_client_state))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.update_client_state), obj.GetType());
        }
        List <soccer.target> state = obj.state;

        if (state != null)
        {
            List <soccer.target> list = state;
            using (List <soccer.target> .Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    soccer.target item = enumerator.Current;
                    // Uses the same field number and nested-message framing as update_state's
                    // state list, so both messages encode their targets identically.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    GameDTO.Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
        // Runs whether or not any targets were written, so unknown fields read earlier are always
        // kept.
        ProtoWriter.AppendExtensionData(obj, writer);
    }
}
