#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ads_reward_token_origin")]
    public partial class ads_reward_token_origin : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        [global::ProtoBuf.ProtoContract(Name = @"ads_reward_origin_enum")]
        public enum ads_reward_origin_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"ALL", Value = 1)]
            ALL = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"TIME", Value = 2)]
            TIME = 2,
        }

        /// <summary>
        /// There is no initializer, so origin starts at 0, which is neither ALL (1) nor TIME (2).
        /// Being required, it is always written, so set it first.
        /// </summary>
        private soccer.ads_reward_token_origin.ads_reward_origin_enum _origin;

        private global::ProtoBuf.IExtension extensionObject;

        public ads_reward_token_origin() { }

        protected ads_reward_token_origin(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<ads_reward_token_origin>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<ads_reward_token_origin>(info, this);
        }

        /// <summary>
        /// Tag 1 is the wire contract for this field. Changing it or the enum values breaks data
        /// exchanged with the other side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"origin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.ads_reward_token_origin.ads_reward_origin_enum origin
        {
            get { return _origin; }
            set { _origin = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
