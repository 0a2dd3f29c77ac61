#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"subsystem_auth_token")]
    public partial class subsystem_auth_token : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Only the number is sent, so keep 1 and 2 fixed for peers built from the same contract.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"subsystem_type")]
        public enum subsystem_type
        {

            [global::ProtoBuf.ProtoEnum(Name = @"IAP", Value = 1)]
            IAP = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"EXCHANEMARKETRESEARCH", Value = 2)]
            EXCHANEMARKETRESEARCH = 2,
        }

        /// <summary>
        /// Both initializers must match the DefaultValue attributes below. Values equal to the
        /// default are not written, and a reader that finds a field absent keeps the initializer. A
        /// mismatch would change the value across a round trip.
        /// </summary>
        private soccer.subsystem_auth_token.subsystem_type _type = soccer.subsystem_auth_token.subsystem_type.IAP;
        private string _token = "";

        private global::ProtoBuf.IExtension extensionObject;

        public subsystem_auth_token() { }

        protected subsystem_auth_token(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<subsystem_auth_token>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<subsystem_auth_token>(info, this);
        }

        /// <summary>
        /// Optional, so a type of IAP is left off the wire and is read back as IAP.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.subsystem_auth_token.subsystem_type.IAP)]
        public soccer.subsystem_auth_token.subsystem_type type
        {
            get { return _type; }
            set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
