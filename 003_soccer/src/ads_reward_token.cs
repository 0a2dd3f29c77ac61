#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ads_reward_token")]
    public partial class ads_reward_token : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            /// <summary>
            /// No member has value 0, yet a new instance's result is 0, so assign result before
            /// sending.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_OK", Value = 1)]
            NOT_OK = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 2)]
            OK = 2,
        }

        private string _token = "";
        /// <summary>
        /// reward and origin have no initializer, so they are null on a new instance even though
        /// both are required messages.
        /// </summary>
        private soccer.ads_reward _reward;
        private soccer.ads_reward_token.result_enum _result;
        private soccer.ads_reward_token_origin _origin;

        private global::ProtoBuf.IExtension extensionObject;

        public ads_reward_token() { }

        protected ads_reward_token(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<ads_reward_token>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<ads_reward_token>(info, this);
        }

        /// <summary>
        /// This field is optional. An empty token is not written, and a missing token reads back as
        /// the initializer's "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.ads_reward reward
        {
            get { return _reward; }
            set { _reward = value; }
        }

        /// <summary>
        /// TwosComplement writes the enum number as a plain varint, so OK (2) takes one byte after
        /// the tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.ads_reward_token.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"origin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.ads_reward_token_origin origin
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
