#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"open_timed_bag_for_product_response")]
    public partial class open_timed_bag_for_product_response : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Values run 1 to 5 with no member for 0, so an unset result is not any listed outcome.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 1)]
            OK = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_FOUND_USER_TIMED_BAG", Value = 2)]
            NOT_FOUND_USER_TIMED_BAG = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"EXPIRED_TIME", Value = 3)]
            EXPIRED_TIME = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"INTERNAL_ERROR", Value = 4)]
            INTERNAL_ERROR = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"WRONG_USER_TIMED_BAG_STATE", Value = 5)]
            WRONG_USER_TIMED_BAG_STATE = 5,
        }

        /// <summary>
        /// Holds 0 until assigned; set it before sending, since the required field is always
        /// written.
        /// </summary>
        private soccer.open_timed_bag_for_product_response.result_enum _result;

        private global::ProtoBuf.IExtension extensionObject;

        public open_timed_bag_for_product_response() { }

        /// <summary>
        /// Rebuilds from protobuf bytes in info; fields the payload lacks keep their defaults.
        /// </summary>
        protected open_timed_bag_for_product_response(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<open_timed_bag_for_product_response>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<open_timed_bag_for_product_response>(info, this);
        }

        /// <summary>
        /// Encoded as the member's number; keep existing Value entries fixed when adding outcomes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.open_timed_bag_for_product_response.result_enum result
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
