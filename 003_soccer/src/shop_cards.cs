#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"shop_cards")]
    public partial class shop_cards : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private int _seconds_remaining;

        private global::ProtoBuf.IExtension extensionObject;

        public shop_cards() { }

        protected shop_cards(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<shop_cards>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<shop_cards>(info, this);
        }

        /// <summary>
        /// This list is readonly with no setter, and deserializing adds to it. A Merge into an
        /// existing instance appends cards rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.shop_card> _cards = new global::System.Collections.Generic.List<soccer.shop_card>();
        [global::ProtoBuf.ProtoMember(1, Name = @"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.shop_card> cards
        {
            get { return _cards; }
        }

        /// <summary>
        /// This field is always written, even when it is 0. As a plain varint, a negative value
        /// such as -1 takes 10 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"seconds_remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int seconds_remaining
        {
            get { return _seconds_remaining; }
            set { _seconds_remaining = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
