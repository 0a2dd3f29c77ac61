#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"game_started")]
    public partial class game_started : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Every member is optional and has a default. A sender that sets nothing produces an empty
        /// message, and the reader gets "", 0 and null.
        /// </summary>
        private string _starting_player_id = "";
        private double _player_rtt = default(double);
        private double _opponent_rtt = default(double);
        private int _countdown = default(int);
        private int _turn_timeout = default(int);
        private double _target_window = default(double);
        private ulong _server_timestamp = default(ulong);
        /// <summary>
        /// Null means no wall configuration was sent. Read it only after a null check.
        /// </summary>
        private soccer.wall_configuration _walls = null;

        private global::ProtoBuf.IExtension extensionObject;

        public game_started() { }

        protected game_started(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Fills this instance from the protobuf bytes that GetObjectData stored in info.
            global::ProtoBuf.Serializer.Merge<game_started>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<game_started>(info, this);
        }

        /// <summary>
        /// An empty id is not written, so a reader cannot tell an empty id from an absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"starting_player_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string starting_player_id
        {
            get { return _starting_player_id; }
            set { _starting_player_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_rtt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double player_rtt
        {
            get { return _player_rtt; }
            set { _player_rtt = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"opponent_rtt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double opponent_rtt
        {
            get { return _opponent_rtt; }
            set { _opponent_rtt = value; }
        }

        /// <summary>
        /// countdown and turn_timeout use TwosComplement, so a negative value such as -1 is written
        /// as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"countdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int countdown
        {
            get { return _countdown; }
            set { _countdown = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"turn_timeout", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int turn_timeout
        {
            get { return _turn_timeout; }
            set { _turn_timeout = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"target_window", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double target_window
        {
            get { return _target_window; }
            set { _target_window = value; }
        }

        /// <summary>
        /// A ulong varint grows with the value. For example, 2^63 takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"server_timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong server_timestamp
        {
            get { return _server_timestamp; }
            set { _server_timestamp = value; }
        }

        /// <summary>
        /// The default is null, so a null walls value is never written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"walls", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
