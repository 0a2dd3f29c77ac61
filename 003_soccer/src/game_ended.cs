#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"game_ended")]
    public partial class game_ended : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// GAME_ENDED and normal share the value 1, so code that reads this enum cannot tell them
        /// apart, and ToString may return either name.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"type_enum")]
        public enum type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"GAME_ENDED", Value = 1)]
            GAME_ENDED = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"normal", Value = 1)]
            normal = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"USER_ABORT", Value = 2)]
            USER_ABORT = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"OPPONENT_DISCONNECTED", Value = 3)]
            OPPONENT_DISCONNECTED = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"type_4", Value = 4)]
            type_4 = 4,
        }

        /// <summary>
        /// No member of type_enum is 0, so a new instance holds a value with no name here until
        /// type is set.
        /// </summary>
        private soccer.game_ended.type_enum _type;
        private soccer.engagement_bonus _engagement_bonus;
        private bool _is_all_in = false;
        private uint _tax_deductions;
        private uint _league_rank = default(uint);
        private soccer.timed_bag_info _timed_bag_info = null;
        private ulong _seasonal_leaderboard_contribution = default(ulong);

        private global::ProtoBuf.IExtension extensionObject;

        public game_ended() { }

        protected game_ended(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            // Fills this instance from the protobuf bytes that GetObjectData stored in info. The
            // list fields already exist from their initializers, so repeated entries are appended
            // to them.
            global::ProtoBuf.Serializer.Merge<game_ended>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<game_ended>(info, this);
        }

        /// <summary>
        /// A required member is written on every serialize, even when it holds the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public soccer.game_ended.type_enum type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// This list has a getter only. protobuf-net adds decoded items to it, and an empty list
        /// writes nothing to the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<soccer.user_info_update> _progression_updates = new global::System.Collections.Generic.List<soccer.user_info_update>();
        [global::ProtoBuf.ProtoMember(2, Name = @"progression_updates", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.user_info_update> progression_updates
        {
            get { return _progression_updates; }
        }

        /// <summary>
        /// This stays null until it is set, even though the member is required.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"engagement_bonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public soccer.engagement_bonus engagement_bonus
        {
            get { return _engagement_bonus; }
            set { _engagement_bonus = value; }
        }

        /// <summary>
        /// An optional member whose value equals its DefaultValue attribute is left out of the
        /// output. A reader that gets no field keeps the initializer, so the initializer and the
        /// attribute must stay equal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"is_all_in", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool is_all_in
        {
            get { return _is_all_in; }
            set { _is_all_in = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.mission_progress_update> _updated_mission_progress_list = new global::System.Collections.Generic.List<soccer.mission_progress_update>();
        [global::ProtoBuf.ProtoMember(5, Name = @"updated_mission_progress_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.mission_progress_update> updated_mission_progress_list
        {
            get { return _updated_mission_progress_list; }
        }

        /// <summary>
        /// TwosComplement writes a uint as a plain varint. For example, 300 takes two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"tax_deductions", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint tax_deductions
        {
            get { return _tax_deductions; }
            set { _tax_deductions = value; }
        }

        private readonly global::System.Collections.Generic.List<soccer.player_passed> _player_passed_data = new global::System.Collections.Generic.List<soccer.player_passed>();
        [global::ProtoBuf.ProtoMember(7, Name = @"player_passed_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<soccer.player_passed> player_passed_data
        {
            get { return _player_passed_data; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"league_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint league_rank
        {
            get { return _league_rank; }
            set { _league_rank = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"timed_bag_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public soccer.timed_bag_info timed_bag_info
        {
            get { return _timed_bag_info; }
            set { _timed_bag_info = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"seasonal_leaderboard_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong seasonal_leaderboard_contribution
        {
            get { return _seasonal_leaderboard_contribution; }
            set { _seasonal_leaderboard_contribution = value; }
        }
        #region IExtensible
        /// <summary>
        /// Holds fields this contract does not know, so they survive a read and a re-write. The
        /// store is created only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
