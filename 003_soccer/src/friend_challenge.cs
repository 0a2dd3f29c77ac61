#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"friend_challenge")]
    public partial class friend_challenge : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Every member is required and has no initializer. The strings stay null and tier_id stays
        /// 0 until set or read, and all three are written on each serialize.
        /// </summary>
        private string _opponent_id;
        private string _opponent_name;
        private int _tier_id;

        private global::ProtoBuf.IExtension extensionObject;

        public friend_challenge() { }

        protected friend_challenge(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<friend_challenge>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<friend_challenge>(info, this);
        }

        /// <summary>
        /// Tags 1 to 3 are the wire identity. Renaming members is harmless, but renumbering them is
        /// not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"opponent_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string opponent_id
        {
            get { return _opponent_id; }
            set { _opponent_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"opponent_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string opponent_name
        {
            get { return _opponent_name; }
            set { _opponent_name = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"tier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int tier_id
        {
            get { return _tier_id; }
            set { _tier_id = value; }
        }
        #region IExtensible
        /// <summary>
        /// Created lazily when createIfMissing is true. Otherwise it is null when nothing unknown
        /// was read.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
