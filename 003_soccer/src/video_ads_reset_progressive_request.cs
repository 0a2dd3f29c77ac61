#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"video_ads_reset_progressive_request")]
    public partial class video_ads_reset_progressive_request : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// PROGRESSIVE reuses value 1 of PROGRESSIVE_REWARD, so the enum has a single distinct wire
        /// value under two names.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"placement_id")]
        public enum placement_id
        {

            [global::ProtoBuf.ProtoEnum(Name = @"PROGRESSIVE_REWARD", Value = 1)]
            PROGRESSIVE_REWARD = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"PROGRESSIVE", Value = 1)]
            PROGRESSIVE = 1,
        }

        /// <summary>
        /// Defaults to 0, which is no member; placement is required, so set it before sending.
        /// </summary>
        private soccer.video_ads_reset_progressive_request.placement_id _placement;

        private global::ProtoBuf.IExtension extensionObject;

        public video_ads_reset_progressive_request() { }

        protected video_ads_reset_progressive_request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<video_ads_reset_progressive_request>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<video_ads_reset_progressive_request>(info, this);
        }

        /// <summary>
        /// Required, so it is always written, even when left at the undefined 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"placement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.video_ads_reset_progressive_request.placement_id placement
        {
            get { return _placement; }
            set { _placement = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
