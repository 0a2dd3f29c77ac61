#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"user_info_result")]
    public partial class user_info_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        [global::ProtoBuf.ProtoContract(Name = @"result_enum")]
        public enum result_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"success", Value = 1)]
            success = 1,
        }

        /// <summary>
        /// success is both the only member and the default, so a normally set result is never
        /// written; a reader that finds no field gets success.
        /// </summary>
        private soccer.user_info_result.result_enum _result = soccer.user_info_result.result_enum.success;
        /// <summary>
        /// Holds a nested message; assigning it shares the instance rather than copying it.
        /// </summary>
        private soccer.user_data _user_data = null;

        private global::ProtoBuf.IExtension extensionObject;

        public user_info_result() { }

        protected user_info_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<user_info_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<user_info_result>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.user_info_result.result_enum.success)]
        public soccer.user_info_result.result_enum result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Optional and null by default. A null payload is omitted, so callers must check user_data
        /// before reading any user fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.user_data user_data
        {
            get { return _user_data; }
            set { _user_data = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
