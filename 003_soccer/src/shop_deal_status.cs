#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"shop_deal_status")]
    public partial class shop_deal_status : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private int _seconds_remaining;
        private int _creation_timestamp;
        /// <summary>
        /// The initializer matches the DefaultValue of "". An empty chunk is not written and reads
        /// back as "", so empty and absent cannot be told apart.
        /// </summary>
        private string _pattern_chunk = "";

        private global::ProtoBuf.IExtension extensionObject;

        public shop_deal_status() { }

        protected shop_deal_status(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<shop_deal_status>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<shop_deal_status>(info, this);
        }

        /// <summary>
        /// Cards read from the wire are appended to this list, so merging into a reused instance
        /// keeps the old cards.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.shop_deal_card> _cards = new global::System.Collections.Generic.List<soccer.shop_deal_card>();
        [global::ProtoBuf.ProtoMember(1, Name = @"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.shop_deal_card> cards
        {
            get { return _cards; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"seconds_remaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int seconds_remaining
        {
            get { return _seconds_remaining; }
            set { _seconds_remaining = value; }
        }

        /// <summary>
        /// This is a 32-bit signed int, so it cannot hold values above 2,147,483,647. A negative
        /// value takes 10 bytes as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"creation_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int creation_timestamp
        {
            get { return _creation_timestamp; }
            set { _creation_timestamp = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pattern_chunk", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pattern_chunk
        {
            get { return _pattern_chunk; }
            set { _pattern_chunk = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
