#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"turn_start")]
    public partial class turn_start : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Each initializer matches its DefaultValue attribute. Values equal to the default are not
        /// written, and absent fields read back as these values. So a received 0, false or null
        /// cannot be told apart from a field that was not sent.
        /// </summary>
        private int _turn_timeout = default(int);
        private bool _swap_roles = false;
        private int _player_points = default(int);
        private int _opponent_points = default(int);
        private soccer.wall_configuration _walls = null;

        private global::ProtoBuf.IExtension extensionObject;

        public turn_start() { }

        protected turn_start(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<turn_start>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<turn_start>(info, this);
        }

        /// <summary>
        /// A turn_timeout of 0 is not sent, and it reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"turn_timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int turn_timeout
        {
            get { return _turn_timeout; }
            set { _turn_timeout = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"swap_roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool swap_roles
        {
            get { return _swap_roles; }
            set { _swap_roles = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"player_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int player_points
        {
            get { return _player_points; }
            set { _player_points = value; }
        }

        /// <summary>
        /// TwosComplement means negative points take ten bytes on the wire, while 2 takes one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"opponent_points", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int opponent_points
        {
            get { return _opponent_points; }
            set { _opponent_points = value; }
        }

        /// <summary>
        /// Repeated and not packed, so each shot is written with its own tag, and an empty list
        /// writes nothing. The property is getter only, so deserialization appends to the existing
        /// list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _player_shots_list = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"player_shots_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> player_shots_list
        {
            get { return _player_shots_list; }
        }

        /// <summary>
        /// Follows the same rules as player_shots_list. The two lists are independent and need not
        /// have the same length.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _opponent_shots_list = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name = @"opponent_shots_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> opponent_shots_list
        {
            get { return _opponent_shots_list; }
        }

        /// <summary>
        /// Null when the message carries no walls, so readers must handle null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"walls", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
