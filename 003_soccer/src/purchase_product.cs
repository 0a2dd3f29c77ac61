#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"purchase_product")]
    public partial class purchase_product : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Tags 1, 2, 3 and 5 are required and always written, so a false flag still costs two
        /// bytes. is_deal false adds 28 00, and use_cash_conversion false adds 18 00.
        /// </summary>
        private string _purchase_id;
        private int _quantity;
        private bool _use_cash_conversion;
        private bool _is_deal;

        private global::ProtoBuf.IExtension extensionObject;

        public purchase_product() { }

        protected purchase_product(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<purchase_product>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<purchase_product>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"purchase_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string purchase_id
        {
            get { return _purchase_id; }
            set { _purchase_id = value; }
        }

        /// <summary>
        /// quantity is a plain varint: 0 is sent as 10 00, and any negative value takes ten bytes
        /// after the key.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"use_cash_conversion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool use_cash_conversion
        {
            get { return _use_cash_conversion; }
            set { _use_cash_conversion = value; }
        }

        /// <summary>
        /// multiplier_codes is declared between required members but carries tag 4. protobuf-net
        /// writes members in tag order, not declaration order. An empty list adds no bytes, and
        /// each code becomes its own length-prefixed entry.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _multiplier_codes = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name = @"multiplier_codes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> multiplier_codes
        {
            get { return _multiplier_codes; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"is_deal", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool is_deal
        {
            get { return _is_deal; }
            set { _is_deal = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
