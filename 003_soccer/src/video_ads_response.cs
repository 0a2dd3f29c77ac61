#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"video_ads_response")]
    public partial class video_ads_response : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Two name sets share the values 1 to 6: None matches OK, VideoSkipped matches
        /// VIDEO_ADS_NI_ERROR, and so on up to Cooldown matching VIDEO_AD_UNAVAILABLE_FF. A
        /// received value compares equal to both names.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"video_result_id")]
        public enum video_result_id
        {

            [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 1)]
            OK = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"VIDEO_ADS_NI_ERROR", Value = 2)]
            VIDEO_ADS_NI_ERROR = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"VIDEO_ERROR", Value = 3)]
            VIDEO_ERROR = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"VIDEO_UNEXPECTED_REASON", Value = 4)]
            VIDEO_UNEXPECTED_REASON = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"VIDEO_AD_UNAVAILABLE", Value = 5)]
            VIDEO_AD_UNAVAILABLE = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"VIDEO_AD_UNAVAILABLE_FF", Value = 6)]
            VIDEO_AD_UNAVAILABLE_FF = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"None", Value = 1)]
            None = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"VideoSkipped", Value = 2)]
            VideoSkipped = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"VideoWatched", Value = 3)]
            VideoWatched = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"AdsBlocked", Value = 4)]
            AdsBlocked = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"StatusError", Value = 5)]
            StatusError = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"Cooldown", Value = 6)]
            Cooldown = 6,
        }

        /// <summary>
        /// PROGRESSIVE, LIVE_STREAM and CHALLENGE reuse 1, 2 and 4 of PROGRESSIVE_REWARD,
        /// OPEN_TIMED_BAG and INTERSTITIAL; only CUP_EVENTS (3) has one name.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"placement_id")]
        public enum placement_id
        {

            [global::ProtoBuf.ProtoEnum(Name = @"PROGRESSIVE_REWARD", Value = 1)]
            PROGRESSIVE_REWARD = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"OPEN_TIMED_BAG", Value = 2)]
            OPEN_TIMED_BAG = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"CUP_EVENTS", Value = 3)]
            CUP_EVENTS = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"INTERSTITIAL", Value = 4)]
            INTERSTITIAL = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"PROGRESSIVE", Value = 1)]
            PROGRESSIVE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"LIVE_STREAM", Value = 2)]
            LIVE_STREAM = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"CHALLENGE", Value = 4)]
            CHALLENGE = 4,
        }

        /// <summary>
        /// Both enums start at 0, no member of either; result and placement are required and must
        /// be set before writing.
        /// </summary>
        private soccer.video_ads_response.video_result_id _result;
        private soccer.video_ads_response.placement_id _placement;
        /// <summary>
        /// Optional; stays null when the message carries no ad data.
        /// </summary>
        private soccer.video_ads _video_ads_data = null;

        private global::ProtoBuf.IExtension extensionObject;

        public video_ads_response() { }

        protected video_ads_response(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<video_ads_response>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<video_ads_response>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.video_ads_response.video_result_id result
        {
            get { return _result; }
            set { _result = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"placement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.video_ads_response.placement_id placement
        {
            get { return _placement; }
            set { _placement = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"video_ads_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_ads video_ads_data
        {
            get { return _video_ads_data; }
            set { _video_ads_data = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
