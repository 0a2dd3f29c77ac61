#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"lucky_ball")]
    public partial class lucky_ball : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// This is a required bool, so false is still written as tag byte 0x08 followed by 0x00.
        /// The payload therefore always contains the field.
        /// </summary>
        private bool _is_player;

        private global::ProtoBuf.IExtension extensionObject;

        public lucky_ball() { }

        /// <summary>
        /// Restores via ISerializable by merging the protobuf payload held in info.
        /// </summary>
        protected lucky_ball(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<lucky_ball>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<lucky_ball>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"is_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_player
        {
            get { return _is_player; }
            set { _is_player = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
