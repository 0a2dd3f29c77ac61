#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"disconnect")]
    public partial class disconnect : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// The enum has no 0 member. EXPIRE, value 1, is the default.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"reason_enum")]
        public enum reason_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"EXPIRE", Value = 1)]
            EXPIRE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"TOKEN_INVALID", Value = 2)]
            TOKEN_INVALID = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"BANNED", Value = 3)]
            BANNED = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"NEW_SESSION", Value = 4)]
            NEW_SESSION = 4,
        }

        /// <summary>
        /// EXPIRE matches the DefaultValue below, so an EXPIRE reason is never written and an
        /// absent reason reads as EXPIRE. A receiver cannot tell an explicit EXPIRE from none.
        /// </summary>
        private soccer.disconnect.reason_enum _reason = soccer.disconnect.reason_enum.EXPIRE;
        private string _display_name = "";

        private global::ProtoBuf.IExtension extensionObject;

        public disconnect() { }

        protected disconnect(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<disconnect>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<disconnect>(info, this);
        }

        /// <summary>
        /// Enum values go out as plain varints of their numeric value. The member values above are
        /// the wire contract and must not be renumbered.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.disconnect.reason_enum.EXPIRE)]
        public soccer.disconnect.reason_enum reason
        {
            get { return _reason; }
            set { _reason = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"display_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string display_name
        {
            get { return _display_name; }
            set { _display_name = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
