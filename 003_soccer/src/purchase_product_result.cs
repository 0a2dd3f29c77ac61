#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"purchase_product_result")]
    public partial class purchase_product_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// SUCCESS and OK both map to 1, so a comparison against either matches the same value. The
        /// declared values run 1 to 4 and leave 0, the default of a fresh instance, without a name.
        /// The same number means different things in the two result enums: 2 is INSUFFICIENT_FUNDS
        /// here but NOT_FOUND in purchase_other_result, so never cast between them.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 1)]
            SUCCESS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"INSUFFICIENT_FUNDS", Value = 2)]
            INSUFFICIENT_FUNDS = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_PRODUCT", Value = 3)]
            INVALID_PRODUCT = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"SERVER_ERROR", Value = 4)]
            SERVER_ERROR = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 1)]
            OK = 1,
        }

        private string _purchase_id;
        private soccer.purchase_product_result.result_enum _result;
        /// <summary>
        /// virtual_purchase_event_id is optional with a default of 0, so 0 is never written. A
        /// reader cannot tell a zero id from an absent one.
        /// </summary>
        private ulong _virtual_purchase_event_id = default(ulong);

        private global::ProtoBuf.IExtension extensionObject;

        public purchase_product_result() { }

        protected purchase_product_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<purchase_product_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<purchase_product_result>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"purchase_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string purchase_id
        {
            get { return _purchase_id; }
            set { _purchase_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.purchase_product_result.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Each element is a whole user_info_update, written as its own length-prefixed entry under
        /// tag 3. List order is kept on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.user_info_update> _product_updates = new global::System.Collections.Generic.List<soccer.user_info_update>();
        [global::ProtoBuf.ProtoMember(3, Name = @"product_updates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.user_info_update> product_updates
        {
            get { return _product_updates; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"virtual_purchase_event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong virtual_purchase_event_id
        {
            get { return _virtual_purchase_event_id; }
            set { _virtual_purchase_event_id = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
