#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"prize_item")]
    public partial class prize_item : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Sent as length-prefixed UTF-8 under tag 1.
        /// </summary>
        private string _type;
        private int _items_id;
        private int _quantity;

        private global::ProtoBuf.IExtension extensionObject;

        public prize_item() { }

        /// <summary>
        /// Merges protobuf bytes from info onto the new instance; tags missing from the payload
        /// keep their defaults.
        /// </summary>
        protected prize_item(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<prize_item>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<prize_item>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Required ints are written even when 0, so a receiver sees items_id and quantity on every
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"items_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int items_id
        {
            get { return _items_id; }
            set { _items_id = value; }
        }

        /// <summary>
        /// Plain varint: a quantity of 250 takes two bytes, a negative one ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
