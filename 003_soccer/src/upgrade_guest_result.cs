#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"upgrade_guest_result")]
    public partial class upgrade_guest_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Wire values start at 1. Keep them fixed, since peers compare the number, not the name.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 1)]
            SUCCESS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"FAILED", Value = 2)]
            FAILED = 2,
        }

        /// <summary>
        /// A new instance holds 0, which is neither SUCCESS nor FAILED, so assign result before
        /// sending.
        /// </summary>
        private soccer.upgrade_guest_result.result_enum _result;

        private global::ProtoBuf.IExtension extensionObject;

        public upgrade_guest_result() { }

        protected upgrade_guest_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<upgrade_guest_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<upgrade_guest_result>(info, this);
        }

        /// <summary>
        /// Required, so it is always written, including an unset 0. TwosComplement sends the enum
        /// as a plain varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.upgrade_guest_result.result_enum result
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
