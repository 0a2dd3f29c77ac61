/*
 * Protobuf-net message contracts for video-ad exchanges, client triggers, minigame and lucky-shot
 * outcomes, and equipment updates. Each class pairs a private field with a ProtoMember-tagged
 * property. The tag number, not the property name, identifies a field on the wire, so renaming a
 * property is harmless but changing a tag breaks compatibility with existing peers. Every class
 * routes .NET runtime serialization through protobuf-net by implementing ISerializable. Each class
 * also implements IExtensible, which keeps wire fields it does not declare in an extension object
 * created on demand. The nested enums give several names to one number, and only the number is
 * sent.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace soccer
{
    /// <summary>
    /// Outcome of a progressive video-ad reset: a required result code, a required placement, and
    /// an optional video_ads payload.
    /// </summary>
    [Serializable, ProtoContract(Name=@"video_ads_reset_progressive_response")]
    public class video_ads_reset_progressive_response : IExtensible, ISerializable
    {
        public video_ads_reset_progressive_response() {}

        /// <summary>
        /// Starts at 0, which no member of video_result_id names, so an instance built with the
        /// default constructor holds an unnamed result until result is assigned.
        /// </summary>
        private video_ads_reset_progressive_response.video_result_id _result;
        /// <summary>
        /// IsRequired = true makes protobuf-net write field 1 even when it holds the default.
        /// TwosComplement sends the enum's number as a plain varint, so success (1) encodes as the
        /// bytes 0x08 0x01: (1 &lt;&lt; 3) | 0 is the tag, then the value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public video_ads_reset_progressive_response.video_result_id result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Like _result, this starts at 0, and placement_id has no member for 0.
        /// </summary>
        private video_ads_reset_progressive_response.placement_id _placement;
        /// <summary>
        /// Required field 2, so PROGRESSIVE (1) always goes out as 0x10 0x01, where 0x10 is (2
        /// &lt;&lt; 3) | 0.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"placement", DataFormat = DataFormat.TwosComplement)]
        public video_ads_reset_progressive_response.placement_id placement
        {
            get { return _placement; }
            set { _placement = value; }
        }

        /// <summary>
        /// Null by default and marked DefaultValue(null) with IsRequired = false, so nothing is
        /// written for field 3 when no payload is set. A reader that finds no field 3 leaves this
        /// null, so callers must null-check it.
        /// </summary>
        private video_ads _video_ads_data = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(3, IsRequired = false, Name=@"video_ads_data", DataFormat = DataFormat.Default)]
        public video_ads video_ads_data
        {
            get { return _video_ads_data; }
            set { _video_ads_data = value; }
        }

        /// <summary>
        /// Three names share each number from 1 to 5, and protobuf-net sends only the number, so a
        /// receiver cannot tell success from OK or None. C# treats equal-valued members as the same
        /// value, so result == OK is also true for success and None, and ToString may return any of
        /// the aliases.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"video_result_id")]
        public enum video_result_id
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"success", Value=1)]
            success = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=1)]
            OK = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"None", Value=1)]
            None = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"all_video_disabled", Value=2)]
            all_video_disabled = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_ADS_NI_ERROR", Value=2)]
            VIDEO_ADS_NI_ERROR = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"VideoSkipped", Value=2)]
            VideoSkipped = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"video_disabled", Value=3)]
            video_disabled = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_ERROR", Value=3)]
            VIDEO_ERROR = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"VideoWatched", Value=3)]
            VideoWatched = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"cooldown_not_expired", Value=4)]
            cooldown_not_expired = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_UNEXPECTED_REASON", Value=4)]
            VIDEO_UNEXPECTED_REASON = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"AdsBlocked", Value=4)]
            AdsBlocked = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"generic_error", Value=5)]
            generic_error = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"VIDEO_CANT_PAUSE_FL_PL", Value=5)]
            VIDEO_CANT_PAUSE_FL_PL = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"VideoUnavailable", Value=5)]
            VideoUnavailable = 5
        }

        /// <summary>
        /// Values 1 and 2 each have three names; for example LIVE_STREAM, OPEN_TIMED_BAG and
        /// unknown all encode as 2. A switch cannot list two aliases as separate cases, because C#
        /// rejects duplicate case values.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"placement_id")]
        public enum placement_id
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"progressiveReward", Value=1)]
            progressiveReward = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PROGRESSIVE_REWARD", Value=1)]
            PROGRESSIVE_REWARD = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"PROGRESSIVE", Value=1)]
            PROGRESSIVE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"unknown", Value=2)]
            unknown = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"OPEN_TIMED_BAG", Value=2)]
            OPEN_TIMED_BAG = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"LIVE_STREAM", Value=2)]
            LIVE_STREAM = 2
        }

        /// <summary>
        /// Used by .NET runtime serialization to rebuild the object. It merges the protobuf payload
        /// that GetObjectData stored in info into this fresh instance, so the two methods must keep
        /// using the same format.
        /// </summary>
        protected video_ads_reset_progressive_response(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<video_ads_reset_progressive_response>(info, this); }
        /// <summary>
        /// Stores the whole message as protobuf data in info rather than one entry per field. A new
        /// ProtoMember is therefore carried automatically, with no change to this method or the
        /// constructor above.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<video_ads_reset_progressive_response>(info, this); }

        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare. Keeping them
        /// lets a message be read and written back without dropping data sent by a peer with a
        /// newer schema.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Returns the store, creating it only when createIfMissing is true; with false and nothing
        /// stored yet, the result is null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A request whose only content is the sid string at required tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name=@"video_ads_token_request")]
    public class video_ads_token_request : IExtensible, ISerializable
    {
        public video_ads_token_request() {}

        /// <summary>
        /// A length-delimited string field: a sid of "abc" encodes as 0x0A 0x03 followed by its
        /// three UTF-8 bytes, where 0x0A is (1 &lt;&lt; 3) | 2.
        /// </summary>
        private string _sid;
        [ProtoMember(1, IsRequired = true, Name=@"sid", DataFormat = DataFormat.Default)]
        public string sid
        {
            get { return _sid; }
            set { _sid = value; }
        }

        protected video_ads_token_request(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<video_ads_token_request>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<video_ads_token_request>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A response whose only content is the token string at required tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name=@"video_ads_token_response")]
    public class video_ads_token_response : IExtensible, ISerializable
    {
        public video_ads_token_response() {}

        private string _token;
        [ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        protected video_ads_token_response(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<video_ads_token_response>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<video_ads_token_response>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same layout as video_ads_token_response: one required string at tag 1. For the same token
    /// the two messages produce identical bytes, so the receiver must know from context which
    /// contract it is reading.
    /// </summary>
    [Serializable, ProtoContract(Name=@"video_ads_end_request")]
    public class video_ads_end_request : IExtensible, ISerializable
    {
        public video_ads_end_request() {}

        private string _token;
        [ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        protected video_ads_end_request(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<video_ads_end_request>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<video_ads_end_request>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Again a lone required token at tag 1, so this is wire-identical to video_ads_end_request and
    /// video_ads_token_response.
    /// </summary>
    [Serializable, ProtoContract(Name=@"video_ads_timeout")]
    public class video_ads_timeout : IExtensible, ISerializable
    {
        public video_ads_timeout() {}

        private string _token;
        [ProtoMember(1, IsRequired = true, Name=@"token", DataFormat = DataFormat.Default)]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        protected video_ads_timeout(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<video_ads_timeout>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<video_ads_timeout>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A request with required uid (tag 1) and id (tag 2) and an optional is_fresh flag (tag 3).
    /// </summary>
    [Serializable, ProtoContract(Name=@"client_trigger_request")]
    public class client_trigger_request : IExtensible, ISerializable
    {
        public client_trigger_request() {}

        private int _uid;
        /// <summary>
        /// TwosComplement writes the int as a plain varint. Small positive ids take one or two
        /// bytes, but any negative value is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private int _id;
        [ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Starts false and is marked DefaultValue(false), so false is never written. Only true
        /// adds field 3, as the bytes 0x18 0x01, and a reader that finds no field 3 sees false.
        /// </summary>
        private bool _is_fresh = default(bool);
        [global::System.ComponentModel.DefaultValue(default(bool))]
        [ProtoMember(3, IsRequired = false, Name=@"is_fresh", DataFormat = DataFormat.Default)]
        public bool is_fresh
        {
            get { return _is_fresh; }
            set { _is_fresh = value; }
        }

        protected client_trigger_request(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<client_trigger_request>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<client_trigger_request>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A response holding only a required uid at tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name=@"client_trigger_response")]
    public class client_trigger_response : IExtensible, ISerializable
    {
        public client_trigger_response() {}

        private int _uid;
        [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        protected client_trigger_response(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<client_trigger_response>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<client_trigger_response>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A minigame outcome: a required int result plus two optional doubles.
    /// </summary>
    [Serializable, ProtoContract(Name=@"minigame_result")]
    public class minigame_result : IExtensible, ISerializable
    {
        public minigame_result() {}

        private int _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Omitted from the output when exactly 0.0, so a reader cannot tell an explicit 0.0 from
        /// an absent field; both read back as 0.0.
        /// </summary>
        private double _secondary_id = default(double);
        [global::System.ComponentModel.DefaultValue(default(double))]
        [ProtoMember(2, IsRequired = false, Name=@"secondary_id", DataFormat = DataFormat.TwosComplement)]
        public double secondary_id
        {
            get { return _secondary_id; }
            set { _secondary_id = value; }
        }

        /// <summary>
        /// Shares secondary_id's rule: a value of 0.0 is not written and is read back as 0.0.
        /// </summary>
        private double _light_value = default(double);
        [global::System.ComponentModel.DefaultValue(default(double))]
        [ProtoMember(3, IsRequired = false, Name=@"light_value", DataFormat = DataFormat.TwosComplement)]
        public double light_value
        {
            get { return _light_value; }
            set { _light_value = value; }
        }

        protected minigame_result(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<minigame_result>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<minigame_result>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Minigame response. It has five required scalar or nested fields (tags 1 to 5), an optional
    /// timed_bag_id at tag 6, and a repeated items_won list at tag 7.
    /// </summary>
    [Serializable, ProtoContract(Name=@"minigame_response")]
    public class minigame_response : IExtensible, ISerializable
    {
        public minigame_response() {}

        /// <summary>
        /// Starts at 0, which result_enum does not name, so result must be set before the message
        /// is meaningful.
        /// </summary>
        private minigame_response.result_enum _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public minigame_response.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// An unsigned varint, so a count of 3 encodes as the single byte 0x03 after the tag 0x10.
        /// </summary>
        private uint _attempts_left;
        [ProtoMember(2, IsRequired = true, Name=@"attempts_left", DataFormat = DataFormat.TwosComplement)]
        public uint attempts_left
        {
            get { return _attempts_left; }
            set { _attempts_left = value; }
        }

        /// <summary>
        /// Read-only, with no setter: protobuf-net adds decoded entries to this existing list.
        /// Merging a second payload into the same instance therefore appends items rather than
        /// replacing them. Each item_won is written as its own length-delimited entry under tag 7,
        /// and an empty list writes nothing.
        /// </summary>
        private readonly List<item_won> _items_won = new List<item_won>();
        /// <summary>
        /// Gets the items won.
        /// </summary>
        /// <value>
        /// The items won.
        /// </value>
        [ProtoMember(7, Name=@"items_won", DataFormat = DataFormat.Default)]
        public List<item_won> items_won
        {
            get { return _items_won; }
        }
  	
        private user_info_update _prize;
        /// <summary>
        /// Required nested message at tag 3. It is declared after tag 7 in the source, but only the
        /// tag numbers matter on the wire.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"prize", DataFormat = DataFormat.Default)]
        public user_info_update prize
        {
            get { return _prize; }
            set { _prize = value; }
        }

        /// <summary>
        /// A signed 64-bit varint. A count such as 3600 takes two bytes (0x90 0x1C) after the tag
        /// 0x20.
        /// </summary>
        private long _secs_until_next_free_bonus;
        [ProtoMember(4, IsRequired = true, Name=@"secs_until_next_free_bonus", DataFormat = DataFormat.TwosComplement)]
        public long secs_until_next_free_bonus
        {
            get { return _secs_until_next_free_bonus; }
            set { _secs_until_next_free_bonus = value; }
        }

        /// <summary>
        /// Required, so false is still written, as 0x28 0x00, unlike optional booleans such as
        /// client_trigger_request.is_fresh.
        /// </summary>
        private bool _is_gold;
        [ProtoMember(5, IsRequired = true, Name=@"is_gold", DataFormat = DataFormat.Default)]
        public bool is_gold
        {
            get { return _is_gold; }
            set { _is_gold = value; }
        }

        /// <summary>
        /// Optional with default 0, so an id of 0 is omitted and a missing field reads back as 0.
        /// </summary>
        private uint _timed_bag_id = default(uint);
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [ProtoMember(6, IsRequired = false, Name=@"timed_bag_id", DataFormat = DataFormat.TwosComplement)]
        public uint timed_bag_id
        {
            get { return _timed_bag_id; }
            set { _timed_bag_id = value; }
        }

        /// <summary>
        /// Each number has three names: success, OK and SUCCESS encode as 1, and not_eligible,
        /// NO_LIFE_QUOTA and FAILED_INTERNAL encode as 2.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"result_enum")]
        public enum result_enum
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"success", Value=1)]
            success = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=1)]
            OK = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=1)]
            SUCCESS = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"not_eligible", Value=2)]
            not_eligible = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NO_LIFE_QUOTA", Value=2)]
            NO_LIFE_QUOTA = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILED_INTERNAL", Value=2)]
            FAILED_INTERNAL = 2
        }

        protected minigame_response(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<minigame_response>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<minigame_response>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Lucky-shot state: required setupId, prizeId and a seconds counter, plus a repeated
    /// already_won list and an optional delta_value.
    /// </summary>
    [Serializable, ProtoContract(Name=@"lucky_shot")]
    public class lucky_shot : IExtensible, ISerializable
    {
        public lucky_shot() {}

        private int _setupId;
        [ProtoMember(1, IsRequired = true, Name=@"setupId", DataFormat = DataFormat.TwosComplement)]
        public int setupId
        {
            get { return _setupId; }
            set { _setupId = value; }
        }

        private int _prizeId;
        [ProtoMember(2, IsRequired = true, Name=@"prizeId", DataFormat = DataFormat.TwosComplement)]
        public int prizeId
        {
            get { return _prizeId; }
            set { _prizeId = value; }
        }

        private long _secs_until_next_free_lucky_shot;
        [ProtoMember(3, IsRequired = true, Name=@"secs_until_next_free_lucky_shot", DataFormat = DataFormat.TwosComplement)]
        public long secs_until_next_free_lucky_shot
        {
            get { return _secs_until_next_free_lucky_shot; }
            set { _secs_until_next_free_lucky_shot = value; }
        }

        /// <summary>
        /// A repeated int with no IsPacked, so each element carries its own tag: [3, 5] writes 0x20
        /// 0x03 0x20 0x05. Like items_won, this list has no setter and is appended to when a
        /// payload is merged.
        /// </summary>
        private readonly List<int> _already_won = new List<int>();
        /// <summary>
        /// Gets the already won.
        /// </summary>
        /// <value>
        /// The already won.
        /// </value>
        [ProtoMember(4, Name=@"already_won", DataFormat = DataFormat.TwosComplement)]
        public List<int> already_won
        {
            get { return _already_won; }
        }
  	
        /// <summary>
        /// Omitted when 0.0; an absent field and an explicit zero both read back as 0.0.
        /// </summary>
        private double _delta_value = default(double);
        [global::System.ComponentModel.DefaultValue(default(double))]
        [ProtoMember(5, IsRequired = false, Name=@"delta_value", DataFormat = DataFormat.TwosComplement)]
        public double delta_value
        {
            get { return _delta_value; }
            set { _delta_value = value; }
        }

        protected lucky_shot(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<lucky_shot>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<lucky_shot>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A consolation result with an optional prize; only the result code is required.
    /// </summary>
    [Serializable, ProtoContract(Name=@"lucky_shot_consolation")]
    public class lucky_shot_consolation : IExtensible, ISerializable
    {
        public lucky_shot_consolation() {}

        /// <summary>
        /// Starts at 0, which result_enum does not name.
        /// </summary>
        private lucky_shot_consolation.result_enum _result;
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = DataFormat.TwosComplement)]
        public lucky_shot_consolation.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Null unless set; when null, field 2 is not written, and a reader that finds no field 2
        /// leaves this null.
        /// </summary>
        private user_info_update _consolation_prize = null;
        [global::System.ComponentModel.DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name=@"consolation_prize", DataFormat = DataFormat.Default)]
        public user_info_update consolation_prize
        {
            get { return _consolation_prize; }
            set { _consolation_prize = value; }
        }

        /// <summary>
        /// The aliases cross meanings: WithVideoAd shares 1 with success, and WithoutVideoAd shares
        /// 2 with not_eligible and FAILED_INTERNAL. Code that checks result == not_eligible is
        /// therefore also true for WithoutVideoAd.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"result_enum")]
        public enum result_enum
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"success", Value=1)]
            success = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=1)]
            OK = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=1)]
            SUCCESS = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"WithVideoAd", Value=1)]
            WithVideoAd = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"not_eligible", Value=2)]
            not_eligible = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"FAILED_INTERNAL", Value=2)]
            FAILED_INTERNAL = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"WithoutVideoAd", Value=2)]
            WithoutVideoAd = 2
        }

        protected lucky_shot_consolation(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<lucky_shot_consolation>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<lucky_shot_consolation>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Every field is optional, so an update carrying only defaults serializes to zero bytes.
    /// </summary>
    [Serializable, ProtoContract(Name=@"equipment_update")]
    public class equipment_update : IExtensible, ISerializable
    {
        public equipment_update() {}

        /// <summary>
        /// A slot of 0 matches the DefaultValue, so it is not written; a reader that finds no field
        /// 1 keeps 0.
        /// </summary>
        private int _equipped_items_slot = default(int);
        [global::System.ComponentModel.DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"equipped_items_slot", DataFormat = DataFormat.TwosComplement)]
        public int equipped_items_slot
        {
            get { return _equipped_items_slot; }
            set { _equipped_items_slot = value; }
        }

        /// <summary>
        /// Initialized to an empty string and marked DefaultValue(""), so an empty value is skipped
        /// on write. A reader that finds no field 2 keeps the initializer's empty string rather
        /// than null.
        /// </summary>
        private string _equipped_items_data = "";
        [global::System.ComponentModel.DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name=@"equipped_items_data", DataFormat = DataFormat.Default)]
        public string equipped_items_data
        {
            get { return _equipped_items_data; }
            set { _equipped_items_data = value; }
        }

        /// <summary>
        /// Same rule as equipped_items_data, applied to tag 3.
        /// </summary>
        private string _equipped_backwriting_data = "";
        [global::System.ComponentModel.DefaultValue("")]
        [ProtoMember(3, IsRequired = false, Name=@"equipped_backwriting_data", DataFormat = DataFormat.Default)]
        public string equipped_backwriting_data
        {
            get { return _equipped_backwriting_data; }
            set { _equipped_backwriting_data = value; }
        }

        /// <summary>
        /// This constructor chains to this(), so the string fields already hold their empty initial
        /// values before Merge overwrites whichever fields the payload contains.
        /// </summary>
        protected equipment_update(SerializationInfo info, StreamingContext context) : this()
        { Serializer.Merge<equipment_update>(info, this); }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { Serializer.Serialize<equipment_update>(info, this); }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
