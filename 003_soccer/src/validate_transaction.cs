#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"validate_transaction")]
    public partial class validate_transaction : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        [global::ProtoBuf.ProtoContract(Name = @"payment_plaform_enum")]
        public enum payment_plaform_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"APPLE", Value = 1)]
            APPLE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"GOOGLE", Value = 2)]
            GOOGLE = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"AMAZON", Value = 3)]
            AMAZON = 3,
        }

        /// <summary>
        /// Platform numbers 1 to 3 are fixed wire values. A new instance's payment_platform is 0,
        /// outside this range, so assign it before sending.
        /// </summary>
        private soccer.validate_transaction.payment_plaform_enum _payment_platform;
        private ulong _transaction_id;
        private string _receipt = "";
        private string _signature = "";
        private string _token = "";
        private string _user_id = "";
        private string _local_price = "";
        private string _local_currency = "";

        private global::ProtoBuf.IExtension extensionObject;

        public validate_transaction() { }

        /// <summary>
        /// Field initializers run before the merge, so optional fields missing from the payload
        /// keep their empty defaults.
        /// </summary>
        protected validate_transaction(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<validate_transaction>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<validate_transaction>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"payment_platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.validate_transaction.payment_plaform_enum payment_platform
        {
            get { return _payment_platform; }
            set { _payment_platform = value; }
        }

        /// <summary>
        /// Required, so always written, even when 0. As an unsigned 64-bit varint, ids under 128
        /// take one byte and the largest take 10.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }

        /// <summary>
        /// receipt, signature and token are optional strings. An empty one is not written, and on a
        /// fresh instance it reads back as empty rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string receipt
        {
            get { return _receipt; }
            set { _receipt = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"user_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }

        /// <summary>
        /// Repeated strings, each sent as its own tagged entry in list order; an empty list writes
        /// nothing. Merging appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _multiplier_codes = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(7, Name = @"multiplier_codes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> multiplier_codes
        {
            get { return _multiplier_codes; }
        }

        /// <summary>
        /// Each product id is a separate unsigned varint, not packed; ids under 128 cost one byte
        /// plus the tag.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _products_list = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(8, Name = @"products_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> products_list
        {
            get { return _products_list; }
        }

        /// <summary>
        /// local_price and local_currency travel as text, so no numeric parsing or rounding happens
        /// in this type. Empty values are omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"local_price", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string local_price
        {
            get { return _local_price; }
            set { _local_price = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"local_currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string local_currency
        {
            get { return _local_currency; }
            set { _local_currency = value; }
        }

        /// <summary>
        /// Free-form strings appended in order by the deserializer, like the other repeated fields.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _extra_data = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(11, Name = @"extra_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> extra_data
        {
            get { return _extra_data; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
