#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"gifting_exchange_party")]
    public partial class gifting_exchange_party : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Neither string has an initializer, so both stay null until they are assigned or read
        /// from a payload.
        /// </summary>
        private string _user_id;
        private string _display_name;

        private global::ProtoBuf.IExtension extensionObject;

        public gifting_exchange_party() { }

        /// <summary>
        /// Restores the object through ISerializable by merging the protobuf payload held in info
        /// into this new instance.
        /// </summary>
        protected gifting_exchange_party(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<gifting_exchange_party>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<gifting_exchange_party>(info, this);
        }

        /// <summary>
        /// Tag 1 identifies this field on the wire. Renaming the property does no harm, but
        /// changing the number breaks existing payloads.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string display_name
        {
            get { return _display_name; }
            set { _display_name = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
