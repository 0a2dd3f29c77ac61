#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"gifting_exchange")]
    public partial class gifting_exchange : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Both members are required and are written on every serialize.
        /// </summary>
        private soccer.gifting_exchange_party _other_party;
        private ulong _timestamp;

        private global::ProtoBuf.IExtension extensionObject;

        public gifting_exchange() { }

        protected gifting_exchange(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<gifting_exchange>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<gifting_exchange>(info, this);
        }

        /// <summary>
        /// This stays null until it is set, even though the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"other_party", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.gifting_exchange_party other_party
        {
            get { return _other_party; }
            set { _other_party = value; }
        }

        /// <summary>
        /// This is 0 until set, and because it is required, 0 is still written. This type does not
        /// fix the unit.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
