#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"update_state")]
    public partial class update_state : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        private bool _move_player;
        private soccer.wall_configuration _walls = null;

        private global::ProtoBuf.IExtension extensionObject;

        public update_state() { }

        protected update_state(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<update_state>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<update_state>(info, this);
        }

        /// <summary>
        /// Getter-only list filled in place by the deserializer; merging into an existing instance
        /// appends to the targets already held.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.target> _state = new global::System.Collections.Generic.List<soccer.target>();
        [global::ProtoBuf.ProtoMember(1, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.target> state
        {
            get { return _state; }
        }

        /// <summary>
        /// Required, so it is written even when false; a peer reading this message always sees an
        /// explicit value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"move_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool move_player
        {
            get { return _move_player; }
            set { _move_player = value; }
        }

        /// <summary>
        /// Optional with a null default. Null is not written, and an absent field reads back as
        /// null, so check before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"walls", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.wall_configuration walls
        {
            get { return _walls; }
            set { _walls = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
