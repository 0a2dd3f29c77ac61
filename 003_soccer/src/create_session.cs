#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"create_session")]
    public partial class create_session : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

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
            [global::ProtoBuf.ProtoEnum(Name = @"gamecenter", Value = 6)]
            gamecenter = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"native_client", Value = 7)]
            native_client = 7,
            [global::ProtoBuf.ProtoEnum(Name = @"GenericGuest", Value = 8)]
            GenericGuest = 8,
            [global::ProtoBuf.ProtoEnum(Name = @"guest", Value = 8)]
            guest = 8,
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
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
