#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"chat_message_notification")]
    public partial class chat_message_notification : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// No initializer, so user_id_from stays null until a caller or the deserializer sets it.
        /// </summary>
        private string _user_id_from;
        private int _message_type;
        private int _message_category;

        /// <summary>
        /// Keeps unrecognised wire fields so they are written back out unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public chat_message_notification() { }

        /// <summary>
        /// Binary-serialization path that merges the stored protobuf payload into a new instance.
        /// </summary>
        protected chat_message_notification(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<chat_message_notification>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<chat_message_notification>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"user_id_from", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string user_id_from
        {
            get { return _user_id_from; }
            set { _user_id_from = value; }
        }

        /// <summary>
        /// Required, so the serializer writes it even when it is zero. The code is an untyped int,
        /// and negatives cost ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"message_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int message_type
        {
            get { return _message_type; }
            set { _message_type = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"message_category", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int message_category
        {
            get { return _message_category; }
            set { _message_category = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
