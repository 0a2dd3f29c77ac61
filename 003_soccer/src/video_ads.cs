#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"video_ads")]
    public partial class video_ads : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Every sub-message is optional and starts null; null means the field is not written, so
        /// readers must check each one before use.
        /// </summary>
        private soccer.video_progressive _video_progressive_reward_data = null;
        private soccer.video_cooldown _video_open_timed_bag_data = null;
        private soccer.video_cooldown _video_cup_event_data = null;
        private soccer.video_interstitial _video_interstitial_data = null;

        private global::ProtoBuf.IExtension extensionObject;

        public video_ads() { }

        protected video_ads(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<video_ads>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<video_ads>(info, this);
        }

        /// <summary>
        /// DefaultValue(null) marks absence as the default; an empty but non-null instance is still
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"video_progressive_reward_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_progressive video_progressive_reward_data
        {
            get { return _video_progressive_reward_data; }
            set { _video_progressive_reward_data = value; }
        }

        /// <summary>
        /// The timed bag and the cup event settings share the video_cooldown type and differ only
        /// by field number, 2 against 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"video_open_timed_bag_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_cooldown video_open_timed_bag_data
        {
            get { return _video_open_timed_bag_data; }
            set { _video_open_timed_bag_data = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"video_cup_event_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_cooldown video_cup_event_data
        {
            get { return _video_cup_event_data; }
            set { _video_cup_event_data = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"video_interstitial_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.video_interstitial video_interstitial_data
        {
            get { return _video_interstitial_data; }
            set { _video_interstitial_data = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
