#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"career_friends_progress")]
    public partial class career_friends_progress : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private global::ProtoBuf.IExtension extensionObject;

        public career_friends_progress() { }

        protected career_friends_progress(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<career_friends_progress>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<career_friends_progress>(info, this);
        }

        /// <summary>
        /// This repeated message field has no setter, and deserialization adds to the list. A Merge
        /// into a populated instance therefore appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.friend_progress> _progress = new global::System.Collections.Generic.List<soccer.friend_progress>();
        /// <summary>
        /// Each element is written as its own length-delimited entry under tag 1, in list order. An
        /// empty list writes nothing and reads back empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"progress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.friend_progress> progress
        {
            get { return _progress; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
