#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"validate_transaction_result")]
    public partial class validate_transaction_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// OK and REPEATED reuse the values of SUCCESS and ALREADY_VALIDATED, so each pair is one
        /// wire value with two names and comparing against either name matches the same received
        /// result.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 1)]
            SUCCESS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_RECEIPT", Value = 2)]
            INVALID_RECEIPT = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_VALIDATED", Value = 3)]
            ALREADY_VALIDATED = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"SERVER_ERROR", Value = 4)]
            SERVER_ERROR = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 1)]
            OK = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"REPEATED", Value = 3)]
            REPEATED = 3,
        }

        private ulong _transaction_id;
        /// <summary>
        /// No initializer, so a new instance holds 0, which is no member of result_enum; a sender
        /// must set result before writing.
        /// </summary>
        private soccer.validate_transaction_result.result_enum _result;
        private string _purchase_id;
        private ulong _in_app_purchase_event_id = default(ulong);

        private global::ProtoBuf.IExtension extensionObject;

        public validate_transaction_result() { }

        protected validate_transaction_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Binary serialization goes through the protobuf contract: the data stored in info is
            // merged into this fresh instance.
            global::ProtoBuf.Serializer.Merge<validate_transaction_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<validate_transaction_result>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"transaction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong transaction_id
        {
            get { return _transaction_id; }
            set { _transaction_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.validate_transaction_result.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Getter only, so deserialization appends to this list; to replace its contents, clear it
        /// and add rather than assign.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.user_info_update> _product_updates = new global::System.Collections.Generic.List<soccer.user_info_update>();
        [global::ProtoBuf.ProtoMember(3, Name = @"product_updates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.user_info_update> product_updates
        {
            get { return _product_updates; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"purchase_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string purchase_id
        {
            get { return _purchase_id; }
            set { _purchase_id = value; }
        }

        /// <summary>
        /// Optional with default 0, so 0 is never written and a reader cannot tell an absent id
        /// from a zero one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"in_app_purchase_event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong in_app_purchase_event_id
        {
            get { return _in_app_purchase_event_id; }
            set { _in_app_purchase_event_id = value; }
        }
        #region IExtensible
        /// <summary>
        /// Fields this contract does not know are kept here, so they survive a read and write round
        /// trip.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
