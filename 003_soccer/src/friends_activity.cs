#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"friends_activity")]
    public partial class friends_activity : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private global::ProtoBuf.IExtension extensionObject;

        public friends_activity() { }

        protected friends_activity(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Merge appends to both lists, so a reused instance keeps its earlier items.
            global::ProtoBuf.Serializer.Merge<friends_activity>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<friends_activity>(info, this);
        }

        /// <summary>
        /// The list is readonly and has no setter, so deserialization adds items to this instance.
        /// Merging into an existing object appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.friend_online> _friend_online_activity_data = new global::System.Collections.Generic.List<soccer.friend_online>();
        /// <summary>
        /// This is a repeated member. An empty list writes nothing and reads back as empty, never
        /// null, and item order is kept.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"friend_online_activity_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.friend_online> friend_online_activity_data
        {
            get { return _friend_online_activity_data; }
        }

        private readonly global::System.Collections.Generic.List<soccer.friend_challenge> _friend_challenge_activity_data = new global::System.Collections.Generic.List<soccer.friend_challenge>();
        /// <summary>
        /// The same rules as tag 1 apply. Callers must clear the list themselves before reuse.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"friend_challenge_activity_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.friend_challenge> friend_challenge_activity_data
        {
            get { return _friend_challenge_activity_data; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
