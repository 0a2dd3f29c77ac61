/*
 * Converts a set of soccer enums and small messages to and from the protobuf wire format, as Write
 * and Read overloads on GameDTO that differ only in argument type, so overload resolution picks
 * the serializer. Every enum writer emits field 1 as a varint and maps each known member to a
 * fixed wire number. Every enum reader maps the number back, and a value with no mapping raises an
 * enum exception in either direction. Message writers check the exact runtime type, write their
 * fields in field-number order, nest list items as length-prefixed sub-items, and end by appending
 * stored extension data. Message readers loop over field headers, create the target instance on
 * the first field they see, send unrecognised field numbers to extension data, and always return a
 * non-null instance.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class GameDTO : TypeModel
{
    #region Nested

    #region Achievement

    #region achievement_completed

    ///
    /// Serialize the new_achievement_response.status_type enum
    ///
    private static void Write(soccer.new_achievement_response.status_type achievement_completed, ProtoWriter ___state)
    {
        // The header is written as field 1 with varint wire type before the member is matched, so
        // the caller only supplies the writer state; the enum value itself goes out as a plain
        // Int32 right after it.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        // Each member is tested in turn and written with its own wire number, and the early return
        // keeps a later test from adding a second value. For example, Complete is written as 3 and
        // Max as 100. The numbers are the contract with the Read overload below and must stay in
        // step with it.
        if(achievement_completed == soccer.new_achievement_response.status_type.LastDate)
        {
            ProtoWriter.WriteInt32(1, ___state);
            return;
        }
        if(achievement_completed == soccer.new_achievement_response.status_type.Wait)
        {
            ProtoWriter.WriteInt32(2, ___state);
            return;
        }
        if(achievement_completed == soccer.new_achievement_response.status_type.Complete)
        {
            ProtoWriter.WriteInt32(3, ___state);
            return;
        }
        if(achievement_completed == soccer.new_achievement_response.status_type.Max)
        {
            ProtoWriter.WriteInt32(100, ___state);
            return;
        }
        // Only reached when the value matches none of the four members, for example an integer
        // cast to the enum; protobuf-net then raises an exception instead of writing a guessed
        // number.
        ProtoWriter.ThrowEnumException(___state, achievement_completed);
    } // Write

    ///
    /// Deserialize the new_achievement_response.status_type enum
    ///
    private static soccer.new_achievement_response.status_type Read(soccer.new_achievement_response.status_type achievement_completed, ProtoReader ___state)
    {
        soccer.new_achievement_response.status_type ___value;
        // The incoming enum argument is not used; the result depends only on the Int32 read from
        // the stream.
        int ___wire = ___state.ReadInt32();
        // Wire numbers map back to members as the Write overload assigned them: 1 gives LastDate,
        // 2 gives Wait, 3 gives Complete and 100 gives Max. Any other number, such as 4 or 0, goes
        // to the default branch.
        switch (___wire)
        {
            case 1: ___value = soccer.new_achievement_response.status_type.LastDate; break;
            case 2: ___value = soccer.new_achievement_response.status_type.Wait; break;
            case 3: ___value = soccer.new_achievement_response.status_type.Complete; break;
            case 100: ___value = soccer.new_achievement_response.status_type.Max; break;
            // ThrowEnumException raises an exception naming the enum type and the bad number, so
            // the default value after it is never handed to a caller; the return only gives this
            // path a value, as C# requires.
            default: ___state.ThrowEnumException(typeof(soccer.new_achievement_response.status_type), ___wire); return default(soccer.new_achievement_response.status_type);
        }
        return ___value;
    } // Read

    #endregion

    #region achievement_reward

    ///
    /// Serialize the achievement_reward_response.status_type enum
    ///
    private static void Write(soccer.achievement_reward_response.status_type achievement_reward, ProtoWriter ___state)
    {
        // Same layout as the new_achievement_response status writer: field 1, varint, with the
        // same member-to-number table (LastDate 1, Wait 2, Complete 3, Max 100) for the reward
        // enum.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        if(achievement_reward == soccer.achievement_reward_response.status_type.LastDate)
        {
            ProtoWriter.WriteInt32(1, ___state);
            return;
        }
        if(achievement_reward == soccer.achievement_reward_response.status_type.Wait)
        {
            ProtoWriter.WriteInt32(2, ___state);
            return;
        }
        if(achievement_reward == soccer.achievement_reward_response.status_type.Complete)
        {
            ProtoWriter.WriteInt32(3, ___state);
            return;
        }
        if(achievement_reward == soccer.achievement_reward_response.status_type.Max)
        {
            ProtoWriter.WriteInt32(100, ___state);
            return;
        }
        // A value outside the four mapped members stops serialization with an enum exception.
        ProtoWriter.ThrowEnumException(___state, achievement_reward);
    } // Write

    ///
    /// Deserialize the achievement_reward_response.status_type enum
    ///
    private static soccer.achievement_reward_response.status_type Read(soccer.achievement_reward_response.status_type achievement_reward, ProtoReader ___state)
    {
        soccer.achievement_reward_response.status_type ___value;
        // Reads the raw number and ignores the passed-in value, so a stream value fully replaces
        // whatever the caller held.
        int ___wire = ___state.ReadInt32();
        switch (___wire)
        {
            case 1: ___value = soccer.achievement_reward_response.status_type.LastDate; break;
            case 2: ___value = soccer.achievement_reward_response.status_type.Wait; break;
            case 3: ___value = soccer.achievement_reward_response.status_type.Complete; break;
            case 100: ___value = soccer.achievement_reward_response.status_type.Max; break;
            // Unlisted wire numbers, including 0, raise an enum exception; the default return is
            // not reached.
            default: ___state.ThrowEnumException(typeof(soccer.achievement_reward_response.status_type), ___wire); return default(soccer.achievement_reward_response.status_type);
        }
        return ___value;
    } // Read

    #endregion
    #endregion

    #region LeaderboardCountryDTO

    #region countries

    ///
    /// Serialize the leaderboard_country_entry instance
    ///
    private static void Write(soccer.leaderboard_country_entry countries, ProtoWriter ___state)
    {
        // Only the exact leaderboard_country_entry type passes. An instance of a derived class
        // makes ThrowUnexpectedSubtype raise an exception before any field is written. The
        // argument must be non-null, since GetType is called on it.
        if(countries.GetType() != typeof(soccer.leaderboard_country_entry))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.leaderboard_country_entry), countries.GetType());
        }
        #region field = rank
        // Rank is written on every call, including when it is 0, as an unsigned 32-bit varint
        // under field 1.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        ProtoWriter.WriteUInt32(countries.rank, ___state);
        #endregion
        #region field = country_code
        // A null country_code writes nothing for field 2, so the reader keeps the value a new
        // instance starts with; an empty string is still written as a zero-length field.
        if(countries.country_code != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, ___state);
            ProtoWriter.WriteString(countries.country_code, ___state);
        }
        #endregion
        #region field = winnings
        // Winnings is written on every call as an unsigned 64-bit varint under field 3, so a value
        // above uint.MaxValue keeps its full width.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, ___state);
        ProtoWriter.WriteUInt64(countries.winnings, ___state);
        #endregion
        // Writes back any unknown fields that were stored on the instance while reading, so data
        // from other field numbers survives a read and write cycle.
        ProtoWriter.AppendExtensionData(countries, ___state);
    } //Write

    ///
    /// Merge the 3 fields into the leaderboard_country_entry instance
    ///
    private static soccer.leaderboard_country_entry Read(soccer.leaderboard_country_entry countries, ProtoReader ___state)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; each pass handles exactly one field.
        while((num = ___state.ReadFieldHeader()) > 0)
        {
            // In the matched cases continue skips the extension-data code after the switch; field
            // numbers other than 1, 2 and 3 fall out of the switch into it.
            switch(num)
            {
                case 1:
                {
                    // The instance is created on first use in every branch, so a caller may pass
                    // null and still get an object; NoteObject registers the new instance with the
                    // reader state.
                    if(countries == null) { countries = new soccer.leaderboard_country_entry(); ProtoReader.NoteObject(countries, ___state); }
                    uint num2 = ___state.ReadUInt32();
                    countries.rank = num2;
                    continue;
                }
                case 2:
                {
                    if(countries == null) { countries = new soccer.leaderboard_country_entry(); ProtoReader.NoteObject(countries, ___state); }
                    string text = ___state.ReadString();
                    // Only a non-null string replaces country_code, so an existing value is not
                    // overwritten with null.
                    if(text != null)
                    {
                        countries.country_code = text;
                    }
                    continue;
                }
                case 3:
                {
                    if(countries == null) { countries = new soccer.leaderboard_country_entry(); ProtoReader.NoteObject(countries, ___state); }
                    ulong num3 = ___state.ReadUInt64();
                    countries.winnings = num3;
                    continue;
                }
            }
            // Unknown field numbers are kept as extension data on the instance instead of being
            // discarded, which lets the writer append them again later.
            if(countries == null) { countries = new soccer.leaderboard_country_entry(); ProtoReader.NoteObject(countries, ___state); }
            ___state.AppendExtensionData(countries);
        }
        // Covers a message with no fields at all, such as a zero-length sub-item: the caller still
        // receives a new, registered instance rather than null.
        if(countries == null) { countries = new soccer.leaderboard_country_entry(); ProtoReader.NoteObject(countries, ___state); }
        return countries;
    } // Read
    #endregion
    #endregion

    #region VideoProgressiveDTO

    #region LastVideoProgressive

    ///
    /// Serialize the video_progressive instance
    ///
    private static void Write(soccer.video_progressive LastVideoProgressive, ProtoWriter ___state)
    {
        // Rejects derived types with an exception before writing, and needs a non-null argument
        // because of the GetType call.
        if(LastVideoProgressive.GetType() != typeof(soccer.video_progressive))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.video_progressive), LastVideoProgressive.GetType());
        }
        #region field = cooldown
        // A cooldown of 0 is not written; the reader then sees no field 1 and leaves the
        // instance's own value for it. Any non-zero value, including a negative one, is written as
        // field 1.
        if(LastVideoProgressive.cooldown != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
            ProtoWriter.WriteInt32(LastVideoProgressive.cooldown, ___state);
        }
        #endregion
        #region field = timestamp
        // Timestamp follows the same rule as cooldown: omitted when 0, otherwise written as field
        // 2.
        if(LastVideoProgressive.timestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, ___state);
            ProtoWriter.WriteInt32(LastVideoProgressive.timestamp, ___state);
        }
        #endregion
        #region field = prize_index
        // Unlike cooldown and timestamp, prize_index is written on every call, so a 0 still
        // appears as field 3 on the wire.
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, ___state);
        ProtoWriter.WriteInt32(LastVideoProgressive.prize_index, ___state);
        #endregion
        #region field = prize_list
        // A null list writes nothing, and an empty list also writes nothing because the loop has
        // no items; either way the reader sees no field 4.
        if(LastVideoProgressive.prize_list != null)
        {
            foreach(soccer.prize_item prizeItem in LastVideoProgressive.prize_list)
            {
                #region field = meta_info
                // Each list item gets its own field 4 header with length-delimited wire type, so
                // the list is written as repeated entries, not as one packed block. Three prizes
                // produce three field 4 entries in a row.
                ProtoWriter.WriteFieldHeader(4, WireType.String, ___state);
                // StartSubItem and EndSubItem bracket the nested message so its length prefix is
                // filled in once the item's bytes are known; the token from the start must be
                // passed to the matching end.
                SubItemToken meta_info = ProtoWriter.StartSubItem(prizeItem, ___state);
                // Overload resolution sends the item to the prize_item Write overload, which
                // writes the item's own fields inside the sub-item.
                Write(prizeItem, ___state);
                ProtoWriter.EndSubItem(meta_info, ___state);
                #endregion
            }
        }
        #endregion
        #region field = given_items
        if(LastVideoProgressive.given_items != null)
        {
            foreach(soccer.item_won itemWon in LastVideoProgressive.given_items)
            {
                #region field = meta_info
                // Given items use field 5 with the same one-header-per-item layout as prize_list;
                // each item is written through the item_won Write overload between its own
                // StartSubItem and EndSubItem.
                ProtoWriter.WriteFieldHeader(5, WireType.String, ___state);
                SubItemToken meta_info = ProtoWriter.StartSubItem(itemWon, ___state);
                Write(itemWon, ___state);
                ProtoWriter.EndSubItem(meta_info, ___state);
                #endregion
            }
        }
        #endregion
        // Appends stored unknown fields after fields 1 to 5.
        ProtoWriter.AppendExtensionData(LastVideoProgressive, ___state);
    } // Write

    ///
    /// Merge the 5 fields into the video_progressive instance
    ///
    private static soccer.video_progressive Read(soccer.video_progressive LastVideoProgressive, ProtoReader ___state)
    {
        int num;
        // Loops until ReadFieldHeader returns 0; the switch uses break, so after each case control
        // returns to the next header.
        while((num = ___state.ReadFieldHeader()) > 0){ switch(num){
            #region field = cooldown
            case 1:
                // Every case creates and registers the instance lazily, so passing null reads into
                // a fresh video_progressive.
                if(LastVideoProgressive == null) { LastVideoProgressive = new soccer.video_progressive(); ProtoReader.NoteObject(LastVideoProgressive, ___state); }
                int cooldown = ___state.ReadInt32();
                LastVideoProgressive.cooldown = cooldown;
            break;
            #endregion
            #region field = timestamp
            case 2:
                if(LastVideoProgressive == null) { LastVideoProgressive = new soccer.video_progressive(); ProtoReader.NoteObject(LastVideoProgressive, ___state); }
                int timestamp = ___state.ReadInt32();
                LastVideoProgressive.timestamp = timestamp;
            break;
            #endregion
            #region field = prize_index
            case 3:
                if(LastVideoProgressive == null) { LastVideoProgressive = new soccer.video_progressive(); ProtoReader.NoteObject(LastVideoProgressive, ___state); }
                int prize_index = ___state.ReadInt32();
                LastVideoProgressive.prize_index = prize_index;
            break;
            #endregion
            #region field = prize_list
            case 4:
                if(LastVideoProgressive == null) { LastVideoProgressive = new soccer.video_progressive(); ProtoReader.NoteObject(LastVideoProgressive, ___state); }
                // Items are gathered in the list the instance already holds when it has one.
                List<soccer.prize_item> prize_list = LastVideoProgressive.prize_list ?? new List<soccer.prize_item>();
                // The current field number is saved so the loop below can keep reading headers
                // only while they repeat it; the next pass of the outer while sets num again.
                num = ___state.FieldNumber;
                // Consumes one prize and then keeps going while the very next header is also field
                // 4. For three consecutive field 4 entries the loop body runs three times, and the
                // first header of any other number is left for the outer loop.
                do
                {
                    // Each item is read as a nested sub-item; StartSubItem limits reading to the
                    // item's length, and EndSubItem checks that the item was read to its end
                    // before moving on.
                    SubItemToken meta_info = ProtoReader.StartSubItem(___state);
                    // Passing a typed null selects the prize_item Read overload and makes it
                    // create a new item for every entry, so no entry merges into another.
                    soccer.prize_item item = Read((soccer.prize_item)null, ___state);
                    ProtoReader.EndSubItem(meta_info, ___state);
                    prize_list.Add(item);
                } while(___state.TryReadFieldHeader(num));
            break;
            #endregion
            #region field = given_items
            case 5:
                if(LastVideoProgressive == null) { LastVideoProgressive = new soccer.video_progressive(); ProtoReader.NoteObject(LastVideoProgressive, ___state); }
                List<soccer.item_won> given_items = LastVideoProgressive.given_items ?? new List<soccer.item_won>();
                // Given items repeat the prize_list pattern for field 5, reading consecutive field
                // 5 entries through the item_won Read overload.
                num = ___state.FieldNumber;
                do
                {
                    SubItemToken meta_info = ProtoReader.StartSubItem(___state);
                    soccer.item_won item = Read((soccer.item_won)null, ___state);
                    ProtoReader.EndSubItem(meta_info, ___state);
                    given_items.Add(item);
                } while(___state.TryReadFieldHeader(num));
            break;
            #endregion
            // Any other field number, including one added to the message later, is stored as
            // extension data instead of failing the read.
            default:
                if(LastVideoProgressive == null) { LastVideoProgressive = new soccer.video_progressive(); ProtoReader.NoteObject(LastVideoProgressive, ___state); }
                ___state.AppendExtensionData(LastVideoProgressive);
            break;
        }}
        // An empty message still produces a registered, non-null instance.
        if(LastVideoProgressive == null) { LastVideoProgressive = new soccer.video_progressive(); ProtoReader.NoteObject(LastVideoProgressive, ___state); }
        return LastVideoProgressive;
    } // Read

    #endregion

    #region LastVideoCooldown

    ///
    /// Serialize the video_cooldown instance
    ///
    private static void Write(soccer.video_cooldown LastVideoCooldown, ProtoWriter ___state)
    {
        // Exact-type check as in the other message writers; the argument must be non-null.
        if(LastVideoCooldown.GetType() != typeof(soccer.video_cooldown))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.video_cooldown), LastVideoCooldown.GetType());
        }
        #region field = cooldown
        // A zero cooldown is left out of the stream, and a non-zero one is written as field 1.
        if(LastVideoCooldown.cooldown != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
            ProtoWriter.WriteInt32(LastVideoCooldown.cooldown, ___state);
        }
        #endregion
        #region field = timestamp
        // A zero timestamp is left out as well, so a cooldown with both values 0 writes only its
        // extension data.
        if(LastVideoCooldown.timestamp != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, ___state);
            ProtoWriter.WriteInt32(LastVideoCooldown.timestamp, ___state);
        }
        #endregion
        // Round-trips unknown fields that were kept when this instance was read.
        ProtoWriter.AppendExtensionData(LastVideoCooldown, ___state);
    } //Write

    ///
    /// Merge the 2 fields into the video_cooldown instance
    ///
    private static soccer.video_cooldown Read(soccer.video_cooldown LastVideoCooldown, ProtoReader ___state)
    {
        // Reads fields 1 and 2 into the instance and loops until the end of the message.
        int num;
        while((num = ___state.ReadFieldHeader()) > 0){ switch(num){
            #region field = cooldown
            case 1:
                if(LastVideoCooldown == null) { LastVideoCooldown = new soccer.video_cooldown(); ProtoReader.NoteObject(LastVideoCooldown, ___state); }
                int cooldown = ___state.ReadInt32();
                LastVideoCooldown.cooldown = cooldown;
            break;
            #endregion
            #region field = timestamp
            case 2:
                if(LastVideoCooldown == null) { LastVideoCooldown = new soccer.video_cooldown(); ProtoReader.NoteObject(LastVideoCooldown, ___state); }
                int timestamp = ___state.ReadInt32();
                LastVideoCooldown.timestamp = timestamp;
            break;
            #endregion
            // Unrecognised fields go to extension data on the lazily created instance.
            default:
                if(LastVideoCooldown == null) { LastVideoCooldown = new soccer.video_cooldown(); ProtoReader.NoteObject(LastVideoCooldown, ___state); }
                ___state.AppendExtensionData(LastVideoCooldown);
            break;
        }}
        // A cooldown message with no fields still yields a new instance instead of null.
        if(LastVideoCooldown == null) { LastVideoCooldown = new soccer.video_cooldown(); ProtoReader.NoteObject(LastVideoCooldown, ___state); }
        return LastVideoCooldown;
    } // Read

    #endregion

    #region LastVideoInterstitial

    ///
    /// Serialize the video_interstitial instance
    ///
    private static void Write(soccer.video_interstitial LastVideoInterstitial, ProtoWriter ___state)
    {
        // Rejects any runtime type other than video_interstitial before writing.
        if(LastVideoInterstitial.GetType() != typeof(soccer.video_interstitial))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(soccer.video_interstitial), LastVideoInterstitial.GetType());
        }
        #region field = num_sessions_to_skip
        // All three interstitial fields are written on every call, including zeros, so the reader
        // always receives fields 1, 2 and 3 from this writer.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        ProtoWriter.WriteInt32(LastVideoInterstitial.num_sessions_to_skip, ___state);
        #endregion
        #region field = max_per_session
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, ___state);
        ProtoWriter.WriteInt32(LastVideoInterstitial.max_per_session, ___state);
        #endregion
        #region field = match_rate
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, ___state);
        ProtoWriter.WriteInt32(LastVideoInterstitial.match_rate, ___state);
        #endregion
        // Appends stored unknown fields after field 3.
        ProtoWriter.AppendExtensionData(LastVideoInterstitial, ___state);
    } // Write

    ///
    /// Merge the 3 fields into the video_interstitial instance
    ///
    private static soccer.video_interstitial Read(soccer.video_interstitial LastVideoInterstitial, ProtoReader ___state)
    {
        // Field 1 fills num_sessions_to_skip, 2 fills max_per_session and 3 fills match_rate; each
        // value is a signed 32-bit varint.
        int num;
        while((num = ___state.ReadFieldHeader()) > 0){ switch(num){
            #region field = num_sessions_to_skip
            case 1:
                if(LastVideoInterstitial == null) { LastVideoInterstitial = new soccer.video_interstitial(); ProtoReader.NoteObject(LastVideoInterstitial, ___state); }
                int num_sessions_to_skip = ___state.ReadInt32();
                LastVideoInterstitial.num_sessions_to_skip = num_sessions_to_skip;
            break;
            #endregion
            #region field = max_per_session
            case 2:
                if(LastVideoInterstitial == null) { LastVideoInterstitial = new soccer.video_interstitial(); ProtoReader.NoteObject(LastVideoInterstitial, ___state); }
                int max_per_session = ___state.ReadInt32();
                LastVideoInterstitial.max_per_session = max_per_session;
            break;
            #endregion
            #region field = match_rate
            case 3:
                if(LastVideoInterstitial == null) { LastVideoInterstitial = new soccer.video_interstitial(); ProtoReader.NoteObject(LastVideoInterstitial, ___state); }
                int match_rate = ___state.ReadInt32();
                LastVideoInterstitial.match_rate = match_rate;
            break;
            #endregion
            // Unknown field numbers are kept as extension data.
            default:
                if(LastVideoInterstitial == null) { LastVideoInterstitial = new soccer.video_interstitial(); ProtoReader.NoteObject(LastVideoInterstitial, ___state); }
                ___state.AppendExtensionData(LastVideoInterstitial);
            break;
        }}
        // Guarantees a non-null result even when no field header was read.
        if(LastVideoInterstitial == null) { LastVideoInterstitial = new soccer.video_interstitial(); ProtoReader.NoteObject(LastVideoInterstitial, ___state); }
        return LastVideoInterstitial;
    } // Read

    #endregion
    #endregion

    #region VideoInterstitialDTO

    #region video_result

    ///
    /// Serialize the video_ads_response.video_result_id enum
    ///
    private static void Write(soccer.video_ads_response.video_result_id video_result, ProtoWriter ___state)
    {
        // Field 1, varint; the six members map to wire numbers 1 to 6 in the order tested below,
        // so None goes out as 1, not 0.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        if(video_result == soccer.video_ads_response.video_result_id.None)
        {
            ProtoWriter.WriteInt32(1, ___state);
            return;
        }
        if(video_result == soccer.video_ads_response.video_result_id.VideoSkipped)
        {
            ProtoWriter.WriteInt32(2, ___state);
            return;
        }
        if(video_result == soccer.video_ads_response.video_result_id.VideoWatched)
        {
            ProtoWriter.WriteInt32(3, ___state);
            return;
        }
        if(video_result == soccer.video_ads_response.video_result_id.AdsBlocked)
        {
            ProtoWriter.WriteInt32(4, ___state);
            return;
        }
        if(video_result == soccer.video_ads_response.video_result_id.StatusError)
        {
            ProtoWriter.WriteInt32(5, ___state);
            return;
        }
        if(video_result == soccer.video_ads_response.video_result_id.Cooldown)
        {
            ProtoWriter.WriteInt32(6, ___state);
            return;
        }
        // Values outside the six mapped members raise an enum exception.
        ProtoWriter.ThrowEnumException(___state, video_result);
    } // Write

    ///
    /// Deserialize the video_ads_response.video_result_id enum
    ///
    private static soccer.video_ads_response.video_result_id Read(soccer.video_ads_response.video_result_id video_result, ProtoReader ___state)
    {
        soccer.video_ads_response.video_result_id ___value;
        // The passed-in value is ignored; the number read decides the result.
        int ___wire = ___state.ReadInt32();
        // 1 None, 2 VideoSkipped, 3 VideoWatched, 4 AdsBlocked, 5 StatusError, 6 Cooldown. For
        // example, a wire 6 yields Cooldown, while 0 or 7 goes to the exception.
        switch (___wire)
        {
            case 1: ___value = soccer.video_ads_response.video_result_id.None; break;
            case 2: ___value = soccer.video_ads_response.video_result_id.VideoSkipped; break;
            case 3: ___value = soccer.video_ads_response.video_result_id.VideoWatched; break;
            case 4: ___value = soccer.video_ads_response.video_result_id.AdsBlocked; break;
            case 5: ___value = soccer.video_ads_response.video_result_id.StatusError; break;
            case 6: ___value = soccer.video_ads_response.video_result_id.Cooldown; break;
            // An unmapped number raises an enum exception; the default return is not reached.
            default: ___state.ThrowEnumException(typeof(soccer.video_ads_response.video_result_id), ___wire); return default(soccer.video_ads_response.video_result_id);
        }
        return ___value;
    } // Read

    #endregion

    #region placement_id

    ///
    /// Serialize the video_ads_response.placement_id enum
    ///
    private static void Write(soccer.video_ads_response.placement_id placement_id, ProtoWriter ___state)
    {
        // Field 1, varint, with PROGRESSIVE 1, LIVE_STREAM 2, INTERSTITIAL 3 and CHALLENGE 4.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        if(placement_id == soccer.video_ads_response.placement_id.PROGRESSIVE)
        {
            ProtoWriter.WriteInt32(1, ___state);
            return;
        }
        if(placement_id == soccer.video_ads_response.placement_id.LIVE_STREAM)
        {
            ProtoWriter.WriteInt32(2, ___state);
            return;
        }
        if(placement_id == soccer.video_ads_response.placement_id.INTERSTITIAL)
        {
            ProtoWriter.WriteInt32(3, ___state);
            return;
        }
        if(placement_id == soccer.video_ads_response.placement_id.CHALLENGE)
        {
            ProtoWriter.WriteInt32(4, ___state);
            return;
        }
        // Any other value raises an enum exception.
        ProtoWriter.ThrowEnumException(___state, placement_id);
    } // Write

    ///
    /// Deserialize the video_ads_response.placement_id enum
    ///
    private static soccer.video_ads_response.placement_id Read(soccer.video_ads_response.placement_id placement_id, ProtoReader ___state)
    {
        soccer.video_ads_response.placement_id ___value;
        int ___wire = ___state.ReadInt32();
        // Reverses the writer's table; a wire 3, for example, becomes INTERSTITIAL, and numbers
        // outside 1 to 4 raise an exception.
        switch (___wire)
        {
            case 1: ___value = soccer.video_ads_response.placement_id.PROGRESSIVE; break;
            case 2: ___value = soccer.video_ads_response.placement_id.LIVE_STREAM; break;
            case 3: ___value = soccer.video_ads_response.placement_id.INTERSTITIAL; break;
            case 4: ___value = soccer.video_ads_response.placement_id.CHALLENGE; break;
            default: ___state.ThrowEnumException(typeof(soccer.video_ads_response.placement_id), ___wire); return default(soccer.video_ads_response.placement_id);
        }
        return ___value;
    } // Read

    #endregion
    #endregion

    #region VideoProgressiveResetDTO

    #region field
	#region placementId
    ///
    /// Serialize the video_ads_reset_progressive_request.placement_id enum
    ///
    private static void Write(soccer.video_ads_reset_progressive_request.placement_id placementId, ProtoWriter ___state)
    {
        // This request enum has a single mapping: PROGRESSIVE is written as 1 under field 1.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        if(placementId == soccer.video_ads_reset_progressive_request.placement_id.PROGRESSIVE)
        {
            ProtoWriter.WriteInt32(1, ___state);
            return;
        }
        // Every value other than PROGRESSIVE raises an enum exception, so only that member can be
        // serialized here.
        ProtoWriter.ThrowEnumException(___state, placementId);
    } // Write
	#endregion

    ///
    /// Deserialize the video_ads_reset_progressive_request.placement_id enum
    ///
    private static soccer.video_ads_reset_progressive_request.placement_id Read(soccer.video_ads_reset_progressive_request.placement_id placementId, ProtoReader ___state)
    {
        soccer.video_ads_reset_progressive_request.placement_id ___value;
        int ___wire = ___state.ReadInt32();
        // Only wire 1 is accepted, as PROGRESSIVE; any other number raises an enum exception.
        switch (___wire)
        {
            case 1: ___value = soccer.video_ads_reset_progressive_request.placement_id.PROGRESSIVE; break;
            default: ___state.ThrowEnumException(typeof(soccer.video_ads_reset_progressive_request.placement_id), ___wire); return default(soccer.video_ads_reset_progressive_request.placement_id);
        }
        return ___value;
    } // Read
    #endregion

    #region video_result
    ///
    /// Serialize the video_ads_reset_progressive_response.video_result_id enum
    ///
    private static void Write(soccer.video_ads_reset_progressive_response.video_result_id video_result, ProtoWriter ___state)
    {
        // Field 1, varint. These members share numbers 1 to 4 with the video_ads_response result
        // enum, but 5 here means VideoUnavailable, and this enum has no entry for 6.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        if(video_result == soccer.video_ads_reset_progressive_response.video_result_id.None)
        {
            ProtoWriter.WriteInt32(1, ___state);
            return;
        }
        if(video_result == soccer.video_ads_reset_progressive_response.video_result_id.VideoSkipped)
        {
            ProtoWriter.WriteInt32(2, ___state);
            return;
        }
        if(video_result == soccer.video_ads_reset_progressive_response.video_result_id.VideoWatched)
        {
            ProtoWriter.WriteInt32(3, ___state);
            return;
        }
        if(video_result == soccer.video_ads_reset_progressive_response.video_result_id.AdsBlocked)
        {
            ProtoWriter.WriteInt32(4, ___state);
            return;
        }
        if(video_result == soccer.video_ads_reset_progressive_response.video_result_id.VideoUnavailable)
        {
            ProtoWriter.WriteInt32(5, ___state);
            return;
        }
        // Unmapped values raise an enum exception.
        ProtoWriter.ThrowEnumException(___state, video_result);
    } // Write

    ///
    /// Deserialize the video_ads_reset_progressive_response.video_result_id enum
    ///
    private static soccer.video_ads_reset_progressive_response.video_result_id Read(soccer.video_ads_reset_progressive_response.video_result_id video_result, ProtoReader ___state)
    {
        soccer.video_ads_reset_progressive_response.video_result_id ___value;
        int ___wire = ___state.ReadInt32();
        // 1 None, 2 VideoSkipped, 3 VideoWatched, 4 AdsBlocked, 5 VideoUnavailable; a wire 6,
        // which the video_ads_response reader takes as Cooldown, raises an exception here.
        switch (___wire)
        {
            case 1: ___value = soccer.video_ads_reset_progressive_response.video_result_id.None; break;
            case 2: ___value = soccer.video_ads_reset_progressive_response.video_result_id.VideoSkipped; break;
            case 3: ___value = soccer.video_ads_reset_progressive_response.video_result_id.VideoWatched; break;
            case 4: ___value = soccer.video_ads_reset_progressive_response.video_result_id.AdsBlocked; break;
            case 5: ___value = soccer.video_ads_reset_progressive_response.video_result_id.VideoUnavailable; break;
            default: ___state.ThrowEnumException(typeof(soccer.video_ads_reset_progressive_response.video_result_id), ___wire); return default(soccer.video_ads_reset_progressive_response.video_result_id);
        }
        return ___value;
    } // Read
    #endregion

    #region placementId

    ///
    /// Serialize the video_ads_reset_progressive_response.placement_id enum
    ///
    private static void Write(soccer.video_ads_reset_progressive_response.placement_id placementId, ProtoWriter ___state)
    {
        // Field 1, varint; only PROGRESSIVE as 1 and LIVE_STREAM as 2 are mapped for the reset
        // response.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        if(placementId == soccer.video_ads_reset_progressive_response.placement_id.PROGRESSIVE)
        {
            ProtoWriter.WriteInt32(1, ___state);
            return;
        }
        if(placementId == soccer.video_ads_reset_progressive_response.placement_id.LIVE_STREAM)
        {
            ProtoWriter.WriteInt32(2, ___state);
            return;
        }
        // Any other value raises an enum exception.
        ProtoWriter.ThrowEnumException(___state, placementId);
    } // Write

    ///
    /// Deserialize the video_ads_reset_progressive_response.placement_id enum
    ///
    private static soccer.video_ads_reset_progressive_response.placement_id Read(soccer.video_ads_reset_progressive_response.placement_id placementId, ProtoReader ___state)
    {
        soccer.video_ads_reset_progressive_response.placement_id ___value;
        int ___wire = ___state.ReadInt32();
        // Accepts only 1 and 2; a wire 3 or 4, valid for the video_ads_response placement enum,
        // raises an exception here.
        switch (___wire)
        {
            case 1: ___value = soccer.video_ads_reset_progressive_response.placement_id.PROGRESSIVE; break;
            case 2: ___value = soccer.video_ads_reset_progressive_response.placement_id.LIVE_STREAM; break;
            default: ___state.ThrowEnumException(typeof(soccer.video_ads_reset_progressive_response.placement_id), ___wire); return default(soccer.video_ads_reset_progressive_response.placement_id);
        }
        return ___value;
    } // Read
	#endregion
    #endregion

    #region results

    ///
    /// Serialize the minigame_response.result_enum enum
    ///
    private static void Write(soccer.minigame_response.result_enum results, ProtoWriter ___state)
    {
        // Field 1, varint, with SUCCESS written as 1 and FAILED_INTERNAL as 2.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        if(results == soccer.minigame_response.result_enum.SUCCESS)
        {
            ProtoWriter.WriteInt32(1, ___state);
            return;
        }
        if(results == soccer.minigame_response.result_enum.FAILED_INTERNAL)
        {
            ProtoWriter.WriteInt32(2, ___state);
            return;
        }
        // Any other result value raises an enum exception.
        ProtoWriter.ThrowEnumException(___state, results);
    } // Write

    ///
    /// Deserialize the minigame_response.result_enum enum
    ///
    private static soccer.minigame_response.result_enum Read(soccer.minigame_response.result_enum results, ProtoReader ___state)
    {
        soccer.minigame_response.result_enum ___value;
        int ___wire = ___state.ReadInt32();
        // Wire 1 becomes SUCCESS and 2 becomes FAILED_INTERNAL; any other number, including 0,
        // raises an enum exception.
        switch (___wire)
        {
            case 1: ___value = soccer.minigame_response.result_enum.SUCCESS; break;
            case 2: ___value = soccer.minigame_response.result_enum.FAILED_INTERNAL; break;
            default: ___state.ThrowEnumException(typeof(soccer.minigame_response.result_enum), ___wire); return default(soccer.minigame_response.result_enum);
        }
        return ___value;
    } // Read

    #endregion

    #region result

    ///
    /// Serialize the lucky_shot_consolation.result_enum enum
    ///
    private static void Write(soccer.lucky_shot_consolation.result_enum result, ProtoWriter ___state)
    {
        // Same two-value table as the minigame result: SUCCESS 1, FAILED_INTERNAL 2, under field 1
        // as a varint.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, ___state);
        if(result == soccer.lucky_shot_consolation.result_enum.SUCCESS)
        {
            ProtoWriter.WriteInt32(1, ___state);
            return;
        }
        if(result == soccer.lucky_shot_consolation.result_enum.FAILED_INTERNAL)
        {
            ProtoWriter.WriteInt32(2, ___state);
            return;
        }
        // Unmapped values raise an enum exception.
        ProtoWriter.ThrowEnumException(___state, result);
    } // Write

    ///
    /// Deserialize the lucky_shot_consolation.result_enum enum
    ///
    private static soccer.lucky_shot_consolation.result_enum Read(soccer.lucky_shot_consolation.result_enum result, ProtoReader ___state)
    {
        soccer.lucky_shot_consolation.result_enum ___value;
        int ___wire = ___state.ReadInt32();
        // Maps 1 to SUCCESS and 2 to FAILED_INTERNAL; any other number raises an enum exception
        // and the default return is not reached.
        switch (___wire)
        {
            case 1: ___value = soccer.lucky_shot_consolation.result_enum.SUCCESS; break;
            case 2: ___value = soccer.lucky_shot_consolation.result_enum.FAILED_INTERNAL; break;
            default: ___state.ThrowEnumException(typeof(soccer.lucky_shot_consolation.result_enum), ___wire); return default(soccer.lucky_shot_consolation.result_enum);
        }
        return ___value;
    } // Read

    #endregion

    #endregion
}
