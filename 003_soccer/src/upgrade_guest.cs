#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"upgrade_guest")]
    public partial class upgrade_guest : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private string _facebook_token = "";
        private string _googleplus_token = "";

        private global::ProtoBuf.IExtension extensionObject;

        public upgrade_guest() { }

        protected upgrade_guest(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Rebuilds from the protobuf payload that GetObjectData stored, so both paths use the
            // same contract.
            global::ProtoBuf.Serializer.Merge<upgrade_guest>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<upgrade_guest>(info, this);
        }

        /// <summary>
        /// Field numbers are the wire contract and must not change. An empty token equals the
        /// default and is not written, so an empty token and an absent token read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"facebook_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string facebook_token
        {
            get { return _facebook_token; }
            set { _facebook_token = value; }
        }

        /// <summary>
        /// Follows the same empty-means-absent rule as the other token.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"googleplus_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string googleplus_token
        {
            get { return _googleplus_token; }
            set { _googleplus_token = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
