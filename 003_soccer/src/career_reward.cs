#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"career_reward")]
    public partial class career_reward : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private global::ProtoBuf.IExtension extensionObject;

        public career_reward() { }

        protected career_reward(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<career_reward>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<career_reward>(info, this);
        }

        /// <summary>
        /// The list is readonly, so callers change its contents, never the reference. A Merge into
        /// a used instance appends new prizes after the existing ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.user_info_update> _prize = new global::System.Collections.Generic.List<soccer.user_info_update>();
        /// <summary>
        /// Every element is written under tag 1 in list order, and the reader keeps that order. An
        /// empty list is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"prize", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.user_info_update> prize
        {
            get { return _prize; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
