#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace soccer
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"game_metadata")]
    public partial class game_metadata : global::ProtoBuf.IExtensible, global::System.Runtime.Serialization.ISerializable
    {

        /// <summary>
        /// Enum Values are the wire numbers. Renaming a member keeps old payloads readable, but
        /// changing a Value does not.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"game_type_enum")]
        public enum game_type_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"LEAGUE", Value = 1)]
            LEAGUE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SEASON", Value = 2)]
            SEASON = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"TOURNAMENT", Value = 3)]
            TOURNAMENT = 3,
        }

        [global::ProtoBuf.ProtoContract(Name = @"tournament_progress_enum")]
        public enum tournament_progress_enum
        {

            [global::ProtoBuf.ProtoEnum(Name = @"PROGRESS", Value = 1)]
            PROGRESS = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"WON", Value = 2)]
            WON = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"LOST", Value = 3)]
            LOST = 3,
        }

        /// <summary>
        /// Every member of this message is optional, so an empty payload reads back as false, 0, ""
        /// and 0.0.
        /// </summary>
        private bool _eligible_for_leaderboard_winnings = false;
        private int _tier_id = default(int);
        /// <summary>
        /// This must stay "" to match the DefaultValue attribute on weather_condition. Otherwise an
        /// omitted field would read back as a different value.
        /// </summary>
        private string _weather_condition = "";
        private double _fireball_decrease_multiplier = default(double);

        private global::ProtoBuf.IExtension extensionObject;

        public game_metadata() { }

        protected game_metadata(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : this()
        {
            global::ProtoBuf.Serializer.Merge<game_metadata>(info, this);
        }
        void global::System.Runtime.Serialization.ISerializable.GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            global::ProtoBuf.Serializer.Serialize<game_metadata>(info, this);
        }

        /// <summary>
        /// Field numbers 1 to 4 identify the members on the wire. Reordering the properties changes
        /// nothing, but renumbering them breaks existing payloads.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"eligible_for_leaderboard_winnings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool eligible_for_leaderboard_winnings
        {
            get { return _eligible_for_leaderboard_winnings; }
            set { _eligible_for_leaderboard_winnings = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tier_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int tier_id
        {
            get { return _tier_id; }
            set { _tier_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"weather_condition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string weather_condition
        {
            get { return _weather_condition; }
            set { _weather_condition = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"fireball_decrease_multiplier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double fireball_decrease_multiplier
        {
            get { return _fireball_decrease_multiplier; }
            set { _fireball_decrease_multiplier = value; }
        }
        #region IExtensible
        /// <summary>
        /// Unknown fields are kept here and written again on the next serialize.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        #endregion
    }

}
