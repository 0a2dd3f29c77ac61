#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"shot_taken")]
    public partial class shot_taken : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Both flags are optional and default to false, so false is never written. A reader sees
        /// false for both an explicit false and a missing field.
        /// </summary>
        private bool _fireball_active = false;
        private bool _luckyball_active = false;
        /// <summary>
        /// player_id starts as "" and an empty id is not sent, so readers get "" rather than null
        /// when no player is set.
        /// </summary>
        private string _player_id = "";

        private global::ProtoBuf.IExtension extensionObject;

        public shot_taken() { }

        protected shot_taken(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<shot_taken>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<shot_taken>(info, this);
        }

        /// <summary>
        /// Tags 1 to 3 identify these fields on the wire and must not be renumbered.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fireball_active", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool fireball_active
        {
            get { return _fireball_active; }
            set { _fireball_active = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"luckyball_active", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool luckyball_active
        {
            get { return _luckyball_active; }
            set { _luckyball_active = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
