#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"login_context")]
    public partial class login_context : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Names share numbers in pairs: tutorial and FIRST_TIME are both 1, and regular and
        /// RETURNING are both 2. Each pair compares equal, and ToString on such a value can return
        /// either name.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"type_entry")]
        public enum type_entry
        {

            [global::ProtoBuf.ProtoEnum(Name = @"tutorial", Value = 1)]
            tutorial = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"regular", Value = 2)]
            regular = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"FIRST_TIME", Value = 1)]
            FIRST_TIME = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"RETURNING", Value = 2)]
            RETURNING = 2,
        }

        /// <summary>
        /// The same sharing applies here. match and PUSH are 0, body and LOCAL are 1, and picture
        /// and DEEPLINK are 2. The payload carries only the number.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"notification_type")]
        public enum notification_type
        {

            [global::ProtoBuf.ProtoEnum(Name = @"match", Value = 0)]
            match = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"body", Value = 1)]
            body = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"picture", Value = 2)]
            picture = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"PUSH", Value = 0)]
            PUSH = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"LOCAL", Value = 1)]
            LOCAL = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"DEEPLINK", Value = 2)]
            DEEPLINK = 2,
        }

        /// <summary>
        /// entry has no initializer, so a new instance holds 0, which no member of type_entry
        /// names.
        /// </summary>
        private soccer.login_context.type_entry _entry;
        private string _entry_point = "";
        /// <summary>
        /// type defaults to match, which is 0, and is omitted on write when it equals that. Setting
        /// PUSH gives the same value, so it is omitted too.
        /// </summary>
        private soccer.login_context.notification_type _type = soccer.login_context.notification_type.match;

        private global::ProtoBuf.IExtension extensionObject;

        public login_context() { }

        protected login_context(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<login_context>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<login_context>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"entry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.login_context.type_entry entry
        {
            get { return _entry; }
            set { _entry = value; }
        }

        /// <summary>
        /// entry_point is left out when empty and reads back as "" when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"entry_point", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string entry_point
        {
            get { return _entry_point; }
            set { _entry_point = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.login_context.notification_type.match)]
        public soccer.login_context.notification_type type
        {
            get { return _type; }
            set { _type = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
