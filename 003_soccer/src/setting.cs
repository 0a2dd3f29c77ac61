#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"setting")]
    public partial class setting : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        [global::ProtoBuf.ProtoContract(Name = @"setting_enum")]
        public enum setting_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"COMMENTARY", Value = 1)]
            COMMENTARY = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"PERFORMANCE_OVERLAY", Value = 2)]
            PERFORMANCE_OVERLAY = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIENDS_ONLINE_STATUS", Value = 3)]
            FRIENDS_ONLINE_STATUS = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"SHOW_ONLINE_STATUS", Value = 4)]
            SHOW_ONLINE_STATUS = 4,
        }

        /// <summary>
        /// The initializer matches the DefaultValue on name. A name of COMMENTARY is skipped on
        /// write and restored by this initializer on read, so change both together.
        /// </summary>
        private soccer.setting.setting_enum _name = soccer.setting.setting_enum.COMMENTARY;
        private soccer.setting_value _value = null;

        private global::ProtoBuf.IExtension extensionObject;

        public setting() { }

        protected setting(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Reads back the protobuf bytes that GetObjectData stored in info, so the
            // ISerializable path round-trips through the protobuf format.
            global::ProtoBuf.Serializer.Merge<setting>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<setting>(info, this);
        }

        /// <summary>
        /// Tags 1 and 2 identify the fields on the wire. Renumbering them breaks data already sent
        /// or stored.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.setting.setting_enum.COMMENTARY)]
        public soccer.setting.setting_enum name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// A null value is not written, and a reader then sees null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.setting_value value
        {
            get { return _value; }
            set { _value = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
