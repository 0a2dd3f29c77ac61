#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"time_out")]
    public partial class time_out : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Both flags are required, so false is written explicitly. A reader sees false as it was
        /// sent, not as a missing field.
        /// </summary>
        private bool _wait_player_shot;
        private bool _wait_opponent_shot;

        private global::ProtoBuf.IExtension extensionObject;

        public time_out() { }

        /// <summary>
        /// Restores the object by merging the protobuf data that GetObjectData wrote, so the two
        /// must stay paired.
        /// </summary>
        protected time_out(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<time_out>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<time_out>(info, this);
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"wait_player_shot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool wait_player_shot
        {
            get { return _wait_player_shot; }
            set { _wait_player_shot = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"wait_opponent_shot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool wait_opponent_shot
        {
            get { return _wait_opponent_shot; }
            set { _wait_opponent_shot = value; }
        }
        #region IExtensible
        /// <summary>
        /// The extension store is created only when createIfMissing is true; otherwise this may
        /// return null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
