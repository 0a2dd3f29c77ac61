#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"create_session")]
    public partial class create_session : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Several names share one number. facebook, player, FACEBOOK, REALM_IN and realm_facebook
        /// are all 2, and GenericGuest, guest and GUEST are all 8. Only the number travels on the
        /// wire, so a received 2 cannot say which name was meant, and ToString may print any alias.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"realm_enum")]
        public enum realm_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"android", Value = 0)]
            android = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"apple", Value = 1)]
            apple = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"facebook", Value = 2)]
            facebook = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"java", Value = 3)]
            java = 3,
            /// <summary>
            /// Values 4 and 5 have no name in this enum.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"gamecenter", Value = 6)]
            gamecenter = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"native_client", Value = 7)]
            native_client = 7,
            [global::ProtoBuf.ProtoEnum(Name = @"GenericGuest", Value = 8)]
            GenericGuest = 8,
            [global::ProtoBuf.ProtoEnum(Name = @"guest", Value = 8)]
            guest = 8,
            /// <summary>
            /// Aliases are the same constant, so a switch cannot list two of them as separate
            /// cases.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"player", Value = 2)]
            player = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"FACEBOOK", Value = 2)]
            FACEBOOK = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"GUEST", Value = 8)]
            GUEST = 8,
            [global::ProtoBuf.ProtoEnum(Name = @"REALM_IN", Value = 2)]
            REALM_IN = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"NORRONOR", Value = 9)]
            NORRONOR = 9,
            [global::ProtoBuf.ProtoEnum(Name = @"PLATFORM", Value = 10)]
            PLATFORM = 10,
            [global::ProtoBuf.ProtoEnum(Name = @"NORRONOR_FACEBOOK", Value = 11)]
            NORRONOR_FACEBOOK = 11,
            [global::ProtoBuf.ProtoEnum(Name = @"GOOGLE", Value = 12)]
            GOOGLE = 12,
            [global::ProtoBuf.ProtoEnum(Name = @"realm_facebook", Value = 2)]
            realm_facebook = 2,
        }

        /// <summary>
        /// Every initializer must equal its DefaultValue attribute. A value equal to the default is
        /// not written, and an absent field leaves the initializer in place.
        /// </summary>
        private soccer.create_session.realm_enum _realm = soccer.create_session.realm_enum.android;
        private string _push_notification_token = "";
        private string _authentication_token = "";
        private string _username = "";
        private string _password = "";
        private string _alternate_token = "";

        private global::ProtoBuf.IExtension extensionObject;

        public create_session() { }

        protected create_session(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<create_session>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<create_session>(info, this);
        }

        /// <summary>
        /// android (0) is never written, so "realm set to android" and "realm unset" are identical
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"realm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(soccer.create_session.realm_enum.android)]
        public soccer.create_session.realm_enum realm
        {
            get { return _realm; }
            set { _realm = value; }
        }

        /// <summary>
        /// Null and empty strings are not written. A null set here reads back on the other side as
        /// the empty initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"push_notification_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string push_notification_token
        {
            get { return _push_notification_token; }
            set { _push_notification_token = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"authentication_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string authentication_token
        {
            get { return _authentication_token; }
            set { _authentication_token = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username
        {
            get { return _username; }
            set { _username = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"alternate_token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string alternate_token
        {
            get { return _alternate_token; }
            set { _alternate_token = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
