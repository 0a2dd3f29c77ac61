#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"purchase_other_result")]
    public partial class purchase_other_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// OK and SUCCESS share the value 1, so either name sends the same byte, and a received 1
        /// compares equal to both. Enum.ToString on 1 may return either name, so never match on the
        /// string.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 1)]
            OK = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_FOUND", Value = 2)]
            NOT_FOUND = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_MONEY", Value = 3)]
            NOT_ENOUGH_MONEY = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"INTERNAL_ERROR", Value = 4)]
            INTERNAL_ERROR = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_ID", Value = 5)]
            INVALID_ID = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 1)]
            SUCCESS = 1,
        }

        private string _purchase_id;
        /// <summary>
        /// A new instance holds 0, which no member of result_enum names. Because result is
        /// required, that 0 is written as is unless a value is assigned.
        /// </summary>
        private soccer.purchase_other_result.result_enum _result;

        private global::ProtoBuf.IExtension extensionObject;

        public purchase_other_result() { }

        protected purchase_other_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<purchase_other_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<purchase_other_result>(info, this);
        }

        /// <summary>
        /// purchase_id has no initializer, so a fresh instance holds null here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"purchase_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string purchase_id
        {
            get { return _purchase_id; }
            set { _purchase_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.purchase_other_result.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
