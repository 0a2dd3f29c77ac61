#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"open_timed_bag_for_product_request")]
    public partial class open_timed_bag_for_product_request : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Defaults to 0, and because slot is required, 0 is sent as-is rather than omitted.
        /// </summary>
        private int _slot;

        private global::ProtoBuf.IExtension extensionObject;

        public open_timed_bag_for_product_request() { }

        /// <summary>
        /// Merge applies the protobuf bytes in info onto this new instance.
        /// </summary>
        protected open_timed_bag_for_product_request(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<open_timed_bag_for_product_request>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<open_timed_bag_for_product_request>(info, this);
        }

        /// <summary>
        /// Plain varint: slot 5 takes one byte, while a negative slot takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slot
        {
            get { return _slot; }
            set { _slot = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
