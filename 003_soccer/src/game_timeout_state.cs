#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"game_timeout_state")]
    public partial class game_timeout_state : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// started is 0, which is also what a new instance holds, so an unset timer_state reads as
        /// started.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"time_enum")]
        public enum time_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"started", Value = 0)]
            started = 0,
            [global::ProtoBuf.ProtoEnum(Name = @"stopped", Value = 1)]
            stopped = 1,
        }

        /// <summary>
        /// Values start at 2. A new instance holds 0 here, which no member names, until game_state
        /// is set.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"game_state_enum")]
        public enum game_state_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"over_turn", Value = 2)]
            over_turn = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"over_shot", Value = 3)]
            over_shot = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"over_score", Value = 4)]
            over_score = 4,
        }

        private soccer.game_timeout_state.time_enum _timer_state;
        private soccer.game_timeout_state.game_state_enum _game_state;

        private global::ProtoBuf.IExtension extensionObject;

        public game_timeout_state() { }

        protected game_timeout_state(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<game_timeout_state>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<game_timeout_state>(info, this);
        }

        /// <summary>
        /// Field numbers start at 5. These numbers, not the property order, identify the members on
        /// the wire, so they must not change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"timer_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.game_timeout_state.time_enum timer_state
        {
            get { return _timer_state; }
            set { _timer_state = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"game_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.game_timeout_state.game_state_enum game_state
        {
            get { return _game_state; }
            set { _game_state = value; }
        }
        #region IExtensible
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
