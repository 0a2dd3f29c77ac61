#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"collect_free_coins_result")]
    public partial class collect_free_coins_result : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Both nested messages start null on a new instance. Check them before dereferencing.
        /// </summary>
        private soccer.free_coins_bonus _next_bonus;
        private soccer.user_info_update _result;

        private global::ProtoBuf.IExtension extensionObject;

        public collect_free_coins_result() { }

        /// <summary>
        /// Merging into an instance that already holds nested messages merges into them rather than
        /// swapping in new objects.
        /// </summary>
        protected collect_free_coins_result(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<collect_free_coins_result>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<collect_free_coins_result>(info, this);
        }

        /// <summary>
        /// Tag 1 is written as a length-prefixed sub-message, and it is always written because it
        /// is marked required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"next_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.free_coins_bonus next_bonus
        {
            get { return _next_bonus; }
            set { _next_bonus = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.user_info_update result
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
