/*
 * Converts a set of soccer message types to and from the protobuf wire format by hand, with one
 * private static Write and/or Read overload per type inside the partial GameDTO type model.
 * Overloads call one another for nested messages and always wrap the inner call in StartSubItem
 * and EndSubItem, so the nested bytes are length-framed. Each Read walks field headers until the
 * reader reports the end of the current message and creates its target object only when needed.
 * Each Write first checks the exact runtime type, then emits known fields and finally any stored
 * extension data. Field numbers this code does not handle are kept on read and written again on
 * write, so they survive a round trip.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

public sealed partial class GameDTO : ProtoBuf.Meta.TypeModel
{
    
    /// <summary>
    /// Reads a video_ads message. When an instance is passed in, the fields are merged into it;
    /// otherwise an instance is created. Fields 1 to 4 are each a nested message of
    /// placement-specific data, and every other field number is kept as extension data on the
    /// instance.
    /// </summary>
    private static soccer.video_ads Read(soccer.video_ads instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader yields zero at the end of the enclosing sub-item or stream, which ends
        // the loop. The loop therefore consumes exactly this message's fields, in whatever order
        // they arrive on the wire.
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:   
                    // The object is created only when the first field arrives. NoteObject
                    // registers it with the reader straight away, before any nested read starts,
                    // and every case and the final fallback repeat this same pattern.
                    if(instance == null)
                    {
                        instance = new soccer.video_ads();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    // StartSubItem reads the length prefix of the nested message so the inner Read
                    // stops at its end. The returned token must go back to EndSubItem, which
                    // leaves the reader positioned just after the nested bytes, ready for the next
                    // header of this message.
                    global::ProtoBuf.SubItemToken video_ads_video_progressive_reward_data_1_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    soccer.video_progressive existingProgressive = instance.video_progressive_reward_data;
                    // The current value is passed in so the nested Read can merge into an object
                    // already present. If field 1 occurs twice, the second occurrence adds to the
                    // first instead of replacing it, which is what protobuf merge rules expect.
                    soccer.video_progressive readProgressive = Read(existingProgressive, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(video_ads_video_progressive_reward_data_1_token, source);
                    soccer.video_progressive progressive = readProgressive;
                    // The result is assigned only when it is non-null, so a nested read can never
                    // clear a value the instance already holds.
                    if(progressive != null)
                    {
                        instance.video_progressive_reward_data = progressive;
                    }  
                    continue;
                case 2:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    global::ProtoBuf.SubItemToken video_ads_video_open_timed_bag_data_1_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    soccer.video_cooldown existingTimedBag = instance.video_open_timed_bag_data;
                    // Field 2 follows the same merge pattern, this time into a video_cooldown.
                    // Field 3 reuses the same type for a different member, so both fields share
                    // one Read overload but land in separate properties.
                    soccer.video_cooldown readTimedBag = Read(existingTimedBag, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(video_ads_video_open_timed_bag_data_1_token, source);
                    soccer.video_cooldown timedBag = readTimedBag;
                    if(timedBag != null)
                    {
                        instance.video_open_timed_bag_data = timedBag;
                    }  
                    continue;
                case 3:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    global::ProtoBuf.SubItemToken video_ads_video_cup_event_data_1_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    soccer.video_cooldown existingCupEvent = instance.video_cup_event_data;
                    // Passing video_cup_event_data keeps field 3 apart from field 2. Swapping the
                    // two properties here would merge cup-event bytes into the timed-bag data.
                    soccer.video_cooldown readCupEvent = Read(existingCupEvent, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(video_ads_video_cup_event_data_1_token, source);
                    soccer.video_cooldown cupEvent = readCupEvent;
                    if(cupEvent != null)
                    {
                        instance.video_cup_event_data = cupEvent;
                    }  
                    continue;
                case 4:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    global::ProtoBuf.SubItemToken video_ads_video_interstitial_data_1_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    soccer.video_interstitial existingInterstitial = instance.video_interstitial_data;
                    // Field 4 is the interstitial data. It uses its own nested type and the same
                    // merge-then-assign-if-non-null steps as fields 1 to 3.
                    soccer.video_interstitial readInterstitial = Read(existingInterstitial, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(video_ads_video_interstitial_data_1_token, source);
                    soccer.video_interstitial interstitial = readInterstitial;
                    if(interstitial != null)
                    {
                        instance.video_interstitial_data = interstitial;
                    }  
                    continue;
                default:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    // Unknown field numbers land here. AppendExtensionData copies the raw field
                    // into the instance's extension store, so the matching Write can emit it again
                    // instead of dropping it.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // This branch runs when the message had no fields at all, for example a zero-length
        // sub-item. The caller still gets a new default object rather than null, so every Read in
        // this file returns a non-null instance.
        if(instance == null)
        {
            instance = new soccer.video_ads();
           global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }        
        return instance;
    }
    
    /// <summary>
    /// Writes a video_ads_response. Result and placement are always emitted, the nested video_ads
    /// only when it is present, and any stored extension fields come last.
    /// </summary>
    private static void Write(soccer.video_ads_response instance, global::ProtoBuf.ProtoWriter dest)
    {
        // An exact type match is required. A subclass instance throws here instead of being
        // written as the base type, which would silently drop anything the subclass adds.
        if(instance.GetType()!= typeof(soccer.video_ads_response))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.video_ads_response), instance.GetType());
        }
        soccer.video_ads_response.video_result_id result = instance.result;    
        // Enums are written by explicit wire number rather than by casting the C# value, so
        // renumbering the C# enum does not change the bytes. For example, VIDEO_AD_UNAVAILABLE
        // goes out as tag byte 8 (field 1 shifted left by 3, varint type 0) followed by the byte
        // 5.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(result)
        {
            case soccer.video_ads_response.video_result_id.OK: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
            case soccer.video_ads_response.video_result_id.VIDEO_ADS_NI_ERROR: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
            case soccer.video_ads_response.video_result_id.VIDEO_ERROR: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
            case soccer.video_ads_response.video_result_id.VIDEO_UNEXPECTED_REASON: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
            case soccer.video_ads_response.video_result_id.VIDEO_AD_UNAVAILABLE: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); break;
            case soccer.video_ads_response.video_result_id.VIDEO_AD_UNAVAILABLE_FF: global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest); break;
            // Any value outside the listed members throws, for example one cast from an arbitrary
            // int. Adding a member to the enum therefore requires a case here and in the matching
            // Read.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, result); break;
        }
        soccer.video_ads_response.placement_id placement = instance.placement;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // Placement has its own wire table, 1 to 4, which is separate from the result table even
        // though both start at 1.
        switch(placement)
        {
            case soccer.video_ads_response.placement_id.PROGRESSIVE_REWARD: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
            case soccer.video_ads_response.placement_id.OPEN_TIMED_BAG: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
            case soccer.video_ads_response.placement_id.CUP_EVENTS: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
            case soccer.video_ads_response.placement_id.INTERSTITIAL: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, placement); break;
        }
        if(instance.video_ads_data != null)
        {
            // Field 3 uses the length-delimited wire type, so its tag byte is 26 (3 shifted left
            // by 3, plus 2). It is skipped when null, and a reader then leaves video_ads_data at
            // whatever it already held.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            // The writer brackets the nested Write so it can place the byte length of the nested
            // message ahead of its content. The same token must be passed to EndSubItem.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance.video_ads_data, dest);
            Write(instance.video_ads_data, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }        
        // Extension data is written after all known fields. This ordering is acceptable because
        // protobuf readers, including the Read overloads here, accept fields in any order.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads a video_ads_response. The enum fields map wire numbers back to members using the same
    /// tables Write uses, and field 3 merges into any video_ads already on the instance.
    /// </summary>
    private static soccer.video_ads_response Read(soccer.video_ads_response instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    soccer.video_ads_response.video_result_id result = default(soccer.video_ads_response.video_result_id);
                    // The raw varint is read as Int32 and looked up case by case. A number with no
                    // case, such as 0 or 7, throws instead of storing an undefined enum value, so
                    // the default(...) initial value only satisfies definite assignment.
                    int rawResult = source.ReadInt32();
                    switch(rawResult)
                    {
                        case 1: result = soccer.video_ads_response.video_result_id.OK; break;
                        case 2: result = soccer.video_ads_response.video_result_id.VIDEO_ADS_NI_ERROR; break;
                        case 3: result = soccer.video_ads_response.video_result_id.VIDEO_ERROR; break;
                        case 4: result = soccer.video_ads_response.video_result_id.VIDEO_UNEXPECTED_REASON; break;
                        case 5: result = soccer.video_ads_response.video_result_id.VIDEO_AD_UNAVAILABLE; break;
                        case 6: result = soccer.video_ads_response.video_result_id.VIDEO_AD_UNAVAILABLE_FF; break;
                        default: source.ThrowEnumException(typeof(soccer.video_ads_response.video_result_id), rawResult); break;
                    }
                    instance.result = result;
                    continue;
                case 2:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    soccer.video_ads_response.placement_id placement = default(soccer.video_ads_response.placement_id);
                    // Placement accepts wire values 1 to 4 only, mirroring the write table above,
                    // and any other value throws.
                    int rawPlacement = source.ReadInt32();
                    switch(rawPlacement)
                    {
                        case 1: placement = soccer.video_ads_response.placement_id.PROGRESSIVE_REWARD; break;
                        case 2: placement = soccer.video_ads_response.placement_id.OPEN_TIMED_BAG; break;
                        case 3: placement = soccer.video_ads_response.placement_id.CUP_EVENTS; break;
                        case 4: placement = soccer.video_ads_response.placement_id.INTERSTITIAL; break;
                        default: source.ThrowEnumException(typeof(soccer.video_ads_response.placement_id), rawPlacement); break;
                    }
                    instance.placement = placement;
                    continue;
                case 3:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    global::ProtoBuf.SubItemToken video_ads_response_video_ads_video_ads_data_1_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    soccer.video_ads existingAds = instance.video_ads_data;
                    // The existing video_ads is merged with the nested bytes, and the result is
                    // stored only if non-null, following the same pattern as the video_ads Read.
                    soccer.video_ads readAds = Read(existingAds, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(video_ads_response_video_ads_video_ads_data_1_token, source);
                    soccer.video_ads adsData = readAds;
                    if(adsData != null)
                    {
                        instance.video_ads_data = adsData;
                    }  
                    continue;
                default:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    // Unknown fields are preserved for re-emission by the Write overload.
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty message still yields a fresh instance rather than null.
        if(instance == null)
        {
            instance = new soccer.video_ads_response();
           global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }        
        return instance;
    }
    
    /// <summary>
    /// Writes a reset request that carries only a placement. PROGRESSIVE_REWARD is the single
    /// member this code accepts, so any other placement value throws on write.
    /// </summary>
    private static void Write(soccer.video_ads_reset_progressive_request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(soccer.video_ads_reset_progressive_request))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.video_ads_reset_progressive_request), instance.GetType());
        }
        soccer.video_ads_reset_progressive_request.placement_id placement = instance.placement;    
        // Field 1 is written even for the one valid value, so every well-formed request carries an
        // explicit placement of 1.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(placement)
        {
            case soccer.video_ads_reset_progressive_request.placement_id.PROGRESSIVE_REWARD: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, placement); break;
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads a reset request. Field 1 accepts only wire value 1, and any other number throws
    /// through ThrowEnumException.
    /// </summary>
    private static soccer.video_ads_reset_progressive_request Read(soccer.video_ads_reset_progressive_request instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_reset_progressive_request();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    soccer.video_ads_reset_progressive_request.placement_id placement = default(soccer.video_ads_reset_progressive_request.placement_id);
                    int rawPlacement = source.ReadInt32();
                    switch(rawPlacement)
                    {
                        case 1: placement = soccer.video_ads_reset_progressive_request.placement_id.PROGRESSIVE_REWARD; break;
                        default: source.ThrowEnumException(typeof(soccer.video_ads_reset_progressive_request.placement_id), rawPlacement); break;
                    }
                    instance.placement = placement;
                    continue;
                default:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_reset_progressive_request();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            instance = new soccer.video_ads_reset_progressive_request();
           global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }        
        return instance;
    }
    
    /// <summary>
    /// Writes the reset response. Its result table has VIDEO_CANT_PAUSE_FL_PL at wire value 5,
    /// where video_ads_response has VIDEO_AD_UNAVAILABLE, and its placement accepts only the first
    /// two placements. The two responses' wire tables therefore cannot be treated as
    /// interchangeable.
    /// </summary>
    private static void Write(soccer.video_ads_reset_progressive_response instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(soccer.video_ads_reset_progressive_response))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.video_ads_reset_progressive_response), instance.GetType());
        }
        soccer.video_ads_reset_progressive_response.video_result_id result = instance.result;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch(result)
        {
            case soccer.video_ads_reset_progressive_response.video_result_id.OK: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
            case soccer.video_ads_reset_progressive_response.video_result_id.VIDEO_ADS_NI_ERROR: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
            case soccer.video_ads_reset_progressive_response.video_result_id.VIDEO_ERROR: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
            case soccer.video_ads_reset_progressive_response.video_result_id.VIDEO_UNEXPECTED_REASON: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
            case soccer.video_ads_reset_progressive_response.video_result_id.VIDEO_CANT_PAUSE_FL_PL: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, result); break;
        }
        soccer.video_ads_reset_progressive_response.placement_id placement = instance.placement;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // A placement of CUP_EVENTS or INTERSTITIAL cannot appear in this message type, so only
        // wire values 1 and 2 are produced.
        switch(placement)
        {
            case soccer.video_ads_reset_progressive_response.placement_id.PROGRESSIVE_REWARD: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
            case soccer.video_ads_reset_progressive_response.placement_id.OPEN_TIMED_BAG: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, placement); break;
        }
        if(instance.video_ads_data != null)
        {
            // The nested video_ads is written through the same overload used by
            // video_ads_response, under field 3 with the length-delimited type.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance.video_ads_data, dest);
            Write(instance.video_ads_data, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }        
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads the reset response. It mirrors the Write tables, so result accepts 1 to 5, placement
    /// accepts 1 to 2, and field 3 merges into any existing video_ads.
    /// </summary>
    private static soccer.video_ads_reset_progressive_response Read(soccer.video_ads_reset_progressive_response instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_reset_progressive_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    soccer.video_ads_reset_progressive_response.video_result_id result = default(soccer.video_ads_reset_progressive_response.video_result_id);
                    int rawResult = source.ReadInt32();
                    // Wire value 5 maps to VIDEO_CANT_PAUSE_FL_PL here, while the same number
                    // means VIDEO_AD_UNAVAILABLE in video_ads_response.
                    switch(rawResult)
                    {
                        case 1: result = soccer.video_ads_reset_progressive_response.video_result_id.OK; break;
                        case 2: result = soccer.video_ads_reset_progressive_response.video_result_id.VIDEO_ADS_NI_ERROR; break;
                        case 3: result = soccer.video_ads_reset_progressive_response.video_result_id.VIDEO_ERROR; break;
                        case 4: result = soccer.video_ads_reset_progressive_response.video_result_id.VIDEO_UNEXPECTED_REASON; break;
                        case 5: result = soccer.video_ads_reset_progressive_response.video_result_id.VIDEO_CANT_PAUSE_FL_PL; break;
                        default: source.ThrowEnumException(typeof(soccer.video_ads_reset_progressive_response.video_result_id), rawResult); break;
                    }
                    instance.result = result;
                    continue;
                case 2:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_reset_progressive_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    soccer.video_ads_reset_progressive_response.placement_id placement = default(soccer.video_ads_reset_progressive_response.placement_id);
                    int rawPlacement = source.ReadInt32();
                    switch(rawPlacement)
                    {
                        case 1: placement = soccer.video_ads_reset_progressive_response.placement_id.PROGRESSIVE_REWARD; break;
                        case 2: placement = soccer.video_ads_reset_progressive_response.placement_id.OPEN_TIMED_BAG; break;
                        default: source.ThrowEnumException(typeof(soccer.video_ads_reset_progressive_response.placement_id), rawPlacement); break;
                    }
                    instance.placement = placement;
                    continue;
                case 3:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_reset_progressive_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    global::ProtoBuf.SubItemToken video_ads_reset_progressive_response_video_ads_video_ads_data_1_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    soccer.video_ads existingAds = instance.video_ads_data;
                    // The nested video_ads read merges into the current value, and only a non-null
                    // result replaces it.
                    soccer.video_ads readAds = Read(existingAds, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(video_ads_reset_progressive_response_video_ads_video_ads_data_1_token, source);
                    soccer.video_ads adsData = readAds;
                    if(adsData != null)
                    {
                        instance.video_ads_data = adsData;
                    }  
                    continue;
                default:   
                    if(instance == null)
                    {
                        instance = new soccer.video_ads_reset_progressive_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // An empty message yields a default instance, as in the other Read overloads.
        if(instance == null)
        {
            instance = new soccer.video_ads_reset_progressive_response();
           global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }        
        return instance;
    }
    
    /// <summary>
    /// Writes a client_trigger_request. uid and id are always written, and is_fresh only when it is
    /// true.
    /// </summary>
    private static void Write(soccer.client_trigger_request instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(soccer.client_trigger_request))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.client_trigger_request), instance.GetType());
        }
        int uid = instance.uid;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // WriteInt32 encodes a negative value as a sign-extended 10-byte varint. A uid of -1
        // therefore takes ten bytes after its tag, while 300 takes two bytes and 5 takes one.
        global::ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
        int id = instance.id;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, dest);
        bool isFresh = instance.is_fresh;
        // A false is_fresh is omitted entirely. A reader filling a fresh instance then leaves
        // is_fresh at its default, while a reader merging into an existing instance keeps the
        // value that instance already had.
        if(isFresh)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteBoolean(isFresh, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads a client_trigger_request. Each scalar field overwrites the member directly, so if a
    /// field number repeats, the last value in the stream wins.
    /// </summary>
    private static soccer.client_trigger_request Read(soccer.client_trigger_request instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:   
                    if(instance == null)
                    {
                        instance = new soccer.client_trigger_request();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    int uid = source.ReadInt32();
                    instance.uid = uid;
                    continue;
                case 2:   
                    if(instance == null)
                    {
                        instance = new soccer.client_trigger_request();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    int id = source.ReadInt32();
                    instance.id = id;
                    continue;
                case 3:   
                    if(instance == null)
                    {
                        instance = new soccer.client_trigger_request();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    // ReadBoolean reads a varint, and a wire value of 1 gives true. A writer that
                    // omitted the field leaves the member untouched.
                    bool isFresh = source.ReadBoolean();
                    instance.is_fresh = isFresh;
                    continue;
                default:   
                    if(instance == null)
                    {
                        instance = new soccer.client_trigger_request();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            instance = new soccer.client_trigger_request();
           global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }        
        return instance;
    }
    
    /// <summary>
    /// Writes a client_trigger_response holding only uid. The uid is written even when it is zero,
    /// so the field is always present on the wire.
    /// </summary>
    private static void Write(soccer.client_trigger_response instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(soccer.client_trigger_response))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.client_trigger_response), instance.GetType());
        }
        int uid = instance.uid;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads a client_trigger_response. Field 1 sets uid, and anything else is kept as extension
    /// data.
    /// </summary>
    private static soccer.client_trigger_response Read(soccer.client_trigger_response instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:   
                    if(instance == null)
                    {
                        instance = new soccer.client_trigger_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    int uid = source.ReadInt32();
                    instance.uid = uid;
                    continue;
                default:   
                    if(instance == null)
                    {
                        instance = new soccer.client_trigger_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            instance = new soccer.client_trigger_response();
           global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }        
        return instance;
    }
    
    /// <summary>
    /// Writes a minigame_response. result, attempts_left, secs_until_next_free_bonus and is_gold
    /// are always written; prize only when non-null; timed_bag_id only when nonzero; and one record
    /// per items_won element.
    /// </summary>
    private static void Write(soccer.minigame_response instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(soccer.minigame_response))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.minigame_response), instance.GetType());
        }
        soccer.minigame_response.result_enum result = instance.result;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        // Result has only two wire values, 1 for OK and 2 for NO_LIFE_QUOTA, and any other member
        // value throws.
        switch(result)
        {
            case soccer.minigame_response.result_enum.OK: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
            case soccer.minigame_response.result_enum.NO_LIFE_QUOTA: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, result); break;
        }
        uint attemptsLeft = instance.attempts_left;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // attempts_left is an unsigned varint. Values up to 127 take one byte, so 3 attempts costs
        // two bytes in total with its tag.
        global::ProtoBuf.ProtoWriter.WriteUInt32(attemptsLeft, dest);
        if(instance.prize != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(instance.prize, dest);
            Write(instance.prize, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }        
        long secsUntilNextFreeBonus = instance.secs_until_next_free_bonus;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        // secs_until_next_free_bonus is a signed 64-bit varint, so a negative value takes ten
        // bytes, while 3600 takes two.
        global::ProtoBuf.ProtoWriter.WriteInt64(secsUntilNextFreeBonus, dest);
        bool isGold = instance.is_gold;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        // is_gold is written even when false, unlike is_fresh in client_trigger_request, so a
        // reader always receives an explicit value for it.
        global::ProtoBuf.ProtoWriter.WriteBoolean(isGold, dest);
        uint timedBagId = instance.timed_bag_id;
        // A timed_bag_id of zero counts as absent and is not written. On read, the member then
        // keeps its prior or default value.
        if(timedBagId != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteUInt32(timedBagId, dest);
        }    
        if(instance.items_won != null)
        {
            List<soccer.item_won> itemsWon = instance.items_won;
            // The repeated field 7 is written unpacked. Each element gets its own header and
            // length-framed body, so a list of three items produces three consecutive field-7
            // records in list order, and an empty or null list produces none.
            foreach(soccer.item_won item in itemsWon)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }        
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads a minigame_response. Scalars overwrite, prize merges into any existing
    /// user_info_update, and the repeated field 7 reads every adjacent item record in one visit to
    /// its case.
    /// </summary>
    private static soccer.minigame_response Read(soccer.minigame_response instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch(fieldNumber)
            {
                case 1:   
                    if(instance == null)
                    {
                        instance = new soccer.minigame_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    soccer.minigame_response.result_enum result = default(soccer.minigame_response.result_enum);
                    int rawResult = source.ReadInt32();
                    switch(rawResult)
                    {
                        case 1: result = soccer.minigame_response.result_enum.OK; break;
                        case 2: result = soccer.minigame_response.result_enum.NO_LIFE_QUOTA; break;
                        default: source.ThrowEnumException(typeof(soccer.minigame_response.result_enum), rawResult); break;
                    }
                    instance.result = result;
                    continue;
                case 2:   
                    if(instance == null)
                    {
                        instance = new soccer.minigame_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    uint attemptsLeft = source.ReadUInt32();
                    instance.attempts_left = attemptsLeft;
                    continue;
                case 3:   
                    if(instance == null)
                    {
                        instance = new soccer.minigame_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    global::ProtoBuf.SubItemToken minigame_response_user_info_update_3_2_token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    soccer.user_info_update existingPrize = instance.prize;
                    // The existing prize is passed in so a second field-3 record merges into the
                    // first rather than replacing it.
                    soccer.user_info_update readPrize = Read(existingPrize, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(minigame_response_user_info_update_3_2_token, source);
                    soccer.user_info_update prize = readPrize;
                    if(prize != null)
                    {
                        instance.prize = prize;
                    }  
                    continue;
                case 4:   
                    if(instance == null)
                    {
                        instance = new soccer.minigame_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    long secsUntilNextFreeBonus = source.ReadInt64();
                    instance.secs_until_next_free_bonus = secsUntilNextFreeBonus;
                    continue;
                case 5:   
                    if(instance == null)
                    {
                        instance = new soccer.minigame_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    bool isGold = source.ReadBoolean();
                    instance.is_gold = isGold;
                    continue;
                case 6:   
                    if(instance == null)
                    {
                        instance = new soccer.minigame_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    // timed_bag_id is read only when present on the wire, since Write skips zero.
                    uint timedBagId = source.ReadUInt32();
                    instance.timed_bag_id = timedBagId;
                    continue;
                case 7:   
                    if(instance == null)
                    {
                        instance = new soccer.minigame_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    // The repeated field starts from the instance's current list, or from a new
                    // empty list when the instance has none.
                    List<soccer.item_won> itemsWon = instance.items_won;
                    if(itemsWon == null)
                    {
                        itemsWon = new List<soccer.item_won>();
                    }
                    // The current field number is saved so the loop below can tell whether the
                    // next header continues this same repeated field.
                    int itemFieldNumber = source.FieldNumber;
                    do
                    {
                        global::ProtoBuf.SubItemToken itemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is read with a null target, so it becomes a fresh item_won
                        // rather than merging into an earlier element. The cast selects the
                        // item_won overload among the Read methods.
                        soccer.item_won item = Read((soccer.item_won)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(itemToken, source);
                        itemsWon.Add(item);
                    } while (source.TryReadFieldHeader(itemFieldNumber));
                    continue;
                default:   
                    if(instance == null)
                    {
                        instance = new soccer.minigame_response();
                       global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }                
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if(instance == null)
        {
            instance = new soccer.minigame_response();
           global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }        
        return instance;
    }
    
    /// <summary>
    /// Writes a minigame_result. The int result is always written, and the two double fields only
    /// when they are nonzero.
    /// </summary>
    private static void Write(soccer.minigame_result instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType()!= typeof(soccer.minigame_result))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(soccer.minigame_result), instance.GetType());
        }
        int result = instance.result;    
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        double secondaryId = instance.secondary_id;
        // The test is a numeric comparison, so -0.0 equals 0 and is omitted, while NaN compares
        // unequal to 0 and is written.
        if(secondaryId != 0)
        {
            // The double uses the Fixed64 wire type, with tag byte 17 (2 shifted left by 3, plus
            // 1) followed by eight bytes, so each present double costs nine bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, dest);
            global::ProtoBuf.ProtoWriter.WriteDouble(secondaryId, dest);
        }
        double lightValue = instance.light_value;
        if(lightValue != 0)
        {
            // light_value follows the same rule under field 3, with tag byte 25.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed64, dest);
            global::ProtoBuf.ProtoWriter.WriteDouble(lightValue, dest);
        }
        // Extension fields kept from an earlier read are written after the known ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
