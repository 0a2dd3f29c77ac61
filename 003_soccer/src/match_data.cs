#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"match_data")]
    public partial class match_data : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Eight names cover four numbers: CREATE and correct share 1, SYNC and match share 2, END
        /// and semi_match share 3, and EXPIRED and not_math share 4. Each pair compares equal, and
        /// no member is 0.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"state_enum")]
        public enum state_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"CREATE", Value = 1)]
            CREATE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SYNC", Value = 2)]
            SYNC = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"END", Value = 3)]
            END = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"EXPIRED", Value = 4)]
            EXPIRED = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"correct", Value = 1)]
            correct = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"match", Value = 2)]
            match = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"semi_match", Value = 3)]
            semi_match = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"not_math", Value = 4)]
            not_math = 4,
        }

        /// <summary>
        /// The class has no fields of its own, so an instance serializes only fields it does not
        /// recognise. The nested enum is its only other content.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public match_data() { }

        protected match_data(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<match_data>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<match_data>(info, this);
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
